namespace MideVio.Models.DTO.JobLog;

/// <summary>
/// One backed-up file of a job, as the restore tree shows it; FileSize is already formatted.
/// </summary>
public class GetJobLogDto
{
    public long JobLogId { get; set; }
    public string? RemoteFilePath { get; set; }
    public string? RemoteFileName { get; set; }
    public required string RemoteRootFilePath { get; set; }
    public string? FileSize { get; set; }
    /// <summary>
    /// The encrypted file key when the file was uploaded encrypted.
    /// </summary>
    public string? Key { get; set; }
    public string? DateOfEndSendFile { get; set; }
}
