using System.DirectoryServices;
using System.Security.AccessControl;
using SelbeRio.Backup.Enums;
using SelbeRio.Exceptions;

namespace EltaZa.Common;

/// <summary>
/// Works against the local machine's account store through the WinNT provider, not against a
/// domain.
/// </summary>
public class WindowsAccountManagement
{
    /// <summary>
    /// تابع ایجاد یوزر در شبکه ویندوز
    /// </summary>
    /// <param name="userName">نام کاربری که قصد ایجاد آن را داریم</param>
    /// <param name="password">پسورد یوزر</param>
    /// <param name="userGroup"></param>
    /// <param name="description">شرحی برای نمایش به همراه کاربر</param>
    /// <returns></returns>
    public bool CreateAccount(string userName, string password, WindowsUserGroup userGroup, string description = "Create user by SyvoLor User Management")
    {
        try
        {
            DirectoryEntry dEntry = new("WinNT://" + Environment.MachineName + ",computer");
            var user = dEntry.Children.Add(userName, "user");
            user.Invoke("SetPassword", password);
            user.Invoke("Put", "description", description);

            // UF_DONT_EXPIRE_PASSWD = 0x10000
            user.Invoke("Put", "UserFlags", 65536);
            // The user must be committed before it is added to a group; the group Add call needs a
            // path that already exists.
            user.CommitChanges();

            // The enum value's name is used as the local group name, so each WindowsUserGroup
            // member must be spelled exactly like an existing group.
            var group = dEntry.Children.Find($"{userGroup}", "group");
            group.Invoke("Add", user.Path);

            // Never returns false: every failure, including an existing user name, throws
            // PbException.
            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class: " + GetType().Name + "\nMethod: " + SelbeRio.Common.Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// تابع تنظیم دسترسی کاربر به فولدر
    /// </summary>
    /// <param name="userWithAccess">یک دیکشنری با مقادیر کاربر و سطح دسترسی ایشان به فولدر</param>
    /// <param name="directoryPath">آدرس کامل فولدر</param>
    /// <param name="isHiddenDirectory">پارامتری برای مدیریت اینکه آیا فولدر موجود باید مخفی گردد یا خیر</param>
    public void SetUserAccessRuleToDirectory(Dictionary<string, FileSystemRights> userWithAccess, string directoryPath, bool isHiddenDirectory = false)
    {
        try
        {
            if (!Directory.Exists(directoryPath))
            {
                // Hidden is applied only when this call creates the folder; an existing folder
                // keeps its attributes.
                var dirInfo = Directory.CreateDirectory(directoryPath);
                if (isHiddenDirectory)
                    dirInfo.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
            }

            var dInfo = new DirectoryInfo(directoryPath);
            // Starts from an empty security descriptor, so the folder's other explicit rules are
            // replaced by the rules added here.
            var dSecurity = new DirectorySecurity();
            // With false, inheritance is not blocked, so permissions from the parent folder still
            // apply.
            dSecurity.SetAccessRuleProtection(false, true);
            foreach (var user in userWithAccess)
            {
                var accessRule = new FileSystemAccessRule(
                    user.Key,
                    user.Value,
                    InheritanceFlags.ContainerInherit |
                    InheritanceFlags.ObjectInherit,
                    PropagationFlags.None,
                    AccessControlType.Allow);
                dSecurity.AddAccessRule(accessRule);
            }

            dInfo.SetAccessControl(dSecurity);
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class: " + GetType().Name + "\nMethod: " + SelbeRio.Common.Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// بررسی اینکه آیا کاربر از قبل موجود هست یا خیر
    /// </summary>
    /// <param name="userName"></param>
    /// <returns></returns>
    public bool IsUserExists(string userName)
    {
        try
        {
            DirectoryEntry hostMachine = new("WinNT://" + Environment.MachineName + ",computer");
            // Goes through every child of the machine entry, both users and groups, and matches
            // the user name without regard to case.
            return hostMachine.Children
                .Cast<DirectoryEntry>()
                .Any(child => child.SchemaClassName == "User" && child.Name.Equals(userName, StringComparison.OrdinalIgnoreCase));
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class: " + GetType().Name + "\nMethod: " + SelbeRio.Common.Utils.GetActualAsyncMethodName());
        }
    }
}
