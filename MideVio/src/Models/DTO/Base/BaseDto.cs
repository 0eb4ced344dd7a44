using System.Text;
using MideVio.Presenters.Common;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Base;

/// <summary>
/// Encrypts and decrypts the protected fields of a DTO (passwords, expiry date, upload limit)
/// with the RSA key pair of the service the value belongs to; the stored text is Base64.
/// </summary>
public class BaseDto
{
    protected async Task<string?> EncryptRsa(ServiceTypeKeys serviceTypeKeys, string? value)
    {
        if (value == null) return null;
        var crypto = SetCryptoMethod(CryptoMethod.BcCrypto);
        var encrypted = await crypto.EncryptRsaAsync(Encoding.UTF8.GetBytes(value), GetPublicKey(crypto, serviceTypeKeys));
        return encrypted == null ? null : Convert.ToBase64String(encrypted);
    }

    protected async Task<string?> DecryptRsa(ServiceTypeKeys serviceTypeKeys, string? value)
    {
        if (value == null) return null;
        var crypto = SetCryptoMethod(CryptoMethod.BcCrypto);
        var decrypted = await crypto.DecryptRsaAsync(Convert.FromBase64String(value), GetPrivateKey(crypto, serviceTypeKeys));
        return decrypted == null ? null : Encoding.UTF8.GetString(decrypted);
    }
}
