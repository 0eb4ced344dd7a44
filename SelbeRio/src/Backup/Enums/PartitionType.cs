/*
 * Drive categories as bit flags: each value is a power of two, so values combine, e.g.
 * Fixed|Network is 12.
 */
namespace SelbeRio.Backup.Enums;

using System;

[Flags]
public enum PartitionType
{
    Unknown = 0,
    NoRootDirectory = 1,
    Removable = 2,
    Fixed = 4,
    Network = 8,
    CDRom = 16,
    Ram = 32
}
