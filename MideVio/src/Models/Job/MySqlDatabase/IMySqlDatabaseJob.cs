/*
 * Declares MySQL job operations. They list database names, test a connection, back up
 * databaseForBackup under rootFilePath and return a string, and upload the backups in a directory
 * through an ITransferFacade.
 */
using MideVio.Models.DTO.Job;
using EltaZa.Transfer;
using SelbeRio.Backup.Models;

namespace MideVio.Models.Job.MySqlDatabase
{
    public interface IMySqlDatabaseJob
    {
        Task<List<string>> GetListMySqlDatabase(string serverAddress, int port, string username, string password);

        Task<bool> TestMySqlDatabaseConnection(string serverAddress, int port, string username, string password);

        Task<string> GetMySqlDatabaseBackup(GetJobExecuteDto job, string rootFilePath, string databaseForBackup, string combineToFileNameBackup);

        Task<List<FileBackupDetails>> UploadMySqlDatabaseBackup(ITransferFacade transferFacade, GetJobExecuteDto job, string directoryPath, string dateTimeNow, CancellationToken cancellationToken);
    }
}
