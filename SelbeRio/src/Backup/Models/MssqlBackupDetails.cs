/*
 * Describes one database for backup: its name, id, creation date, size and a volume access
 * message.
 */
using System;

namespace SelbeRio.Backup.Models;

public class MssqlBackupDetails
{
    public string   Name                { get; set; }
    public short    DataBaseId          { get; set; }
    public DateTime CreationDate        { get; set; }
    public decimal  SizeMb              { get; set; }
    public string   VolumeAccessMessage { get; set; }
}
