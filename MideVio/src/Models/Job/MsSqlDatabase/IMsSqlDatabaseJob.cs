/*
 * Declares SQL Server job operations. They list databases, test a connection, detect an Express
 * edition engine, back up one database under rootFilePath, upload the backups in a directory, and
 * discover instances on a server. The connection methods share the same five parameters: server
 * address, integratedSecurity, persistSecurityInfo, username and password.
 */
using MideVio.Models.DTO.Job;
using EltaZa.Transfer;
using SelbeRio.Backup.Models;

namespace MideVio.Models.Job.MsSqlDatabase
{
    public interface IMsSqlDatabaseJob
    {
        Task<List<MssqlBackupDetails>> GetListMsSqlDatabase(string serverAddress, bool integratedSecurity, bool persistSecurityInfo, string username, string password);

        Task<bool> TestMsSqlDatabaseConnection(string serverAddress, bool integratedSecurity, bool persistSecurityInfo, string username, string password);

        Task<bool> IsExpressEditionEngine(string serverAddress, bool integratedSecurity, bool persistSecurityInfo, string username, string password);

        Task<string> GetMsSqlDatabaseBackup(GetJobExecuteDto job, string rootFilePath, string databaseForBackup, string combineToFileNameBackup);

        Task<List<FileBackupDetails>> UploadMsSqlDatabaseBackup(ITransferFacade transferFacade, GetJobExecuteDto job, string directoryPath, string dateTimeNow, CancellationToken cancellationToken);

        /// <summary>
        /// Returns the instances found on serverAddress as an array of strings.
        /// </summary>
        string[] DiscoverSqlInstances(string serverAddress);

        /// <summary>
        /// این متد برای بررسی سلامت سرویس اس کیو ال ایجنی می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<string> HealthCheckSqlAgentAsync(string destinationAddress);
    }
}
