/*
 * Declares the IP-PBX backup steps a job runs against a remote host: test the connection, run a
 * backup command, check that a named backup file is available, send it to an FTP address, delete
 * it from the host, and upload the results through an ITransferFacade. Each remote step takes the
 * IIppbx instance, host, port and credentials, and most also take the job and a cancellation
 * token.
 */
using MideVio.Models.DTO.Ippbx;
using MideVio.Models.DTO.Job;
using EltaZa.Backup.Ippbx;
using EltaZa.Transfer;
using SelbeRio.Backup.Models;

namespace MideVio.Models.Job.Ippbx
{
    public interface IIppbxJob
    {
        Task<bool> TestConnectionIppbx(IIppbx ippbx, string ip, int port, string userName, string password, string mariaDbPassword, CancellationToken cancellationToken);

        Task<bool> GetIppbxBackup(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string mariaDbPassword, string command, CancellationToken cancellationToken);

        Task<bool> CheckIppbxBackupAvailable(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken);

        Task<bool> SendIppbxBackupToFtp(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string ftpIpAddress, string backupFileName, CancellationToken cancellationToken);

        Task<bool> DeleteIppbxBackupsFromLinux(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken);

        Task<List<FileBackupDetails>> UploadIppbxBackupFile(ITransferFacade transferFacade, GetJobExecuteDto job, string dateTimeNow, CancellationToken cancellationToken);

        /// <summary>
        /// Builds the command rows for a job as string arrays.
        /// </summary>
        Task<List<string[]>> GetIppbxCommands(GetJobExecuteDto jobDto);

        /// <summary>
        /// Reads AddMonitorBackupDto entries from filePath; the next method writes such a list back
        /// to a file.
        /// </summary>
        List<AddMonitorBackupDto> GetMonitorBackupList(string filePath);

        Task<bool> SaveMonitorBackupListAsFileAsync(List<AddMonitorBackupDto> monitorBackupList, string filePath);

        Task<bool> UploadTxtFileToLinux(IIppbx ippbx, GetJobExecuteDto job, string ip, int port, string userName, string password, string txtFilePath);
    }
}
