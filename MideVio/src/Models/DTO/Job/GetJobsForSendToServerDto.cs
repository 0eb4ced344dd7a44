namespace MideVio.Models.DTO.Job;

/// <summary>
/// A job as it is reported to the vendor API.
/// </summary>
public class GetJobsForSendToServerDto
{
    public int ClientJobId { get; set; }
    public int ClientJobParrentId { get; set; }
    public required string JobName { get; set; }
    public required string ExecutionType { get; set; }
    public required string LastExecutionStatus { get; set; }
    public required string DateOfCreateJob { get; set; }
    public required string DateOfLastExecutionJob { get; set; }
    public long SizeTransferredLastExecutionJob { get; set; }
    public bool IsActive { get; set; }
    public bool IsDeleteJob { get; set; }
    public string? SourceAddress { get; set; }
    public string? SourceName { get; set; }
    public string? SourceType { get; set; }
}
