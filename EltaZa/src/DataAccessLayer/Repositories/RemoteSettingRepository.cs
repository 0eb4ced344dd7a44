/*
 * Handles Remote entities from the RemoteSettings domain behind IRemoteSettingRepository, using
 * only the operations inherited from GenericRepository.
 */
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.RemoteSettings;

namespace EltaZa.DataAccessLayer.Repositories;
public class RemoteSettingRepository : GenericRepository<Remote>, IRemoteSettingRepository
{
    public RemoteSettingRepository(PbDbContext context) : base(context) { }
}
