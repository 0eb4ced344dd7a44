/*
 * Carries one account or permission request: the command type selects the action, and the other
 * properties hold the account names, passwords, group, description and paths it may use.
 */
using SelbeRio.Backup.Enums;

namespace SelbeRio.Backup.Models.CommandDetails;

public class WindowsAccountManagementCommandDetails
{
    public WindowsAccountManagementCommandType WindowsAccountManagementCommandType { get; set; }
    public string UserName { get; set; }
    public string Password  { get; set; }
    public string  UserNameWrite { get; set; }
    public string  PasswordWrite  { get; set; }
    public WindowsUserGroup WindowsUserGroup   { get; set; }
    public string           Description        { get; set; }
    public string DirectoryPath  { get; set; }
    public string FilePath  { get; set; }
}
