using Renci.SshNet;
using SelbeRio.Backup.Docker;
using SelbeRio.Backup.Enums;

namespace EltaZa.Backup.Docker
{
    /// <summary>
    /// Copies the Docker daemon settings (daemon.json) into the backup folder.
    /// </summary>
    public class DaemonBackup
    {
        private const string LinuxDaemonFilePath = "/etc/docker/daemon.json";

        /// <summary>
        /// False when the source has no daemon.json. Windows reads the local files; Linux fetches
        /// /etc/docker/daemon.json over SFTP.
        /// </summary>
        public bool GetBackupDaemon(DockerType type, string ip, string username, string password, string backupDir)
        {
            if (type != DockerType.Linux)
                return new BackupDocker().GetBackupDaemon(backupDir);

            Directory.CreateDirectory(backupDir);
            using var sftp = new SftpClient(ip, username, password);
            sftp.Connect();
            try
            {
                if (!sftp.Exists(LinuxDaemonFilePath))
                    return false;
                using var fileStream = File.Create(Path.Combine(backupDir, "daemon.json"));
                sftp.DownloadFile(LinuxDaemonFilePath, fileStream);
                return true;
            }
            finally
            {
                sftp.Disconnect();
            }
        }
    }
}
