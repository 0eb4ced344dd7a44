/*
 * Exposes one backup facade that forwards each call unchanged to one of three injected services
 * and hands its result straight back. Router backup files (create, download, delete, existence
 * check and connection test) go to the storage-device service. Switch backups over Telnet or SSH
 * and their connection tests go to the non-storage-device service. Fortigate backup and connection
 * test go to the Fortigate service. The class holds no state of its own beyond these references,
 * so any call order is whatever the target service requires.
 */
using SelbeRio.Common;
using SelbeRio.Exceptions;
using Renci.SshNet;
using System.Runtime.Versioning;
using FluentFTP;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using EltaZa.Backup.Devices.Firewall;
using tik4net;

namespace EltaZa.Backup.Devices
{
    /// <summary>
    /// The async members await the forwarded task, so exceptions from the target service surface
    /// unchanged to the caller; the two Fortigate members are synchronous.
    /// </summary>
    public class DeviceBackup : IDeviceBackup
    {
        private readonly IStorageDeviceBackup _storageDeviceBackup;
        private readonly INonStorageDeviceBackup _nonStorageDeviceBackup ;
        private readonly IFortigateBackup _fortigateBackup;
        /// <summary>
        /// Stores the three collaborators without null checks; a missing one fails only when a
        /// method that uses it is called.
        /// </summary>
        public DeviceBackup(IFortigateBackup fortigateBackup, IStorageDeviceBackup storageDeviceBackup, INonStorageDeviceBackup nonStorageDeviceBackup )
        {
            _fortigateBackup = fortigateBackup;
            _storageDeviceBackup = storageDeviceBackup;
            _nonStorageDeviceBackup = nonStorageDeviceBackup;
        }
        /// <summary>
        /// Creates the named backup file on the router through the storage-device service; the
        /// returned flag is that service's own success result.
        /// </summary>
        public async Task<bool> CreateBackup(string routerIp, string username, string password,string backupFileName)
        {
            return await _storageDeviceBackup.CreateBackup(routerIp, username, password, backupFileName);
        }

        /// <summary>
        /// The FTP server address is passed on so the storage-device service can move the router's
        /// backup file there.
        /// </summary>
        public async Task<bool> DownloadBackup(string routerIp, string username, string password, string ftpServerIp,
            string backupFileName)
        {
            return await _storageDeviceBackup.DownloadBackup(routerIp, username, password, ftpServerIp, backupFileName);
        }

        public async Task<bool> DeleteBackup(string routerIp, string username, string password, string backupFileName)
        {
            return await _storageDeviceBackup.DeleteBackup(routerIp, username, password, backupFileName);

        }

        /// <summary>
        /// Only checks that the router accepts the given credentials; no backup file is touched.
        /// </summary>
        public async Task<bool> TestConnectionMikrotik(string routerIp, string username, string password)
        {
            return await _storageDeviceBackup.TestConnectionMikrotik(routerIp, username, password);
        }
        public async Task<bool> IsBackupExist(string routerIp, string username, string password, string fileName)
        {
            return await _storageDeviceBackup.IsBackupExist(routerIp, username, password, fileName);
        }
        /// <summary>
        /// The Telnet variant with a username forwards all arguments in the same order, including
        /// the separate enable password, the FTP server and both backup file names.
        /// </summary>
        public async Task<bool> TelnetBackupWithUsername(string switchIp, int switchPort, string switchUsername, string switchPassword,
            string enablePassword, string ftpServerIp, string configBackupName, string vlanBackupName)
        {
            return await _nonStorageDeviceBackup.TelnetBackupWithUsername(switchIp, switchPort, switchUsername, switchPassword,
                enablePassword, ftpServerIp, configBackupName, vlanBackupName);
        }

        /// <summary>
        /// Same as the variant above but for devices whose Telnet login asks for a password only.
        /// </summary>
        public async Task<bool> TelnetBackupWithoutUsername(string switchIp, int switchPort, string switchPassword,
            string enablePassword,
            string ftpServerIp, string configBackupName, string vlanBackupName)
        {
            return await _nonStorageDeviceBackup.TelnetBackupWithoutUsername(switchIp, switchPort, switchPassword,
                enablePassword, ftpServerIp, configBackupName, vlanBackupName);

        }
        /// <summary>
        /// enablePassword defaults to null and is forwarded as is, so the non-storage service
        /// decides what a missing enable password means.
        /// </summary>
        public async Task<bool> SshBackup(string switchIp, string sshUsername, string sshPassword, string ftpServerIp,
            string configBackupName, string vlanBackupName,string enablePassword=null)
        {
            return await _nonStorageDeviceBackup.SshBackup(switchIp, sshUsername, sshPassword, ftpServerIp, configBackupName, vlanBackupName, enablePassword);
        }
        /// <summary>
        /// The connection tests return a flag plus a message string from the target service, which
        /// this class passes through without inspecting.
        /// </summary>
        public async Task<(bool, string)> TestConnectionTelnetWithUsername(string switchIp, int switchPort, string switchUsername, string switchPassword,
            string enablePassword, string ftpServerIp, string ftpServerPath)
        {
            return await _nonStorageDeviceBackup.TestConnectionTelnetWithUsername(switchIp, switchPort, switchUsername, switchPassword, enablePassword, ftpServerIp, ftpServerPath);
        }

        public async Task<(bool, string)> TestConnectionTelnetWithoutUsername(string switchIp, int switchPort, string switchPassword, string enablePassword,
            string ftpServerIp, string ftpServerPath)
        {
            return await _nonStorageDeviceBackup.TestConnectionTelnetWithoutUsername(switchIp, switchPort, switchPassword, enablePassword, ftpServerIp, ftpServerPath);
        }

        public async Task<(bool, string)> TestConnectionSsh(string switchIp, string sshUsername, string sshPassword, string ftpServerIp
            , string ftpServerPath, string enablePassword = null)
        {
            return await _nonStorageDeviceBackup.TestConnectionSsh(switchIp, sshUsername, sshPassword, ftpServerIp, ftpServerPath, enablePassword);
        }

        /// <summary>
        /// Synchronous call that forwards the local backup directory, destination host and
        /// Fortigate login to the Fortigate service.
        /// </summary>
        public bool GetBackupFortigate(string backupPathDirectory, string destinationHost, string fortigateHost, string username,
            string password)
        {
            return _fortigateBackup.GetBackupFortigate(backupPathDirectory, destinationHost, fortigateHost, username, password);
        }

        /// <summary>
        /// Renamed on forwarding: this member calls TestConnection on the Fortigate service.
        /// </summary>
        public bool TestFortigateConnection(string host, string username, string password)
        {
            return _fortigateBackup.TestConnection(host, username, password);
        }
    }
}
