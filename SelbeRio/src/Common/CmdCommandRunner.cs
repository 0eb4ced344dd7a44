/*
 * Runs a command line through cmd.exe without a window and returns everything it printed.
 */
using System.Diagnostics;

namespace SelbeRio.Common;

public class CmdCommandRunner
{
    public string RunCommand(string command)
    {
        var process = new Process
        {
            StartInfo =
            {
                FileName = "cmd.exe",
                Arguments = "/c " + command,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            }
        };

        process.Start();

        // Standard error is read asynchronously while standard output is read to the end, so
        // neither pipe can fill and stall the process. The result is the output followed by the
        // error text, and the exit code is not checked.
        var standardOutputFailTask = process.StandardError.ReadToEndAsync();
        var standardOutput         = process.StandardOutput.ReadToEnd();
        var standardOutputFail     = standardOutputFailTask.GetAwaiter().GetResult();

        process.WaitForExit();


        var output = standardOutput + standardOutputFail;


        return output;
    }
}
