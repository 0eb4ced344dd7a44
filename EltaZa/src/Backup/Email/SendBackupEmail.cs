using EltaZa.Backup.Models;
using EltaZa.Backup.Preparing;
using EltaZa.Crypto;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Backup.Email;

/// <summary>
/// Uploads the .eml files of an e-mail backup folder through the item's transfer, optionally
/// encrypted, and then deletes that folder.
/// </summary>
public class SendBackupEmail
{
    public async Task<List<FileBackupDetails>> SendBackupEmailToRemoteAsync(SendBackupEmailItem sendBackupItem, CancellationToken cancellationToken)
    {
        try
        {
            var fileList = Directory.GetFiles(sendBackupItem.DirectoryPath, "*", SearchOption.AllDirectories)
                .Select(item => new FileInfo(item))
                .Select(fileInfo => new FileInfoSummary()
                {
                    Name = fileInfo.Name,
                    Length = fileInfo.Length,
                    FullName = fileInfo.FullName
                })
                .ToList();

            byte[]? aesKey = null;
            if (sendBackupItem.PublicKey != null)
            {
                ICrypto crypto = new BcCryptoCreator().FactoryMethod();
                aesKey = crypto.GenerateAesKey(256);
            }
            var fileBackupDetailsList = await new PreparingSendBackup<SendBackupEmailItem>().Preparing(fileList, sendBackupItem, aesKey, cancellationToken);

            var uploadItem = new UploadItem()
            {
                FileBackupDetailsList = fileBackupDetailsList,
                AesKey = aesKey,
                RetryAttempt = sendBackupItem.RetryAttempt,
                IsVerifying = sendBackupItem.IsVerifying,
                DestinationId = sendBackupItem.DestinationId,
                StaticToken = sendBackupItem.StaticToken,
                ApiBaseUrl = sendBackupItem.ApiBaseUrl
            };
            return await sendBackupItem.Transfer.UploadBatchAsync(uploadItem, cancellationToken);
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
        finally
        {
            if (Directory.Exists(sendBackupItem.DirectoryPath))
                Directory.Delete(sendBackupItem.DirectoryPath, true);
        }
    }
}
