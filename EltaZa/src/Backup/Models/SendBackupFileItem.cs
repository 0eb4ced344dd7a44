using System.Collections.Concurrent;
using System.Net;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;

namespace EltaZa.Backup.Models;

public class SendBackupFileItem : SendBackupItem
{
    public FileAccessPolicy FileAccessPolicy { get; set; }
    public string? NetworkAddress { get; set; }
    public NetworkCredential? NetworkCredential { get; set; }
    /// <summary>
    /// Files from an earlier backup, used to skip unchanged files; must be non-empty for AppData.
    /// </summary>
    public List<FileBackupDetails> CompareFileDetails { get; set; } = null!;
}
