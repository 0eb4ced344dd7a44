using EltaZa.Crypto;
using EltaZa.Crypto.Creator;

namespace MideVio.Presenters.Common;

/// <summary>
/// The key pairs of the loaded services (PEM text, read from the Service table) and the choice of
/// crypto implementation. Files that need only the key names import it with using static.
/// </summary>
public static class CryptoData
{
    /// <summary>
    /// Picks whose key pair encrypts a value: the backup service's or the support service's.
    /// </summary>
    public enum ServiceTypeKeys
    {
        Backup,
        Support
    }

    public enum CryptoMethod
    {
        Aes,
        BcCrypto
    }

    public static string? BackupPublicKeyString { get; set; }
    public static string? BackupPrivateKeyString { get; set; }
    public static string? SupportPublicKeyString { get; set; }
    public static string? SupportPrivateKeyString { get; set; }

    /// <summary>
    /// Both methods are served by the BouncyCastle implementation, which holds the RSA and the AES
    /// operations.
    /// </summary>
    public static ICrypto SetCryptoMethod(CryptoMethod cryptoMethod) => new BcCryptoCreator().FactoryMethod();

    public static object GetPublicKey(ICrypto crypto, ServiceTypeKeys serviceTypeKeys) =>
        crypto.ReadRsaPublicKeyFromString((serviceTypeKeys == ServiceTypeKeys.Support ? SupportPublicKeyString : BackupPublicKeyString)
                                          ?? throw new InvalidOperationException("Not loaded keys of app!"));

    public static object GetPrivateKey(ICrypto crypto, ServiceTypeKeys serviceTypeKeys) =>
        crypto.ReadRsaPrivateKeyFromString((serviceTypeKeys == ServiceTypeKeys.Support ? SupportPrivateKeyString : BackupPrivateKeyString)
                                           ?? throw new InvalidOperationException("Not loaded keys of app!"));
}
