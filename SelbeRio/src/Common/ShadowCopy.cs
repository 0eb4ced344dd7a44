using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SelbeRio.Exceptions;

namespace SelbeRio.Common
{
    // WARNING: VERY DANGER CODE!
    // We have UTF-8. It is difficult for diskshadow to work with it and produce unclear results!
    // We should not trust diskshadow command output result!
    // Carefully check the diskshadow command return results every time.

    /// <summary>
    /// Information about Shadow Copy that Disk Shadow service create it!
    /// </summary>
    public class ShadowCopyInfo
    {
        public string ShadowPath { get; set; } = string.Empty;
        public string ShadowId { get; set; } = string.Empty;
        public string Drive { get; set; } = string.Empty;
    }


    /// <summary>
    /// Creates and deletes volume snapshots by running diskshadow scripts from temp files; the
    /// output is parsed by regular expressions.
    /// </summary>
    public class ShadowCopy
    {
        // Pattern to parse device path by diskshadow
        private const string GlobalRootPattern = @"\\\\\?\\GLOBALROOT\\Device\\HarddiskVolumeShadowCopy\d+";

        /// <summary>
        /// Returns the volume letter for the given file path, e.g. "C:".
        /// Throws if the path doesn't exist or isn't on a valid drive.
        /// </summary>
        public static string GetVolumeLetter(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
                throw new ArgumentException("مسیر فایل نامعتبر است یا فایل وجود ندارد.", nameof(filePath));

            // Path.GetPathRoot returns the volume root, e.g. "C:\"
            var root = Path.GetPathRoot(filePath);

            // Should look like "X:\"
            if (string.IsNullOrWhiteSpace(root) || root.Length != 3 || root[1] != ':')
                throw new ArgumentException("فایل در یک ولوم استاندارد ویندوز (مثل C:\\) قرار ندارد.", nameof(filePath));

            // Strip the trailing backslash
            return root.Substring(0, 2);
        }



        /// <summary>
        /// Create Shadow Copy by Diskshadow and return Shadow Copy path and id in object.
        /// </summary>
        public static async Task<ShadowCopyInfo> ExecuteDiskShadowSnapshotCreationAndExtractInfo(string volumeToSnapshot)
        {
            // Line breaks are removed so the value cannot add lines to the script.
            var safeVolume = (volumeToSnapshot ?? string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);

            // Diskshadow script
            string scriptText = $@"set context persistent
add volume {safeVolume}
create
list shadows all
";

            // Storage script in temp file
            var scriptPath = Path.GetTempFileName();
            // Written without a byte order mark so the script starts with plain command text.
            File.WriteAllText(scriptPath, scriptText,new UTF8Encoding(false));

            var psi = new ProcessStartInfo("diskshadow.exe")
            {
                Arguments = $"/s \"{scriptPath}\"",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                Verb = "runas",
                UseShellExecute = false,
                CreateNoWindow = true
            };

            string output;
            int exitCode;

            try
            {
                using (var process = Process.Start(psi))
                {
                    var stdOutTask = process.StandardOutput.ReadToEndAsync();
                    var stdErrTask = process.StandardError.ReadToEndAsync();
                    var stdOut = await stdOutTask;
                    var stdErr = await stdErrTask;

                    output = stdOut + "\n" + stdErr;
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                }
            }
            finally
            {
                // Delete script file in temp file
                if (File.Exists(scriptPath))
                    File.Delete(scriptPath);
            }

            if (exitCode != 0)
            {
                // A nonzero exit code throws with the full output as message and the code as
                // Details.
                throw new PbException(output, exitCode.ToString());
            }

            // Extract Shadow Id
            var matchPath = Regex.Matches(output, GlobalRootPattern, RegexOptions.IgnoreCase);
            var matchId = Regex.Matches(output, @"\* Shadow copy ID = \{([0-9a-fA-F-]{36})\}", RegexOptions.IgnoreCase);

            // Both the device path and the id must appear, or the snapshot cannot be used or
            // removed.
            if (matchPath.Count == 0 || matchId.Count == 0)
            {
                throw new PbException(output, "Can,t find Shadow ID" + exitCode);
            }

            // Only the first path and first id are taken: create prints the new shadow's id and
            // device name before "list shadows all" lists the others.
            var first    = matchPath.Cast<Match>().First().Value.Trim();
            var idString = matchId.Cast<Match>().First().Groups[1].Value.Trim();
            

            return new ShadowCopyInfo()
            {
                ShadowPath = Regex.Replace(first, @"\s+", ""),
                ShadowId   = idString,
                Drive      = volumeToSnapshot
            };
        }


        /// <summary>
        /// Delete a Shadow Copy by ID using CMD's diskshadow utility.
        /// </summary>
        /// <param name="shadowId">The shadow id.</param>
        public static Task DeleteShadowCopyById(string shadowId)
        {
            var safeShadowId = (shadowId ?? string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
            // The tripled braces produce one literal pair around the id, e.g. {id}.
            var scriptText = $@"delete shadows id {{{safeShadowId}}}";

            // Storage script in temp file
            var scriptPath = Path.GetTempFileName();
            File.WriteAllText(scriptPath, scriptText, new UTF8Encoding(false));


            var psi = new ProcessStartInfo("diskshadow.exe")
            {
                Arguments              = $"/s \"{scriptPath}\"",
                RedirectStandardOutput = true,
                RedirectStandardError  = true,
                UseShellExecute        = false,
                CreateNoWindow         = true,
            };


            string output;
            int    exitCode;

            try
            {
                using (var process = Process.Start(psi))
                {
                    var stdErrTask = process.StandardError.ReadToEndAsync();
                    var stdOut = process.StandardOutput.ReadToEnd();
                    var stdErr = stdErrTask.GetAwaiter().GetResult();

                    output = stdOut + "\n" + stdErr;
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                }
            }
            finally
            {
                // Delete script file in temp file
                if (File.Exists(scriptPath))
                    File.Delete(scriptPath);
            }

            if (exitCode != 0)
            {
                throw new PbException(output, "Can,t delete snap shot" + exitCode);
            }


            return Task.CompletedTask;
        }
        
    }
}
