using EltaZa.Domain.Extensions;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IExtensionGroupRepository : IGenericRepository<ExtensionGroup>
{
}
