namespace EltaZa.Domain.Jobs;

/// <summary>
/// One transferred file of a job run (table JobLog). ExecutionStatus holds the status name, e.g.
/// "Success"; sizes are bytes and durations as written by the transfer.
/// </summary>
public class JobLog
{
    public long JobLogId { get; set; }
    public int JobId { get; set; }
    public string? DateOfEndSendFile { get; set; }
    public long DurationSendFile { get; set; }
    public long FileSize { get; set; }
    public string? RemoteFileName { get; set; }
    public string? RemoteFilePath { get; set; }
    public string RemoteRootFilePath { get; set; } = string.Empty;
    public string? ExecutionStatus { get; set; }
    public string? MessageStatus { get; set; }
    public string? Key { get; set; }
    public bool IsSendToServer { get; set; }
}
