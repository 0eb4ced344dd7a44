using EltaZa.Domain.Extensions;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IExtensionItemRepository : IGenericRepository<ExtensionItem>
{
}
