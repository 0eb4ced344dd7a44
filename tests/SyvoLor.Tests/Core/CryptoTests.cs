using EltaZa.Crypto;
using EltaZa.Crypto.Creator;
using SelbeRio.Exceptions;
using Xunit;

namespace SyvoLor.Tests;

public class CryptoTests
{
    private readonly ICrypto _crypto = new BcCryptoCreator().FactoryMethod();

    [Fact]
    public async Task Aes_key_wrapped_with_a_generated_pair_unwraps_and_decrypts_the_chunks()
    {
        var pair = await _crypto.GenerateRsaKeyAsync(1024);
        var aesKey = _crypto.GenerateAesKey(256);
        var iv = new byte[16];
        new Random(1).NextBytes(iv);
        var plain = new byte[1000];
        new Random(2).NextBytes(plain);

        // As the uploads do: the AES key travels RSA-wrapped, each chunk is encrypted on its own.
        var wrapped = await _crypto.EncryptRsaAsync(aesKey, _crypto.ReadRsaPublicKeyFromString(_crypto.GetPublicKeyAsString(pair)));
        var unwrapped = await _crypto.DecryptRsaAsync(wrapped!, _crypto.ReadRsaPrivateKeyFromString(_crypto.GetPrivateKeyAsString(pair)));
        var chunk = _crypto.EncryptAes(plain, unwrapped!, iv);

        Assert.Equal(32, aesKey.Length);
        Assert.Equal(1008, chunk.Length);
        Assert.NotEqual(plain, chunk.Take(1000));
        Assert.Equal(plain, _crypto.DecryptAes(chunk, aesKey, iv));
    }

    [Fact]
    public async Task A_wrong_key_does_not_decrypt()
    {
        var pair = await _crypto.GenerateRsaKeyAsync(1024);
        var other = await _crypto.GenerateRsaKeyAsync(1024);
        var secret = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
        var wrapped = await _crypto.EncryptRsaAsync(secret, pair);

        await Assert.ThrowsAsync<PbException>(() => _crypto.DecryptRsaAsync(wrapped!, other));

        var iv = new byte[16];
        var chunk = _crypto.EncryptAes(secret, _crypto.GenerateAesKey(256), iv);
        byte[]? decrypted;
        try { decrypted = _crypto.DecryptAes(chunk, _crypto.GenerateAesKey(256), iv); }
        catch (PbException) { decrypted = null; }
        Assert.NotEqual(secret, decrypted);
    }

    [Fact]
    public async Task Pem_keys_saved_to_files_and_the_stored_public_key_body_read_back()
    {
        var dir = Path.Combine(Path.GetTempPath(), "pem-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            var pair = await _crypto.GenerateRsaKeyAsync(1024);
            Assert.True(await _crypto.SaveRsaPublicKayToFileAsync(pair, Path.Combine(dir, "public.pem")));
            Assert.True(await _crypto.SaveRsaPrivateKayToFileAsync(pair, Path.Combine(dir, "private.pem"), true));
            Assert.StartsWith("-----BEGIN PUBLIC KEY-----", File.ReadAllText(Path.Combine(dir, "public.pem")));
            Assert.True(new FileInfo(Path.Combine(dir, "private.pem")).IsReadOnly);

            // The key wizard stores the public key without header and footer; the backup puts
            // them back with no line breaks.
            var body = _crypto.GetPublicKeyAsString(pair).Replace("-----BEGIN PUBLIC KEY-----", string.Empty)
                .Replace("-----END PUBLIC KEY-----", string.Empty).Trim();
            var rebuilt = _crypto.ReadRsaPublicKeyFromString("-----BEGIN PUBLIC KEY-----" + body + "-----END PUBLIC KEY-----");
            var fromFile = await _crypto.ReadRsaPublicKeyFromFileAsync(Path.Combine(dir, "public.pem"));
            var privateKey = await _crypto.ReadRsaPrivateKeyFromFileAsync(Path.Combine(dir, "private.pem"));

            var data = new byte[] { 9, 8, 7 };
            Assert.Equal(data, await _crypto.DecryptRsaAsync((await _crypto.EncryptRsaAsync(data, rebuilt))!, privateKey));
            Assert.Equal(data, await _crypto.DecryptRsaAsync((await _crypto.EncryptRsaAsync(data, fromFile))!, privateKey));
        }
        finally
        {
            foreach (var file in Directory.GetFiles(dir)) File.SetAttributes(file, FileAttributes.Normal);
            Directory.Delete(dir, true);
        }
    }
}
