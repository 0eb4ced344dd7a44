namespace MideVio.Models.DTO.Job;

/// <summary>
/// A job as the wizard adds and edits it: the full job's policy, its source and destination, and
/// in the *Inc members the schedule of its incremental child.
/// </summary>
public class JobDto
{
    public int JobId { get; set; }
    /// <summary>
    /// On a read, the incremental child's own JobId.
    /// </summary>
    public int? ParentJobId { get; set; }
    public string JobName { get; set; } = string.Empty;
    public int? SourceId { get; set; }
    public string? SourceType { get; set; }
    public int JobPolicyId { get; set; }
    public int? JobPolicyIdInc { get; set; }

    public string? DestinationId { get; set; }
    public string? DestinationType { get; set; }
    public string? DestinationAddress { get; set; }
    public string? DestinationUsername { get; set; }
    public string? DestinationPassword { get; set; }

    public int BackupType { get; set; }
    public int? BackupTypeInc { get; set; }
    public string IntervalFull { get; set; } = string.Empty;
    public string? IntervalInc { get; set; }
    /// <summary>
    /// Day names separated by commas, e.g. "Monday,Friday,".
    /// </summary>
    public string? DaysOfWeek { get; set; }
    public string? DaysOfWeekInc { get; set; }
    /// <summary>
    /// Start time as "HH:mm".
    /// </summary>
    public string TimeOfNextExecutionJob { get; set; } = string.Empty;
    public string? TimeOfNextExecutionJobInc { get; set; }
    public string? Duration { get; set; }
    public string? DurationInc { get; set; }
    public int? RepeatWeeks { get; set; }
    public int? RepeatWeeksInc { get; set; }
    public int KeepForNumber { get; set; }
    public int? KeepForNumberInc { get; set; }
    public string KeepForRule { get; set; } = string.Empty;
    public string? KeepForRuleInc { get; set; }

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
    public bool? FaxBackup { get; set; }
    public bool? EmailBackup { get; set; }
    public bool? VoicemailBackup { get; set; }
    public bool? ConfigurationBackup { get; set; }
}
