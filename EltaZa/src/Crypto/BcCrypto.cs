using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Crypto;

/// <summary>
/// RSA and AES on BouncyCastle. A key pair is an AsymmetricCipherKeyPair and a single key an
/// AsymmetricKeyParameter. RSA uses PKCS#1 v1.5 padding, so a 1024-bit key encrypts at most 117
/// bytes. AES is CBC with PKCS#7 padding, so each encrypted chunk is its plain length rounded up
/// to the next whole 16-byte block (a full block more when already whole). Keys are PEM text:
/// the public key as "PUBLIC KEY" (X.509 SubjectPublicKeyInfo), the private key as
/// "RSA PRIVATE KEY" (PKCS#1).
/// </summary>
public class BcCrypto : ICrypto, IGenerateCrypto, IManagerCrypto
{
    private static readonly SecureRandom Random = new();

    public Task<object> GenerateRsaKeyAsync(int strength)
    {
        return Task.Run<object>(() =>
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(Random, strength));
            return generator.GenerateKeyPair();
        });
    }

    public Task<byte[]?> EncryptRsaAsync(byte[] data, object publicKey) =>
        Task.FromResult<byte[]?>(ProcessRsa(true, data, publicKey));

    public Task<byte[]?> DecryptRsaAsync(byte[] data, object privateKey) =>
        Task.FromResult<byte[]?>(ProcessRsa(false, data, privateKey));

    public byte[] GenerateAesKey(int strength)
    {
        var key = new byte[strength / 8];
        Random.NextBytes(key);
        return key;
    }

    public byte[] EncryptAes(byte[] data, byte[] aesKey, byte[] iv) => ProcessAes(true, data, aesKey, iv);

    public byte[] DecryptAes(byte[] data, byte[] aesKey, byte[] iv) => ProcessAes(false, data, aesKey, iv);

    public async Task<object> ReadRsaPublicKeyFromFileAsync(string publicKeyPath) =>
        ReadRsaPublicKeyFromString(await ReadFileAsync(publicKeyPath));

    public async Task<object> ReadRsaPrivateKeyFromFileAsync(string privateKeyPath) =>
        ReadRsaPrivateKeyFromString(await ReadFileAsync(privateKeyPath));

    public Task<bool> SaveRsaPublicKayToFileAsync(object keyPair, string publicKeyPath, bool isReadOnly = false) =>
        SaveFileAsync(GetPublicKeyAsString(keyPair), publicKeyPath, isReadOnly);

    public Task<bool> SaveRsaPrivateKayToFileAsync(object keyPair, string privateKeyPath, bool isReadOnly = false) =>
        SaveFileAsync(GetPrivateKeyAsString(keyPair), privateKeyPath, isReadOnly);

    /// <summary>
    /// The header and footer may stand on the same line as the base64 body, as in
    /// "-----BEGIN PUBLIC KEY-----MIGf...-----END PUBLIC KEY-----".
    /// </summary>
    public object ReadRsaPublicKeyFromString(string stringPublicKey)
    {
        return ReadPem(stringPublicKey) switch
        {
            AsymmetricCipherKeyPair pair => pair.Public,
            AsymmetricKeyParameter { IsPrivate: false } key => key,
            _ => throw new PbException("The text holds no RSA public key.", $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}")
        };
    }

    public object ReadRsaPrivateKeyFromString(string stringPrivateKey)
    {
        return ReadPem(stringPrivateKey) switch
        {
            AsymmetricCipherKeyPair pair => pair.Private,
            AsymmetricKeyParameter { IsPrivate: true } key => key,
            _ => throw new PbException("The text holds no RSA private key.", $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}")
        };
    }

    public string GetPublicKeyAsString(object keyPair) => WritePem(((AsymmetricCipherKeyPair)keyPair).Public);

    public string GetPrivateKeyAsString(object keyPair) => WritePem(((AsymmetricCipherKeyPair)keyPair).Private);

    /// <summary>
    /// A key pair stands for its public half when encrypting and its private half when
    /// decrypting.
    /// </summary>
    private byte[] ProcessRsa(bool forEncryption, byte[] data, object key)
    {
        try
        {
            var parameter = key is AsymmetricCipherKeyPair pair
                ? (forEncryption ? pair.Public : pair.Private)
                : (AsymmetricKeyParameter)key;
            var engine = new Pkcs1Encoding(new RsaEngine());
            engine.Init(forEncryption, parameter);
            return engine.ProcessBlock(data, 0, data.Length);
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {(forEncryption ? "EncryptRsaAsync" : "DecryptRsaAsync")}");
        }
    }

    private byte[] ProcessAes(bool forEncryption, byte[] data, byte[] aesKey, byte[] iv)
    {
        try
        {
            var cipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new AesEngine()), new Pkcs7Padding());
            cipher.Init(forEncryption, new ParametersWithIV(new KeyParameter(aesKey), iv));
            return cipher.DoFinal(data);
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {(forEncryption ? "EncryptAes" : "DecryptAes")}");
        }
    }

    private object? ReadPem(string text)
    {
        try
        {
            using var reader = new StringReader(text);
            return new PemReader(reader).ReadObject();
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    private static string WritePem(AsymmetricKeyParameter key)
    {
        using var writer = new StringWriter();
        var pemWriter = new PemWriter(writer);
        pemWriter.WriteObject(key);
        pemWriter.Writer.Flush();
        return writer.ToString();
    }

    private async Task<string> ReadFileAsync(string path)
    {
        try
        {
            using var reader = new StreamReader(path, Encoding.UTF8);
            return await reader.ReadToEndAsync();
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Fails with PbException when the file cannot be written, for example when an earlier save
    /// left it read-only.
    /// </summary>
    private async Task<bool> SaveFileAsync(string pem, string path, bool isReadOnly)
    {
        try
        {
            using (var writer = new StreamWriter(path, false))
                await writer.WriteAsync(pem);
            if (isReadOnly)
                File.SetAttributes(path, File.GetAttributes(path) | FileAttributes.ReadOnly);
            return true;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }
}
