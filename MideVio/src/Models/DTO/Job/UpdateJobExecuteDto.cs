namespace MideVio.Models.DTO.Job;

/// <summary>
/// The result of one run, written back on the job row.
/// </summary>
public class UpdateJobExecuteDto
{
    public int JobId { get; set; }
    public string? DateOfLastModifiedJob { get; set; }
    public string? DateOfLastExecutionJob { get; set; }
    public long? SizeTransferredLastExecutionJob { get; set; }
    public string? LastFilePathTransferred { get; set; }
    public string? LastExecutionStatus { get; set; }
    public string? ExecutionType { get; set; }
}
