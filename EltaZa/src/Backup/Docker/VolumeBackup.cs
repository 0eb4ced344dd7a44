/*
 * Archives Docker volumes into local .tar files by running a throwaway alpine container per
 * volume. For each volume, the alpine image is first loaded from alpine_latest.tar, over SCP and
 * SSH on a Linux host or through a local cmd docker load otherwise. A container with the volume
 * mounted at /data then gzips its contents to /backup.tar.gz, and that file is fetched through the
 * Docker archive API and saved as Volume/<name>.tar. All Docker calls are blocked on, so volumes
 * are processed one after another. Volume names come from VolumeListAsync, and RunCommand runs a
 * local shell command and returns its output or error text.
 */
using System.Diagnostics;
using Docker.DotNet;
using Docker.DotNet.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Exceptions;
using Renci.SshNet;

namespace EltaZa.Backup.Docker
{
    public class VolumeBackup
    {
        /// <summary>
        /// SaveDockerVolumeAsync does all its work before returning a completed task, so each
        /// volume is finished, or its exception thrown and wrapped here, before the next starts.
        /// </summary>
        public Task GetBackupVolume(DockerType type, DockerClient client, List<string> volumes, string directoryPath,string ip, string username, string password,string imageAddress)
        {

            try
            {
                var volumeDirectory = Path.Combine(directoryPath, "Volume");
                Directory.CreateDirectory(volumeDirectory);
                foreach (var volume in volumes)
                {
                     SaveDockerVolumeAsync(type,client, volume, volumeDirectory, ip, username, password, imageAddress);
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"{ex}");
            }

            return Task.CompletedTask;

        }
        private Task SaveDockerVolumeAsync(DockerType type, DockerClient client, string volumeName, string savePath,string ip, string username, string password,string imageAddress)
        {
            try
            {
                // The image is uploaded and loaded again for every volume, since this runs inside
                // the per-volume call.
                if (type == DockerType.Linux)
                {
                    SendFileToLinux(ip, username, password, Path.Combine(imageAddress ?? "", "alpine_latest.tar"));
                    LinuxInstall(ip, username, password);
                }
                else
                {
                    // Strips double quotes from imageAddress so the path cannot end the quoted
                    // argument early; a null address becomes a relative alpine_latest.tar path.
                    RunCommand("docker load -i \"" + (imageAddress ?? "").Replace("\"", "") + "\\alpine_latest.tar\"");

                }
                // Binding "<volume>:/data" mounts the named volume into the container, and the
                // command writes a gzip of its contents to /backup.tar.gz inside the container.
                var containerResponse = client.Containers.CreateContainerAsync(new CreateContainerParameters
                {
                    Image = "alpine:latest",
                    HostConfig = new HostConfig
                    {
                        Binds = new List<string> { volumeName + ":/data" }
                    },
                    Cmd = new List<string> { "sh", "-c", "tar czf /backup.tar.gz -C /data ." }
                }).GetAwaiter().GetResult();

                client.Containers.StartContainerAsync(containerResponse.ID, new ContainerStartParameters(),
                    CancellationToken.None).GetAwaiter().GetResult();
                // Waiting for the container to exit ensures the archive is fully written before it
                // is fetched.
                client.Containers.WaitContainerAsync(containerResponse.ID).GetAwaiter().GetResult();

                // The archive API returns the file wrapped in a tar stream, so it is saved as a
                // .tar that contains backup.tar.gz.
                var archiveResponse = client.Containers.GetArchiveFromContainerAsync(containerResponse.ID,
                    new GetArchiveFromContainerParameters
                    {
                        Path = "/backup.tar.gz"
                    }, false, CancellationToken.None).GetAwaiter().GetResult();

                using (var fileStream = File.Create(Path.Combine(savePath, volumeName + ".tar")))
                {
                    archiveResponse.Stream.CopyToAsync(fileStream).GetAwaiter().GetResult();
                }

                // Force removal deletes the stopped container once its archive has been copied
                // out.
                client.Containers.RemoveContainerAsync(containerResponse.ID, new ContainerRemoveParameters
                {
                    Force = true
                }).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"{ex}");
            }

            return Task.CompletedTask;
        }

        public async Task<List<string>> VolumeListAsync(DockerClient client)
        {
            try
            {
                var volumeResponse = await client.Volumes.ListAsync();
                var list = new List<string>();
                // Returns a new empty list when Docker reports no volumes; otherwise only the
                // volume names are kept.
                if (!volumeResponse.Volumes.Any())
                    return list;

                list.AddRange(volumeResponse.Volumes.Select(volume => volume.Name));
                return list;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"{e}");
            }
        }
        /// <summary>
        /// Runs the command through "cmd.exe /c". If anything other than whitespace appears on
        /// standard error, the result is that text prefixed with "Error: "; otherwise it is
        /// standard output.
        /// </summary>
        public string RunCommand(string command)
        {
            var processStartInfo = new ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = $"/c {command}",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            using var process = new Process { StartInfo = processStartInfo };

            process.Start();

            // Standard error is read asynchronously while standard output is read to the end, so a
            // child that fills one pipe cannot block while the other is being drained.
            var errorTask = process.StandardError.ReadToEndAsync();
            var output = process.StandardOutput.ReadToEnd();
            var error = errorTask.GetAwaiter().GetResult();

            process.WaitForExit();

            if (!string.IsNullOrWhiteSpace(error))
            {
                return "Error: " + error;
            }

            return output;
        }

        private void SendFileToLinux(string ip, string username, string password, string localFilePath)
        {
            // The target path is fixed under /home/<username>/tmp/backup, which is where
            // LinuxInstall later loads the image from.
            var linuxFilePath = "/home/" + username + "/tmp/backup/alpine_latest.tar"; // مسیر فایل

            using (ScpClient client = new ScpClient(ip, username, password))
            {
                client.Connect();
                // FileMode.Open throws if the local tar is missing, which reaches the caller's
                // catch.
                using (FileStream fs = new FileStream(localFilePath, FileMode.Open))
                {
                    client.Upload(fs, linuxFilePath);
                }
                client.Disconnect();
            }

        }

        private void LinuxInstall(string ip, string username, string password)
        {
            var imageFile = "home/" + username + "/tmp/backup/alpine_latest.tar";
            // Wraps the path in single quotes and rewrites any single quote as '\'' so it stays
            // one shell argument; the leading "/" added here makes "home/..." an absolute path.
            var commands = new List<string> { "docker load -i '/" + imageFile.Replace("'", "'\\''") + "'", };
            using (var client = new SshClient(ip, username, password)) // کاربر و رمز مناسب 
            {
                try
                {
                    client.Connect();
                    foreach (var command in commands)
                    {
                        client.RunCommand(command);
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
                finally
                {
                    if (client.IsConnected)
                    {
                        client.Disconnect();
                    }
                }
            }
        }

    }
}
