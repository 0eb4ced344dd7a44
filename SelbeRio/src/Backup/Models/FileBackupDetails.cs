/*
 * Records the outcome of sending one file: its local path and size, where it went remotely, when
 * and how long the send took, a key, and a status with a message.
 */
using SelbeRio.Backup.Enums;

namespace SelbeRio.Backup.Models;

public class FileBackupDetails
{
    public long    Number          { get; set; }
    public string  LocalFilePath   { get; set; }
    public long    FileSize        { get; set; }
    public string  DateOfEndSendFile { get; set; }
    public long    DurationSendFile  { get; set; }
    /// <summary>
    /// The remote root, the remote name and the status message start as empty strings rather than
    /// null.
    /// </summary>
    public string  RemoteRootFilePath { get; set; } = string.Empty;
    public string RemoteFilePath    { get; set; }
    public string RemoteFileName    { get; set; } = string.Empty;
    public string  Key             { get; set; }
    public ExecutionStatus ExecutionStatus { get; set; }
    public string  MessageStatus   { get; set; } = string.Empty;
}
