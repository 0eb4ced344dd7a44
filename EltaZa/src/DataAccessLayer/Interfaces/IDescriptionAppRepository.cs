using EltaZa.Domain.Description;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IDescriptionAppRepository : IGenericRepository<DescriptionApp>
{
}
