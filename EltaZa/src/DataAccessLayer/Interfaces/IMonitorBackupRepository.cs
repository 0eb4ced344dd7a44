using EltaZa.Domain.Sources;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IMonitorBackupRepository : IGenericRepository<MonitorBackup>
{
}
