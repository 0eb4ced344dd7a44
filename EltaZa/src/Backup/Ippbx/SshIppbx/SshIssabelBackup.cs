using System.Text;
using Renci.SshNet;
using Renci.SshNet.Common;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Backup.Ippbx.SshIppbx;

/// <summary>
/// Drives an Issabel exchange over interactive SSH shells, reading output until one of the expected
/// marker strings appears.
/// </summary>
public class SshIssabelBackup : IIppbxBackup
{
        public async Task<bool> GetIppbxBackup(string ip, int port, string userName, string password, string mariaDbPassword, string command, CancellationToken cancellationToken)
        {
            try
            {
                using var client = new SshClient(ip, port, userName, password);
                await client.ConnectAsync(cancellationToken);

                try
                {
                    using var stream = client.CreateShellStream("shellStream", 80, 24, 800, 600, 8192);


                    //using incremental backup
                    stream.WriteLine(command);
                    // The extra blank line nudges the shell to flush output so the reader sees the
                    // prompt or end marker.
                    stream.WriteLine("\n");

                    // Reading stops at a database password prompt or at an end marker following a
                    // .tgz, .xml, .db or quoted line, whichever appears first.
                    var response = await ReadStreamAsync(stream, cancellationToken, "password:", ".tgz\r\n__END__",
                        ".xml\r\n__END__", ".db\r\n__END__", "'\r\n__END__");

                    // The password is sent again as long as a prompt comes back, so a wrong
                    // password keeps this loop running until the stream ends or the token is
                    // cancelled.
                    while (response.Contains("password:"))
                    {
                        stream.WriteLine(mariaDbPassword);
                        response = await ReadStreamAsync(stream, cancellationToken, "password:", "__END__", "not found");
                    }

                    // A logout in the output is treated as no changes for an incremental backup
                    // and always throws.
                    while (response.Contains("logout"))
                    {
                        throw new PbException("No changes detected, skipping incremental backup");
                    }

                    // The script prints __END__ only when every step succeeded; a read that
                    // stopped on "not found" is a failed backup.
                    return response.Contains("__END__");
                }
                finally
                {
                    client.Disconnect();
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        public async Task<bool> TestConnectionIppbx(string ip, int port, string sshUserName, string sshPassword, string mariaDbPassword, CancellationToken cancellationToken)
        {
            
            try
            {
                using var client = new SshClient(ip, port, sshUserName, sshPassword);

                bool result = false;
            
                await client.ConnectAsync(cancellationToken);

                try
                {
                    using var stream = client.CreateShellStream("xterm", 80, 24, 800, 600, 1024);

                    stream.WriteLine("asterisk -rx \"core show version\"\r\n");
                    stream.WriteLine("\n");

                    // The response is taken as soon as "Asterisk" appears anywhere, which may
                    // include the echo of the command itself.
                    var response = await ReadStreamAsync(stream, cancellationToken, "Asterisk");

                    if (string.IsNullOrEmpty(response) || !response.Contains("Asterisk"))
                        return false;

                    // Both values are shell-quoted, so quotes in the password cannot break out of
                    // the mysql command line.
                    stream.WriteLine("mysql -u " + ShellQuote(sshUserName) + " -p" + ShellQuote(mariaDbPassword));

                    // The MariaDB check does not wait for a marker; it reads whatever arrived
                    // after a fixed pause.
                    response = await ReadStreamToCompletion(stream, cancellationToken);

                    if (response.Contains("Welcome to the MariaDB monitor") && !response.Contains("Access denied for user"))
                    {
                        result = true;
                    }
                    return result;
                }
                finally
                {
                    if (client.IsConnected)
                        client.Disconnect();
                }
            }
            catch (SshAuthenticationException)
            {
                // Wrong SSH credentials count as a failed test instead of an error; every other
                // failure is rethrown.
                return false;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        
        /// <summary>
        /// Waits one second and then takes whatever output is buffered; slower replies are missed.
        /// </summary>
        private async Task<string> ReadStreamToCompletion(ShellStream shellStream, CancellationToken cancellationToken)
        {
            await Task.Delay(1000, cancellationToken);
            
            string response = shellStream.Read();
            
            return response;
        }

        public async Task<bool> CheckIppbxBackupAvailable(string ip, int port, string userName, string password, string remoteFileName, CancellationToken cancellationToken)
        {
            try
            {
                // The placeholder including its quotes is replaced, so the file name is inserted
                // already shell-quoted.
                const string searchCommand = "sudo find / -name \"replace\" 2>/dev/null\\\r\necho '__END__'\r\n";
                var correctCommand = searchCommand.Replace("\"replace\"", ShellQuote(remoteFileName));
                // A match counts only under /var/www/backup; the same name found elsewhere on the
                // disk is not accepted.
                var trueResponse = $"/var/www/backup/{remoteFileName}";

                using var client = new SshClient(ip, port, userName, password);

                await client.ConnectAsync(cancellationToken);

                try
                {
                    using var stream = client.CreateShellStream("shellStream", 80, 24, 800, 600, 8192);

                    stream.WriteLine(correctCommand);
                    stream.WriteLine("\n");

                    var response = await ReadStreamAsync(stream, cancellationToken, trueResponse, "'\r\n__END__");
                    if (response.Contains(trueResponse))
                        return true;
                    return false;
                }
                finally
                {
                    client.Disconnect();
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        public async Task<bool> SendIppbxBackupToFtp(string ip, int port, string userName, string password, string ftpIpAddress, string backupFileName, CancellationToken cancellationToken)
        {
            try
            {
                // Both the local path and the FTP URL are shell-quoted, so the file name cannot
                // inject shell syntax.
                var sendCommandZip = $"curl -v -T {ShellQuote($"/var/www/backup/{backupFileName}")} {ShellQuote($"ftp://{ftpIpAddress}/")}\r\n";
                var successMsg = "We are completely uploaded and fine";
                string notAvailableMsg = $@"Can't open '/var/www/backup/{backupFileName}'!" + "\r\n";
                string ftpUnavailableMsg = "Connection refused";
                // curl reports every other failure (a timeout, a refused login, an unknown host)
                // as "curl: (N) ...".
                string curlErrorMsg = "curl: (";
            
                using var client = new SshClient(ip, port, userName, password);
                await client.ConnectAsync(cancellationToken);

                try
                {
                    using var stream = client.CreateShellStream("shellStream", 80, 24, 800, 600, 1024);

                    stream.WriteLine(sendCommandZip);
                    stream.WriteLine("\n");

                    // Fixed eight-second wait before reading; the read then still blocks until
                    // success, a missing file, a refused connection or another curl error shows up.
                    await Task.Delay(8000, cancellationToken);

                    var response = await ReadStreamAsync(stream, cancellationToken, successMsg, notAvailableMsg, ftpUnavailableMsg, curlErrorMsg);

                    // Only curl's completion text counts as success; a missing file, a refused
                    // connection or another curl error returns false.
                    if (response.Contains(successMsg))
                        return true;
                    return false;
                }
                finally
                {
                    client.Disconnect();
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        public async Task<bool> DeleteBackupsFromIppbx(string ip, int port, string userName, string password, string backupFileName, CancellationToken cancellationToken)
        {
            try
            {

                // The name is assigned to a shell variable from a quoted value and used only in
                // double quotes, so spaces or metacharacters stay literal.
                string removeBackupFileCommand = $"f={ShellQuote(backupFileName)}; if [ -f \"/var/www/backup/$f\" ]; then rm -rf \"/var/www/backup/$f\" && echo \"Backup file '$f' removed successfully.\" || echo \"Failed to remove backup file '$f'.\"; else echo \"File '$f' does not exist.\"; fi";

                // Define the expected responses
                string fileRemovedResponse = $"Backup file '{backupFileName}' removed successfully.";
                string fileNotRemovedResponse = $"Failed to remove backup file '{backupFileName}'.";
                string fileNotExistResponse = $"File '{backupFileName}' does not exist.";
                
                bool fileRemoveResult = false;

                using var sshClient = new SshClient(ip, port, userName, password);
                
                // RunCommand is synchronous, so connection and commands run on the thread pool to
                // keep the caller free.
                await Task.Run(async () => { await sshClient.ConnectAsync(cancellationToken); }, cancellationToken);

                try
                {
                    // Execute the commands
                    var dirResponse = await Task.Run(() => sshClient.RunCommand("if [ -d /var/www/backup/backup ]; then rm -rf /var/www/backup/backup && echo \"Backup directory removed successfully.\" || echo \"Failed to remove backup directory.\"; else echo \"Backup directory does not exist.\"; fi"), cancellationToken);

                    bool dirRemoveResult;

                    // Check the response
                    if (dirResponse.Result.Contains("Backup directory removed successfully.") ||
                        dirResponse.Result.Contains("Backup directory does not exist."))
                    {
                        var removeResponse = await Task.Run(() => sshClient.RunCommand(removeBackupFileCommand), cancellationToken);

                        // The directory step counts as done both when it was removed and when it
                        // was never there.
                        dirRemoveResult = true;
                        if (removeResponse.Result.Contains(fileRemovedResponse) || removeResponse.Result.Contains(fileNotExistResponse))
                        {
                            fileRemoveResult = true;
                        }
                        else if (removeResponse.Result.Contains(fileNotRemovedResponse))
                        {
                            fileRemoveResult = false;
                        }
                    }
                    else if (dirResponse.Result.Contains("Failed to remove backup directory."))
                    {
                        dirRemoveResult = false;
                        fileRemoveResult = false;
                    }
                    else
                    {
                        // Output matching none of the three echo messages is treated as an error,
                        // not as a failed removal.
                        throw new PbException("Unexpected response during directory removal.");
                    }

                    // Non-short-circuit AND: true only when both the directory step and the file
                    // removal succeeded or had nothing to remove.
                    return fileRemoveResult & dirRemoveResult;
                }
                finally
                {
                    sshClient.Disconnect();
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        
        /// <summary>
        /// Reads until the accumulated text holds any of the markers or the stream ends; with no
        /// markers it stops after the first chunk.
        /// </summary>
        private static async Task<string> ReadStreamAsync(ShellStream shellStream, CancellationToken cancellationToken, params string[] conditionBreak)
        {
            var dataBuilder = new StringBuilder();
            var buffer = new byte[1024 * 128]; // Adjust the buffer size if needed
            int bytesRead;

            while ((bytesRead = await shellStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
            {
                
                if (cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }
                
                // Append the data to the StringBuilder
                dataBuilder.Append(Encoding.UTF8.GetString(buffer, 0, bytesRead));

                // Check if the accumulated data contains the desired keyword
                string accumulatedData = dataBuilder.ToString();

                // The whole accumulated text is checked, so a marker split across two reads is
                // still found.
                if (conditionBreak.Any(accumulatedData.Contains))
                    break;
            }

            return dataBuilder.ToString();
        }

        /// <summary>
        /// Wraps in single quotes and turns each inner quote into '\'' ; null becomes ''. Example:
        /// it's becomes 'it'\''s'.
        /// </summary>
        private static string ShellQuote(string? value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "'\\''") + "'";
        }
}
