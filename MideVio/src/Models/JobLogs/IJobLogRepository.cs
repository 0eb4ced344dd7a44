/*
 * Declares asynchronous storage for job log records keyed mostly by an int jobId: reads for
 * restore, delete and detail views, adds of one or many AddJobLogDto, and deletes. The list type
 * that GetAllJobLogsForSendToServerAsync returns is the same type EditAllJobLogAsync takes back.
 */
using MideVio.Models.DTO.JobLog;
using SelbeRio.Backup.Models;

namespace MideVio.Models.JobLogs
{
    public interface IJobLogRepository
    {
        Task<List<GetJobLogDto>> GetAllForRestoreAsync(int jobId);
        Task<List<GetRootJobLogDto>> GetRootJobLogForRestoreAsync(int jobId);
        Task<bool> DeleteAsync(string rootFilePathTransferred);
        Task<bool> DeleteByJobLogIdAsync(string jobLogId);
        Task<bool> AddManyAsync(IEnumerable<AddJobLogDto> listJobLogDto);
        Task<bool> AddAsync(AddJobLogDto jobLogDto);
        /// <summary>
        /// jobId is nullable here and in GetLastDateAsync, unlike the other reads, and
        /// GetLastDateAsync returns DateTime?, so callers must handle a null result.
        /// </summary>
        Task<List<FileBackupDetails>> GetLastJobLogFileBackupDetails(int? jobId);
        Task<List<GetJobLogDto>> GetAllForDeleteAsync(int jobId);
        Task<DateTime?> GetLastDateAsync(int? jobId);
        Task<List<string>> GetJobLogsDatesAsync(int jobId);
        /// <summary>
        /// The date is passed as a string, the same type as the entries GetJobLogsDatesAsync
        /// returns.
        /// </summary>
        Task<List<GetDetailsJobLogDto>> GetJobLogsForDetailsByDateAsync(int jobId, string date);
        Task<List<GetJobLogsForSendToServerDto>> GetAllJobLogsForSendToServerAsync();
        Task EditAllJobLogAsync(List<GetJobLogsForSendToServerDto> listJobLog);
    }
}
