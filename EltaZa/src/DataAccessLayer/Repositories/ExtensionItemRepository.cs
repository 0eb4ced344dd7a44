using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Extensions;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// ExtensionItem records use GenericRepository operations only, with nothing added here.
/// </summary>
public class ExtensionItemRepository : GenericRepository<ExtensionItem>, IExtensionItemRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public ExtensionItemRepository(PbDbContext context) : base(context) { }
}
