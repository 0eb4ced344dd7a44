using System.Text;
using EltaZa.Crypto;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Models.Base.Crypto;

/// <summary>
/// RSA operations for the models on the crypto implementation the caller picked with
/// CryptoData.SetCryptoMethod. Encrypted text is Base64, the form the DTOs store and read.
/// </summary>
public class BaseCryptoModel : IBaseCryptoModel
{
    public async Task<string> EncryptRsa(ICrypto crypto, byte[] data, object publicKey)
    {
        try
        {
            return Convert.ToBase64String((await crypto.EncryptRsaAsync(data, publicKey))!);
        }
        catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(EncryptRsa))}"); }
    }

    public async Task<string> DecryptRsa(ICrypto crypto, byte[] data, object privateKey)
    {
        try
        {
            return Encoding.UTF8.GetString((await crypto.DecryptRsaAsync(data, privateKey))!);
        }
        catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(DecryptRsa))}"); }
    }

    public async Task<object> CreateRsaKeyPair(ICrypto crypto, int strength) => await crypto.GenerateRsaKeyAsync(strength);

    public string GetPublicKey(ICrypto crypto, object keyPair) => crypto.GetPublicKeyAsString(keyPair);

    public string GetPrivateKey(ICrypto crypto, object keyPair) => crypto.GetPrivateKeyAsString(keyPair);

    public async Task<bool> SaveRsaPublicKayToFile(ICrypto crypto, object keyPair, string pathToSavPublicKey, bool isReadonlyFile) =>
        await crypto.SaveRsaPublicKayToFileAsync(keyPair, pathToSavPublicKey, isReadonlyFile);

    public async Task<bool> SaveRsaPrivateKayToFile(ICrypto crypto, object keyPair, string pathToSavePrivateKey, bool isReadonlyFile) =>
        await crypto.SaveRsaPrivateKayToFileAsync(keyPair, pathToSavePrivateKey, isReadonlyFile);
}
