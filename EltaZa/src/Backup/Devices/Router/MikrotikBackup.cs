/*
 * Manages RouterOS configuration backups through the tik4net API client. Each method opens its own
 * API connection with the given address and login, runs one command and closes it, so no state is
 * shared between calls; the file name is what links the export, the existence check, the upload to
 * FTP and the removal. Errors are rethrown as PbException, except that a TikConnectionException in
 * TestConnectionMikrotik yields false.
 */
using SelbeRio.Exceptions;
using tik4net;
using static SelbeRio.Common.Utils;
// @formatter:off

namespace EltaZa.Backup.Devices.Router;

public class MikrotikBackup : IStorageDeviceBackup
{
            /// <summary>
            /// Runs /export with the file argument, so the configuration is written to a file on
            /// the router rather than returned; true means the command did not throw.
            /// </summary>
            public async Task<bool> CreateBackup(string routerIp, string username, string password, string backupFileName)
    {
        try
        {
            using var connection = ConnectionFactory.CreateConnection(TikConnectionType.Api);
            await connection.OpenAsync(routerIp, username, password);
            var backupCmd = connection.CreateCommandAndParameters("/export", new String[]
            {
                "file", backupFileName
            });
            // ExecuteNonQuery blocks, so it runs on a thread-pool thread to keep the caller's
            // thread free.
            await Task.Run(() => backupCmd.ExecuteNonQuery());
            connection.Close();

            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
    }



    /// <summary>
    /// The router is the FTP client here: /tool/fetch in ftp mode with upload=yes sends the
    /// router's file to ftpServerIp, logging in as anonymous, so the FTP server has to accept that
    /// login.
    /// </summary>
    public async Task<bool> DownloadBackup(string routerIp, string username, string password, string ftpServerIp, string backupFileName)
    {
        try
        {
            using var connection = ConnectionFactory.CreateConnection(TikConnectionType.Api);
            await connection.OpenAsync(routerIp, username, password);
            var fetchCommand = connection.CreateCommandAndParameters("/tool/fetch", Array.Empty<String>());
            fetchCommand.AddParameter("address", ftpServerIp, TikCommandParameterFormat.NameValue);
            fetchCommand.AddParameter("user", "anonymous", TikCommandParameterFormat.NameValue);
            fetchCommand.AddParameter("password", "guest@router.local", TikCommandParameterFormat.NameValue);
            fetchCommand.AddParameter("mode", "ftp", TikCommandParameterFormat.NameValue);
            // src-path names the exported file on the router; upload=yes needs it.
            fetchCommand.AddParameter("src-path", backupFileName, TikCommandParameterFormat.NameValue);
            // The file lands at the FTP root under the same name, e.g. "cfg" becomes "/cfg".
            fetchCommand.AddParameter("dst-path", "/" + backupFileName, TikCommandParameterFormat.NameValue);
            fetchCommand.AddParameter("upload", "yes", TikCommandParameterFormat.NameValue);
            await Task.Run(() => fetchCommand.ExecuteList());
            connection.Close();

            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
    }



    /// <summary>
    /// Removes the named file from router storage; true means the command did not throw.
    /// </summary>
    public async Task<bool> DeleteBackup(string routerIp, string username, string password, string backupFileName)
    {
        try
        {
            using var connection = ConnectionFactory.CreateConnection(TikConnectionType.Api);
            await connection.OpenAsync(routerIp, username, password);
            var removeBackupCmd = connection.CreateCommandAndParameters("/file/remove", new String[]
            {
                "numbers", backupFileName
            });
            await Task.Run(() => removeBackupCmd.ExecuteNonQuery());
            connection.Close();

            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
    }



    /// <summary>
    /// Maps TikConnectionException to false, while any other error still throws.
    /// </summary>
    public async Task<bool> TestConnectionMikrotik(string routerIp, string username, string password)
    {
        ITikConnection? connection = null;
        try
        {
            connection = ConnectionFactory.CreateConnection(TikConnectionType.Api);
        await connection.OpenAsync(routerIp, username, password);

            return connection.IsOpened;
        }
        catch (TikConnectionException)
        {
            return false;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
        finally
        {
            // The connection is declared outside the try so that finally can close it; it is null
            // when CreateConnection itself threw.
            if (connection != null && connection.IsOpened) connection.Close();
        }
    }

    public async Task<bool> IsBackupExist(string routerIp, string username, string password, string fileName)
    {
        try
        {
            using var connection = ConnectionFactory.CreateConnection(TikConnectionType.Api);
            await connection.OpenAsync(routerIp, username, password);
            var exportCommand = connection.CreateCommandAndParameters("/file/print", Array.Empty<String>());
            // Matches the name field exactly but ignoring case, so "Backup.RSC" matches
            // "backup.rsc" while a partial name does not.
            return exportCommand.ExecuteList().Any(f => f.GetResponseField("name").Equals(fileName, StringComparison.OrdinalIgnoreCase));
        }
        catch(Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
    }
}
