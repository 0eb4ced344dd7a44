using MideVio.Models.Base;
using EltaZa.Backup.Ippbx;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using VMware.Vim;
using MideVio.Models.DTO.Job;
using MideVio.Models.DTO.Ippbx;
using EltaZa.Transfer;
using EltaZa.Backup.Models;
using EltaZa.Backup.Esxi;
using EltaZa.Backup.Devices;

namespace MideVio.Models.Job
{
    /// <summary>
    /// Facade contract that gathers every backup kind in one place. Its members mirror the smaller
    /// per-kind interfaces (device, Docker, email, file, IP PBX, MS SQL, MySQL) member for member,
    /// so a signature change there must be carried over here or callers of the two will drift
    /// apart.
    /// </summary>
    public interface IJobModel : IBaseModel
    {
        #region MsSqlDatabase

        /// <summary>
        /// The name is spelled GetListMssSqlDatabase here but GetListMsSqlDatabase in the MS SQL
        /// job interface, so an implementation forwarding one to the other must map the names by
        /// hand.
        /// </summary>
        Task<List<MssqlBackupDetails>> GetListMssSqlDatabase(string serverAddress, bool integratedSecurity, bool persistSecurityInfo, string username, string password);

        Task<bool> TestMsSqlDatabaseConnection(string serverAddress, bool integratedSecurity, bool persistSecurityInfo, string username, string password);
        /// <summary>
        /// Takes the same five connection arguments as the connection test, so a caller can build
        /// one set of credentials and reuse it for listing, testing and the edition check.
        /// </summary>
        Task<bool> IsExpressEditionEngine(string serverAddress, bool integratedSecurity, bool persistSecurityInfo, string username, string password);

        /// <summary>
        /// Returns a string rather than a bool, so the caller gets back a value for the backup it
        /// asked for and must check that value instead of a success flag.
        /// </summary>
        Task<string> GetMsSqlDatabaseBackup(GetJobExecuteDto job, string rootFilePath, string databaseForBackup, string combineToFileNameBackup);

        /// <summary>
        /// dateTimeNow is passed in as a string instead of being read inside, so every file
        /// uploaded in one run can share the same timestamp text.
        /// </summary>
        Task<List<FileBackupDetails>> UploadMsSqlDatabaseBackup(ITransferFacade transferFacade, GetJobExecuteDto job, string directoryPath, string dateTimeNow, CancellationToken cancellationToken);

        /// <summary>
        /// The only MS SQL member that is synchronous, so a caller on the UI thread blocks until
        /// discovery returns.
        /// </summary>
        string[] DiscoverSqlInstances(string serverAddress);
        /// <summary>
        /// این متد برای بررسی سلامت سرویس اس کیو ال ایجنی می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<string> HealthCheckSqlAgentAsync(string destinationAddress);

        #endregion

        #region File

        /// <summary>
        /// Synchronous; a call from a Windows Forms event handler holds the UI until the share
        /// answers.
        /// </summary>
        bool TestShareConnection(string networkName, string username, string password);

        /// <summary>
        /// Streams each file's details as it is uploaded instead of returning a list at the end, so
        /// a caller can show progress and stop through the token. When lastJobLogFileBackupDetails
        /// is left null, no earlier run's file list is passed in.
        /// </summary>
        IAsyncEnumerable<FileBackupDetails> GetFileBackupAndUpload(ITransferFacade transferFacade, GetJobExecuteDto job, string dateTimeNow, CancellationToken cancellationToken, List<FileBackupDetails>? lastJobLogFileBackupDetails = null);

        /// <summary>
        /// این متد برای ساخت آپدیت جاب اجرا شده می باشد
        /// </summary>
        UpdateJobExecuteDto SetDataOnJob(GetJobExecuteDto job, List<FileBackupDetails> fileDetailsList, string executionType);

        #endregion

        #region PbAgent

        /// <summary>
        /// request and the result are plain strings, so the caller and the pipe server must agree
        /// on the text format between them.
        /// </summary>
        Task<string> SendRequestPipeAsync(string serverName, string pipeName, string request);
        /// <summary>
        /// این متد برای بررسی سلامت سرویس ایجنت می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>

        Task<string> HealthCheckPbAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای بازیابی پارتیشن های دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<List<SelbeRio.Backup.Models.InfoSummary.DriveInfoSummary>> GetListPartitionPbAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای بازیابی پوشه های داخل پارتیشن دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        /// <param name="sourcePath"></param>
        Task<List<SelbeRio.Backup.Models.InfoSummary.DirectoryInfoSummary>> GetListDirectoryPbAgentAsync(string destinationAddress, string sourcePath);
        /// <summary>
        /// این متد برای بازیابی پروفایل کاربران ویندوز دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<List<SelbeRio.Backup.Models.InfoSummary.DirectoryInfoSummary>> GetListUserProfilePbAgentAsync(string destinationAddress);

        #endregion

        #region Device

        /// <summary>    /// این متد برای تست کردن کانکشن دستگاه سوییچ cisco با پروتکل SSH می باشد
        /// </summary>
        /// <returns>If Success = true else Success = false and Message = .... </returns>
        Task<(bool, string)> TestConnectionSsh(IDeviceBackup deviceBackup, string switchIp, string sshUsername, string sshPassword, string ftpServerIp, string ftpServerPath, string? enablePassword = null);

        /// <summary>    /// این متد برای تست کردن کانکشن دستگاه سوییچ cisco با پروتکل telnet می باشد
        /// </summary>
        /// <returns>If Success = true else Success = false and Message = .... </returns>
        Task<(bool Success, string Message)> TestConnectionTelnetWithoutUsername(IDeviceBackup deviceBackup, string switchIp, int switchPort, string switchPassword, string enablePassword, string ftpServerIp, string ftpServerPath);

        /// <summary>    /// این متد برای تست کردن کانکشن دستگاه سوییچ cisco با پروتکل telnet می باشد
        /// </summary>
        /// <returns>If Success = true else Success = false and Message = .... </returns>
        Task<(bool Success, string Message)> TestConnectionTelnetWithUsername(IDeviceBackup deviceBackup, string switchIp, int switchPort, string username, string switchPassword, string enablePassword, string ftpServerIp, string ftpServerPath);


        /// <summary>    /// این متد برای تهیه نسخه پشتیبان از دستگاه سوییچ cisco می باشد
        /// </summary>
        /// <returns> If Success = true else Success = false </returns>
        Task<bool> GetCiscoBackup(IDeviceBackup deviceBackup, GetJobExecuteDto job, string switchIp, string switchPassword, string ftpServerIp, string backupFileName, string? switchUsername = null, string? enablePassword = null, int? switchPort = null);

        /// <summary>    /// این متد برای تهیه نسخه پشتیبان از دستگاه روتر میکروتیک می باشد
        /// </summary>
        /// <returns> If Success = true else Success = false </returns>
        Task<bool> GetMikrotikBackup(IDeviceBackup deviceBackup, GetJobExecuteDto job, string routerIp, string routerUsername, string routerPassword, string ftpServerIp, string combineToFileNameBackup);

        /// <summary>    /// این متد برای حذف فایل بکاپ از روتر میکروتیک می باشد
        /// </summary>
        /// <returns></returns>
        Task<bool> DeleteMikrotikBackup(IDeviceBackup deviceBackup, GetJobExecuteDto job, string routerIp, string routerUsername, string routerPassword, string combineToFileNameBackup);

        /// <summary>
        /// این متد برای تست کانکشن روتر میکروتیک می باشد
        /// </summary>
        Task<bool> TestConnectionMikrotik(IDeviceBackup deviceBackup, string routerIp, string routerUsername, string routerPassword);

        /// <summary>
        /// Kept apart from GetMikrotikBackup so a caller can confirm the file exists on the router
        /// before fetching or deleting it, using the same combineToFileNameBackup value in each
        /// call.
        /// </summary>
        Task<bool> IsMikrotikBackupExist(IDeviceBackup deviceBackup, GetJobExecuteDto job, string routerIp, string routerUsername, string routerPassword, string combineToFileNameBackup);

        /// <summary>
        /// Returns a single FileBackupDetails, one per device file, unlike the database and IP PBX
        /// uploads, which return lists.
        /// </summary>
        Task<FileBackupDetails> UploadDeviceBackupFile(ITransferFacade transferFacade, GetJobExecuteDto job, string combineToFileNameBackup, string fileBackupExtension, string dateTimeNow, CancellationToken cancellationToken, string directoryName);

        /// <summary>    /// این متد برای تهیه نسخه پشتیبان از دستگاه فورتی گیت می باشد
        /// </summary>
        /// <returns></returns>
        bool GetFortigateBackup(IDeviceBackup deviceBackup, string directoryPath, string userHost, string fortigateHost, string username, string password);

        /// <summary>
        /// این متد برای تست کانکشن روتر فورتی گیت می باشد
        /// </summary>
        bool TestFortigateConnection(IDeviceBackup deviceBackup, string fortigateHost, string username, string password);

        #endregion

        #region Ippbx

        /// <summary>
        /// Takes the MariaDB password alongside the SSH credentials, so one test covers the host
        /// login and the database login together.
        /// </summary>
        Task<bool> TestConnectionIppbx(IIppbx ippbx, string ip, int port, string userName, string password, string mariaDbPassword, CancellationToken cancellationToken);

        /// <summary>
        /// command is passed in by the caller. GetIppbxCommands returns command groups as string
        /// arrays, which a caller can draw from for this argument.
        /// </summary>
        Task<bool> GetIppbxBackup(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string mariaDbPassword, string command, CancellationToken cancellationToken);

        /// <summary>
        /// Check, send to FTP, delete and upload are separate members, so the caller sets the
        /// order. Deleting from the host before the FTP send has succeeded would leave no copy to
        /// send.
        /// </summary>
        Task<bool> CheckIppbxBackupAvailable(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken);

        Task<bool> SendIppbxBackupToFtp(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string ftpIpAddress, string backupFileName, CancellationToken cancellationToken);

        Task<bool> DeleteIppbxBackupsFromLinux(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken);

        Task<List<FileBackupDetails>> UploadIppbxBackupFile(ITransferFacade transferFacade, GetJobExecuteDto job, string dateTimeNow, CancellationToken cancellationToken);

        Task<List<string[]>> GetIppbxCommands(GetJobExecuteDto jobDto);

        /// <summary>
        /// Synchronous read of a monitor list from filePath; its async counterpart writes the list
        /// back to a file.
        /// </summary>
        List<AddMonitorBackupDto> GetMonitorBackupList(string filePath);

        Task<bool> SaveMonitorBackupListAsFileAsync(List<AddMonitorBackupDto> monitorBackupList, string filePath);

        /// <summary>
        /// Pushes a local text file to the Linux host over the same connection arguments as the
        /// other IP PBX calls.
        /// </summary>
        Task<bool> UploadTxtFileToLinux(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string txtFilePath);

        #endregion

        #region MySqlDatabase

        /// <summary>
        /// MySQL takes an explicit port, while the MS SQL members carry any port inside
        /// serverAddress.
        /// </summary>
        Task<List<string>> GetListMySqlDatabase(string serverAddress, int port, string username, string password);

        Task<bool> TestMySqlDatabaseConnection(string serverAddress, int port, string username, string password);

        Task<string> GetMySqlDatabaseBackup(GetJobExecuteDto job, string rootFilePath, string databaseForBackup, string combineToFileNameBackup);

        Task<List<FileBackupDetails>> UploadMySqlDatabaseBackup(ITransferFacade transferFacade, GetJobExecuteDto job, string directoryPath, string dateTimeNow, CancellationToken cancellationToken);

        #endregion

        #region Email

        bool TestEmailConnection(string imapServer, int imapPort, string email, string emailPassword);

        Dictionary<string, string> EmailShowDirectoryList(string imapServer, int imapPort, string email, string emailPassword);

        /// <summary>
        /// startDate and endDate together give the date range to back up; type is passed alongside
        /// them.
        /// </summary>
        Task<bool> EmailBackup(string imapServer, int imapPort, string email, string emailPassword, List<string> selectedFolders, BackupType type, DateTime startDate, DateTime endDate, CancellationToken cancellationToken);

        /// <summary>
        /// Synchronous; it reads the eml files in one directory and writes them into the single
        /// file named by mboxFilePath.
        /// </summary>
        bool ConvertEmlToMbox(string emlDirectoryPath, string mboxFilePath);

        Task<List<FileBackupDetails>> SendBackupEmailToRemoteAsync(SendBackupEmailItem sendBackupItem, CancellationToken cancellationToken);

        #endregion

        #region Docker

        /// <summary>
        /// Written with global:: because this namespace also holds a Docker namespace
        /// (MideVio.Models.Job.Docker), which would otherwise capture the name Docker.
        /// </summary>
        global::Docker.DotNet.DockerClient CreateDockerClient(DockerType type, string ip, string username, string password);
        Task<(bool Success, string Message)> DockerTestConnectionAsync(global::Docker.DotNet.DockerClient client);
        bool CheckSudoUser(string ip, string username, string password);
        Task<List<string>> ImagesListAsync(global::Docker.DotNet.DockerClient client);
        /// <summary>
        /// Returns a plain Task with no result, so failures reach the caller only as exceptions.
        /// </summary>
        Task GetBackupImage(global::Docker.DotNet.DockerClient client, List<string> images, string directoryPath);
        Task<List<string>> VolumeListAsync(global::Docker.DotNet.DockerClient client);
        /// <summary>
        /// Also takes the host credentials and an image address besides the client, unlike
        /// GetBackupImage, so a volume backup needs more than the Docker API connection alone.
        /// </summary>
        Task GetBackupVolume(DockerType type, global::Docker.DotNet.DockerClient client, List<string> volumes, string directoryPath, string ip, string username, string password, string imageAddress);
        /// <summary>
        /// The swarm-only members that follow (service, config, secret, node, inspect swarm) can be
        /// gated on this check. Network backup is listed among them but is not swarm-specific.
        /// </summary>
        Task<bool> CheckJoinDockerSwarmInit(global::Docker.DotNet.DockerClient client);
        /// <summary>
        /// These backup members are void and synchronous, so each one blocks until done and reports
        /// failure only by throwing.
        /// </summary>
        void ServiceBackup(global::Docker.DotNet.DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void ConfigBackup(global::Docker.DotNet.DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void SecretBackup(global::Docker.DotNet.DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void NodeBackup(global::Docker.DotNet.DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void InspectSwarmBackup(global::Docker.DotNet.DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void NetworkBackup(global::Docker.DotNet.DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        /// <summary>
        /// Takes no Docker client, only host credentials, unlike the other Docker backup members.
        /// </summary>
        bool GetBackupDaemon(DockerType type, string ipAddress, string username, string password, string backupDir);

        Task<List<FileBackupDetails>> SendBackupDockerToRemoteAsync(SendBackupDockerItem sendBackupItem, CancellationToken cancellationToken);
        /// <summary>
        /// این متد برای بررسی سلامت سرویس داکر می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>

        Task<string> HealthCheckDockerAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای بازیابی ایمیج های دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<List<string>> GetListImagePbAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای بازیابی وولوم های دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<List<string>> GetListVolumePbAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای بازیابی داکر در حالت سوارم دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<bool> GetCheckSwarmPbAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای تست کردن کانکشن داکر در دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<bool> GetCheckDockerConnectionPbAgentAsync(string destinationAddress);

        /// <summary>
        /// Returns a string instead of the list of FileBackupDetails that the other upload members
        /// return.
        /// </summary>
        Task<string> GetFileDockerBackupAndUpload(ITransferFacade transferFacade, GetJobExecuteDto job, string directoryPath, CancellationToken cancellationToken);

        #endregion

        #region Esxi

        /// <summary>
        /// Opens a VMware.Vim session; the caller owns the returned client and passes it to
        /// VMinfoList.
        /// </summary>
        VimClientImpl ConnectToVM(string ip, string username, string password);

        /// <summary>
        /// The return type is fully qualified with EltaZa.Backup.Esxi even though that
        /// namespace is imported, likely to avoid a clash with another type named VMInfo from the
        /// other imported namespaces.
        /// </summary>
        List<EltaZa.Backup.Esxi.VMInfo> VMinfoList(VimClientImpl client);

        #endregion
    }
}
