/*
 * Wraps SQL Server work for backup jobs: listing databases, testing a connection, detecting the
 * Express edition, producing a .bak file, uploading backups, discovering instances and checking a
 * SQL agent. Each public method builds its own BackupMssqlDb or command object from its arguments,
 * so no state carries over between calls. GetMsSqlDatabaseBackup runs the backup in one of two
 * ways. It either calls BackupMssqlDb in this process, or sends a JSON MssqlCommandDetails over
 * TCP to an agent on AgentSpecifications.SqlAgentPort and reads the resulting file back from the
 * same stream. Most methods catch any exception and rethrow a PbException that carries the
 * original message plus the class and async method name.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using MideVio.Models.DTO.Job;
using MideVio.Presenters.Common;
using EltaZa;
using EltaZa.Backup.Databases;
using EltaZa.Backup.Models;
using EltaZa.Common;
using EltaZa.Transfer;
using SelbeRio.Backup.Databases;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.CommandDetails;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using Utils = SelbeRio.Common.Utils;

namespace MideVio.Models.Job.MsSqlDatabase;

public class MsSqlDatabaseJob : IMsSqlDatabaseJob
{
    /// <summary>
    /// Builds a connection-only BackupMssqlDb, with no database, destination or backup name, from
    /// the given credentials and returns the list that ShowListDatabase reports.
    /// </summary>
    public async Task<List<MssqlBackupDetails>> GetListMsSqlDatabase(string serverAddress,
        bool integratedSecurity, bool persistSecurityInfo, string username, string password)
    {
        try
        {
            var backupMssqlDb = new BackupMssqlDb.Builder()
                .Server(serverAddress)
                .IntegratedSecurity(integratedSecurity)
                .PersistSecurityInfo(persistSecurityInfo)
                .Username(username)
                .Password(password)
                .Build();

            return await backupMssqlDb.ShowListDatabase();
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Uses the same builder setup as GetListMsSqlDatabase. An exception raised while connecting
    /// reaches the caller as a PbException rather than as a false result.
    /// </summary>
    public async Task<bool> TestMsSqlDatabaseConnection(string serverAddress, bool integratedSecurity,
        bool persistSecurityInfo, string username, string password)
    {
        try
        {
            var backupMssqlDb = new BackupMssqlDb.Builder()
                .Server(serverAddress)
                .IntegratedSecurity(integratedSecurity)
                .PersistSecurityInfo(persistSecurityInfo)
                .Username(username)
                .Password(password)
                .Build();

            return await backupMssqlDb.IsConnectionSucceed();
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<bool> IsExpressEditionEngine(string serverAddress,
        bool integratedSecurity, bool persistSecurityInfo, string username, string password)
    {
        try
        {
            var backupMssqlDb = new BackupMssqlDb.Builder()
                .Server(serverAddress)
                .IntegratedSecurity(integratedSecurity)
                .PersistSecurityInfo(persistSecurityInfo)
                .Username(username)
                .Password(password)
                .Build();

            return await backupMssqlDb.IsExpressEditionEngine();
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Returns the path of the finished .bak file. Both branches use the file name
    /// "{databaseForBackup}_{BackupType name}_{combineToFileNameBackup}.bak", so database Sales
    /// with suffix run7 gives "Sales_&lt;type&gt;_run7.bak".
    /// </summary>
    public async Task<string> GetMsSqlDatabaseBackup(GetJobExecuteDto job, string rootFilePath, string databaseForBackup, string combineToFileNameBackup)
    {
        string returnFilePath;
        try
        {
            // Remote branch: the backup is not run in this process. An agent near the SQL host is
            // asked to run it, and the agent streams the file back.
            if (job.IsConnectToRemoteSql)
            {
                var mssqlCommandDetails = new MssqlCommandDetails
                {
                    MssqlCommandType =
                        MssqlCommandType.Backup,
                    Server = job.SourceAddress,
                    BackupName = $"{databaseForBackup}_{(BackupType)job.BackupType}_{combineToFileNameBackup}.bak",
                    BackupType = (BackupType)job.BackupType,
                    DatabaseName = databaseForBackup,
                    Encryption = false,
                    IsCompressFile = Convert.ToBoolean(job.IsCompressSql)
                };

                // A non-null source password selects SQL authentication with the job's username. A
                // null password selects integrated security and leaves Username and Password
                // unset.
                if ((await job.GetSourcePassword()) != null)
                {
                    mssqlCommandDetails.IntegratedSecurity = false;
                    mssqlCommandDetails.PersistSecurityInfo = true;
                    mssqlCommandDetails.Username = job.SourceUsername;
                    mssqlCommandDetails.Password = await job.GetSourcePassword();
                }
                else
                {
                    mssqlCommandDetails.IntegratedSecurity = true;
                    mssqlCommandDetails.PersistSecurityInfo = false;
                }

                var jsonMessage = JsonConvert.SerializeObject(mssqlCommandDetails);
                // Derives the agent host from SourceAddress. The part before a backslash drops the
                // instance name, so "srv\\SQLEXPRESS" gives "srv". A comma then drops the port, so
                // "srv,1433" also gives "srv". The agent is reached on SqlAgentPort, not on the
                // SQL port.
                var sqlAddress = job.SourceAddress.Contains("\\")
                    ? job.SourceAddress.Split("\\").First()
                    : job.SourceAddress;
                var address = sqlAddress.Contains(',') ? job.SourceAddress.Split(',').First() : sqlAddress;
                using var client = new TcpClient(address, AgentSpecifications.SqlAgentPort);
                using var networkStream = client.GetStream();
                // The JSON is written as raw UTF-8 bytes with no length prefix or terminator. The
                // reply file is then read from the same open stream, so the connection must stay
                // open until the receive finishes.
                var data = Encoding.UTF8.GetBytes(jsonMessage);
                networkStream.Write(data, 0, data.Length);
                // With CancellationToken.None, nothing here can cancel the receive; it ends only
                // when ReceivedFileAsync returns or throws. The file is stored under rootFilePath,
                // with "\\" as the separator.
                var stoppingToken = CancellationToken.None;
                returnFilePath = await Task.Run(() =>
                    new NetworkStreamWorker().ReceivedFileAsync(networkStream,
                        $"{rootFilePath}\\{databaseForBackup}_{(BackupType)job.BackupType}_{combineToFileNameBackup}.bak",
                        stoppingToken).GetAwaiter().GetResult(), stoppingToken);
            }
            else
            {
                // Local branch: BackupMssqlDb writes the backup into rootFilePath itself. The two
                // builder chains differ only in their authentication settings, which the source
                // password chooses as in the remote branch.
                BackupMssqlDb backupMssqlDb;
                if ((await job.GetSourcePassword()) != null)
                {
                    backupMssqlDb = new BackupMssqlDb.Builder()
                        .Server(job.SourceAddress)
                        .IntegratedSecurity(false)
                        .PersistSecurityInfo(true)
                        .Username(job.SourceUsername)
                        .Password(await job.GetSourcePassword())
                        .DatabaseName(databaseForBackup)
                        .Destination($"{rootFilePath}\\")
                        .BackupName(
                            $"{databaseForBackup}_{(BackupType)job.BackupType}_{combineToFileNameBackup}.bak")
                        .IsCompressFile(Convert.ToBoolean(job.IsCompressSql))
                        .BackupType((BackupType)job.BackupType)
                        .Build();
                } 
                else
                {
                    backupMssqlDb = new BackupMssqlDb.Builder()
                        .Server(job.SourceAddress)
                        .IntegratedSecurity(true)
                        .PersistSecurityInfo(false)
                        .DatabaseName(databaseForBackup)
                        .Destination($"{rootFilePath}\\")
                        .BackupName(
                            $"{databaseForBackup}_{(BackupType)job.BackupType}_{combineToFileNameBackup}.bak")
                        .IsCompressFile(Convert.ToBoolean(job.IsCompressSql))
                        .BackupType((BackupType)job.BackupType)
                        .Build();
                }
                // GetBackupAsync supplies the returned path, so the caller receives whatever
                // location the library reports, not a path built here.
                returnFilePath = await backupMssqlDb.GetBackupAsync();
            }

            return returnFilePath;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Packs the job's storage settings into a SendBackupSqlDbItem and hands the upload to
    /// SendBackupSqlDb, returning its list of FileBackupDetails. Files are placed under
    /// "{FileStorageRootPath}/{JobName}", and the cancellation token is passed through unchanged.
    /// </summary>
    public async Task<List<FileBackupDetails>> UploadMsSqlDatabaseBackup(
        ITransferFacade transferFacade,
        GetJobExecuteDto job,
        string directoryPath,
        string dateTimeNow, CancellationToken cancellationToken)
    {
        try
        {
            var sendBackup = new SendBackupSqlDbItem
            {
                BackupType = (BackupType)job.BackupType,
                Transfer = transferFacade,
                DirectoryPath = directoryPath,
                DateTimeNow = dateTimeNow,
                DestinationPath = $"{job.FileStorageRootPath}/{job.JobName}",
                MaximumUploadSpace = Convert.ToInt64(await job.GetMaximumUploadSpace()) * 1024 * 1024,
                DestinationId = job.DestinationId,
                StaticToken = UtilsDesktopApp.StaticToken,
                ApiBaseUrl = UtilsDesktopApp.ApiBaseUrl.ReplaceIpAddressWithNameAddress(),
                PublicKey = job.PublicKey
            };

            return await new SendBackupSqlDb().SendBackupDbToRemoteAsync(sendBackup, cancellationToken);
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// This method has no try/catch, so exceptions from Build or DiscoverSqlInstances reach the
    /// caller unwrapped, unlike the other public methods.
    /// </summary>
    public string[] DiscoverSqlInstances(string serverAddress)
    {
        var backupMssqlDb = new BackupMssqlDb.Builder()
            .Server(serverAddress)
            .Build();

        return backupMssqlDb.DiscoverSqlInstances(serverAddress);
    }

    /// <summary>
    /// Sends a HealthCheck command that carries this machine's IPv4 address to the agent, then
    /// returns the agent's reply as text.
    /// </summary>
    public async Task<string> HealthCheckSqlAgentAsync(string destinationAddress)
    {
        try
        {
            var mssqlCommandDetails = new MssqlCommandDetails
            {
                MssqlCommandType = MssqlCommandType.HealthCheck,
                SourceAddress = GetLocalIPAddress()
            };

            var jsonMessage = JsonConvert.SerializeObject(mssqlCommandDetails);

            const int port = AgentSpecifications.SqlAgentPort;
            using var client = new TcpClient(destinationAddress, port);
            using var stream = client.GetStream();
            var data = Encoding.UTF8.GetBytes(jsonMessage);
            stream.Write(data, 0, data.Length);
            // Reads a single time, taking at most 65536 bytes, and returns only that first chunk.
            // If the agent closes the connection without sending anything, an empty string is
            // returned.
            var buffer = new byte[65536];
            var receivedData = string.Empty;
            int bytesRead;
            if ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
            {
                receivedData = Encoding.UTF8.GetString(buffer, 0, bytesRead);
            }

            return receivedData;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Returns the first InterNetwork (IPv4) entry in the DNS record for this host name and skips
    /// IPv6 entries. If no IPv4 address exists it throws, and HealthCheckSqlAgentAsync rewraps that
    /// as a PbException.
    /// </summary>
    private string GetLocalIPAddress()
    {
        var host = Dns.GetHostEntry(Dns.GetHostName());
        foreach (var ip in host.AddressList)
        {
            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
                return ip.ToString();
            }
        }

        throw new Exception("No network adapters with an IPv4 address in the system!");
    }
}
