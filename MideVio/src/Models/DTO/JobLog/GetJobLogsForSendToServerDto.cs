namespace MideVio.Models.DTO.JobLog;

/// <summary>
/// A job log row as it is reported to the vendor API.
/// </summary>
public class GetJobLogsForSendToServerDto
{
    public long JobLogId { get; set; }
    public int ClientJobId { get; set; }
    public string? RemoteFilePath { get; set; }
    public string? RemoteFileName { get; set; }
    public string? RemoteRootFilePath { get; set; }
    public long FileSize { get; set; }
    public string? ExecutionStatus { get; set; }
    public string? DateOfEndSendFile { get; set; }
    public required string MessageStatus { get; set; }
    public long DurationSendFile { get; set; }
    public bool IsSendToServer { get; set; }
}
