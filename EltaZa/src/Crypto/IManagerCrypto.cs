/*
 * Crypto contracts: IGenerateCrypto holds RSA key generation, RSA and AES encryption and AES key
 * generation; IManagerCrypto loads, saves and serialises RSA keys; ICrypto repeats both sets in
 * one interface.
 */
namespace EltaZa.Crypto;

/// <summary>
/// Keys are typed object, so the concrete key type is up to the implementation, and any key passed
/// back in must come from the same implementation.
/// </summary>
public interface ICrypto
{
    Task<object> GenerateRsaKeyAsync(int strength);
    /// <summary>
    /// The RSA methods return nullable arrays, while the AES methods return non-null ones.
    /// </summary>
    Task<byte[]?> EncryptRsaAsync(byte[] data, object publicKey);
    Task<byte[]?> DecryptRsaAsync(byte[] data, object privateKey);
    /// <summary>
    /// SendBackupSqlDb calls this with strength 256 on the object that BcCryptoCreator's
    /// FactoryMethod returns.
    /// </summary>
    byte[] GenerateAesKey(int strength);
    byte[] EncryptAes(byte[] data, byte[] aesKey, byte[] iv);
    byte[] DecryptAes(byte[] data, byte[] aesKey, byte[] iv);
    Task<object> ReadRsaPublicKeyFromFileAsync(string publicKeyPath);
    Task<object> ReadRsaPrivateKeyFromFileAsync(string privateKeyPath);

    Task<bool> SaveRsaPublicKayToFileAsync(object keyPair, string publicKeyPath, bool isReadOnly = false);

    Task<bool> SaveRsaPrivateKayToFileAsync(object keyPair, string privateKeyPath, bool isReadOnly = false);
    object ReadRsaPublicKeyFromString(string stringPublicKey);
    object ReadRsaPrivateKeyFromString(string stringPrivateKey);
    string GetPublicKeyAsString(object keyPair);
    string GetPrivateKeyAsString(object keyPair);
}
public interface IGenerateCrypto
{
    Task<object> GenerateRsaKeyAsync(int strength);
    Task<byte[]?> EncryptRsaAsync(byte[] data, object publicKey);
    Task<byte[]?> DecryptRsaAsync(byte[] data, object privateKey);
    byte[] GenerateAesKey(int strength);
    byte[] EncryptAes(byte[] data, byte[] aesKey, byte[] iv);
    byte[] DecryptAes(byte[] data, byte[] aesKey, byte[] iv);
}

public interface IManagerCrypto
{
    Task<object> ReadRsaPublicKeyFromFileAsync(string publicKeyPath);
    Task<object> ReadRsaPrivateKeyFromFileAsync(string privateKeyPath);
    Task<bool> SaveRsaPublicKayToFileAsync(object keyPair, string publicKeyPath, bool isReadOnly = false);

    Task<bool> SaveRsaPrivateKayToFileAsync(object keyPair, string privateKeyPath, bool isReadOnly = false);
    object ReadRsaPublicKeyFromString(string stringPublicKey);
    object ReadRsaPrivateKeyFromString(string stringPrivateKey);
    string GetPublicKeyAsString(object keyPair);
    string GetPrivateKeyAsString(object keyPair);
}
