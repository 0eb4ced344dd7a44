using System.Collections.Concurrent;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;

namespace EltaZa.Backup.Models;

public class SendBackupEmailItem : SendBackupItem
{
    /// <summary>
    /// Its last folder name must occur in each file's path.
    /// </summary>
    public string DirectoryPath { get; set; } = null!;
}
