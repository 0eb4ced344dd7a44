namespace MideVio.Models.DTO.Job;

/// <summary>
/// A job with its retention rule, for the pruning of old backups.
/// </summary>
public class GetJobForDeleteBackupDto
{
    public int JobId { get; set; }
    public int JobPolicyId { get; set; }
    public required string JobName { get; set; }
    public int KeepForNumber { get; set; }
    public required string KeepForRule { get; set; }
    public required string Type { get; set; }
    public int BackupType { get; set; }
}
