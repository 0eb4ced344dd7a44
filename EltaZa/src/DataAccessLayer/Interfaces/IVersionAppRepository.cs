using EltaZa.Domain;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IVersionAppRepository : IGenericRepository<VersionApp>
{
}
