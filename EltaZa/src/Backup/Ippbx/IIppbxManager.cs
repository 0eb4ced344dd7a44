/*
 * Contracts for IP PBX backups: IIppbxBackup covers running the backup, checking the file, pushing
 * it to FTP, deleting it and testing the connection; IIppbxManager uploads a file to Issabel;
 * IIppbx repeats both sets in one interface.
 */
namespace EltaZa.Backup.Ippbx;

public interface IIppbx
{
   
    /// <summary>
    /// Every call takes the PBX address, port and login; the MariaDB password is needed only for
    /// running the backup and for the connection test.
    /// </summary>
    Task<bool> GetIppbxBackup(string ip, int port, string userName, string password, string mariaDbPassword,string command, CancellationToken cancellationToken);
    Task<bool> CheckIppbxBackupAvailable(string ip, int port, string userName, string password, string remoteFileName, CancellationToken cancellationToken);
    Task<bool> SendIppbxBackupToFtp(string ip, int port, string userName, string password, string ftpIpAddress, string backupFileName, CancellationToken cancellationToken);
    Task<bool> DeleteBackupsFromIppbx(string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken);
    Task<bool> TestConnectionIppbx(string ip, int port, string userName, string password, string mariaDbPassword, CancellationToken cancellationToken);
    /// <summary>
    /// The one member with no CancellationToken, so an upload cannot be cancelled through this
    /// interface.
    /// </summary>
    Task<bool> UploadFileToIssabel(string ip, int port, string userName, string password, string txtFilePath);
}
/// <summary>
/// Its signatures match those in IIppbx, so one class can implement both.
/// </summary>
public interface IIppbxBackup
{
    Task<bool> GetIppbxBackup(string ip, int port, string userName, string password, string mariaDbPassword, string command, CancellationToken cancellationToken);
    Task<bool> CheckIppbxBackupAvailable(string ip, int port, string userName, string password, string remoteFileName, CancellationToken cancellationToken);
    Task<bool> SendIppbxBackupToFtp(string ip, int port, string userName, string password, string ftpIpAddress, string backupFileName, CancellationToken cancellationToken);
    Task<bool> DeleteBackupsFromIppbx(string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken);
    Task<bool> TestConnectionIppbx(string ip, int port, string userName, string password, string mariaDbPassword, CancellationToken cancellationToken);
}
public interface IIppbxManager
{
    Task<bool> UploadFileToIssabel(string ip, int port, string userName, string password, string txtFilePath);
}
