namespace EltaZa.Domain.Jobs;

/// <summary>
/// Schedule, retention and filters of one job (table JobPolicy). Multi-value fields (folders,
/// databases, docker images/volumes) are joined with the '།' separator; times are "HH:mm" and
/// the next date "yyyy-MM-dd".
/// </summary>
public class JobPolicy
{
    public int JobPolicyId { get; set; }
    public int BackupType { get; set; }
    public string Interval { get; set; } = string.Empty;
    public string DaysOfWeek { get; set; } = string.Empty;
    public string TimeOfNextExecutionJob { get; set; } = string.Empty;
    public string? DateOfNextExecutionJob { get; set; }
    public string? Duration { get; set; }
    public int? RepeatWeeks { get; set; }
    public int KeepForNumber { get; set; }
    public string KeepForRule { get; set; } = string.Empty;
    public byte RetryAttempt { get; set; }
    public bool IsVerifying { get; set; }
    public bool IsEncryption { get; set; }
    public bool? IsCompressSql { get; set; }
    public string? SqlDatabasesName { get; set; }
    public string? FoldersOfSource { get; set; }
    public int? StateFileFromFolder { get; set; }
    public string? SkipFolders { get; set; }
    public string? FileTypes { get; set; }
    public bool IsDoNotFileTypes { get; set; }
    public short? FileBackupObjectsModifiedDays { get; set; }
    public string? FileBackupObjectsModifiedSince { get; set; }
    public string? FileBackupObjectsModifiedTime { get; set; }
    public long? DoNotFileBackupLargerThan { get; set; }
    public bool DoNotBackupSystemAndHiddenFiles { get; set; }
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
    public bool? ConfigurationBackup { get; set; }
    public bool? FaxBackup { get; set; }
    public bool? EmailBackup { get; set; }
    public bool? VoicemailBackup { get; set; }
}
