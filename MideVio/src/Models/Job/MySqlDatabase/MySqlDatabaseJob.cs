/*
 * Talks to a MySQL server through a fluent builder to list its databases, test a connection, write
 * a backup file and send backup files onward through a transfer facade. Each method builds a new
 * client from the values passed in or held in the job DTO, so no state is shared between calls.
 * Writing the backup and uploading it are separate calls, and the caller supplies the directory to
 * upload. In every method any exception is rethrown as a PbException that carries the original
 * message plus a class and method label.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MideVio.Models.DTO.Job;
using MideVio.Presenters.Common;
using EltaZa.Backup.Databases;
using EltaZa.Backup.Models;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using Builder = EltaZa.Backup.Databases.MySql.BackupMysqlDb.Builder;

namespace MideVio.Models.Job.MySqlDatabase;

public class MySqlDatabaseJob : IMySqlDatabaseJob
{
    /// <summary>
    /// Returns whatever database names ShowListDatabase yields for these credentials, with no
    /// filtering here.
    /// </summary>
    public async Task<List<string>> GetListMySqlDatabase(string serverAddress, int port, string username,
        string password)
    {
        try
        {
            return await new Builder()
                .Server(serverAddress)
                .Port(port)
                .Uid(username)
                .Pwd(password)
                .Build().ShowListDatabase();
        }
        catch (System.Exception e)
        {
            // Only e.Message and a location label reach PbException, so callers see that text
            // rather than the original exception type.
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// The result comes straight from IsConnectionSucceed; a failure that throws instead of
    /// returning false reaches the caller as PbException, not false.
    /// </summary>
    public async Task<bool> TestMySqlDatabaseConnection(string serverAddress, int port, string username,
        string password)
    {
        try
        {
            return await new Builder()
                .Server(serverAddress)
                .Port(port)
                .Uid(username)
                .Pwd(password)
                .Build().IsConnectionSucceed();
        }
        catch (System.Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<string> GetMySqlDatabaseBackup(GetJobExecuteDto job,string rootFilePath, string databaseForBackup, string combineToFileNameBackup)
    {
        try
        {
            // A null SourcePort falls back to 3306, while a null username or password throws at
            // once, and the catch below rewraps that. The file goes under rootFilePath with a
            // backslash appended. Its name joins the database, the backup type's enum name and the
            // suffix with underscores, so database "shop" and suffix "run1" give
            // "shop_<type>_run1.bak".
            var backupSqlDb = new Builder()
                .Server(job.SourceAddress)
                .Port(job.SourcePort??3306)
                .Uid(job.SourceUsername??throw new Exception("Uid is not null"))
                .Pwd((await job.GetSourcePassword())??throw new Exception("Pwd is not null"))
                .DatabaseName(databaseForBackup!)
                .Destination(rootFilePath+"\\")
                .BackupName($"{databaseForBackup}_{(BackupType)job.BackupType!}_{combineToFileNameBackup}.bak")
                .Build();

            // Returns the name reported by GetBackupAsync, not a path assembled here.
            var backupFilName = await backupSqlDb.GetBackupAsync();
            
            return backupFilName;
        }
        catch (System.Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<List<FileBackupDetails>> UploadMySqlDatabaseBackup(ITransferFacade transferFacade,
        GetJobExecuteDto job, string directoryPath, string dateTimeNow, CancellationToken cancellationToken)
    {
        try
        {
            // DestinationPath joins the storage root and the job name with a forward slash.
            // MaximumUploadSpace is scaled by 1024 × 1024, so a value of 10 becomes 10,485,760. A
            // value that Convert.ToInt64 cannot read throws and is rewrapped.
            var dbItem = new SendBackupSqlDbItem()
            {
                BackupType = (BackupType)job.BackupType!,
                Transfer = transferFacade,
                DirectoryPath = directoryPath,
                DestinationPath = job.FileStorageRootPath + "/" + job.JobName,
                MaximumUploadSpace = Convert.ToInt64(await job.GetMaximumUploadSpace()) * 1024 * 1024,/*واحد این فیلد بایت است*/
                DateTimeNow = dateTimeNow,
                DestinationId = job.DestinationId,
                StaticToken = UtilsDesktopApp.StaticToken,
                ApiBaseUrl = UtilsDesktopApp.ApiBaseUrl.ReplaceIpAddressWithNameAddress(),
                PublicKey = job.PublicKey,
            };
        
            // The list of file details from SendBackupDbToRemoteAsync is returned unchanged, and
            // cancellation is handled inside that call through the token.
            var listFileBackupDetails = await new SendBackupSqlDb().SendBackupDbToRemoteAsync(dbItem,cancellationToken);
            return listFileBackupDetails;
        }
        catch (System.Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
}
