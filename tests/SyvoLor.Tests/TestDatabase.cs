using System.Text;
using EltaZa.DataAccessLayer.Repositories;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Main;
using MideVio.Presenters.Common;
using MideVio.Repository;

namespace SyvoLor.Tests;

internal static class TestDatabase
{
    /// <summary>
    /// A fresh PBDB.db beside the program, made from the shipped AppDbCreate.txt as the desktop app
    /// makes it at start (MainModel reads the statements, MainRepository runs them in one transaction).
    /// Logger writes its rows in the background, so a write left from the test before may hold the
    /// database for a moment: the step is then tried again.
    /// </summary>
    public static async Task CreateFreshAsync()
    {
        var outputFolder = Path.GetDirectoryName(typeof(UnitOfWork).Assembly.Location)!;
        var mainModel = new MainModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel());
        for (var attempt = 1; ; attempt++)
        {
            try
            {
                File.Delete(Path.Combine(outputFolder, "PBDB.db"));
                await new MainRepository().ExecuteBatchSqlAsync(await mainModel.GetAppDbCreateCommand(Path.Combine(outputFolder, "AppDbCreate.txt")));
                return;
            }
            catch (Exception) when (attempt < 5)
            {
                await Task.Delay(500);
            }
        }
    }

    /// <summary>
    /// The backup service's key pair, as login loads it into CryptoData.
    /// </summary>
    public static void LoadBackupKeys()
    {
        var crypto = CryptoData.SetCryptoMethod(CryptoData.CryptoMethod.BcCrypto);
        var keyPair = crypto.GenerateRsaKeyAsync(1024).GetAwaiter().GetResult();
        CryptoData.BackupPublicKeyString = crypto.GetPublicKeyAsString(keyPair);
        CryptoData.BackupPrivateKeyString = crypto.GetPrivateKeyAsString(keyPair);
    }

    /// <summary>
    /// A value as the app stores it in PBDB.db: RSA-encrypted with the backup service's public key,
    /// Base64.
    /// </summary>
    public static async Task<string> EncryptAsync(string value)
    {
        var crypto = CryptoData.SetCryptoMethod(CryptoData.CryptoMethod.BcCrypto);
        var encrypted = await crypto.EncryptRsaAsync(Encoding.UTF8.GetBytes(value), CryptoData.GetPublicKey(crypto, CryptoData.ServiceTypeKeys.Backup));
        return Convert.ToBase64String(encrypted!);
    }
}
