/*
 * Reads facts about the host machine: its name, from the hostname command, and an installed
 * program's version, from the registry.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace SelbeRio.Common;

public class AgentHostInfo
{
    public string GetPcName()
    {
        // The result is RunCommand's raw output, line ending included, because nothing trims it.
        const string command = "hostname\r\n";
        var       pcName  = new CmdCommandRunner().RunCommand(command);
        return pcName;
    }


    /// <summary>
    /// Searches the 64-bit uninstall list and then the WOW6432Node list, and the first match wins:
    /// a DisplayName that contains appName in any case, so "agent" matches "Backup Agent". It
    /// returns that entry's DisplayVersion, or null when no entry matches.
    /// </summary>
    public string GetAppVersionInstalled(string appName)
    {
        try
        {
            var registryKeys = new[]
            {
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
                @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
            };

            foreach (var registryKeyPath in registryKeys)
            {
                var key = Registry.LocalMachine.OpenSubKey(registryKeyPath);
                if (key is null) continue;
                var subKeyNames = key.GetSubKeyNames();
                foreach (var subKeyName in subKeyNames)
                {
                    var subKey = key.OpenSubKey(subKeyName);
                    var displayName = subKey.GetValue("DisplayName") as string;
                    if (string.IsNullOrEmpty(displayName) || displayName.IndexOf(appName, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        continue;
                    }

                    return subKey.GetValue("DisplayVersion") as string;
                }
            }

            return null;
        }
        catch (Exception e)
        {
            // Logs under the event source "Cant find version" and then rethrows the original
            // exception.
            EventLog.WriteEntry("Cant find version", "Can,t find version !" + e.Message, EventLogEntryType.Error);
            throw;
        }
    }
}
