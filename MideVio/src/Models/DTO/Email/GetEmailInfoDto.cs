using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Email;

/// <summary>
/// SMTP settings used to send mail; the password is read back only through GetPassword.
/// </summary>
public class GetEmailInfoDto : BaseDto
{
    public string? SmtpServerAddress { get; set; }
    public int PortNumber { get; set; }
    public bool EnableSsl { get; set; }
    public bool UseCredential { get; set; }
    public string? UserName { get; set; }

    private string? _password;
    public string? Password { set => _password = value; }

    public string? EmailRecipients { get; set; }

    public async Task<string?> GetPassword() => await DecryptRsa(ServiceTypeKeys.Backup, _password);
}
