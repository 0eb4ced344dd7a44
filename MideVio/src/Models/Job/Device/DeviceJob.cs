/*
 * Sits between job handling and an IDeviceBackup driver: each method forwards to the driver and
 * rewraps any exception as a PbException naming the class and method. Beyond forwarding, it builds
 * backup file names from the job's Brand and Protocol and a caller-given combineToFileNameBackup.
 * The names used to create, upload, check and delete one backup therefore have to come from the
 * same job and the same string. The switch path asks the device for a config (.bak) file and a
 * vlan (.dat) file, and UploadDeviceBackupFile rebuilds those names to find the local copies. The
 * MikroTik path works on a .rsc file held on the router.
 */
using EltaZa.Backup.Devices;
using EltaZa.Backup.Models;
using EltaZa.Transfer;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using MideVio.Models.DTO.Job;
using MideVio.Presenters.Common;
using SelbeRio.Backup.Enums;
using System.Reflection;

namespace MideVio.Models.Job.Device
{
    public class DeviceJob : IDeviceJob
    {
        #region Ssh
        /// <summary>
        /// The result tuple comes straight from the driver. A null enablePassword is passed on as
        /// null here, whereas the backup methods replace it with an empty string.
        /// </summary>
        public async Task<(bool, string)> TestConnectionSsh(IDeviceBackup deviceBackup, string switchIp, string sshUsername, string sshPassword, string ftpServerIp, string ftpServerPath, string? enablePassword = null)
        {
            try
            {
                var resultSsh = await deviceBackup.TestConnectionSsh(switchIp, sshUsername, sshPassword, ftpServerIp, ftpServerPath, enablePassword);
                return resultSsh;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        #endregion


        #region Telnet
        /// <summary>
        /// The two Telnet tests differ only in whether a login username is sent along with the
        /// password.
        /// </summary>
        public async Task<(bool, string)> TestConnectionTelnetWithoutUsername(IDeviceBackup deviceBackup, string switchIp, int switchPort, string switchPassword, string enablePassword, string ftpServerIp, string ftpServerPath)
        {
            try
            {
                return await deviceBackup.TestConnectionTelnetWithoutUsername(switchIp, switchPort, switchPassword, enablePassword, ftpServerIp, ftpServerPath);
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        public async Task<(bool, string)> TestConnectionTelnetWithUsername(IDeviceBackup deviceBackup, string switchIp, int switchPort, string username, string switchPassword, string enablePassword, string ftpServerIp, string ftpServerPath)
        {
            try
            {
                return await deviceBackup.TestConnectionTelnetWithUsername(switchIp, switchPort, username, switchPassword, enablePassword, ftpServerIp, ftpServerPath);

            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        #endregion

        #region Switch
        #region GetNewBackup
        /// <summary>
        /// Chooses the driver call by exact, case-sensitive match on job.Protocol: Telnet first,
        /// then SSH. Any other value, including "ssh", returns false without contacting the device.
        /// </summary>
        public async Task<bool> GetCiscoBackup(IDeviceBackup deviceBackup, GetJobExecuteDto job, string switchIp, string switchPassword, string ftpServerIp, string combineToFileNameBackup, string? switchUsername = null, string? enablePassword = null, int? switchPort = null)
        {
            try
            {
                if (job.Protocol == "Telnet")
                {
                    // A null or empty username selects the password-only Telnet login, and the
                    // port defaults to 23 when none is given. With Brand B, Protocol Telnet and
                    // combine string x, the device is told to write B_Telnet_x.bak for the config
                    // and B_vlan_x.dat for the vlans.
                    if (string.IsNullOrEmpty(switchUsername))
                        return await deviceBackup.TelnetBackupWithoutUsername(switchIp, switchPort ?? 23, switchPassword,
                            enablePassword ?? string.Empty, ftpServerIp, $"{job.Brand}_{job.Protocol}_{combineToFileNameBackup}.bak",
                            job.Brand + "_vlan_" + combineToFileNameBackup + ".dat");
                    else
                        return await deviceBackup.TelnetBackupWithUsername(switchIp, switchPort ?? 23, switchUsername,
                            switchPassword, enablePassword ?? string.Empty, ftpServerIp, $"{job.Brand}_{job.Protocol}_{combineToFileNameBackup}.bak", 
                            job.Brand + "_vlan_" + combineToFileNameBackup + ".dat");
                }
                else if (job.Protocol == "SSH")
                {
                    // The SSH call takes no port, so switchPort is not used here, and
                    // switchUsername is passed as given, even when null.
                    return await deviceBackup.SshBackup(switchIp, switchUsername, switchPassword, ftpServerIp, $"{job.Brand}_{job.Protocol}_{combineToFileNameBackup}.bak",
                        job.Brand + "_vlan_" + combineToFileNameBackup + ".dat", enablePassword ?? string.Empty);
                }
                return false;
            }
            catch (Exception exception)
            {
                throw new PbException(exception.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        #endregion

        /// <summary>
        /// Uploads one local backup file and returns the transfer's details. The job's maximum
        /// upload space is scaled by 1024 * 1024, so a value of 5 becomes 5,242,880. The remote
        /// destination is the storage root, then "/", then the job name.
        /// </summary>
        public async Task<FileBackupDetails> UploadDeviceBackupFile(ITransferFacade transferFacade, GetJobExecuteDto job, string combineToFileNameBackup, string fileBackupExtension, string dateTimeNow, CancellationToken cancellationToken, string directoryName)
        {
            try
            {
                // The local file sits in the directoryName folder beside the running assembly. For
                // extension bak with Brand B, Protocol SSH and combine x, it is B_SSH_x.bak, the
                // same name GetCiscoBackup gives the device.
                var item = new SendBackupDeviceItem()
                {
                    BackupType = (BackupType)job.BackupType,
                    Transfer = transferFacade,
                    FilePath = $"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}\\{directoryName}\\{job.Brand}_{job.Protocol}_{combineToFileNameBackup}.{fileBackupExtension}",
                    MaximumUploadSpace = Convert.ToInt64(await job.GetMaximumUploadSpace()) * 1024 * 1024,
                    DestinationPath = job.FileStorageRootPath + "/" + job.JobName,
                    DestinationId = job.DestinationId,
                    DateTimeNow = dateTimeNow,
                    StaticToken = UtilsDesktopApp.StaticToken,
                    ApiBaseUrl = "https://api01.backup-host.example:81".ReplaceIpAddressWithNameAddress(),
                    PublicKey = job.PublicKey
                };
                // The dat file uses "vlan" in place of the protocol, so it matches the second file
                // name that GetCiscoBackup passes to the device.
                if (fileBackupExtension == "dat")
                {
                    item.FilePath = $"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}\\{directoryName}\\{job.Brand}_vlan_{combineToFileNameBackup}.{fileBackupExtension}";
                }
                // The cancellation token is handed to the sender that performs the transfer.
                var fileDetails = await new SendBackupDevice().SendBackupDeviceToRemoteAsync(item, cancellationToken);
                return fileDetails;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        #endregion

        #region Mikrotik
        /// <summary>
        /// Returns false without contacting the router unless job.Protocol is exactly ApiMikroTik.
        /// </summary>
        public async Task<bool> GetMikrotikBackup(IDeviceBackup deviceBackup, GetJobExecuteDto job, string routerIp, string routerUsername, string routerPassword, string ftpServerIp, string combineToFileNameBackup)
        {
            try
            {
                bool isBackupDownloaded = false;
                if (job.Protocol != "ApiMikroTik")
                    return isBackupDownloaded;

                // The backup is created without an extension, but the file the router writes, and
                // that is downloaded, checked for and deleted, is Name.rsc.
                if (await deviceBackup.CreateBackup(routerIp, routerUsername, routerPassword, $"{job.Brand}_{job.Protocol}_{combineToFileNameBackup}"))
                    isBackupDownloaded = await deviceBackup.DownloadBackup(routerIp, routerUsername, routerPassword, ftpServerIp, $"{job.Brand}_{job.Protocol}_{combineToFileNameBackup}.rsc");

                // The download is tried only after a successful create, so false means either step
                // failed.
                return isBackupDownloaded;
            }
            catch (Exception e)
            {
                // Unlike the other wrappers here, this one appends the inner exception's text to
                // the message.
                throw new PbException($"{e.Message}\n{e.InnerException}", $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Builds the same .rsc name as GetMikrotikBackup, so the job and combine string must match
        /// the ones used when the backup was created.
        /// </summary>
        public async Task<bool> DeleteMikrotikBackup(IDeviceBackup deviceBackup, GetJobExecuteDto job, string routerIp, string routerUsername, string routerPassword, string combineToFileNameBackup)
        {
            try
            {
                return await deviceBackup.DeleteBackup(routerIp, routerUsername, routerPassword, $"{job.Brand}_{job.Protocol}_{combineToFileNameBackup}.rsc");
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        public async Task<bool> TestConnectionMikrotik(IDeviceBackup deviceBackup, string routerIp, string routerUsername, string routerPassword)
        {
            try
            {
                return await deviceBackup.TestConnectionMikrotik(routerIp, routerUsername, routerPassword);
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Checks for that same .rsc name on the router; the answer comes straight from the driver.
        /// </summary>
        public async Task<bool> IsMikrotikBackupExist(IDeviceBackup deviceBackup, GetJobExecuteDto job, string routerIp, string routerUsername, string routerPassword, string combineToFileNameBackup)
        {
            try
            {
                return await deviceBackup.IsBackupExist(routerIp, routerUsername, routerPassword, $"{job.Brand}_{job.Protocol}_{combineToFileNameBackup}.rsc");
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        #endregion

        #region Fortigate
        /// <summary>
        /// Synchronous, unlike most device calls in this class. directoryPath and userHost go to
        /// the driver unchanged, and its boolean result is returned.
        /// </summary>
        public bool GetFortigateBackup(IDeviceBackup deviceBackup, string directoryPath, string userHost, string fortigateHost, string username, string password)
        {
            try
            {
                return deviceBackup.GetBackupFortigate(directoryPath, userHost, fortigateHost, username, password);
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Passes the host and credentials straight through and returns the driver's answer.
        /// </summary>
        public bool TestFortigateConnection(IDeviceBackup deviceBackup, string fortigateHost, string username, string password)
        {
            try
            {
                return deviceBackup.TestFortigateConnection(fortigateHost, username, password);
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        #endregion
    }
}
