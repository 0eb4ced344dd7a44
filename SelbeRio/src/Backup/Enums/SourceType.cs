/*
 * Lists the backup source kinds, with explicit codes zero to twelve; an unset value reads as File.
 */
namespace SelbeRio.Backup.Enums;

public enum SourceType
{
    File = 0,
    NetworkFileShare = 1,
    MsSqlDatabase = 2,
    PbAgent = 3,
    Device = 4,
    Ippbx = 5,
    MySqlDatabase = 6,
    Email = 7,
    Docker = 8,
    PbVMAgent = 9,
    ActiveDirectory = 10,
    Local = 11,
    Server = 12
}
