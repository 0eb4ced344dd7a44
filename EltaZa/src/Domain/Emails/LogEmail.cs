namespace EltaZa.Domain.Emails;

/// <summary>
/// A log entry queued for one e-mail recipient (table LogEmail).
/// </summary>
public class LogEmail
{
    public long LogEmailId { get; set; }
    public long LogId { get; set; }
    public short EmailPermissionId { get; set; }
    public bool IsSendToEmail { get; set; }
}
