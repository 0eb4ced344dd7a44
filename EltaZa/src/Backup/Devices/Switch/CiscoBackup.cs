/*
 * Backs up a Cisco switch's running configuration and its flash:vlan.dat to an FTP server, over
 * SSH or over a plain TCP connection used as a Telnet session, and tests those routes by running a
 * throwaway backup. Over SSH, a shell stream carries typed commands, and ReadStream collects the
 * replies over a fixed window of about five seconds. Over TCP, SendCommand writes one line and
 * ReadStreamWithTimeout collects about 2.5 seconds of reply. The backup methods answer the
 * switch's prompts in a fixed order and judge success by searching the collected text. The test
 * methods log in on their own session, then call a backup method that opens a second session, and
 * use the first session for diagnostics if that backup fails.
 */
using SelbeRio.Common;
using SelbeRio.Exceptions;
using Renci.SshNet;
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace EltaZa.Backup.Devices.Switch;

/// <summary>
/// Holds only constants, so every public method opens and closes its own connection and no session
/// is shared between calls.
/// </summary>
public class CiscoBackup : INonStorageDeviceBackup
{
    /// <summary>
    /// Short form of the command that enters privileged mode; the switch then asks for the enable
    /// password, which is sent as the next input.
    /// </summary>
    private const string EnableCommand = "en";
    private const string VersionCommand = "show version";
    private const string PrivilegeCommand = "show privilege";
    /// <summary>
    /// The SSH path appends "//host/name" so the destination is complete on one line, while the TCP
    /// path sends the bare command and answers the host and file-name prompts one by one.
    /// </summary>
    private const string BackupCommand = "copy running-config ftp:";
    private const string BackupVlanCommand = "copy flash:vlan.dat ftp:";

    /// <summary>
    /// Returns false when the config copy output lacks "bytes copied". A missing vlan.dat still
    /// counts as success. Connection, authentication and stream errors all surface as PbException.
    /// </summary>
    public async Task<bool> SshBackup(string switchIp, string sshUsername, string sshPassword, string ftpServerIp, string configBackupName, string vlanBackupName, string enablePassword = null)
    {
        try
        {
            using (var sshClient = new SshClient(switchIp, sshUsername, sshPassword))
            {
                sshClient.Connect();
                try
                {
                    // Terminal of 80 columns by 24 rows, 800 by 600 pixels, with a 1024-byte
                    // buffer.
                    using (var shellStream = sshClient.CreateShellStream("shellStream", 80, 24, 800, 600, 1024))
                    {
                        // Drains the login banner and prompt first, so that later reads hold only
                        // command output; this alone takes about five seconds.
                        var output = await ReadStream(shellStream);

                        // Enable Password

                        if (!string.IsNullOrEmpty(enablePassword))
                        {
                            // Enable is attempted only when a password is given, and its replies
                            // are not checked here; a wrong enable password shows up later as a
                            // failed copy.
                            shellStream.WriteLine(EnableCommand);
                            output = await ReadStream(shellStream);
                            shellStream.WriteLine(enablePassword);
                            output = await ReadStream(shellStream);
                        }

                        // Config Backup
                        shellStream.WriteLine($"{BackupCommand}//{ftpServerIp}/{configBackupName}");
                        // The extra blank input accepts the defaults the copy command prompts for,
                        // since host and file name were already given on the command line.
                        shellStream.WriteLine("\n");
                        output = await ReadStream(shellStream);
                        // Any output that arrives after ReadStream's window has closed is not
                        // seen, so a slow transfer also returns false.
                        if (!output.Contains("bytes copied", StringComparison.OrdinalIgnoreCase))
                            return false;

                        // Vlan Backup
                        shellStream.WriteLine($"{BackupVlanCommand}//{ftpServerIp}/{vlanBackupName}");
                        shellStream.WriteLine("\n");
                        output = await ReadStream(shellStream);
                        // A switch without vlan.dat answers with one of the three error phrases,
                        // and these are accepted, so only the config copy is mandatory.
                        if (!output.Contains("bytes copied", StringComparison.OrdinalIgnoreCase) && !output.Contains("no such file", StringComparison.OrdinalIgnoreCase) && !output.Contains("file not found", StringComparison.OrdinalIgnoreCase) && !output.Contains("error opening flash:vlan.dat", StringComparison.OrdinalIgnoreCase))
                            return false;

                        return true;
                    }
                }
                finally
                {
                    // Runs on the early false returns too, so the session is always closed before
                    // the client is disposed.
                    sshClient.Disconnect();
                }
            }
        }
        catch (Exception exception)
        {
            // Only the message of the original exception is kept; the second argument records the
            // class and the method name.
            throw new PbException(exception.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("SshBackup"));
        }
    }
    /// <summary>
    /// Always waits the whole window, whatever the device does: the loop stops only once timeout
    /// passes 5000, which takes 26 delays of 200 ms (200, 400 … 5200), so about 5.2 seconds. Output
    /// from every pass is appended in order.
    /// </summary>
    private static async Task<string> ReadStream(ShellStream shellStream)
    {
        var output = string.Empty;
        var timeout = 0;

        do
        {
            while (shellStream.DataAvailable)
            {
                // Read blocks, so it runs on the thread pool; each call returns the text currently
                // buffered.
                var data = await Task.Run(shellStream.Read);
                output += data;
            }

            await Task.Delay(200);
            timeout += 200;
        } while (timeout <= 5000);

        return output;
    }


    /// <summary>
    /// Sends a blank line, the username, the password, "en" and the enable password, then the bare
    /// copy command with the FTP host and file name as prompt answers, then a blank line to
    /// confirm. Each SendCommand waits about 2.55 seconds, so the config part alone takes roughly
    /// 23 seconds.
    /// </summary>
    public async Task<bool> TelnetBackupWithUsername(string switchIp, int switchPort, string switchUsername, string switchPassword, string enablePassword, string ftpServerIp, string configBackupName, string vlanBackupName)
    {
        try
        {
            using (var client = new TcpClient())
            {
                await client.ConnectAsync(switchIp, switchPort);
                using var stream = client.GetStream();

                // The blank line makes the switch show its login prompt; that reply is kept in the
                // transcript as well.
                var response = await SendCommand(stream, "");
                response += await SendCommand(stream, switchUsername);
                response += await SendCommand(stream, switchPassword);
                response += await SendCommand(stream, EnableCommand);
                response += await SendCommand(stream, enablePassword);

                response += await SendCommand(stream, BackupCommand);
                response += await SendCommand(stream, ftpServerIp);
                response += await SendCommand(stream, configBackupName);
                response += await SendCommand(stream, "");
                // Searches the whole accumulated transcript, login included, so the phrase counts
                // wherever it appears.
                if (!response.Contains("bytes copied", StringComparison.OrdinalIgnoreCase))
                    return false;

                // Vlan Backup
                response = string.Empty;
                // The transcript was cleared just above; otherwise the config step's "bytes
                // copied" would make the VLAN check pass on its own.
                response += await SendCommand(stream, BackupVlanCommand);
                response += await SendCommand(stream, ftpServerIp);
                response += await SendCommand(stream, vlanBackupName);
                response += await SendCommand(stream, "");
                if (!response.Contains("bytes copied", StringComparison.OrdinalIgnoreCase) && !response.Contains("no such file", StringComparison.OrdinalIgnoreCase) && !response.Contains("file not found", StringComparison.OrdinalIgnoreCase) && !response.Contains("error opening flash:vlan.dat", StringComparison.OrdinalIgnoreCase))
                    return false;

                return true;
            }
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("TelnetBackupWithUsername"));
        }
    }

    /// <summary>
    /// Same sequence as TelnetBackupWithUsername without the username step, for lines that ask only
    /// for a password. The client is declared outside the try block, so it is disposed after the
    /// catch has run.
    /// </summary>
    public async Task<bool> TelnetBackupWithoutUsername(string switchIp, int switchPort, string switchPassword, string enablePassword, string ftpServerIp, string configBackupName, string vlanBackupName)
    {
        using var client = new TcpClient();
        try
        {
            await client.ConnectAsync(switchIp, switchPort);
            using var stream = client.GetStream();

            var response = await SendCommand(stream, "");
            response += await SendCommand(stream, switchPassword);
            response += await SendCommand(stream, EnableCommand);
            response += await SendCommand(stream, enablePassword);

            response += await SendCommand(stream, BackupCommand);
            response += await SendCommand(stream, ftpServerIp);
            response += await SendCommand(stream, configBackupName);
            response += await SendCommand(stream, "");
            if (!response.Contains("bytes copied", StringComparison.OrdinalIgnoreCase))
                return false;

            // Vlan Backup
            response = string.Empty;
            response += await SendCommand(stream, BackupVlanCommand);
            response += await SendCommand(stream, ftpServerIp);
            response += await SendCommand(stream, vlanBackupName);
            response += await SendCommand(stream, "");
            if (!response.Contains("bytes copied", StringComparison.OrdinalIgnoreCase) && !response.Contains("no such file", StringComparison.OrdinalIgnoreCase) && !response.Contains("file not found", StringComparison.OrdinalIgnoreCase) && !response.Contains("error opening flash:vlan.dat", StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("TelnetBackupWithoutUsername"));
        }
    }

    /// <summary>
    /// Appends "\n" and encodes as ASCII, so any non-ASCII character is sent as '?'. It flushes and
    /// then returns whatever arrives during the next read window, which becomes the reply to this
    /// command.
    /// </summary>
    private async Task<string> SendCommand(NetworkStream stream, string command)
    {
        var data = Encoding.ASCII.GetBytes(command + "\n");
        await stream.WriteAsync(data, 0, data.Length);
        await stream.FlushAsync();

        return await ReadStreamWithTimeout(stream);
    }
    /// <summary>
    /// Polls every 50 ms until totalWaitTime passes 2500, which takes 51 delays, so every call
    /// lasts about 2.55 seconds even when the reply is immediate.
    /// </summary>
    private static async Task<string> ReadStreamWithTimeout(NetworkStream stream)
    {
        var response = string.Empty;
        const int initialDelay = 50;
        const int maxWaitTime = 2500;

        var buffer = new byte[4096];
        var totalWaitTime = 0;

        do
        {
            // Read data if available
            while (stream.DataAvailable)
            {
                // ReadAsync may return fewer than 4096 bytes, so only the count read is decoded.
                int read = await stream.ReadAsync(buffer, 0, buffer.Length);
                response += Encoding.ASCII.GetString(buffer, 0, read);
            }

            await Task.Delay(initialDelay);
            totalWaitTime += initialDelay;
        } while (totalWaitTime <= maxWaitTime);

        return response;
    }

    public async Task<(bool, string)> TestConnectionTelnetWithUsername(string switchIp, int switchPort, string switchUsername, string switchPassword, string enablePassword, string ftpServerIp, string ftpServerPath)
    {
        // Uses the local clock in day-month-year-hour-minute-second form. DateTime.Now is read
        // twice, so the two names can differ by one second if the clock ticks between them.
        var sConfigBackupName = "Temp_Test_" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".bak";
        var sVlanBakName = "Temp_Vlan_Test_" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".dat";

        try
        {
            using var client = new TcpClient();
            await client.ConnectAsync(switchIp, switchPort);
            using var stream = client.GetStream();

            // Each reply replaces the last, so every check below sees only the output of the most
            // recent command.
            var response = await SendCommand(stream, "");
            response = await SendCommand(stream, switchUsername);
            response = await SendCommand(stream, switchPassword);
            // "Login invalid" after the password means the credentials were rejected; an empty
            // reply is let through.
            if (!string.IsNullOrEmpty(response) && response.Contains("Login invalid"))
                return (false, "Username or password was wrong!");

            response = await SendCommand(stream, EnableCommand);
            response = await SendCommand(stream, enablePassword);
            // A "Password:" prompt with no "#" prompt after the enable password means privileged
            // mode was not reached.
            if (!string.IsNullOrEmpty(response) && response.Contains("Password:") && !response.Contains("#"))
                return (false, "Enable password rejected!");

            // The backup opens a second, separate connection with the temporary names while this
            // one stays open, and its result alone decides success.
            var userLogin = await TelnetBackupWithUsername(switchIp, switchPort, switchUsername, switchPassword, enablePassword, ftpServerIp, sConfigBackupName, sVlanBakName);
            if (!userLogin)
            {
                // On failure, the still-open first session is used to diagnose: a non-empty reply
                // to show version that lacks "Cisco" stops here.
                response = await SendCommand(stream, VersionCommand);
                if (!string.IsNullOrEmpty(response) && !response.Contains("Cisco"))
                    return (false, "Show Version failed!");

                response = await SendCommand(stream, "");
                response = await SendCommand(stream, PrivilegeCommand);

                // Takes the first line that contains "Current privilege level is", trimmed, as the
                // message, or the default text if there is none; the result stays false either
                // way.
                var outputLines = response.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                var privilegeLevelLine = "Could not determine privilege level.";
                foreach (var line in outputLines)
                {
                    if (line.IndexOf("Current privilege level is", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        privilegeLevelLine = line.Trim();
                        break;
                    }
                }

                return (false, privilegeLevelLine);
            }

            return (true, "Test connection succeed");
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("TestConnectionTelnetWithUsername"));
        }
        finally
        {
            // Runs on every exit, including returns and wrapped exceptions, and deletes any test
            // files that reached ftpServerPath, the local folder combined with the FTP file names.
            if (System.IO.File.Exists(System.IO.Path.Combine(ftpServerPath, sConfigBackupName)))
                System.IO.File.Delete(System.IO.Path.Combine(ftpServerPath, sConfigBackupName));

            if (System.IO.File.Exists(System.IO.Path.Combine(ftpServerPath, sVlanBakName)))
                System.IO.File.Delete(System.IO.Path.Combine(ftpServerPath, sVlanBakName));
        }
    }

    /// <summary>
    /// Differs from the username variant only in the login step: a repeated "Password:" prompt
    /// after the password means it was rejected.
    /// </summary>
    public async Task<(bool, string)> TestConnectionTelnetWithoutUsername(string switchIp, int switchPort, string switchPassword, string enablePassword, string ftpServerIp, string ftpServerPath)
    {
        var sConfigBackupName = "Temp_Test_" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".bak";
        var sVlanBakName = "Temp_Vlan_Test_" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".dat";

        try
        {
            using var client = new TcpClient();
            await client.ConnectAsync(switchIp, switchPort);
            using var stream = client.GetStream();

            var response = await SendCommand(stream, "");
            response = await SendCommand(stream, switchPassword);
            if (!string.IsNullOrEmpty(response) && response.Contains("Password:"))
                return (false, "Password rejected!");

            response = await SendCommand(stream, EnableCommand);
            response = await SendCommand(stream, enablePassword);
            if (!string.IsNullOrEmpty(response) && response.Contains("Password:") && !response.Contains("#"))
                return (false, "Enable password rejected!");

            var userLogin = await TelnetBackupWithoutUsername(switchIp, switchPort, switchPassword, enablePassword, ftpServerIp, sConfigBackupName, sVlanBakName);
            if (!userLogin)
            {
                response = await SendCommand(stream, VersionCommand);
                if (!string.IsNullOrEmpty(response) && !response.Contains("Cisco"))
                    return (false, "Show Version failed!");

                response = await SendCommand(stream, "");
                response = await SendCommand(stream, PrivilegeCommand);

                var outputLines = response.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                var privilegeLevelLine = "Could not determine privilege level.";
                foreach (var line in outputLines)
                {
                    if (line.IndexOf("Current privilege level is", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        privilegeLevelLine = line.Trim();
                        break;
                    }
                }

                return (false, privilegeLevelLine);
            }

            return (true, "Test connection succeed!");
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("TestConnectionTelnetWithoutUsername"));
        }
        finally
        {
            if (System.IO.File.Exists(System.IO.Path.Combine(ftpServerPath, sConfigBackupName)))
                System.IO.File.Delete(System.IO.Path.Combine(ftpServerPath, sConfigBackupName));

            if (System.IO.File.Exists(System.IO.Path.Combine(ftpServerPath, sVlanBakName)))
                System.IO.File.Delete(System.IO.Path.Combine(ftpServerPath, sVlanBakName));
        }
    }

    /// <summary>
    /// The SSH client is declared outside the try block so that finally can check IsConnected and
    /// disconnect it. An authentication failure is returned as a message instead of being thrown.
    /// </summary>
    public async Task<(bool, string)> TestConnectionSsh(string switchIp, string sshUsername, string sshPassword, string ftpServerIp, string ftpServerPath, string enablePassword = null)
    {
        var sConfigBackupName = "Temp_Test_" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".bak";
        var sVlanBakName = "Temp_Vlan_Test_" + DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss") + ".dat";

        using var sshClient = new SshClient(switchIp, sshUsername, sshPassword);

        try
        {
            sshClient.Connect();

            using var shellStream = sshClient.CreateShellStream("shellStream", 80, 24, 800, 600, 1024);
            var output = await ReadStream(shellStream);

            // Check enable password
            if (!string.IsNullOrEmpty(enablePassword))
            {
                shellStream.WriteLine(EnableCommand);
                output = await ReadStream(shellStream);
                // The enable password is sent only if the switch prompts for it, and privileged
                // mode is confirmed by the trimmed output ending in "#".
                if (output.Contains("Password:") || output.Contains("password:"))
                {
                    shellStream.WriteLine(enablePassword);
                    output = await ReadStream(shellStream);
                    if (!output.TrimEnd().EndsWith("#"))
                        return (false, "Enable password rejected!");
                }
            }

            // SshBackup opens its own SSH session; this shell stays open for the diagnostics
            // below.
            var sshLogin = await SshBackup(switchIp, sshUsername, sshPassword, ftpServerIp, sConfigBackupName, sVlanBakName, enablePassword);
            if (!sshLogin)
            {
                shellStream.WriteLine(VersionCommand);
                output = await ReadStream(shellStream);
                if (!string.IsNullOrEmpty(output) && !output.Contains("Cisco"))
                    return (false, "Show Version failed!");

                // Both lines are written before one read, so the output covers the blank line and
                // show privilege together.
                shellStream.WriteLine("\n");
                shellStream.WriteLine(PrivilegeCommand);
                output = await ReadStream(shellStream);

                var outputLines = output.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                var privilegeLevelLine = "Could not determine privilege level.";
                foreach (var line in outputLines)
                {
                    if (line.IndexOf("Current privilege level is", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        privilegeLevelLine = line.Trim();
                        break;
                    }
                }

                return (false, privilegeLevelLine);
            }

            return (true, "Test connection succeed!");
        }
        catch (Renci.SshNet.Common.SshAuthenticationException)
        {
            // Raised by Connect when the username or password is refused; all other errors are
            // wrapped in PbException.
            return (false, "Authentication failed. Check SSH Username and Password.");
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("TestConnectionSsh"));
        }
        finally
        {
            // Connect may have thrown before a session existed, so Disconnect is called only while
            // connected.
            if (sshClient.IsConnected)
                sshClient.Disconnect();

            if (System.IO.File.Exists(System.IO.Path.Combine(ftpServerPath, sConfigBackupName)))
                System.IO.File.Delete(System.IO.Path.Combine(ftpServerPath, sConfigBackupName));

            if (System.IO.File.Exists(System.IO.Path.Combine(ftpServerPath, sVlanBakName)))
                System.IO.File.Delete(System.IO.Path.Combine(ftpServerPath, sVlanBakName));
        }
    }
}
