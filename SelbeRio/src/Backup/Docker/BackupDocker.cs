/*
 * Backs up a Docker host into a directory tree through the Docker.DotNet client. It lists image
 * tags and volume names, saves chosen images as tar files, and archives volumes by running a
 * short-lived alpine container that tars them. It also writes swarm services, configs, secrets,
 * nodes, the swarm itself and networks as indented JSON files. Async Docker calls are mostly
 * blocked on with GetAwaiter().GetResult(), so methods that return Task have already done their
 * work when they return. Most failures are rethrown as PbException carrying the original message
 * and the full exception text, and WaitUntilAllFilesAreFree lets a caller poll until the written
 * files are no longer held open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Docker.DotNet;
using Docker.DotNet.Models;
using SelbeRio.Exceptions;

namespace SelbeRio.Backup.Docker;

public class BackupDocker
{
    /// <summary>
    /// get images list
    /// </summary>
    /// <param name="client"></param>
    /// <returns></returns>
    public async Task<List<string>> ImageList(DockerClient client)
    {
        try
        {
            // All = true also returns intermediate images, but only entries with RepoTags add
            // anything, so untagged images are dropped. Each tag of a multi-tagged image becomes
            // its own entry: an image tagged "app:1" and "app:latest" yields both strings.
            IList<ImagesListResponse> images = await client.Images.ListImagesAsync(new ImagesListParameters() { All = true });

            var result = new List<string>();

            if (!images.Any())
                return result;

            foreach (ImagesListResponse t in images)
            {
                if (t.RepoTags != null)
                {
                    result.AddRange(t.RepoTags);
                }
            }
            return result;
        }
        catch (Exception e)
        {
            // The message plus the full exception text, stack included, is what most catch blocks
            // in this class pass on.
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// get volumes list
    /// </summary>
    /// <param name="client"></param>
    /// <returns></returns>
    public async Task<List<string>> VolumeList(DockerClient client)
    {
        try
        {
            VolumesListResponse volumes = await client.Volumes.ListAsync();

            var listVolumes = new List<string>();

            if (!volumes.Volumes.Any())
                return listVolumes;

            // Only the names are kept; driver and mount details are not returned.
            listVolumes.AddRange(volumes.Volumes.Select(volume => volume.Name));

            return listVolumes;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// check whether swarm is active on docker
    /// </summary>
    /// <param name="client"></param>
    /// <returns></returns>
    public async Task<bool> CheckSwarm(DockerClient client)
    {
        // There is no try/catch here, so an unreachable daemon raises the client's own exception
        // rather than PbException. The property pattern also handles a null Swarm, and any state
        // other than "active" gives false.
        var systemInfo = await client.System.GetSystemInfoAsync();
        if (systemInfo.Swarm is { LocalNodeState: "active" })
            return true;

        return false;
    }

    /// <summary>
    /// connection check to docker
    /// </summary>
    /// <param name="client"></param>
    /// <returns></returns>
    public async Task<bool> CheckConnectToDocker(DockerClient client)
    {
        try
        {
            // Any exception from the ping maps to false, whatever its cause.
            await client.System.PingAsync();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Images are saved one at a time into an "Image" subfolder. The first failure ends the loop,
    /// and tar files written before it stay on disk.
    /// </summary>
    public void GetBackupImage(DockerClient client, List<string> images, string directoryPath)
    {
        var directoryPathImage = Path.Combine(directoryPath, "Image");
        Directory.CreateDirectory(directoryPathImage);

        try
        {
            foreach (string image in images)
            {
                // For example, "registry/app:1.2" becomes "registry_app_1.2.tar". Names that
                // differ only in "/", ":" or "_" map to the same file, and File.Create lets the
                // later save replace the earlier one.
                var exportFile = image.Replace("/", "_").Replace(":", "_") + ".tar";
                var exportPath = Path.Combine(directoryPathImage, exportFile);
                SaveDockerImageAsync(client, image, exportPath).GetAwaiter().GetResult();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// export image
    /// </summary>
    /// <param name="client"></param>
    /// <param name="imageName"></param>
    /// <param name="savePath"></param>
    private async Task SaveDockerImageAsync(DockerClient client, string imageName, string savePath)
    {
        try
        {
            // The save stream is copied into the file in buffered chunks, so the image archive is
            // not held whole in memory.
            using (Stream imageStream = await client.Images.SaveImageAsync(imageName).ConfigureAwait(false))
            {
                using (FileStream fileStream = File.Create(savePath))
                {
                    await imageStream.CopyToAsync(fileStream).ConfigureAwait(false);
                }
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// This returns before creating the "Volume" folder when the list is empty or holds an empty
    /// name. In the second case no volume is backed up, not even the named ones.
    /// </summary>
    public Task GetBackupVolume(DockerClient client, List<string> volumes, string directoryPath, string imageAddress)
    {
        var directoryPathImage = "";
        try
        {
            if (volumes.Count == 0 | volumes.Contains(""))
                return Task.CompletedTask;

            // Create backup directory if it doesn't exist
            directoryPathImage = Path.Combine(directoryPath, "Volume");
            Directory.CreateDirectory(directoryPathImage);

            // Loop through each volume and save its backup
            foreach (string itemVolume in volumes)
            {
                // Each call blocks until its container has finished and been removed, so volumes
                // are archived strictly one after another.
                SaveDockerVolumeAsync(client, itemVolume, directoryPathImage, imageAddress);
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// export volume async
    /// </summary>
    /// <param name="client"></param>
    /// <param name="volumeName"></param>
    /// <param name="savePath"></param>
    private Task SaveDockerVolumeAsync(DockerClient client, string volumeName, string savePath, string imageAddress)
    {
        try
        {
            // Quotes are stripped so a quoted folder path is not quoted twice inside the command.
            // The file name alpine_latest.tar matches what GetBackupImage produces for
            // alpine:latest, which is the image the container below runs.
            string imageFolder = imageAddress?.Replace("\"", "");
            string cmd = RunCommand(@$"docker load -i ""{imageFolder}\alpine_latest.tar""");

            // Create a container to copy the volume data
            var container = client.Containers.CreateContainerAsync(new CreateContainerParameters()
            {
                Image = "alpine:latest",
                HostConfig = new HostConfig()
                {
                    Binds = new List<string>
                    {
                        $"{volumeName}:/data"
                    }
                },
                Cmd = new List<string>
                {
                    "sh", "-c", "tar czf /backup.tar.gz -C /data ."
                }
            }).GetAwaiter().GetResult();

            // Start the container to perform the backup
            client.Containers.StartContainerAsync(container.ID, new ContainerStartParameters(), CancellationToken.None)
                .GetAwaiter().GetResult();
            // The wait must come before the archive is fetched, because the tar command inside the
            // container may still be writing /backup.tar.gz.
            client.Containers.WaitContainerAsync(container.ID).GetAwaiter().GetResult();

            // Copy the backup file from the container to the host
            var backupFile = client.Containers.GetArchiveFromContainerAsync(container.ID,
                new GetArchiveFromContainerParameters()
                {
                    Path = "/backup.tar.gz"
                }, false, CancellationToken.None).GetAwaiter().GetResult();

            // Download the backup file: a tar stream that holds backup.tar.gz
            using (var localFile = File.Create(Path.Combine(savePath, volumeName + ".tar")))
            {
                // The file is named after the volume, for example "db_data" becomes "db_data.tar"
                // under the Volume folder.
                backupFile.Stream.CopyToAsync(localFile).GetAwaiter().GetResult();
            }

            // Cleanup: Remove the temporary container
            client.Containers.RemoveContainerAsync(container.ID,
                new ContainerRemoveParameters { Force = true }).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// run command
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    public string RunCommand(string command)
    {
        // The command runs through cmd.exe /c, so this works only on Windows and the text is
        // parsed by that shell.
        Process process = new Process
        {
            StartInfo = new ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = "/c " + command,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            }
        };
        process.Start();
        // Stderr is drained asynchronously while stdout is read, so neither pipe can fill up and
        // stall the child process while the other is being read.
        var errorTask = process.StandardError.ReadToEndAsync();
        var output = process.StandardOutput.ReadToEnd();
        var error = errorTask.GetAwaiter().GetResult();
        process.WaitForExit();
        // Any non-blank stderr replaces the result with "Error: " plus that text and discards
        // stdout; the exit code is not consulted.
        if (!string.IsNullOrWhiteSpace(error))
        {
            return "Error: " + error;
        }
        return output;
    }

    /// <summary>
    /// backup service
    /// </summary>
    /// <param name="client"></param>
    /// <param name="backupDirectory"></param>
    public void ServiceBackup(DockerClient client, string backupDirectory)
    {
        // The folder is built by appending a backslash, which assumes Windows separators, while
        // file names are joined with Path.Combine. Each service is written as its ID plus ".json".
        string serviceDirectory = backupDirectory + @"\Service";
        try
        {
            Directory.CreateDirectory(serviceDirectory);
            // On a daemon not in swarm mode the Docker API rejects service listing, and this
            // surfaces as PbException; CheckSwarm lets a caller test for swarm mode first.
            IEnumerable<SwarmService> services = client.Swarm.ListServicesAsync().GetAwaiter().GetResult();
            foreach (SwarmService serviceObj in services)
            {
                SaveAsJsonAsync(serviceObj, Path.Combine(serviceDirectory, $"{serviceObj.ID}")).GetAwaiter().GetResult();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// backup config
    /// </summary>
    /// <param name="client"></param>
    /// <param name="backupDirectory"></param>
    public void ConfigBackup(DockerClient client, string backupDirectory)
    {
        string configsDirectory = backupDirectory + @"\Config";

        try
        {
            Directory.CreateDirectory(configsDirectory);
            // Each config is stored under its ID, so two backups of the same swarm produce
            // matching file names.
            IList<SwarmConfig> configs = client.Configs.ListConfigsAsync().GetAwaiter().GetResult();
            foreach (var config in configs)
            {
                SaveAsJsonAsync(config, Path.Combine(configsDirectory, $"{config.ID}")).GetAwaiter().GetResult();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// backup secret
    /// </summary>
    /// <param name="client"></param>
    /// <param name="backupDirectory"></param>
    public void SecretBackup(DockerClient client, string backupDirectory)
    {
        string secretDirectory = backupDirectory + @"\Secret";

        try
        {
            Directory.CreateDirectory(secretDirectory) ;
            // Docker's secret listing returns metadata and spec but not the secret payload, so
            // only those fields reach the JSON files.
            IList<Secret> secrets = client.Secrets.ListAsync().GetAwaiter().GetResult();
            foreach (var secret in secrets)
            {
                SaveAsJsonAsync(secret, Path.Combine(secretDirectory, $"{secret.ID}")).GetAwaiter().GetResult();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// backup node
    /// </summary>
    /// <param name="client"></param>
    /// <param name="backupDirectory"></param>
    public void NodeBackup(DockerClient client, string backupDirectory)
    {
        string nodeDirectory = backupDirectory + @"\Node";

        try
        {
            Directory.CreateDirectory(nodeDirectory);
            // Each node's full listing entry is written, named by node ID.
            IEnumerable<NodeListResponse> nodes = client.Swarm.ListNodesAsync().GetAwaiter().GetResult();
            foreach (var node in nodes)
            {
                SaveAsJsonAsync(node, Path.Combine(nodeDirectory,$"{node.ID}")).GetAwaiter().GetResult();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// backup swarm
    /// </summary>
    /// <param name="client"></param>
    /// <param name="backupDirectory"></param>
    public void InspectSwarmBackup(DockerClient client, string backupDirectory)
    {
        string distDir = backupDirectory + @"\swarm";

        try
        {
            Directory.CreateDirectory(distDir);
            SwarmInspectResponse swarm = client.Swarm.InspectSwarmAsync().GetAwaiter().GetResult();
            // There is a single inspect result, written into the "swarm" folder.
            SaveAsJsonAsync(swarm, Path.Combine(distDir, $"{swarm}")).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// backup network
    /// </summary>
    /// <param name="client"></param>
    /// <param name="backupDirectory"></param>
    public void NetworkBackup(DockerClient client, string backupDirectory)
    {
        // Unlike its siblings, this method has no try/catch, so failures arrive as raw client or
        // IO exceptions. Files are named by network name rather than ID.
        string networksDirectory = backupDirectory + @"\Networks";

        Directory.CreateDirectory(networksDirectory);
        IList<NetworkResponse> networks = client.Networks.ListNetworksAsync().GetAwaiter().GetResult();
        foreach (var network in networks)
        {
            SaveAsJsonAsync(network, Path.Combine(networksDirectory, network.Name)).GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// SaveAsJson
    /// </summary>
    /// <param name="data"></param>
    /// <param name="filePath"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    private static Task SaveAsJsonAsync<T>(T data, string filePath)
    {
        try
        {
            // WriteIndented makes the files readable by hand. Callers pass a path without an
            // extension because ".json" is appended here, and WriteAllText replaces any existing
            // file.
            var options = new JsonSerializerOptions()
            {
                WriteIndented = true
            };
            var jsonString = JsonSerializer.Serialize(data, options);
            File.WriteAllText(filePath + ".json", jsonString);
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// backup daemon
    /// </summary>
    /// <param name="backupDir"></param>
    /// <returns></returns>
    public bool GetBackupDaemon(string backupDir)
    {
        if (!Directory.Exists(backupDir))
        {
            Directory.CreateDirectory(backupDir);
        }
        try
        {
            // This returns false when neither daemon.json location exists; the backup folder has
            // already been created by then.
            return DaemonBackupFromWindows(backupDir);
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }

    }

    /// <summary>
    /// daemon backup from windows
    /// </summary>
    /// <param name="backupDir"></param>
    private bool DaemonBackupFromWindows(String backupDir)
    {
        // The machine-wide Docker config is checked first, then .docker\daemon.json under the user
        // profile; the first existing file wins.
        var daemonFilePaths = new[] {
            @"C:\ProgramData\docker\config\daemon.json",
            @$"{Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), $".docker\\daemon.json")}"
        };

        var daemonFilePath = daemonFilePaths.FirstOrDefault(File.Exists);

        try
        {
            if (daemonFilePath == null)
            {
                return false;
            }

            var destinationPath = Path.Combine(backupDir, "daemon.json");
            // File.Copy does not overwrite, so a second daemon backup into the same directory
            // throws and surfaces as PbException.
            File.Copy(daemonFilePath, destinationPath);
            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, $"{e}");
        }
    }

    /// <summary>
    /// WaitUntilAllFilesAreFree
    /// </summary>
    /// <param name="folderPath"></param>
    /// <param name="checkIntervalMs"></param>
    /// <param name="timeoutMs"></param>
    /// <returns></returns>
    public bool  WaitUntilAllFilesAreFree(string folderPath, int checkIntervalMs = 1000, int timeoutMs = 60000)
    {
        // With the defaults the folder is polled every second, and false comes once more than
        // 60000 ms have passed, after roughly sixty checks. Sleep time adds to each interval.
        var startTime = DateTime.Now;

        while (true)
        {
            string[] files;

            try
            {
                // The file list is rebuilt on every pass, so files created while waiting are
                // included too. An empty folder satisfies the check below at once and returns
                // true.
                files = Directory.GetFiles(folderPath, "*", SearchOption.AllDirectories);
            }
            catch (Exception)
            {
                // Handle the case when the folder does not exist or cannot be accessed
                return false;
            }

            if (files.All(file => !IsFileLocked(file)))
            {
                return true;
            }

            if ((DateTime.Now - startTime).TotalMilliseconds > timeoutMs)
            {
                return false;
            }

            Thread.Sleep(checkIntervalMs);
        }
    }

    /// <summary>
    /// is file locked
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    private bool IsFileLocked(string filePath)
    {
        try
        {
            // An exclusive open with FileShare.None fails with IOException while any other handle
            // is open. Other exceptions, such as UnauthorizedAccessException, are not caught here
            // and escape through WaitUntilAllFilesAreFree.
            using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
            {
            }
            return false;
        }
        catch (IOException)
        {
            return true;
        }
    }
}
