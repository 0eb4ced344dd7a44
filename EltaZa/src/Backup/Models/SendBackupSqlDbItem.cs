using System.Collections.Concurrent;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;

namespace EltaZa.Backup.Models;

public class SendBackupSqlDbItem : SendBackupItem
{
    /// <summary>
    /// Not read in preparing; remote names use the file name.
    /// </summary>
    public  string DirectoryPath { get; set; } = null!;
}
