using System.Collections.Concurrent;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;

namespace EltaZa.Backup.Models;

public class SendBackupDeviceItem : SendBackupItem
{
    /// <summary>
    /// Only its file name becomes the remote name.
    /// </summary>
    public string FilePath { get; set; } = null!;
}
