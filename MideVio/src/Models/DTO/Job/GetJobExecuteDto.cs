using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Job;

/// <summary>
/// Everything one run of a job needs: the job and its policy, its source and the destination it
/// writes to. The source passwords and the upload limit are read back decrypted through the Get
/// methods.
/// </summary>
public class GetJobExecuteDto : BaseDto
{
    public int JobId { get; set; }
    public int? ParentJobId { get; set; }
    public required string JobName { get; set; }
    public string? DateOfLastExecutionJob { get; set; }
    public long? SizeTransferredLastExecutionJob { get; set; }
    public string? LastFilePathTransferred { get; set; }
    public string? LastExecutionStatus { get; set; }
    public string? ExecutionType { get; set; }
    public required string JobType { get; set; }

    public string? SourceAddress { get; set; }
    public string? SourceUsername { get; set; }
    public string? SourcePassword { get; set; }
    public string? SourceDbPassword { get; set; }
    public string? PasswordEnableCisco { get; set; }
    public int? SourcePort { get; set; }
    public bool IsConnectToRemoteSql { get; set; }
    public string? Brand { get; set; }
    public string? Protocol { get; set; }
    public string? DockerType { get; set; }
    public bool IsConnectToRemoteDocker { get; set; }
    public string? SourceLocalIp { get; set; }

    public int BackupType { get; set; }
    public bool IsVerifying { get; set; }
    public byte RetryAttempt { get; set; }
    public string? FoldersOfSource { get; set; }
    public int? StateFileFromFolder { get; set; }
    public string? FileTypes { get; set; }
    public bool IsDoNotFileTypes { get; set; }
    public string? SkipFolders { get; set; }
    public short? FileBackupObjectsModifiedDays { get; set; }
    public string? FileBackupObjectsModifiedSince { get; set; }
    public string? FileBackupObjectsModifiedTime { get; set; }
    public long? DoNotFileBackupLargerThan { get; set; }
    public bool DoNotBackupSystemAndHiddenFiles { get; set; }
    public string? SqlDatabasesName { get; set; }
    public bool? IsCompressSql { get; set; }
    public string? ImageOfDocker { get; set; }
    public string? VolumeOfDocker { get; set; }
    public bool IsBackupDockerDaemon { get; set; }
    public bool IsBackupDockerService { get; set; }
    public bool IsBackupDockerConfig { get; set; }
    public bool IsBackupDockerSecret { get; set; }
    public bool IsBackupDockerNode { get; set; }
    public bool IsBackupDockerInspectSwarm { get; set; }
    public bool IsBackupDockerNetwork { get; set; }
    public bool? MonitorBackup { get; set; }
    public bool? FaxBackup { get; set; }
    public bool? EmailBackup { get; set; }
    public bool? VoicemailBackup { get; set; }
    public bool? ConfigurationBackup { get; set; }
    /// <summary>
    /// The backup service's public key when the job encrypts its files, else null.
    /// </summary>
    public string? PublicKey { get; set; }

    public required string DestinationId { get; set; }
    public required string DestinationType { get; set; }
    public string? DestinationAddress { get; set; }
    public string? DestinationUsername { get; set; }
    public string? DestinationPassword { get; set; }
    public string? DestinationAccessKey { get; set; }
    public string? DestinationSecretKey { get; set; }
    public string? DestinationEndpoint { get; set; }
    public string? DestinationAccessToken { get; set; }
    public string? DestinationTokenType { get; set; }
    public int DestinationExpiresIn { get; set; }
    public string? DestinationRefreshToken { get; set; }
    public string? DestinationScope { get; set; }
    public string? DestinationKeyId { get; set; }
    public string? DestinationMasterApplicationKey { get; set; }
    public string? FileStorageRootPath { get; set; }

    private string? _maximumUploadSpace;
    public string? MaximumUploadSpace { set => _maximumUploadSpace = value; }

    public async Task<string?> GetMaximumUploadSpace() => await DecryptRsa(ServiceTypeKeys.Backup, _maximumUploadSpace);

    public async Task<string?> GetSourcePassword() =>
        SourcePassword == null ? null : await DecryptRsa(ServiceTypeKeys.Backup, SourcePassword);

    public async Task<string?> GetSourceDbPassword() =>
        SourceDbPassword == null ? null : await DecryptRsa(ServiceTypeKeys.Backup, SourceDbPassword);

    public async Task<string?> GetSourcePasswordEnableCisco() =>
        PasswordEnableCisco == null ? null : await DecryptRsa(ServiceTypeKeys.Backup, PasswordEnableCisco);
}
