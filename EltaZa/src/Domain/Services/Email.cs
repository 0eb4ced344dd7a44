namespace EltaZa.Domain.Services;

/// <summary>
/// The SMTP settings of a service (table Email); EmailRecipients is a ';'-separated list.
/// </summary>
public class Email
{
    public int EmailId { get; set; }
    public string ServiceId { get; set; } = string.Empty;
    public string? SmtpServerAddress { get; set; }
    public int PortNumber { get; set; }
    public string? UserName { get; set; }
    public string? Password { get; set; }
    public bool EnableSsl { get; set; }
    public bool UseCredential { get; set; }
    public string? EmailRecipients { get; set; }
}
