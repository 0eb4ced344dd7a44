using EltaZa.Backup.Email;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;
using SelbeRio.Backup.Enums;
using Xunit;

namespace SyvoLor.Tests;

public class EmailBackupTests : IClassFixture<DovecotServer>
{
    private readonly DovecotServer _server;

    public EmailBackupTests(DovecotServer server) => _server = server;

    private static MimeMessage Message(string subject, string body) => new()
    {
        From = { new MailboxAddress("Sender", "sender@example.test") },
        To = { new MailboxAddress("Box", DovecotServer.User) },
        Subject = subject,
        Body = new TextPart("plain") { Text = body }
    };

    [Fact]
    public async Task Selected_folders_are_saved_as_eml_and_join_into_an_mbox()
    {
        using (var client = new ImapClient())
        {
            client.Connect("127.0.0.1", _server.Port, SecureSocketOptions.None);
            client.Authenticate(DovecotServer.User, DovecotServer.Password);
            client.Inbox.Append(Message("first", "hello"));
            client.Inbox.Append(Message("second", "From here on\nbye"));
            var work = client.Inbox.Create("Work", true);
            work.Append(Message("report", "numbers"));
            client.GetFolder(client.PersonalNamespaces[0]).Create("Other", true).Append(Message("skipped", "not selected"));
            client.Disconnect(true);
        }

        Assert.True(new EmailTestConnection().EmailTestConnectin("127.0.0.1", _server.Port, DovecotServer.User, DovecotServer.Password));
        var folders = new EmailsBackup().showFolderlist("127.0.0.1", _server.Port, DovecotServer.User, DovecotServer.Password);
        Assert.Equal("Work", folders["INBOX/Work"]);

        var endDate = DateTime.Now;
        var backupDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            $"Email Backup\\{endDate.ToString("MM/dd/yyyy HH:mm:ss").Replace('/', '-').Replace(':', '-')}");
        try
        {
            Assert.True(await new EmailsBackup().EmailBackup("127.0.0.1", _server.Port, DovecotServer.User, DovecotServer.Password,
                new List<string> { "INBOX", "INBOX/Work" }, BackupType.Full, DateTime.Now, endDate, CancellationToken.None));

            var inbox = Path.Combine(backupDirectory, "INBOX");
            Assert.Equal(new[] { "first", "second" }, Directory.GetFiles(inbox, "*.eml").Select(f => MimeMessage.Load(f).Subject).OrderBy(s => s));
            Assert.Equal("report", MimeMessage.Load(Directory.GetFiles(Path.Combine(inbox, "Work"), "*.eml").Single()).Subject);
            Assert.False(Directory.Exists(Path.Combine(backupDirectory, "Other")));

            // Restore side: the folder's messages become one mbox; a body line starting "From " is escaped.
            var mbox = inbox + ".mbox";
            Assert.True(new ConvertToMbox().ConvertEmlToMbox(inbox, mbox));
            var lines = File.ReadAllLines(mbox);
            Assert.Equal(2, lines.Count(l => l.StartsWith("From MAILER-DAEMON ")));
            Assert.Contains(">From here on", lines);
            Assert.False(new ConvertToMbox().ConvertEmlToMbox(backupDirectory, backupDirectory + ".mbox"));
        }
        finally
        {
            if (Directory.Exists(backupDirectory))
                Directory.Delete(backupDirectory, true);
        }
    }
}
