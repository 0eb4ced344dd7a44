namespace EltaZa.Domain.Sources;

/// <summary>
/// A call-recording path already backed up from an IP-PBX (table MonitorBackup).
/// </summary>
public class MonitorBackup
{
    public int MonitorBackupId { get; set; }
    public string RecordPath { get; set; } = string.Empty;
}
