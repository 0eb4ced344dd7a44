/*
 * Names the three backup kinds, with fixed integer values from zero to two.
 */
namespace SelbeRio.Backup.Enums;

public enum BackupType
{
    Full = 0,
    Incremental = 1,
    Differential = 2
}
