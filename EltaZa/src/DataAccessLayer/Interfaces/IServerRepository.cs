using EltaZa.Domain.Servers;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IServerRepository : IGenericRepository<ServerList>
{
}
