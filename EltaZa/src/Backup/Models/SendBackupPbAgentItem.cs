using System.Collections.Concurrent;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;

namespace EltaZa.Backup.Models;

public class SendBackupPbAgentItem : SendBackupItem
{
    public FileAccessPolicy FileAccessPolicy { get; set; }
    public string SourceAddress { get; set; } = null!;
    public string DirectoryJobId { get; set; } = null!;
    /// <summary>
    /// Earlier backup entries for the skip check; must be non-empty for AppData.
    /// </summary>
    public List<FileBackupDetails> CompareFileDetails { get; set; } = null!;
}
