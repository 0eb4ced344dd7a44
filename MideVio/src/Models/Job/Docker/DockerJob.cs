/*
 * Connects a caller to Docker backup work by two routes: local helpers and a remote agent reached
 * over TCP. The local route creates a new DockerConnection, ImagesBackup, VolumeBackup,
 * SwarmBackup, DaemonBackup or SendBackupDocker for each call and passes the arguments through, so
 * no state is kept between calls. The agent route opens one TCP connection to
 * AgentSpecifications.DockerAgentPort per call, sends one serialized DockerCommandDetails and
 * reads its reply. GetFileDockerBackupAndUpload uses the agent route to start a backup and then
 * receives the resulting zip file. All methods except DockerTestConnectionAsync rethrow failures
 * as PbException with the class and method name attached.
 */
using Docker.DotNet;
using Newtonsoft.Json;
using MideVio.Models.DTO.Job;
using EltaZa.Backup.Docker;
using EltaZa.Backup.Models;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.CommandDetails;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MideVio.Models.Job.Docker
{
    /// <summary>
    /// Each method is independent of the others, so callers may use them in any order; there are no
    /// fields.
    /// </summary>
    public class DockerJob : IDockerJob
    {
        public DockerClient CreateDockerClient(DockerType type, string ip, string username, string password)
        {
            try
            {
                DockerConnection dockerConnection = new DockerConnection();
               // The returned DockerClient is the handle the client-based methods below expect, so
               // callers normally create it here first.
               return dockerConnection.CreateDockerClient(type, ip, username, password);
            }
            catch (Exception ex)
            {
                // Wrapping keeps the original message and adds a context string of this class's
                // name and the method name reported by Utils.GetActualAsyncMethodName; every other
                // catch block in the class follows this pattern.
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Unlike the other methods, this one never throws: success is reported in the tuple's bool
        /// and failure text in its string.
        /// </summary>
        public async Task<(bool, string)> DockerTestConnectionAsync(DockerClient client)
        {
            try
            {
                DockerConnection dockerConnection = new DockerConnection();

                // When the helper's check completes, the message slot is always empty, whether the
                // bool is true or false.
                return (await dockerConnection.DockerTestConnectionAsync(client), string.Empty);

            }
            catch (Exception ex)
            {
                // Any exception, including one from the helper, becomes (false, message), so
                // callers must read the string to tell an error from a plain negative result.
                return (false, ex.Message);
            }
        }
        /// <summary>
        /// Takes SSH-style credentials rather than a DockerClient, so it can run before a client
        /// exists.
        /// </summary>
        public bool CheckSudoUser(string ip, string username, string password)
        {
            try
            {
                DockerConnection dockerConnection = new DockerConnection();
                return dockerConnection.CheckSudoUser(ip, username, password);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Lists images through the given client; the names it returns are the values
        /// GetBackupImage takes in its images list.
        /// </summary>
        public async Task<List<string>> ImagesListAsync(DockerClient client)
        {
            try
            {
                ImagesBackup imagesBackup = new ImagesBackup();
                return await imagesBackup.ImagesListAsync(client);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// The images list and target directory go to ImagesBackup unchanged; this method returns
        /// nothing, so completion without an exception is the only success signal.
        /// </summary>
        public async Task GetBackupImage(DockerClient client, List<string> images, string directoryPath)
        {
            try
            {
                ImagesBackup imagesBackup = new ImagesBackup();
                await imagesBackup.GetBackupImage(client, images, directoryPath);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        public async Task<List<string>> VolumeListAsync(DockerClient client)
        {
            try
            {
                VolumeBackup volumeBackup = new VolumeBackup();
                return await volumeBackup.VolumeListAsync(client);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Takes both the client and host credentials plus an image address, all passed to
        /// VolumeBackup as they are.
        /// </summary>
        public async Task GetBackupVolume(DockerType type, DockerClient client, List<string> volumes, string directoryPath, string ip, string username, string password, string imageAddress)
        {
            try
            {
                VolumeBackup volumeBackup = new VolumeBackup();
                await volumeBackup.GetBackupVolume(type, client, volumes, directoryPath, ip, username, password, imageAddress);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Returns the SwarmBackup helper's answer to whether the client's daemon takes part in a
        /// swarm; the swarm backups below take the same client.
        /// </summary>
        public async Task<bool> CheckJoinDockerSwarmInit(DockerClient client)
        {
            try
            {
                SwarmBackup swarmBackup = new SwarmBackup();
                return await swarmBackup.CheckJoinDockerSwarmInit(client);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// The six swarm backup methods share one signature and each uses its own new SwarmBackup,
        /// so they can be called in any combination and order.
        /// </summary>
        public void ServiceBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            try
            {
                SwarmBackup swarmBackup = new SwarmBackup();
                swarmBackup.ServiceBackup(client, backupDirectory, type, ip, username, password);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        public void ConfigBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            try
            {
                SwarmBackup swarmBackup = new SwarmBackup();
                swarmBackup.ConfigBackup(client, backupDirectory, type, ip, username, password);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        public void SecretBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            try
            {
                SwarmBackup swarmBackup = new SwarmBackup();
                swarmBackup.SecretBackup(client, backupDirectory, type, ip, username, password);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        public void NodeBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            try
            {
                SwarmBackup swarmBackup = new SwarmBackup();
                swarmBackup.NodeBackup(client, backupDirectory, type, ip, username, password);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        public void InspectSwarmBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            try
            {
                SwarmBackup swarmBackup = new SwarmBackup();
                swarmBackup.InspectSwarmBackup(client, backupDirectory, type, ip, username, password);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        public void NetworkBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password)
        {
            try
            {
                SwarmBackup swarmBackup = new SwarmBackup();
                swarmBackup.NetworkBackup(client, backupDirectory, type, ip, username, password);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Works from the host address and credentials alone, with no DockerClient.
        /// </summary>
        public bool GetBackupDaemon(DockerType type, string ipAddress, string username, string password, string backupDir)
        {
            try
            {
                DaemonBackup daemonBackup = new DaemonBackup();
                return daemonBackup.GetBackupDaemon(type, ipAddress, username, password, backupDir);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Hands the whole item and the caller's token to SendBackupDocker and returns its per-file
        /// details list.
        /// </summary>
        public async Task<List<FileBackupDetails>> SendBackupDockerToRemoteAsync(SendBackupDockerItem sendBackupItem, CancellationToken cancellationToken)
        {
            try
            {
               
                // The local name says database, but the object is a SendBackupDocker.
                SendBackupDocker sendBackupDatabase = new SendBackupDocker();
                return await sendBackupDatabase.SendBackupDockerToRemoteAsync(sendBackupItem, cancellationToken);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Agent protocol used below: one JSON DockerCommandDetails is sent as UTF-8. The image and
        /// volume lists gather reads until the end marker; the health, swarm and connection checks take a
        /// single read of up to 64 KB as the whole reply, so a reply split over several TCP segments
        /// is cut at the first segment.
        /// </summary>
        public async Task<string> HealthCheckDockerAgentAsync(string destinationAddress)
        {
            try
            {
                // The health check command carries only its type; no source address or backup
                // flags are set.
                var commanDetails = JsonConvert.SerializeObject(new DockerCommandDetails
                {
                    DockerCommandType = DockerCommandType.HealthCheck
                });
                using TcpClient client = new TcpClient(destinationAddress, AgentSpecifications.DockerAgentPort);
                // Declaring the TcpClient, which connects as it is built, and its stream with
                // using closes the connection when the method returns, after the reply is read.
                using var stream = client.GetStream();
                var exitCommand = Encoding.UTF8.GetBytes(commanDetails);
                // The request is written synchronously with no length prefix or terminator, so the
                // agent must recognise the end of the JSON on its own.
                stream.Write(exitCommand, 0, exitCommand.Length);
                var buffer = new byte[65536]; // 64 KB
                string receivedData = string.Empty;
                int bytesRead;
                while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // When the agent closes before sending anything, the loop body never runs and
                    // the method returns an empty string.
                    receivedData = Encoding.UTF8.GetString(buffer, 0, bytesRead);
                    break;
                }
                // The text is returned raw; any end marker the agent appends is not stripped here.
                return receivedData;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Sends the image-list command and expects a JSON array of strings followed by the end
        /// marker.
        /// </summary>
        public async Task<List<string>> GetListImagePbAgentAsync(string destinationAddress)
        {
            try
            {
                var commanDetails = JsonConvert.SerializeObject(new DockerCommandDetails
                {
                    DockerCommandType = DockerCommandType.ImageList
                });
                using TcpClient client = new TcpClient(destinationAddress, AgentSpecifications.DockerAgentPort);
                using var stream = client.GetStream();
                var exitCommand = Encoding.UTF8.GetBytes(commanDetails);
                stream.Write(exitCommand, 0, exitCommand.Length);
                var buffer = new byte[65536]; // 64 KB
                List<string> listImage = new List<string>();
                int bytesRead;
                var receivedBuilder = new StringBuilder();
                // A stateful decoder keeps an incomplete multi-byte UTF-8 sequence from the end of
                // one read and completes it with the next, where decoding each chunk alone would
                // garble that character.
                var decoder = Encoding.UTF8.GetDecoder();
                // Sized for the largest char count 64 KB of UTF-8 can yield, so one full read
                // always fits.
                var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
                while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    int charCount = decoder.GetChars(buffer, 0, bytesRead, chars, 0);
                    receivedBuilder.Append(chars, 0, charCount);
                    // The whole gathered text is searched each time, so a marker split across two
                    // reads is still found.
                    if (receivedBuilder.ToString().Contains("<EOF>"))
                        break;
                }
                // Bytes that arrive after the read holding the marker are never read.
                string receivedData = receivedBuilder.ToString();

                // Reads are gathered until the marker arrives or the agent closes; a reply that
                // still fails to deserialize surfaces as PbException.
                listImage = JsonConvert.DeserializeObject<List<string>>(receivedData.Replace("<EOF>", string.Empty));
                // A JSON null reply deserializes to null, which becomes an empty list here.
                return listImage ?? new List<string>();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Same gather-until-marker protocol as the image list, for volume names.
        /// </summary>
        public async Task<List<string>> GetListVolumePbAgentAsync(string destinationAddress)
        {
            try
            {
                var commanDetails = JsonConvert.SerializeObject(new DockerCommandDetails
                {
                    DockerCommandType = DockerCommandType.VolumeList
                });
                using TcpClient client = new TcpClient(destinationAddress, AgentSpecifications.DockerAgentPort);
                using var stream = client.GetStream();
                var exitCommand = Encoding.UTF8.GetBytes(commanDetails);
                stream.Write(exitCommand, 0, exitCommand.Length);
                var buffer = new byte[65536]; // 64 KB
                List<string> listVolume = new List<string>();
                int bytesRead;
                var receivedBuilder = new StringBuilder();
                var decoder = Encoding.UTF8.GetDecoder();
                var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
                while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    int charCount = decoder.GetChars(buffer, 0, bytesRead, chars, 0);
                    receivedBuilder.Append(chars, 0, charCount);
                    if (receivedBuilder.ToString().Contains("<EOF>"))
                        break;
                }
                string receivedData = receivedBuilder.ToString();

                // Every marker occurrence is removed before parsing; for example a reply of
                // ["data","logs"]<EOF> yields a two-item list.
                listVolume = JsonConvert.DeserializeObject<List<string>>(receivedData.Replace("<EOF>", string.Empty));
                return listVolume ?? new List<string>();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Sends the swarm check and parses the first read as a JSON boolean.
        /// </summary>
        public async Task<bool> GetCheckSwarmPbAgentAsync(string destinationAddress)
        {
            try
            {
                var commanDetails = JsonConvert.SerializeObject(new DockerCommandDetails
                {
                    DockerCommandType = DockerCommandType.CheckSwarm
                });
                using TcpClient client = new TcpClient(destinationAddress, AgentSpecifications.DockerAgentPort);
                using var stream = client.GetStream();
                var exitCommand = Encoding.UTF8.GetBytes(commanDetails);
                stream.Write(exitCommand, 0, exitCommand.Length);
                var buffer = new byte[65536]; // 64 KB
                bool checkSwarm = false;
                int bytesRead;
                while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    string receivedData = Encoding.UTF8.GetString(buffer, 0, bytesRead);

                    // The marker is stripped first, so a reply such as true<EOF> parses as true.
                    checkSwarm = JsonConvert.DeserializeObject<bool>(receivedData.Replace("<EOF>", string.Empty));
                    break;
                }
                // Stays false when the agent closes without sending any bytes.
                return checkSwarm ;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// The connection check also tells the agent this machine's IPv4 address through
        /// SourceAddress.
        /// </summary>
        public async Task<bool> GetCheckDockerConnectionPbAgentAsync(string destinationAddress)
        {
            try
            {
                // GetLocalIPAddress runs inside the try block, so a host with no IPv4 address ends
                // up as a PbException.
                var commanDetails = JsonConvert.SerializeObject(new DockerCommandDetails
                {
                    DockerCommandType = DockerCommandType.TestConnection,
                    SourceAddress = GetLocalIPAddress()
                });
                using TcpClient client = new TcpClient(destinationAddress, AgentSpecifications.DockerAgentPort);
                using var stream = client.GetStream();
                var exitCommand = Encoding.UTF8.GetBytes(commanDetails);
                stream.Write(exitCommand, 0, exitCommand.Length);
                var buffer = new byte[65536]; // 64 KB
                bool checkSwarm = false;
                int bytesRead;
                while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    string receivedData = Encoding.UTF8.GetString(buffer, 0, bytesRead);

                    // No marker is stripped here, so the reply must be a bare JSON boolean such as
                    // false; a trailing <EOF> would fail to parse.
                    checkSwarm = JsonConvert.DeserializeObject<bool>(receivedData);
                    break;
                }
                return checkSwarm;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Resolves this host's own name through DNS and takes the first IPv4 address in the
        /// returned order, skipping IPv6 entries.
        /// </summary>
        private string GetLocalIPAddress()
        {
            foreach (var ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            // A plain Exception; callers in this class wrap it.
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }
        /// <summary>
        /// Starts a backup on the agent named in the job and receives the result into
        /// directoryPath; the job's selection flags decide what the agent includes.
        /// </summary>
        public async Task<string> GetFileDockerBackupAndUpload(ITransferFacade transferFacade, GetJobExecuteDto job, string directoryPath, CancellationToken cancellationToken)
        {
            try
            {
                // Each backup flag and the image and volume selections are copied from the job as
                // they are.
                var commanDetails = JsonConvert.SerializeObject(new DockerCommandDetails
                {
                    ImageOfDocker = job.ImageOfDocker,
                    VolumeOfDocker = job.VolumeOfDocker,
                    IsBackupDockerService = job.IsBackupDockerService,
                    IsBackupDockerConfig = job.IsBackupDockerConfig,
                    IsBackupDockerSecret = job.IsBackupDockerSecret,
                    IsBackupDockerNode = job.IsBackupDockerNode,
                    IsBackupDockerInspectSwarm = job.IsBackupDockerInspectSwarm,
                    IsBackupDockerNetwork = job.IsBackupDockerNetwork,
                    IsBackupDockerDaemon = job.IsBackupDockerDaemon,
                    DockerCommandType = DockerCommandType.Backup
                });
                var sourceIP = job.SourceAddress.Contains("\\")
                                ? job.SourceAddress.Split("\\").First()
                                : job.SourceAddress;
                var targetIP = sourceIP.Contains(',')
                               ? job.SourceAddress.Split(',').First()
                               : sourceIP;
                using TcpClient client = new TcpClient(targetIP, AgentSpecifications.DockerAgentPort);
                using var stream = client.GetStream();

                var exitCommand = Encoding.UTF8.GetBytes(commanDetails);
                // Unlike the other agent methods, the command is written asynchronously with the
                // caller's token.
                await stream.WriteAsync(exitCommand, 0, exitCommand.Length, cancellationToken);

                // After the command, the same open stream carries the file, which
                // NetworkStreamWorker receives.
                var networkStreamWorker = new NetworkStreamWorker();
                var stoppingToken = new CancellationToken();
                // The file is saved as Docker.zip, joined to directoryPath with a backslash; the
                // receive runs on a thread-pool task, and its string result is returned.
                return await Task.Run(() => networkStreamWorker.ReceivedFileAsync(stream, directoryPath + "\\Docker.zip", stoppingToken).GetAwaiter().GetResult(), stoppingToken);

            }
            catch (Exception ex)
            {
                // A null message is replaced by an empty string before wrapping.
                throw new PbException(ex.Message ?? "", $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
    }
}
