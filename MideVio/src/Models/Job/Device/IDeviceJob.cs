using EltaZa.Backup.Devices;
using System.Threading.Tasks;
using MideVio.Models.DTO.Job;
using EltaZa.Transfer;
using SelbeRio.Backup.Models;

namespace MideVio.Models.Job.Device
{
    /// <summary>
    /// Device half of the job model. Its members match IJobModel's Device region, except that the
    /// last parameter here is spelled directotyName.
    /// </summary>
    public interface IDeviceJob
    {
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
        Task<(bool Success, string Message)> TestConnectionTelnetWithUsername(IDeviceBackup deviceBackup, string switchIp, int switchPort, string switchUsername, string switchPassword, string enablePassword, string ftpServerIp, string ftpServerPath);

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
        /// Same arguments as DeleteMikrotikBackup, so the same file name can be checked first and
        /// then removed.
        /// </summary>
        Task<bool> IsMikrotikBackupExist(IDeviceBackup deviceBackup, GetJobExecuteDto job, string routerIp, string routerUsername, string routerPassword, string combineToFileNameBackup);

        /// <summary>
        /// The parameter is spelled directotyName here and directoryName in IJobModel. Callers
        /// using named arguments must use the spelling of the interface they call through.
        /// </summary>
        Task<FileBackupDetails> UploadDeviceBackupFile(ITransferFacade transferFacade, GetJobExecuteDto job, string combineToFileNameBackup, string fileBackupExtension, string dateTimeNow, CancellationToken cancellationToken, string directotyName);

        /// <summary>    /// این متد برای تهیه نسخه پشتیبان از دستگاه فورتی گیت می باشد
        /// </summary>
        /// <returns></returns>
        bool GetFortigateBackup(IDeviceBackup deviceBackup, string directoryPath, string userHost, string fortigateHost, string username, string password);

        /// <summary>
        /// این متد برای تست کانکشن روتر فورتی گیت می باشد
        /// </summary>
        bool TestFortigateConnection(IDeviceBackup deviceBackup, string fortigateHost, string username, string password);
    }
}
