/*
 * A single device backup contract that combines the router-style file operations, the switch
 * backups over Telnet or SSH, and the FortiGate backup, where the FortiGate connection test
 * appears as TestFortigateConnection. ConfigBackupCreator hands out its DeviceBackup, built from
 * the three narrower services, as this interface.
 */
namespace EltaZa.Backup.Devices;

public interface IDeviceBackup
{
    Task<bool> CreateBackup(string routerIp, string username, string password, string backupFileName);
    Task<bool> DeleteBackup(string routerIp, string username, string password, string backupFileName);
    Task<bool> DownloadBackup(string routerIp, string username, string password, string ftpServerIp, string backupFileName);
    Task<bool> TestConnectionMikrotik(string routerIp, string username, string password);
    Task<bool> IsBackupExist(string routerIp, string username, string password, string fileName);
    Task<bool> TelnetBackupWithUsername(string switchIp, int switchPort, string switchUsername, string switchPassword, string enablePassword, string ftpServerIp, string configBackupName, string vlanBackupName);
    Task<bool> TelnetBackupWithoutUsername(string switchIp, int switchPort, string switchPassword, string enablePassword, string ftpServerIp, string configBackupName, string vlanBackupName);
    /// <summary>
    /// enablePassword is optional only on the SSH variants; both Telnet variants require it.
    /// </summary>
    Task<bool> SshBackup(string switchIp, string sshUsername, string sshPassword, string ftpServerIp, string configBackupName, string vlanBackupName,string? enablePassword = null);

    /// <summary>
    /// The connection tests also take the FTP server address and path, and return a flag paired
    /// with a string instead of a bare bool.
    /// </summary>
    Task<(bool, string)> TestConnectionTelnetWithUsername(string switchIp, int switchPort, string switchUsername, string switchPassword, string enablePassword,
        string ftpServerIp, string ftpServerPath);
    Task<(bool, string)> TestConnectionTelnetWithoutUsername(string switchIp, int switchPort, string switchPassword, string enablePassword, string ftpServerIp,
        string ftpServerPath);
    Task<(bool, string)> TestConnectionSsh(string switchIp, string sshUsername, string sshPassword, string ftpServerIp, string ftpServerPath,string? enablePassword = null);
    /// <summary>
    /// The FortiGate members are synchronous, unlike every other member here.
    /// </summary>
    bool GetBackupFortigate(string backupPathDirectory, string destinationHost, string fortigateHost, string username, string password);
    bool TestFortigateConnection(string host, string username, string password);
}
