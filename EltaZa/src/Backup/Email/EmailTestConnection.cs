using MailKit.Net.Imap;
using MailKit.Security;

namespace EltaZa.Backup.Email;

/// <summary>
/// Checks that the mailbox accepts an IMAP login.
/// </summary>
public class EmailTestConnection
{
    /// <summary>
    /// True when the login succeeds; connection and login errors are thrown to the caller.
    /// Port 993 uses SSL on connect, other ports STARTTLS when the server offers it.
    /// </summary>
    public bool EmailTestConnectin(string imapServer, int imapPort, string email, string emailPassword)
    {
        using var client = new ImapClient();
        client.Connect(imapServer, imapPort, SecureSocketOptions.Auto);
        client.Authenticate(email, emailPassword);
        var isAuthenticated = client.IsAuthenticated;
        client.Disconnect(true);
        return isAuthenticated;
    }
}
