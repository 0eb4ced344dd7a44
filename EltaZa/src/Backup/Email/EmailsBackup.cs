using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;
using SelbeRio.Backup.Enums;

namespace EltaZa.Backup.Email;

/// <summary>
/// Backs up the messages of chosen IMAP folders as .eml files.
/// </summary>
public class EmailsBackup
{
    /// <summary>
    /// Every folder of the mailbox: full name (e.g. "INBOX/Work") to display name ("Work").
    /// </summary>
    public Dictionary<string, string> showFolderlist(string imapServer, int imapPort, string email, string emailPassword)
    {
        using var client = new ImapClient();
        client.Connect(imapServer, imapPort, SecureSocketOptions.Auto);
        client.Authenticate(email, emailPassword);

        var folders = new Dictionary<string, string>();
        foreach (var ns in client.PersonalNamespaces)
            foreach (var folder in client.GetFolders(ns))
                folders[folder.FullName] = folder.Name;

        client.Disconnect(true);
        return folders;
    }

    /// <summary>
    /// Saves each message of the selected folders as &lt;uid&gt;.eml under
    /// &lt;app folder&gt;\Email Backup\&lt;endDate as MM-dd-yyyy HH-mm-ss&gt;\&lt;folder path&gt;, the folder
    /// the service then uploads. A full backup takes every message; an incremental one only those
    /// delivered from startDate up to endDate.
    /// </summary>
    public async Task<bool> EmailBackup(string imapServer, int imapPort, string email, string emailPassword, List<string> selectedFolders, BackupType type, DateTime startDate, DateTime endDate, CancellationToken cancellationToken)
    {
        var timeNow = endDate.ToString("MM/dd/yyyy HH:mm:ss").Replace('/', '-').Replace(':', '-');
        var backupDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"Email Backup\\{timeNow}");

        using var client = new ImapClient();
        await client.ConnectAsync(imapServer, imapPort, SecureSocketOptions.Auto, cancellationToken);
        await client.AuthenticateAsync(email, emailPassword, cancellationToken);

        foreach (var folderName in selectedFolders)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var folder = await client.GetFolderAsync(folderName, cancellationToken);
            await folder.OpenAsync(FolderAccess.ReadOnly, cancellationToken);

            var query = type == BackupType.Incremental
                ? SearchQuery.DeliveredAfter(startDate).And(SearchQuery.DeliveredBefore(endDate.AddDays(1)))
                : SearchQuery.All;
            var uids = await folder.SearchAsync(query, cancellationToken);

            var folderDirectory = Path.Combine(new[] { backupDirectory }.Concat(folder.FullName.Split(folder.DirectorySeparator)).ToArray());
            Directory.CreateDirectory(folderDirectory);

            foreach (var uid in uids)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var message = await folder.GetMessageAsync(uid, cancellationToken);
                await message.WriteToAsync(Path.Combine(folderDirectory, uid.Id + ".eml"), cancellationToken);
            }

            await folder.CloseAsync(false, cancellationToken);
        }

        await client.DisconnectAsync(true, cancellationToken);
        return true;
    }
}
