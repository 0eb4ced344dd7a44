using Docker.DotNet;
using MideVio.Models.DTO.Job;
using EltaZa.Backup.Models;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;

namespace MideVio.Models.Job.Docker
{
    /// <summary>
    /// Docker half of the job model. It names DockerClient directly because the global:: prefix is
    /// not needed in this file.
    /// </summary>
    public interface IDockerJob
    {
        /// <summary>
        /// The client returned depends on type; the ip and credentials are needed for that type's
        /// connection.
        /// </summary>
        DockerClient CreateDockerClient(DockerType type, string ip, string username, string password);
        Task<(bool Success, string Message)> DockerTestConnectionAsync(DockerClient client);
        bool CheckSudoUser(string ip, string username, string password);
        Task<List<string>> ImagesListAsync(DockerClient client);
        Task GetBackupImage(DockerClient client, List<string> images, string directoryPath);
        Task<List<string>> VolumeListAsync(DockerClient client);
        /// <summary>
        /// type is passed again even though a client is given, so volume backup can behave
        /// differently for each DockerType.
        /// </summary>
        Task GetBackupVolume(DockerType type, DockerClient client, List<string> volumes, string directoryPath, string ip, string username, string password, string imageAddress);
        Task<bool> CheckJoinDockerSwarmInit(DockerClient client);
        void ServiceBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void ConfigBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void SecretBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void NodeBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void InspectSwarmBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        void NetworkBackup(DockerClient client, string backupDirectory, DockerType type, string ip, string username, string password);
        /// <summary>
        /// The only Docker backup member that returns a success flag instead of void or Task.
        /// </summary>
        bool GetBackupDaemon(DockerType type, string ipAddress, string username, string password, string backupDir);

        Task<List<FileBackupDetails>> SendBackupDockerToRemoteAsync(SendBackupDockerItem sendBackupItem, CancellationToken cancellationToken);
        /// <summary>
        /// این متد برای بررسی سلامت سرویس داکر می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>

        Task<string> HealthCheckDockerAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای بازیابی ایمیج های دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<List<string>> GetListImagePbAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای بازیابی وولوم های دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<List<string>> GetListVolumePbAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای بازیابی داکر در حالت سوارم دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<bool> GetCheckSwarmPbAgentAsync(string destinationAddress);
        /// <summary>
        /// این متد برای تست کردن کانکشن داکر در دستگاه مبدا می باشد
        /// </summary>
        /// <param name="destinationAddress"></param>
        Task<bool> GetCheckDockerConnectionPbAgentAsync(string destinationAddress);

        /// <summary>
        /// The returned string is the only result the caller gets from this backup-and-upload step.
        /// </summary>
        Task<string> GetFileDockerBackupAndUpload(ITransferFacade transferFacade, GetJobExecuteDto job, string directoryPath, CancellationToken cancellationToken);

    }
}
