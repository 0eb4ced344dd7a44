/*
 * Exposes one facade for backup jobs of many kinds (SQL Server and MySQL databases, file shares,
 * network devices, IP PBX systems, mailboxes, Docker hosts and VMware hosts). It forwards each
 * call to a per-technology helper object held in a private field. No method adds logic of its own:
 * arguments pass through unchanged, and the helper's result, null or exception reaches the caller
 * as is. The helpers share no state through this class. Calls that belong together, such as making
 * a backup and then uploading it, must be ordered by the caller, which also supplies the transfer
 * facade, job DTO and cancellation tokens.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Docker.DotNet;
using EltaZa.Transfer;
using MideVio.Models.Base;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Job;
using MideVio.Models.DTO.Ippbx;
using MideVio.Models.Ippbx.Common;
using MideVio.Models.Job.Device;
using MideVio.Models.Job.Docker;
using MideVio.Models.Job.Email;
using MideVio.Models.Job.File;
using MideVio.Models.Job.Ippbx;
using MideVio.Models.Job.MsSqlDatabase;
using MideVio.Models.Job.PbAgent;
using MideVio.Models.Job.MySqlDatabase;
using MideVio.Models.Job.PbVMAgent;
using EltaZa.Backup.Devices;
using EltaZa.Backup.Esxi;
using EltaZa.Backup.Ippbx;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.InfoSummary;
using VMware.Vim;
using SendBackupEmailItem = EltaZa.Backup.Models.SendBackupEmailItem;
using SendBackupDockerItem = EltaZa.Backup.Models.SendBackupDockerItem;

namespace MideVio.Models.Job
{
    /// <summary>
    /// Implements IJobModel. The base class receives the transfer, crypto and common models, while
    /// the job helpers below are built independently and are never given those models.
    /// </summary>
    public class JobModel : BaseModel, IJobModel
    {
        /// <summary>
        /// Each helper is created once per JobModel with its parameterless constructor, so every
        /// instance owns its own set and none can be swapped through the constructor; a test
        /// needing a fake must replace the whole JobModel behind IJobModel.
        /// </summary>
        private readonly IMsSqlDatabaseJob _msSqlDatabaseJob = new MsSqlDatabaseJob();
        private readonly ICommonJob _commonJob = new CommonJob();
        private readonly IFileJob _fileJob = new FileJob();
        private readonly IPbAgentJob _pbAgentJob = new PbAgentJob();
        /// <summary>
        /// Serves the Cisco, MikroTik, Fortigate and device upload regions alike; most of those
        /// calls also pass an IDeviceBackup through to it.
        /// </summary>
        private readonly IDeviceJob _deviceJob = new DeviceJob();
        /// <summary>
        /// Serves every method in the Ippbx region; most of them also receive an IIppbx argument
        /// and pass it on.
        /// </summary>
        private readonly IIppbxJob _ippbxJob = new IppbxJob();
        private readonly IMySqlDatabaseJob _mySqlDatabaseJob = new MySqlDatabaseJob();
        private readonly IEmailJob _emailJob = new EmailJob();
        /// <summary>
        /// Serves both the DockerClient-based methods and the address-based agent methods in the
        /// Docker region.
        /// </summary>
        private readonly IDockerJob _dockerJob = new DockerJob();
        /// <summary>
        /// Backs the VMware region; the connect call yields the client that the listing call needs.
        /// </summary>
        private readonly IPbVmAgentJob _pbVmAgentJob = new PbVmAgentJob();
        

        /// <summary>
        /// Only forwards the three shared models to BaseModel. C# runs field initialisers before
        /// the base constructor, so the helper fields already exist here, and nothing in them
        /// depends on these models.
        /// </summary>
        public JobModel(IBaseTransferModel transferModel, IBaseCryptoModel cryptoModel,
            IBaseCommonModel commonModel) : base(transferModel, cryptoModel, commonModel)
        {
        }

        #region MsSqlDatabase

        /// <summary>
        /// Returns whatever list the helper builds for the server. integratedSecurity,
        /// persistSecurityInfo and the credentials are passed through untouched, so how they
        /// interact (for instance whether username matters when integratedSecurity is true) is
        /// decided in MsSqlDatabaseJob.
        /// </summary>
        public async Task<List<MssqlBackupDetails>> GetListMssSqlDatabase(string serverAddress,
            bool integratedSecurity,
            bool persistSecurityInfo,
            string username,
            string password)
        {
            return await _msSqlDatabaseJob.GetListMsSqlDatabase(serverAddress, integratedSecurity, persistSecurityInfo,
                username,
                password);
        }

        /// <summary>
        /// The bool comes straight from the helper. This wrapper neither catches nor converts
        /// exceptions, so a failure the helper throws reaches the caller instead of becoming false.
        /// </summary>
        public async Task<bool> TestMsSqlDatabaseConnection(string serverAddress,
            bool integratedSecurity,
            bool persistSecurityInfo,
            string username,
            string password)
        {
            return await _msSqlDatabaseJob.TestMsSqlDatabaseConnection(serverAddress, integratedSecurity,
                persistSecurityInfo,
                username,
                password);
        }

        /// <summary>
        /// Takes the same connection arguments as the two methods above and returns the helper's
        /// answer unchanged.
        /// </summary>
        public async Task<bool> IsExpressEditionEngine(string serverAddress,
            bool integratedSecurity,
            bool persistSecurityInfo,
            string username,
            string password)
        {
            return await _msSqlDatabaseJob.IsExpressEditionEngine(serverAddress, integratedSecurity, persistSecurityInfo,
                username,
                password);
        }

        /// <summary>
        /// rootFilePath, databaseForBackup and combineToFileNameBackup are handed over unchanged,
        /// so naming and placing the backup is decided by the helper; its string result is returned
        /// as is.
        /// </summary>
        public async Task<string> GetMsSqlDatabaseBackup(GetJobExecuteDto job, string rootFilePath,
            string databaseForBackup,
            string combineToFileNameBackup)
        {
            return await _msSqlDatabaseJob.GetMsSqlDatabaseBackup(job, rootFilePath, databaseForBackup,
                combineToFileNameBackup);
        }

        /// <summary>
        /// Upload step for SQL Server backups: directoryPath and dateTimeNow go to the helper with
        /// the transfer facade and token, and the per-file list it returns has the type
        /// SetDataOnJob accepts.
        /// </summary>
        public async Task<List<FileBackupDetails>> UploadMsSqlDatabaseBackup(ITransferFacade transferFacade,
            GetJobExecuteDto job,
            string directoryPath, string dateTimeNow, CancellationToken cancellationToken)
        {
            return await _msSqlDatabaseJob.UploadMsSqlDatabaseBackup(transferFacade, job, directoryPath, dateTimeNow,
                cancellationToken);
        }

        /// <summary>
        /// Synchronous, unlike its neighbours; it blocks the caller for as long as the helper's
        /// instance discovery takes.
        /// </summary>
        public string[] DiscoverSqlInstances(string serverAddress)
        {
            return _msSqlDatabaseJob.DiscoverSqlInstances(serverAddress);
        }

        /// <summary>
        /// The agent address is forwarded as given and the helper's reply string is returned
        /// without inspection.
        /// </summary>
        public async Task<string> HealthCheckSqlAgentAsync(string destinationAddress)
        {
            return await _msSqlDatabaseJob.HealthCheckSqlAgentAsync(destinationAddress);
        }

        #endregion

        #region File

        /// <summary>
        /// Synchronous share check; the result is the helper's bool.
        /// </summary>
        public bool TestShareConnection(string networkName, string username, string password)
        {
            return _fileJob.TestShareConnection(networkName, username, password);
        }

        /// <summary>
        /// Not async: the helper's IAsyncEnumerable is returned as is and not enumerated here.
        /// lastJobLogFileBackupDetails defaults to null (the null! only silences the nullable
        /// warning) and is forwarded unchanged, so the helper sees null whenever the caller omits
        /// it.
        /// </summary>
        public IAsyncEnumerable<FileBackupDetails> GetFileBackupAndUpload(ITransferFacade transferFacade,
            GetJobExecuteDto job,
            string dateTimeNow, CancellationToken cancellationToken,
            List<FileBackupDetails> lastJobLogFileBackupDetails = null!)
        {
            return _fileJob.GetFileBackupAndUpload(transferFacade, job, dateTimeNow, cancellationToken,
                lastJobLogFileBackupDetails);
        }

        #endregion

        #region CommonJob

        /// <summary>
        /// Hand-off to CommonJob; the returned UpdateJobExecuteDto comes from the helper given job,
        /// the file list and executionType.
        /// </summary>
        public UpdateJobExecuteDto SetDataOnJob(GetJobExecuteDto job, List<FileBackupDetails> fileDetailsList,
            string executionType)
        {
            return _commonJob.SetDataOnJob(job, fileDetailsList, executionType);
        }
        
        /// <summary>
        /// serverName, pipeName and request are passed as given, and the reply string is whatever
        /// the helper returns.
        /// </summary>
        public async Task<string> SendRequestPipeAsync(string serverName, string pipeName, string request)
        {
            return await _commonJob.SendRequestPipeAsync(serverName, pipeName, request);
        }

        #endregion

        #region PbAgentJob

        /// <summary>
        /// Each PbAgent method takes an agent address and returns the helper's result; nothing is
        /// cached, so every call goes to the helper again.
        /// </summary>
        public async Task<string> HealthCheckPbAgentAsync(string destinationAddress)
        {
            return await _pbAgentJob.HealthCheckPbAgentAsync(destinationAddress);
        }

        public async Task<List<DriveInfoSummary>> GetListPartitionPbAgentAsync(string destinationAddress)
        {
            return await _pbAgentJob.GetListPartitionPbAgentAsync(destinationAddress);
        }

        /// <summary>
        /// sourcePath is forwarded untouched, so any path handling or validation happens in
        /// PbAgentJob.
        /// </summary>
        public async Task<List<DirectoryInfoSummary>> GetListDirectoryPbAgentAsync(string destinationAddress,
            string sourcePath)
        {
            return await _pbAgentJob.GetListDirectoryPbAgentAsync(destinationAddress, sourcePath);
        }

        public async Task<List<DirectoryInfoSummary>> GetListUserProfilePbAgentAsync(string destinationAddress)
        {
            return await _pbAgentJob.GetListUserProfilePbAgentAsync(destinationAddress);
        }

        #endregion

        #region Cisco

        /// <summary>
        /// Returns the helper's (bool, string) pair unchanged. enablePassword defaults to null when
        /// omitted and then reaches the helper as null.
        /// </summary>
        public async Task<(bool, string)> TestConnectionSsh(IDeviceBackup deviceBackup, string switchIp,
            string sshUsername,
            string sshPassword, string ftpServerIp, string ftpServerPath, string? enablePassword = null)
        {
            return await _deviceJob.TestConnectionSsh(deviceBackup, switchIp, sshUsername, sshPassword, ftpServerIp,
                ftpServerPath, enablePassword);
        }

        /// <summary>
        /// Telnet variant without a login name. Unlike the SSH test, it takes an explicit
        /// switchPort and a required enablePassword.
        /// </summary>
        public async Task<(bool, string)> TestConnectionTelnetWithoutUsername(IDeviceBackup deviceBackup,
            string switchIp,
            int switchPort, string switchPassword, string enablePassword, string ftpServerIp, string ftpServerPath)
        {
            return await _deviceJob.TestConnectionTelnetWithoutUsername(deviceBackup, switchIp, switchPort,
                switchPassword,
                enablePassword, ftpServerIp, ftpServerPath);
        }

        /// <summary>
        /// Same as the variant above, plus a username forwarded between switchPort and
        /// switchPassword.
        /// </summary>
        public async Task<(bool, string)> TestConnectionTelnetWithUsername(IDeviceBackup deviceBackup, string switchIp,
            int switchPort, string username, string switchPassword, string enablePassword, string ftpServerIp,
            string ftpServerPath)
        {
            return await _deviceJob.TestConnectionTelnetWithUsername(deviceBackup, switchIp, switchPort, username,
                switchPassword,
                enablePassword, ftpServerIp, ftpServerPath);
        }

        /// <summary>
        /// The optional switchUsername, enablePassword and switchPort default to null and reach the
        /// helper as nulls, so the helper alone decides how a missing value changes the connection.
        /// </summary>
        public async Task<bool> GetCiscoBackup(IDeviceBackup deviceBackup, GetJobExecuteDto job, string switchIp,
            string switchPassword, string ftpServerIp, string combineToFileNameBackup, string? switchUsername = null,
            string? enablePassword = null, int? switchPort = null)
        {
            return await _deviceJob.GetCiscoBackup(deviceBackup, job, switchIp, switchPassword, ftpServerIp,
                combineToFileNameBackup,
                switchUsername, enablePassword, switchPort);
        }

        #endregion

        #region MikroTik

        /// <summary>
        /// The MikroTik methods share routerIp, credentials and combineToFileNameBackup. Passing
        /// the same values to each lets a caller create, check for and delete the same named
        /// backup.
        /// </summary>
        public async Task<bool> GetMikrotikBackup(IDeviceBackup deviceBackup, GetJobExecuteDto job,
            string routerIp,
            string routerUsername, string routerPassword, string ftpServerIp, string combineToFileNameBackup)
        {
            return await _deviceJob.GetMikrotikBackup(deviceBackup, job, routerIp, routerUsername, routerPassword,
                ftpServerIp, combineToFileNameBackup);
        }

        public async Task<bool> DeleteMikrotikBackup(IDeviceBackup deviceBackup, GetJobExecuteDto job,
            string routerIp,
            string routerUsername, string routerPassword, string combineToFileNameBackup)
        {
            return await _deviceJob.DeleteMikrotikBackup(deviceBackup, job, routerIp, routerUsername, routerPassword,
                combineToFileNameBackup);
        }

        public async Task<bool> TestConnectionMikrotik(IDeviceBackup deviceBackup, string routerIp,
            string routerUsername, string routerPassword)
        {
            return await _deviceJob.TestConnectionMikrotik(deviceBackup, routerIp, routerUsername, routerPassword);
        }

        public async Task<bool> IsMikrotikBackupExist(IDeviceBackup deviceBackup, GetJobExecuteDto job,
            string routerIp,
            string routerUsername, string routerPassword, string combineToFileNameBackup)
        {
            return await _deviceJob.IsMikrotikBackupExist(deviceBackup, job, routerIp, routerUsername,
                routerPassword,
                combineToFileNameBackup);
        }

        #endregion

        #region UploadDeviceBackup

        /// <summary>
        /// Unlike the other upload methods, this returns a single FileBackupDetails, not a list;
        /// fileBackupExtension and directoryName are forwarded unchanged.
        /// </summary>
        public async Task<FileBackupDetails> UploadDeviceBackupFile(ITransferFacade transferFacade,
            GetJobExecuteDto job, string combineToFileNameBackup, string fileBackupExtension,
            string dateTimeNow, CancellationToken cancellationToken, string directoryName)
        {
            return await _deviceJob.UploadDeviceBackupFile(transferFacade, job, combineToFileNameBackup,
                fileBackupExtension, dateTimeNow,
                cancellationToken, directoryName);
        }

        #endregion

        #region Fortigate

        /// <summary>
        /// Synchronous; directoryPath and userHost go to the helper with the Fortigate host and
        /// credentials, and its bool is returned.
        /// </summary>
        public bool GetFortigateBackup(IDeviceBackup deviceBackup, string directoryPath, string userHost,
            string fortigateHost, string username, string password)
        {
            return _deviceJob.GetFortigateBackup(deviceBackup, directoryPath, userHost, fortigateHost, username,
                password);
        }

        public bool TestFortigateConnection(IDeviceBackup deviceBackup, string fortigateHost, string username,
            string password)
        {
            return _deviceJob.TestFortigateConnection(deviceBackup, fortigateHost, username, password);
        }

        #endregion

        #region Ippbx

        /// <summary>
        /// The Ippbx methods pass the IIppbx instance, address, port and credentials through.
        /// Within this region only the connection test and GetIppbxBackup also take
        /// mariaDbPassword.
        /// </summary>
        public async Task<bool> TestConnectionIppbx(IIppbx ippbx, string ip, int port, string userName,
            string password,
            string mariaDbPassword, CancellationToken cancellationToken)
        {
            return await _ippbxJob.TestConnectionIppbx(ippbx, ip, port, userName, password, mariaDbPassword,
                cancellationToken);
        }

        /// <summary>
        /// command is forwarded as given; what it runs and how it is interpreted are up to the
        /// helper.
        /// </summary>
        public async Task<bool> GetIppbxBackup(IIppbx ippbx, GetJobExecuteDto job, string ip, int port,
            string userName,
            string password, string mariaDbPassword, string command, CancellationToken cancellationToken)
        {
            return await _ippbxJob.GetIppbxBackup(ippbx, job, ip, port, userName, password, mariaDbPassword, command,
                cancellationToken);
        }

        /// <summary>
        /// CheckIppbxBackupAvailable, SendIppbxBackupToFtp and DeleteIppbxBackupsFromLinux each
        /// take a backupFileName, so the same name ties checking, sending and deleting one backup.
        /// </summary>
        public async Task<bool> CheckIppbxBackupAvailable(IIppbx ippbx, GetJobExecuteDto job, string ip, int port,
            string userName,
            string password, string backupFileName, CancellationToken cancellationToken)
        {
            return await _ippbxJob.CheckIppbxBackupAvailable(ippbx, job, ip, port, userName, password, backupFileName,
                cancellationToken);
        }

        /// <summary>
        /// ftpIpAddress is the only extra argument compared with the availability check; the bool
        /// comes from the helper.
        /// </summary>
        public async Task<bool> SendIppbxBackupToFtp(IIppbx ippbx, GetJobExecuteDto job, string ip, int port,
            string userName,
            string password, string ftpIpAddress, string backupFileName, CancellationToken cancellationToken)
        {
            return await _ippbxJob.SendIppbxBackupToFtp(ippbx, job, ip, port, userName, password, ftpIpAddress,
                backupFileName, cancellationToken);
        }

        public async Task<bool> DeleteIppbxBackupsFromLinux(IIppbx ippbx, GetJobExecuteDto job, string ip, int port,
            string userName,
            string password, string backupFileName, CancellationToken cancellationToken)
        {
            return await _ippbxJob.DeleteIppbxBackupsFromLinux(ippbx, job, ip, port, userName, password,
                backupFileName,
                cancellationToken);
        }

        /// <summary>
        /// Unlike the database uploads, it takes no directoryPath; only the transfer facade, job,
        /// dateTimeNow and token are forwarded.
        /// </summary>
        public async Task<List<FileBackupDetails>> UploadIppbxBackupFile(ITransferFacade transferFacade,
            GetJobExecuteDto job,
            string dateTimeNow,
            CancellationToken cancellationToken)
        {
            return await _ippbxJob.UploadIppbxBackupFile(transferFacade, job, dateTimeNow, cancellationToken);
        }

        /// <summary>
        /// Returns the helper's list of string arrays, derived from jobDto.
        /// </summary>
        public async Task<List<string[]>> GetIppbxCommands(GetJobExecuteDto jobDto)
        {
            return await _ippbxJob.GetIppbxCommands(jobDto);
        }

        /// <summary>
        /// Synchronous read. The nullable return means the helper may hand back null, which is
        /// passed straight through to the caller.
        /// </summary>
        public List<AddMonitorBackupDto>? GetMonitorBackupList(string filePath)
        {
            return _ippbxJob.GetMonitorBackupList(filePath);
        }

        /// <summary>
        /// Counterpart of GetMonitorBackupList: hands the list and filePath to the helper and
        /// returns its bool.
        /// </summary>
        public async Task<bool> SaveMonitorBackupListAsFileAsync(List<AddMonitorBackupDto> monitorBackupList,
            string filePath)
        {
            return await _ippbxJob.SaveMonitorBackupListAsFileAsync(monitorBackupList, filePath);
        }

        /// <summary>
        /// txtFilePath is forwarded together with the IIppbx connection details and the job; the
        /// bool is the helper's result.
        /// </summary>
        public async Task<bool> UploadTxtFileToLinux(IIppbx ippbx, GetJobExecuteDto job, string ip, int port,
            string userName, string password, string txtFilePath)
        {
            return await _ippbxJob.UploadTxtFileToLinux(ippbx, job, ip, port, userName, password, txtFilePath);
        }

        #endregion

        #region MySqlDatabase

        /// <summary>
        /// The MySQL methods take an explicit port, unlike the SQL Server ones, and have no
        /// integrated-security flags.
        /// </summary>
        public async Task<List<string>> GetListMySqlDatabase(string serverAddress, int port, string username,
            string password)
        {
            return await _mySqlDatabaseJob.GetListMySqlDatabase(serverAddress, port, username, password);
        }

        public async Task<bool> TestMySqlDatabaseConnection(string serverAddress, int port, string username,
            string password)
        {
            return await _mySqlDatabaseJob.TestMySqlDatabaseConnection(serverAddress, port, username, password);
        }

        /// <summary>
        /// Same shape as GetMsSqlDatabaseBackup, so callers can drive both engines the same way.
        /// </summary>
        public async Task<string> GetMySqlDatabaseBackup(GetJobExecuteDto job, string rootFilePath,
            string databaseForBackup,
            string combineToFileNameBackup)
        {
            return await _mySqlDatabaseJob.GetMySqlDatabaseBackup(job, rootFilePath, databaseForBackup,
                combineToFileNameBackup);
        }

        /// <summary>
        /// Mirrors the SQL Server upload: same arguments, and a FileBackupDetails list is returned
        /// from the helper.
        /// </summary>
        public async Task<List<FileBackupDetails>> UploadMySqlDatabaseBackup(ITransferFacade transferFacade,
            GetJobExecuteDto job,
            string directoryPath, string dateTimeNow,
            CancellationToken cancellationToken)
        {
            return await _mySqlDatabaseJob.UploadMySqlDatabaseBackup(transferFacade, job, directoryPath,
                dateTimeNow, cancellationToken);
        }

        #endregion

        #region Email

        /// <summary>
        /// IMAP server, port and mailbox credentials pass through, and the bool comes from the
        /// helper.
        /// </summary>
        public bool TestEmailConnection(string imapServer, int imapPort, string email, string emailPassword)
        {
            return _emailJob.TestEmailConnection(imapServer, imapPort, email, emailPassword);
        }

        /// <summary>
        /// Forwards to the helper's EmailShowDirectorylist. The dictionary may be null, and its
        /// keys and values are whatever the helper fills in.
        /// </summary>
        public Dictionary<string, string>? EmailShowDirectoryList(string imapServer, int imapPort, string email,
            string emailPassword)
        {
            return _emailJob.EmailShowDirectorylist(imapServer, imapPort, email, emailPassword);
        }

        /// <summary>
        /// selectedFolders, type and the startDate/endDate range are forwarded unchanged, so any
        /// rules on backup type or date range live in EmailJob; cancellation reaches the helper
        /// only through cancellationToken.
        /// </summary>
        public async Task<bool> EmailBackup(string imapServer, int imapPort, string email, string emailPassword,
            List<string> selectedFolders, BackupType type, DateTime startDate, DateTime endDate,
            CancellationToken cancellationToken)
        {
            return await _emailJob.EmailBackup(imapServer, imapPort, email, emailPassword, selectedFolders,
                type, startDate, endDate, cancellationToken);
        }

        /// <summary>
        /// Synchronous conversion step taking a directory path and a target mbox path; the bool is
        /// the helper's result.
        /// </summary>
        public bool ConvertEmlToMbox(string emlDirectoryPath, string mboxFilePath)
        {
            return _emailJob.ConvertEmlToMbox(emlDirectoryPath, mboxFilePath);
        }

        /// <summary>
        /// SendBackupEmailItem is the EltaZa type aliased among the usings. A null list from the
        /// helper is returned as null.
        /// </summary>
        public async Task<List<FileBackupDetails>?> SendBackupEmailToRemoteAsync(
            SendBackupEmailItem sendBackupItem, CancellationToken cancellationToken)
        {
            return await _emailJob.SendBackupEmailToRemoteAsync(sendBackupItem, cancellationToken);
        }
        #endregion

        #region Docker

        /// <summary>
        /// May return null, so callers must check the result before passing it to the Docker
        /// methods below that take a DockerClient.
        /// </summary>
        public DockerClient? CreateDockerClient(DockerType type, string ip, string username, string password)
        {
            return _dockerJob.CreateDockerClient(type, ip, username, password);
        }

        /// <summary>
        /// Returns the helper's task without awaiting it, so this method adds no async state
        /// machine of its own.
        /// </summary>
        public Task<(bool, string)> DockerTestConnectionAsync(DockerClient client)
        {
            return _dockerJob.DockerTestConnectionAsync(client);
        }

        public bool CheckSudoUser(string ip, string username, string password)
        {
            return _dockerJob.CheckSudoUser(ip, username, password);
        }

        public async Task<List<string>> ImagesListAsync(DockerClient client)
        {
            return await _dockerJob.ImagesListAsync(client);
        }

        /// <summary>
        /// Has no result value: the caller learns only whether the task completed or faulted.
        /// </summary>
        public async Task GetBackupImage(DockerClient client, List<string> images, string directoryPath)
        {
            await _dockerJob.GetBackupImage(client, images, directoryPath);
        }


        public async Task<List<string>> VolumeListAsync(DockerClient client)
        {
            return await _dockerJob.VolumeListAsync(client);
        }

        /// <summary>
        /// Besides the client, the volume backup receives the DockerType, host credentials and
        /// imageAddress, all forwarded unchanged.
        /// </summary>
        public async Task GetBackupVolume(DockerType type, DockerClient client, List<string> volumes,
            string directoryPath, string ip, string username, string password, string imageAddress)
        {
            await _dockerJob.GetBackupVolume(type, client, volumes, directoryPath, ip, username, password,
                imageAddress);
        }

        public async Task<bool> CheckJoinDockerSwarmInit(DockerClient client)
        {
            return await _dockerJob.CheckJoinDockerSwarmInit(client);
        }

        /// <summary>
        /// ServiceBackup through NetworkBackup are synchronous void calls with identical
        /// parameters. Each blocks until the helper returns and reports nothing, so a failure
        /// reaches the caller only if the helper throws.
        /// </summary>
        public void ServiceBackup(DockerClient client, string backupDirectory, DockerType type, string ip,
            string username,
            string password)
        {
            _dockerJob.ServiceBackup(client, backupDirectory, type, ip, username, password);
        }

        public void ConfigBackup(DockerClient client, string backupDirectory, DockerType type, string ip,
            string username,
            string password)
        {
            _dockerJob.ConfigBackup(client, backupDirectory, type, ip, username, password);
        }

        public void SecretBackup(DockerClient client, string backupDirectory, DockerType type, string ip,
            string username,
            string password)
        {
            _dockerJob.SecretBackup(client, backupDirectory, type, ip, username, password);
        }

        public void NodeBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username,
            string password)
        {
            _dockerJob.NodeBackup(client, backupDirectory, type, ip, username, password);
        }

        public void InspectSwarmBackup(DockerClient client, string backupDirectory, DockerType type, string ip,
            string username,
            string password)
        {
            _dockerJob.InspectSwarmBackup(client, backupDirectory, type, ip, username, password);
        }

        public void NetworkBackup(DockerClient client, string backupDirectory, DockerType type, string ip,
            string username,
            string password)
        {
            _dockerJob.NetworkBackup(client, backupDirectory, type, ip, username, password);
        }

        /// <summary>
        /// Unlike the other Docker backups, it needs no DockerClient, only the host address and
        /// credentials, and it returns a bool.
        /// </summary>
        public bool GetBackupDaemon(DockerType type, string ipAddress, string username, string password,
            string backupDir)
        {
            return _dockerJob.GetBackupDaemon(type, ipAddress, username, password, backupDir);
        }

        /// <summary>
        /// Uses the aliased EltaZa SendBackupDockerItem; a null result from the helper is passed
        /// through unchanged.
        /// </summary>
        public async Task<List<FileBackupDetails>?> SendBackupDockerToRemoteAsync(
            SendBackupDockerItem sendBackupItem, CancellationToken cancellationToken)
        {
            return await _dockerJob.SendBackupDockerToRemoteAsync(sendBackupItem, cancellationToken);
        }

        /// <summary>
        /// The agent-based Docker methods from here on take only a destination address, in contrast
        /// to those above that need a DockerClient.
        /// </summary>
        public async Task<string> HealthCheckDockerAgentAsync(string destinationAddress)
        {
            return await _dockerJob.HealthCheckDockerAgentAsync(destinationAddress);
        }

        public async Task<List<string>> GetListImagePbAgentAsync(string destinationAddress)
        {
            return await _dockerJob.GetListImagePbAgentAsync(destinationAddress);
        }

        public async Task<List<string>> GetListVolumePbAgentAsync(string destinationAddress)
        {
            return await _dockerJob.GetListVolumePbAgentAsync(destinationAddress);
        }

        public async Task<bool> GetCheckSwarmPbAgentAsync(string destinationAddress)
        {
            return await _dockerJob.GetCheckSwarmPbAgentAsync(destinationAddress);
        }

        public async Task<bool> GetCheckDockerConnectionPbAgentAsync(string destinationAddress)
        {
            return await _dockerJob.GetCheckDockerConnectionPbAgentAsync(destinationAddress);
        }

        /// <summary>
        /// Awaits the helper and returns its string. The transfer facade, job, directoryPath and
        /// token are forwarded unchanged.
        /// </summary>
        public async Task<string> GetFileDockerBackupAndUpload(ITransferFacade transferFacade,
            GetJobExecuteDto job, string directoryPath, CancellationToken cancellationToken)
        {
            return await _dockerJob.GetFileDockerBackupAndUpload(transferFacade, job, directoryPath,
                cancellationToken);
        }

        #endregion

        #region VMware

        /// <summary>
        /// Returns the client built by PbVmAgentJob.ConnectToVm; that client is what VMinfoList
        /// expects.
        /// </summary>
        public VimClientImpl ConnectToVM(string ip, string username, string password)
        {
            return _pbVmAgentJob.ConnectToVm(ip, username, password);
        }

        /// <summary>
        /// Lists VMs through a client obtained from ConnectToVM.
        /// </summary>
        public List<VMInfo> VMinfoList(VimClientImpl client)
        {
            return _pbVmAgentJob.VmInfoList(client);
        }

        #endregion
    }
}
