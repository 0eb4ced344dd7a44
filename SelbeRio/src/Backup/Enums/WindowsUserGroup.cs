/*
 * Names a Windows user's group; None is zero, so an unset value reads as None.
 */
namespace SelbeRio.Backup.Enums;

public enum WindowsUserGroup
{
    None = 0,
    Users = 1,
    Administrators = 2
}
