namespace MideVio.Models.DTO.Ippbx;

/// <summary>
/// One recording path of the IP-PBX monitor backup list.
/// </summary>
public class AddMonitorBackupDto
{
    public required string RecordPath { get; set; }
}
