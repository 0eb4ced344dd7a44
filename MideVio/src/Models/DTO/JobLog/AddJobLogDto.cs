namespace MideVio.Models.DTO.JobLog;

/// <summary>
/// One uploaded file of a run, to be written as a JobLog row.
/// </summary>
public class AddJobLogDto
{
    public int JobId { get; set; }
    public string? DateOfEndSendFile { get; set; }
    public long DurationSendFile { get; set; }
    public string? RemoteFileName { get; set; }
    public string? RemoteFilePath { get; set; }
    public required string RemoteRootFilePath { get; set; }
    public long FileSize { get; set; }
    public string? ExecutionStatus { get; set; }
    public string? MessageStatus { get; set; }
    public string? Key { get; set; }
}
