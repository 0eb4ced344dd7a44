/*
 * Declares two overloads that turn FileBackupDetails, one at a time or as a list, into
 * AddJobLogDto records tied to a jobId.
 */
using MideVio.Models.DTO.JobLog;
using SelbeRio.Backup.Models;

namespace MideVio.Models.JobLogs
{
    public interface IJobLogModel
    {
        List<AddJobLogDto> GetJobLogForAdd(int jobId, List<FileBackupDetails> fileDetailsList);
        AddJobLogDto GetJobLogForAdd(int jobId, FileBackupDetails fileDetails);
    }
}
