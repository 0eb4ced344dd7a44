namespace EltaZa.Domain.Emails;

/// <summary>
/// An e-mail recipient and the log levels it receives (table EmailPermission).
/// </summary>
public class EmailPermission
{
    public short EmailPermissionId { get; set; }
    public string AddressEmail { get; set; } = string.Empty;
    public bool IsActiveEmail { get; set; }
    public bool IsSendErrorMsg { get; set; }
    public bool IsSendInformationMsg { get; set; }
    public bool IsSendWarningMsg { get; set; }
}
