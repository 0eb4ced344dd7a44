
namespace EltaZa.Backup.Ippbx;

/// <summary>
/// Passes each call straight to the injected backup or manager service, adding nothing.
/// </summary>
public class Ippbx : IIppbx
{
    private readonly IIppbxBackup _ippbxBackup;
    private readonly IIppbxManager _ippbxManager;

    public Ippbx(IIppbxBackup ippbxBackup, IIppbxManager ippbxManager)
    {
        _ippbxBackup = ippbxBackup;
        _ippbxManager = ippbxManager;
    }
    /// <summary>
    /// Returns whatever the injected backup service returns, and exceptions pass through without
    /// being wrapped.
    /// </summary>
    public async Task<bool> GetIppbxBackup(string ip, int port, string userName, string password, string mariaDbPassword, string command, CancellationToken cancellationToken)
    {
        return await _ippbxBackup.GetIppbxBackup(ip,port,userName,password,mariaDbPassword,command,cancellationToken);
    }

    public async Task<bool> CheckIppbxBackupAvailable(string ip, int port, string userName, string password, string remoteFileName, CancellationToken cancellationToken)
    {
        return await _ippbxBackup.CheckIppbxBackupAvailable(ip, port, userName, password, remoteFileName,cancellationToken);
    }

    public async Task<bool> SendIppbxBackupToFtp(string ip,int port,string userName,string password,string ftpIpAddress, string backupFileName, CancellationToken cancellationToken)
    {
        return await _ippbxBackup.SendIppbxBackupToFtp(ip,port,userName, password, ftpIpAddress,  backupFileName, cancellationToken);
    }
    public async Task<bool> DeleteBackupsFromIppbx(string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken)
    {
        return await _ippbxBackup.DeleteBackupsFromIppbx(ip, port, userName, password, backupFileName, cancellationToken);
    }

    public async Task<bool> TestConnectionIppbx(string ip, int port, string userName, string password, string mariaDbPassword, CancellationToken cancellationToken)
    {
        return await _ippbxBackup.TestConnectionIppbx(ip, port, userName, password, mariaDbPassword, cancellationToken);
    }

    /// <summary>
    /// The only call that goes to the manager service instead of the backup service, and the only
    /// one with no cancellation token.
    /// </summary>
    public async Task<bool> UploadFileToIssabel(string ip, int port, string userName, string password, string txtFilePath)
    {
        return await _ippbxManager.UploadFileToIssabel(ip, port, userName, password,txtFilePath);
    }
}
