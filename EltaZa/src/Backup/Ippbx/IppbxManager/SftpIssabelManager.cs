/*
 * Uploads a local file list to a fixed remote path over SFTP. The caller's directory is joined
 * with the list's file name, and the stream is sent on a worker thread. Any exception, including a
 * failed connect or a missing local file, is rethrown as a PbException that carries the class and
 * method name.
 */
using SelbeRio.Common;
using SelbeRio.Exceptions;
using Renci.SshNet;

namespace EltaZa.Backup.Ippbx.IppbxManager;

public class SftpIssabelManager : IIppbxManager
{
    private string issabelFilePath = "/var/www/backup/full-backup-filelist.txt";

    public async Task<bool> UploadFileToIssabel(string ip, int port, string userName, string password,
        string txtFilePath)
    {
        txtFilePath = Path.Combine(txtFilePath, "full-backup-filelist.txt");
        try
        {
            using var sftp = new SftpClient(ip, port, userName, password);
            sftp.Connect();

            try
            {
                if (sftp.IsConnected)
                {
                    using (var fileStream = new FileStream(txtFilePath, FileMode.Open))
                    {
                        await Task.Run(() => { sftp.UploadFile(fileStream, issabelFilePath); });
                    }

                    sftp.Disconnect();
                    return true;
                }

                // Reached when Connect returned without a live connection; the finally block still
                // disconnects.
                return false;
            }
            finally
            {
                sftp.Disconnect();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }
}
