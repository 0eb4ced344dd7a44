/*
 * Stores a list of record paths that can be filled, emptied and read back as DTOs. AddManyAsync
 * inserts one row per DTO with only RecordPath set, ClearAsync deletes every row, and
 * GetMonitorBackupListAsync returns each stored path. The writing methods run inside a transaction
 * that rolls back on failure. All three create their own UnitOfWork and wrap errors in PbException
 * with the class and method name.
 */
using MideVio.Models.DTO.Ippbx;
using MideVio.Models.Ippbx;
using EltaZa.DataAccessLayer.Repositories;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Domain.Sources;

namespace MideVio.Repository
{
    public class MonitorBackupRepository : IMonitorBackupRepository
    {
        /// <summary>
        /// Add a set of explored data
        /// </summary>
        /// <param name="listMonitorBackupDto"></param>
        /// <returns></returns>
        public async Task<bool> AddManyAsync(IEnumerable<AddMonitorBackupDto> listMonitorBackupDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                // All inserts are flushed by one SaveAsync and one commit, so a failure on any
                // item leaves none stored; an empty sequence commits nothing new.
                foreach (var monitorBackupDto in listMonitorBackupDto)
                {
                    // Only RecordPath is mapped, and each DTO becomes its own row, so duplicate
                    // paths are stored twice.
                    var monitorBackup = new MonitorBackup
                    {
                        RecordPath = monitorBackupDto.RecordPath,
                    };
                    await unitOfWork.MonitorBackupRepository.InsertAsync(monitorBackup);
                }

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(AddManyAsync))}");
            }
        }

        /// <summary>
        /// Empty the MonitorBackup register
        /// </summary>
        /// <param name="listMonitorBackupDto"></param>
        /// <returns></returns>
        public async Task<bool> ClearAsync(IEnumerable<AddMonitorBackupDto> listMonitorBackupDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                // DeleteAll runs inside the transaction, so a failure before commit rolls the
                // table back to its previous contents.
                await unitOfWork.MonitorBackupRepository.DeleteAll();
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(ClearAsync))}");
            }
        }

        /// <summary>
        /// Returns a list of recorded data
        /// </summary>
        /// <returns></returns>
        public async Task<List<AddMonitorBackupDto>> GetMonitorBackupListAsync()
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                // An empty table yields an empty list; only RecordPath is mapped back, so the DTOs
                // carry no row identity.
                return (await unitOfWork.MonitorBackupRepository.GetAsync()).Select(monitorBackup =>
                    new AddMonitorBackupDto
                    {
                        RecordPath = monitorBackup.RecordPath
                    }).ToList();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(GetMonitorBackupListAsync))}");
            }
        }
    }
}
