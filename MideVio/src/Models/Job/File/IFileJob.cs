/*
 * Declares a share connection test and a backup-and-upload that streams each FileBackupDetails as
 * it is produced. It can take the previous job log's file details.
 */
using MideVio.Models.DTO.Job;
using EltaZa.Transfer;
using SelbeRio.Backup.Models;

namespace MideVio.Models.Job.File
{
    public interface IFileJob
    {
        bool TestShareConnection(string networkName, string username, string password);

        IAsyncEnumerable<FileBackupDetails> GetFileBackupAndUpload(ITransferFacade transferFacade, GetJobExecuteDto job, string dateTimeNow, CancellationToken cancellationToken, List<FileBackupDetails>? lastJobLogFileBackupDetails = null);
    }
}
