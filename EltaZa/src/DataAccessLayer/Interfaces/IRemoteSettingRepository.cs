using EltaZa.Domain.RemoteSettings;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IRemoteSettingRepository : IGenericRepository<Remote>
{
}
