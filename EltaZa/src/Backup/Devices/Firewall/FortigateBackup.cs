/*
 * Fetches a FortiGate configuration by having the firewall push it over TFTP to a server started
 * here, and checks SSH logins to the firewall.
 */
using SelbeRio.Exceptions;
using FubarDev.FtpServer;
using FubarDev.FtpServer.AccountManagement;
using FubarDev.FtpServer.FileSystem.DotNet;
using Microsoft.Extensions.DependencyInjection;
using Renci.SshNet;
using static SelbeRio.Common.Utils;
using StringComparer = System.StringComparer;
using Tftp.Net;

// @formatter:off
namespace EltaZa.Backup.Devices.Firewall;

public class FortigateBackup : IFortigateBackup
{
    /// <summary>
    /// destinationHost is the address the firewall sends to, so it must reach this TFTP server; the
    /// result is true only if a transfer finished within the wait.
    /// </summary>
    public bool GetBackupFortigate(string backupPathDirectory, string destinationHost, string fortigateHost, string username, string password)
    {
        try
        { 
            using var server = new TftpServer();
            var finished = new TaskCompletionSource<bool>();

            server.OnWriteRequest += (transfer, _) =>
            {
                var baseDirectory = Path.GetFullPath(string.IsNullOrEmpty(backupPathDirectory) ? "." : backupPathDirectory);
                // Rejects names that resolve outside the base directory: with base "/bk", "../x"
                // resolves to "/x", which lacks the prefix "/bk/"; the added separator also keeps
                // "/bk2/x" out.
                var filePath = Path.GetFullPath(Path.Combine(baseDirectory, transfer.Filename));
                var basePrefix = baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDirectory : baseDirectory + Path.DirectorySeparatorChar;
                if (!filePath.StartsWith(basePrefix, StringComparison.Ordinal))
                {
                    transfer.Cancel(TftpErrorPacket.AccessViolation);
                    return;
                }
                // FileMode.Create overwrites an earlier file of the same name, such as backup.conf
                // from a previous run.
                var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                // The handler is attached before Start, so a quick finish still completes the
                // task.
                transfer.OnFinished += _ => finished.TrySetResult(true);
                transfer.Start(stream);
            };
            server.Start();
            
            using var sshClient = new SshClient(fortigateHost, username, password);
            sshClient.Connect();
            // The command's output is not inspected; success is judged only by the file arriving.
            sshClient.RunCommand($"execute backup config tftp backup.conf {destinationHost}");
            sshClient.Disconnect();
            // The transfer may finish on the TFTP thread just after the command returns.
            var received = finished.Task.Wait(TimeSpan.FromSeconds(10));

            // The server is stopped once the transfer finished or the wait ran out, and on an exception it is
            // disposed as well.
            server.Dispose();
            return received;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
    }
    
    /// <summary>
    /// Returns true or throws PbException; it never returns false.
    /// </summary>
    public bool TestConnection(string host, string username, string password)
    {
        try
        { 
           using var ssh = new SshClient(host, username, password);
            ssh.Connect();
            ssh.Disconnect();

            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
    }
}
