/*
 * Manages local Windows accounts through the WinNT directory provider and sets folder permissions.
 * CreateAccount adds a user with a password and description and puts it in a local group.
 * IsUserExists checks for a user by name, and SetUserAccessRuleToDirectory creates a folder if
 * needed and grants accounts inheritable rights on it. Each method wraps any failure in
 * PbException.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using SelbeRio.Exceptions;

namespace SelbeRio.Common;

public class WindowsAccountManagement
{
    /// <summary>
    /// Returns true on success and otherwise throws, so it never returns false. The account is
    /// committed before the group step, so if that step fails the user still exists.
    /// </summary>
    public bool CreateAccount(string  userName, string password
        , Backup.Enums.WindowsUserGroup userGroup, string description = "Create user by SyvoLor User Management")
    {
        try
        {
            DirectoryEntry localMachine = new("WinNT://" + Environment.MachineName + ",computer");
            DirectoryEntry       newUser      = localMachine.Children.Add(userName, "user");

            newUser.Invoke("SetPassword", new object[] { password });
            newUser.Invoke("Put", new object[] { "description", description });
            newUser.Invoke("Put", new object[] { "UserFlags", 65536 }); // DONT_EXPIRE_PASSWORD    
            // The commit comes before the group Add so that newUser.Path refers to the saved
            // account.
            newUser.CommitChanges();

            // The group is looked up by the enum member's name, so each WindowsUserGroup value has
            // to match a local group name.
            DirectoryEntry group = localMachine.Children.Find($"{userGroup}", "group");
            group.Invoke("Add", new object[] { newUser.Path });

            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class: " + this.GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// userWithAccess maps account names to the rights they are granted. The Hidden attribute is
    /// set only when this call creates the folder; an existing folder keeps its attributes.
    /// </summary>
    public void SetUserAccessRuleToDirectory(Dictionary<string, FileSystemRights> userWithAccess, string directoryPath, bool isHiddenDirectory = false)
    {
        try
        {

            // اگر پوشه وجود ندارد ایجاد کن
            if (!Directory.Exists(directoryPath))
            {
                DirectoryInfo dirInfo = Directory.CreateDirectory(directoryPath);
                if (isHiddenDirectory)
                {
                    dirInfo.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
                }
            }

            // Windows accounts and ACLs exist only on Windows; under Mono on Unix the folder keeps
            // the file system's own permissions.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return;

            var directoryInfo = new DirectoryInfo(directoryPath);

            var directorySecurity = new DirectorySecurity();
            // Leaves inheritance from the parent folder switched on; the second argument matters
            // only when protection is on.
            directorySecurity.SetAccessRuleProtection(false, true);


            foreach (var kvpUserWithAccess in userWithAccess)
            {
                // Each rule is an Allow that flows down to the subfolders and files below the
                // directory.
                var fileSystemAccessRule = new FileSystemAccessRule(kvpUserWithAccess.Key,
                                                                    kvpUserWithAccess.Value,
                                                                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                                                    PropagationFlags.None,
                                                                    AccessControlType.Allow);

                directorySecurity.AddAccessRule(fileSystemAccessRule);
            }


            directoryInfo.SetAccessControl(directorySecurity);
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class: " + this.GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public bool IsUserExists(string userName)
    {
        try
        {
            // Walks every child of the local machine, keeps only those whose schema class is User,
            // and compares names without regard to case.
            DirectoryEntry localMachine = new("WinNT://" + Environment.MachineName + ",computer");

            // جستجو در تمام کاربران
            var userExists = localMachine.Children
                                         .Cast<DirectoryEntry>()
                                         .Any(child => child.SchemaClassName == "User" &&
                                                       child.Name.Equals(userName, StringComparison.OrdinalIgnoreCase));

            return userExists;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class: " + this.GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
}
