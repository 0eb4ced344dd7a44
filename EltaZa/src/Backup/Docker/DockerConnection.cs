using Docker.DotNet;
using Renci.SshNet;
using SelbeRio.Backup.Docker;
using SelbeRio.Backup.Enums;

namespace EltaZa.Backup.Docker
{
    /// <summary>
    /// Opens the Docker Engine API of the source: the local engine for Windows (Docker Desktop),
    /// the engine's TCP port 2375 on the host for Linux.
    /// </summary>
    public class DockerConnection
    {
        public DockerClient CreateDockerClient(DockerType type, string ip, string username, string password)
        {
            return type == DockerType.Linux
                ? new DockerClientConfiguration(new Uri($"tcp://{ip}:2375")).CreateClient()
                : new DockerClientConfiguration().CreateClient();
        }

        /// <summary>
        /// True when the engine answers a ping.
        /// </summary>
        public async Task<bool> DockerTestConnectionAsync(DockerClient client)
        {
            return await new BackupDocker().CheckConnectToDocker(client);
        }

        /// <summary>
        /// True when the SSH user of the Linux host is in the sudo group, which the volume and
        /// swarm backups there need.
        /// </summary>
        public bool CheckSudoUser(string ip, string username, string password)
        {
            using var client = new SshClient(ip, username, password);
            client.Connect();
            try
            {
                var groups = client.RunCommand("id -nG").Result;
                return groups.Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).Contains("sudo");
            }
            finally
            {
                client.Disconnect();
            }
        }
    }
}
