/*
 * Supplies persistence for MonitorBackup, an entity from the Sources domain namespace, through
 * IMonitorBackupRepository and inherited generic operations.
 */
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Sources;

namespace EltaZa.DataAccessLayer.Repositories
{
    public class MonitorBackupRepository : GenericRepository<MonitorBackup>, IMonitorBackupRepository
    {
        public MonitorBackupRepository(PbDbContext context) : base(context) { }
    }

}
