using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Extensions;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// ExtensionGroup records use GenericRepository operations only, with nothing added here.
/// </summary>
public class ExtensionGroupRepository : GenericRepository<ExtensionGroup>, IExtensionGroupRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public ExtensionGroupRepository(PbDbContext context) : base(context) { }
}
