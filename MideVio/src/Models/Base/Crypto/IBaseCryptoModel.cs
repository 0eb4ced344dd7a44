/*
 * Declares RSA operations that each go through a caller-supplied ICrypto. Key pairs travel as
 * object, so the value passed to the key export and save methods must be what CreateRsaKeyPair
 * returned.
 */
using System.Threading.Tasks;
using EltaZa.Crypto;

namespace MideVio.Models.Base.Crypto;

public interface IBaseCryptoModel
{
    Task<string> EncryptRsa(ICrypto crypto, byte[] data, object publicKey);
    Task<string> DecryptRsa(ICrypto crypto, byte[] data, object privateKey);
    Task<object> CreateRsaKeyPair(ICrypto crypto, int strength);
    string GetPublicKey(ICrypto crypto, object keyPair);
    string GetPrivateKey(ICrypto crypto, object keyPair);
    Task<bool> SaveRsaPublicKayToFile(ICrypto crypto, object keyPair, string pathToSavPublicKey, bool isReadonlyFile);
    Task<bool> SaveRsaPrivateKayToFile(ICrypto crypto, object keyPair, string pathToSavePrivateKey, bool isReadonlyFile);
}
