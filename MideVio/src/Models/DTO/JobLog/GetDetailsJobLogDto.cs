using System.ComponentModel;

namespace MideVio.Models.DTO.JobLog;

/// <summary>
/// Grid row of a job's run history; FileSize is kept raw beside its formatted text.
/// </summary>
public class GetDetailsJobLogDto
{
    [DisplayName("Date")]
    public string? DateOfEndSendFile { get; set; }
    [DisplayName("Duration")]
    public string? DurationSendFile { get; set; }
    [DisplayName("File Name")]
    public string? RemoteFileName { get; set; }
    [Browsable(false)]
    public long FileSize { get; set; }
    [DisplayName("Size")]
    public string? FileSizeStr { get; set; }
    [DisplayName("Path")]
    public string? RemoteFilePath { get; set; }
    [DisplayName("Message")]
    public string? MessageStatus { get; set; }
    [DisplayName("Status")]
    public string? ExecutionStatus { get; set; }
}
