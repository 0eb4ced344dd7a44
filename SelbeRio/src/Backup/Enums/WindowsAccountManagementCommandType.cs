/*
 * Names the account agent commands: create or check a user, directory size, file MD5.
 */
namespace SelbeRio.Backup.Enums;

public enum WindowsAccountManagementCommandType
{
    CreateUser = 0,
    CheckUser = 1,
    CalculateDirectorySize = 2,
    CalculateFileMd5 = 3
}
