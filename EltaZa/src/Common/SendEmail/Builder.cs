using System.Net;
using System.Net.Mail;

namespace EltaZa.Common.SendEmail;

/// <summary>
/// Collects the SMTP account and the message step by step; Build hands back the sender. The
/// server is reached on the SmtpClient default port, and the body is sent as HTML.
/// </summary>
public class Builder
{
    private string _smtpServer = string.Empty;
    private string? _username;
    private string? _password;
    private string _from = string.Empty;
    private string? _fromDisplayName;
    private string _to = string.Empty;
    private string? _subject;
    private string? _body;

    public Builder SmtpServer(string smtpServer) { _smtpServer = smtpServer; return this; }
    public Builder Username(string? username) { _username = username; return this; }
    public Builder Password(string? password) { _password = password; return this; }
    public Builder From(string from) { _from = from; return this; }
    public Builder FromDisplayName(string displayName) { _fromDisplayName = displayName; return this; }
    public Builder To(string to) { _to = to; return this; }
    public Builder Subject(string subject) { _subject = subject; return this; }
    public Builder Body(string body) { _body = body; return this; }

    public EmailSender Build() =>
        new(_smtpServer, new NetworkCredential(_username, _password),
            new MailMessage(new MailAddress(_from, _fromDisplayName), new MailAddress(_to))
            {
                Subject = _subject,
                Body = _body,
                IsBodyHtml = true
            });
}

/// <summary>
/// Sends one message; a failure to send throws.
/// </summary>
public class EmailSender
{
    private readonly string _smtpServer;
    private readonly NetworkCredential _credential;
    private readonly MailMessage _message;

    internal EmailSender(string smtpServer, NetworkCredential credential, MailMessage message)
    {
        _smtpServer = smtpServer;
        _credential = credential;
        _message = message;
    }

    public async Task<bool> SendAsync()
    {
        using var client = new SmtpClient(_smtpServer) { Credentials = _credential };
        using (_message)
            await client.SendMailAsync(_message);
        return true;
    }
}
