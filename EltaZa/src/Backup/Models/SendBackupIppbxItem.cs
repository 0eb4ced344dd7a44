using System.Collections.Concurrent;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;

namespace EltaZa.Backup.Models;

public class SendBackupIppbxItem : SendBackupItem
{
    /// <summary>
    /// Only its last folder name is used to build the remote path.
    /// </summary>
    public string DirectoryPath { get; set; } = null!;
}
