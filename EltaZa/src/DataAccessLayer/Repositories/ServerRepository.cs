/*
 * Backs IServerRepository with GenericRepository<ServerList>, so callers of that interface work on
 * ServerList entities through inherited operations.
 */
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Servers;

namespace EltaZa.DataAccessLayer.Repositories
{
    public class ServerRepository : GenericRepository<ServerList>, IServerRepository
    {
        public ServerRepository(PbDbContext context) : base(context) { }
    }

}
