using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Email;

/// <summary>
/// SMTP settings of a service as the licence server sends them; the password is kept encrypted
/// and set only through SetPassword.
/// </summary>
public class EmailDto : BaseDto
{
    public required string ServiceId { get; set; }
    public string? SmtpServerAddress { get; set; }
    public int PortNumber { get; set; }
    public bool EnableSsl { get; set; }
    public bool UseCredential { get; set; }
    public string? UserName { get; set; }
    public string? Password { get; private set; }
    public string? EmailRecipients { get; set; }

    public async Task SetPassword(string value) =>
        Password = await EncryptRsa(ServiceTypeKeys.Backup, value);
}
