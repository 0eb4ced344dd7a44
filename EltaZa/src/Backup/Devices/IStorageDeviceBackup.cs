/*
 * Declares three narrower device backup contracts in two namespaces; IDeviceBackup repeats their
 * members, and ConfigBackupCreator composes implementations of all three.
 */
namespace EltaZa.Backup.Devices
{
    /// <summary>
    /// Covers backups kept as files on the device: create them there, check that they exist, push
    /// them to an FTP server and delete them, with each call taking the device address and login;
    /// MikrotikBackup implements it.
    /// </summary>
    public interface IStorageDeviceBackup
    {
        Task<bool> CreateBackup(string routerIp, string username, string password, string backupFileName);
        Task<bool> DeleteBackup(string routerIp, string username, string password, string backupFileName);
        Task<bool> DownloadBackup(string routerIp, string username, string password, string ftpServerIp, string backupFileName);
        Task<bool> TestConnectionMikrotik(string routerIp, string username, string password);
        Task<bool> IsBackupExist(string routerIp, string username, string password, string fileName);
    }

    /// <summary>
    /// Covers switch backups that name a configuration file and a VLAN file and take an FTP server
    /// address, reached over Telnet with or without a username, or over SSH.
    /// </summary>
    public interface INonStorageDeviceBackup
    {
        Task<bool> TelnetBackupWithUsername(string switchIp, int switchPort, string switchUsername, string switchPassword, string enablePassword, string ftpServerIp, string configBackupName, string vlanBackupName);
        Task<bool> TelnetBackupWithoutUsername(string switchIp, int switchPort, string switchPassword, string enablePassword, string ftpServerIp, string configBackupName, string vlanBackupName);
        Task<bool> SshBackup(string switchIp, string sshUsername, string sshPassword, string ftpServerIp, string configBackupName, string vlanBackupName,string? enablePassword = null);

        Task<(bool, string)> TestConnectionTelnetWithUsername(string switchIp, int switchPort, string switchUsername, string switchPassword, string enablePassword,
            string ftpServerIp, string ftpServerPath);
        Task<(bool, string)> TestConnectionTelnetWithoutUsername(string switchIp, int switchPort, string switchPassword, string enablePassword, string ftpServerIp,
            string ftpServerPath);
        Task<(bool, string)> TestConnectionSsh(string switchIp, string sshUsername, string sshPassword, string ftpServerIp, string ftpServerPath,string? enablePassword = null);
    }
}

namespace EltaZa.Backup.Devices.Firewall
{
    /// <summary>
    /// Implemented by FortigateBackup, whose backup is synchronous and returns whether the file
    /// arrived.
    /// </summary>
    public interface IFortigateBackup
    {
        bool GetBackupFortigate(string backupPathDirectory, string destinationHost, string fortigateHost, string username, string password);
        bool TestConnection(string host, string username, string password);
    }
}
