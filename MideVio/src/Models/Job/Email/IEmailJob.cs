/*
 * Declares the email backup operations. They test an IMAP account connection, list its folders,
 * back up selected folders between two dates, convert a directory of EML files into one mbox file,
 * and send the backup to a remote target.
 */
using MideVio.Models.DTO.Job;
using EltaZa.Backup.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;

namespace MideVio.Models.Job.Email
{
    public interface IEmailJob
    {
        bool TestEmailConnection(string imapServer, int imapPort, string email, string emailPassword);

        Dictionary<string, string> EmailShowDirectorylist(string imapServer, int imapPort, string email, string emailPassword);

        /// <summary>
        /// The backup honours cancellationToken and takes the folder names the caller picked, a
        /// BackupType and a startDate/endDate range.
        /// </summary>
        Task<bool> EmailBackup(string imapServer, int imapPort, string email, string emailPassword, List<string> selectedFolders, BackupType type, DateTime startDate, DateTime endDate, CancellationToken cancellationToken);

        bool ConvertEmlToMbox(string emlDirectoryPath, string mboxFilePath);

        Task<List<FileBackupDetails>> SendBackupEmailToRemoteAsync(SendBackupEmailItem sendBackupItem, CancellationToken cancellationToken);
    }
}
