/*
 * Backs up Docker Swarm state (services, configs, secrets, nodes, the swarm itself) and networks
 * as indented JSON files under per-kind subfolders of a backup directory. Every public backup
 * method creates its subfolder, lists the objects through the Docker client and saves each one.
 * The Windows type writes the file locally. Other types serialize the data, upload it over SFTP to
 * /home/<username>/tmp/backup on the given host, then download it into the local subfolder and
 * delete the remote file. The async Docker calls and helpers are blocked on with
 * GetAwaiter().GetResult(), so each method finishes all its files before returning.
 */
using System.IO;
using System.Text.Json;
using Docker.DotNet;
using Docker.DotNet.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Exceptions;
using Renci.SshNet;

namespace EltaZa.Backup.Docker
{
    public class SwarmBackup
    {
        /// <summary>
        /// Counts the node as part of a swarm only when swarm info is present and its local node
        /// state is the string "active"; any other state, or no swarm info, gives false.
        /// </summary>
        public async Task<bool> CheckJoinDockerSwarmInit(DockerClient client)
        {
            var systemInfo = await client.System.GetSystemInfoAsync();
            return systemInfo.Swarm != null && systemInfo.Swarm.LocalNodeState == "active";
        }
        /// <summary>
        /// Writes each service to Service/&lt;ID&gt;.json; the backslash join means the subfolder
        /// is built with Windows separators.
        /// </summary>
        public void ServiceBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            var serviceDirectory = backupDirectory + @"\Service";
            try
            {
                // Listing happens before the folder is created, so a failed listing leaves no
                // empty Service folder behind.
                var services = client.Swarm.ListServicesAsync().GetAwaiter().GetResult();
                Directory.CreateDirectory(serviceDirectory);
                foreach (var service in services)
                {
                    if (type==DockerType.Windows)
                    {
                        // Passes the path without the extension because SaveAsJsonAsync appends
                        // ".json" itself, while the other branch passes the full file name.
                        SaveAsJsonAsync(service, Path.Combine(serviceDirectory,service.ID)).GetAwaiter().GetResult();
                    }
                    else
                    {
                        SaveSwarmDataToLinuxAsync(ip, username, password, service, serviceDirectory, service.ID + ".json").GetAwaiter().GetResult();
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the message and puts the full exception text, including stack trace, into
                // the details.
                throw new PbException(ex.Message, $"{ex}");
            }
        }

        /// <summary>
        /// Unlike ServiceBackup, the Config folder is created before the list call, so it exists
        /// even if listing fails.
        /// </summary>
        public void ConfigBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            var configsDirectory = backupDirectory + @"\Config";
            try
            {
                Directory.CreateDirectory(configsDirectory);
                var configs = client.Configs.ListConfigsAsync().GetAwaiter().GetResult();
                foreach (var config in configs)
                {
                    if (type == DockerType.Windows)
                    {
                        SaveAsJsonAsync(config, Path.Combine(configsDirectory, config.ID)).GetAwaiter().GetResult();
                    }
                    else
                    {
                        SaveSwarmDataToLinuxAsync(ip, username, password, config, configsDirectory, config.ID + ".json").GetAwaiter().GetResult();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"{ex}");
            }
        }
        /// <summary>
        /// Saves whatever the secrets list call returns for each secret as Secret/&lt;ID&gt;.json,
        /// using the same local or SFTP route as the other kinds.
        /// </summary>
        public void SecretBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {

            var secretDirectory = backupDirectory + @"\Secret";
            try
            {
                Directory.CreateDirectory(secretDirectory);
                var secrets = client.Secrets.ListAsync().GetAwaiter().GetResult();
                foreach (var secret in secrets)
                {
                    if (type == DockerType.Windows)
                    {
                        SaveAsJsonAsync(secret, Path.Combine(secretDirectory, secret.ID)).GetAwaiter().GetResult();
                    }
                    else
                    {
                        SaveSwarmDataToLinuxAsync(ip, username, password, secret, secretDirectory, secret.ID + ".json").GetAwaiter().GetResult();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"{ex}");
            }

        }
        /// <summary>
        /// Saves each swarm node as Node/&lt;ID&gt;.json by the same routing rule.
        /// </summary>
        public void NodeBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            var nodeDirectory = backupDirectory + @"\Node";
            try
            {
                Directory.CreateDirectory(nodeDirectory);
                var nodes = client.Swarm.ListNodesAsync().GetAwaiter().GetResult();
                foreach (var node in nodes)
                {
                    if (type == DockerType.Windows)
                    {
                        SaveAsJsonAsync(node, Path.Combine(nodeDirectory, node.ID)).GetAwaiter().GetResult();
                    }
                    else
                    {
                        SaveSwarmDataToLinuxAsync(ip, username, password, node, nodeDirectory, node.ID + ".json").GetAwaiter().GetResult();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"{ex}");
            }
        }
        /// <summary>
        /// Saves the single swarm inspection result as swarm/&lt;swarm ID&gt;.json; there is no
        /// loop because the call returns one object.
        /// </summary>
        public void InspectSwarmBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            try
            {
                var swarmDirectory = backupDirectory + @"\swarm";
                Directory.CreateDirectory(swarmDirectory);
                var inspectSwarm = client.Swarm.InspectSwarmAsync().GetAwaiter().GetResult();
                if (type == DockerType.Windows)
                {
                    SaveAsJsonAsync(inspectSwarm, Path.Combine(swarmDirectory, inspectSwarm.ID)).GetAwaiter().GetResult();
                }
                else
                {
                    SaveSwarmDataToLinuxAsync(ip, username, password, inspectSwarm, swarmDirectory, inspectSwarm.ID + ".json").GetAwaiter().GetResult();
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"{ex}");
            }
        }
        
        /// <summary>
        /// Networks are named by Name rather than ID, so two networks with the same name would
        /// write to the same file. This method has no try/catch, so Docker or file errors propagate
        /// as thrown rather than as PbException.
        /// </summary>
        public void NetworkBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {

            var networksDirectory = backupDirectory+ @"\Networks";
            Directory.CreateDirectory(networksDirectory);
            var networks = client.Networks.ListNetworksAsync().GetAwaiter().GetResult();
            foreach (var network in networks)
            {
                if (type == DockerType.Windows)
                {
                    SaveAsJsonAsync(network, Path.Combine(networksDirectory, network.Name)).GetAwaiter().GetResult();
                }
                else
                {
                    SaveSwarmDataToLinuxAsync(ip, username, password, network, networksDirectory, network.Name + ".json").GetAwaiter().GetResult();
                }
                
            }
        }
        
        /// <summary>
        /// Completes synchronously: File.WriteAllText finishes before the already-completed task
        /// returns. It overwrites any existing file at filePath + ".json".
        /// </summary>
        private static async Task SaveAsJsonAsync<T>(T data, string filePath)
        {
            try
            {
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true // برای فرمت زیبا
                };
                // تبدیل شیء به JSON
                string jsonString = JsonSerializer.Serialize(data, options);

                // ذخیره در فایل به صورت ناهمگام
                File.WriteAllText(filePath + ".json", jsonString);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"{ex}");
            }
        }

        /// <summary>
        /// Serializes data, uploads it to /home/&lt;username&gt;/tmp/backup on the host, then
        /// downloads it as windowsPath\fileName and deletes the remote copy.
        /// </summary>
        private async Task SaveSwarmDataToLinuxAsync<T>(string ip, string username, string password, T data, string windowsPath, string fileName)
        {
            // The remote folder is derived from the username, for example "admin" gives
            // /home/admin/tmp/backup, so it assumes the account's home lies under /home.
            var linuxPath = "/home/" + username + "/tmp/backup";
            try
            {
                // سریال‌سازی شیء به رشته JSON
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true // برای فرمت زیبا
                };
                // Serialized in memory and uploaded from a MemoryStream, so on this route the JSON
                // is written locally only by the later download.
                string jsonString = JsonSerializer.Serialize(data, options);

                // ایجاد اتصال SSH به لینوکس
                using (var sftp = new SftpClient(ip, username, password))
                {
                    // This first session is used only for the upload and is disconnected before
                    // the download opens a second, separate session.
                    sftp.Connect();

                    // بررسی و ایجاد دایرکتوری‌ها
                    EnsureDirectoryExists(sftp, linuxPath);

                    // آماده‌سازی فایل
                    string backupFilePath = linuxPath + "/" + fileName;
                    using (var memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(jsonString)))
                    {
                        sftp.UploadFile(memoryStream, backupFilePath);
                    }

                    sftp.Disconnect();
                    // انتقال فایل به ویندوز
                    await TransferBackupToWindows(ip, username, password, backupFilePath, fileName, Path.Combine(windowsPath, fileName));
                }
            }

            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"{ex}");
            }
        }
        /// <summary>
        /// Creates every missing level of an absolute path one at a time. For example,
        /// "/home/admin/tmp/backup" splits into four parts and checks, in order, /home,
        /// /home/admin, /home/admin/tmp and /home/admin/tmp/backup. This is needed because SFTP
        /// creates only one level per call.
        /// </summary>
        private static void EnsureDirectoryExists(SftpClient sftp, string path)
        {
            // RemoveEmptyEntries drops the empty part before the leading slash, and any doubled
            // slashes, so each prefix is rebuilt with single slashes.
            string[] directories = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string currentPath = "";

            foreach (var dir in directories)
            {
                currentPath += "/" + dir;
                if (!sftp.Exists(currentPath))
                {
                    sftp.CreateDirectory(currentPath);
                }
            }
        }
        /// <summary>
        /// Downloads the remote file over a fresh SFTP session into the local path, then deletes
        /// the remote copy. The work is synchronous and the method returns a completed task.
        /// </summary>
        private static Task TransferBackupToWindows(string linuxHost, string username, string password, string linuxBackupPath, string volumeName, string windowsBackupPath)
        {
            try
            {
                using (var sftp = new SftpClient(linuxHost, username, password))
                {

                    sftp.Connect();
                    // Download backup to Windows server
                    string backupFilePath = linuxBackupPath ?? "";
                    // FileMode.Create overwrites an existing local file. Path.Combine with a
                    // single argument returns the path unchanged.
                    using (var fileStream = new FileStream(Path.Combine(windowsBackupPath), FileMode.Create))
                    {
                        sftp.DownloadFile(backupFilePath, fileStream);
                    }

                    // Reached only after a successful download, because a failed download throws
                    // first and skips the delete, leaving the remote file in place.
                    sftp.DeleteFile(backupFilePath);
                    sftp.Disconnect();
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"{ex}");
            }
            return Task.CompletedTask;
        }
    }
}
