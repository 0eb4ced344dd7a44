/*
 * Packages every file under a backup directory and uploads it through the transfer attached to the
 * item. The directory is listed recursively into FileInfoSummary records, PreparingSendBackup
 * turns them into FileBackupDetails, optionally with a fresh AES key, and the result goes to
 * Transfer.UploadBatchAsync. The directory is removed afterwards whether or not the upload
 * succeeded.
 */
using EltaZa.Backup.Databases.MySql;
using EltaZa.Backup.Models;
using EltaZa.Backup.Preparing;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Exceptions;
using static SelbeRio.Common.Utils;

namespace EltaZa.Backup.Databases;

public class SendBackupSqlDb
{
    public async Task<List<FileBackupDetails>> SendBackupDbToRemoteAsync(SendBackupSqlDbItem sendBackupItem, CancellationToken cancellationToken)
    {
        try
        {
            var files = Directory.GetFiles(sendBackupItem.DirectoryPath!, "*", SearchOption.AllDirectories)
                .Select(item => new FileInfo(item))
                .Select(fileInfo => new FileInfoSummary()
                {
                    Name = fileInfo.Name,
                    Length = fileInfo.Length,
                    FullName = fileInfo.FullName,
                })
                .ToList();

            byte[]? aesKey = null;
            List<FileBackupDetails> fileBackupDetailsList;

            // Only whether PublicKey is set is checked here; when it is, a new key of strength 256
            // is made on each call and also travels in the UploadItem, otherwise AesKey stays
            // null.
            if (sendBackupItem.PublicKey != null)
            {
                var crypto = new BcCryptoCreator().FactoryMethod();
                aesKey = crypto.GenerateAesKey(256);
                fileBackupDetailsList = await new PreparingSendBackup<SendBackupSqlDbItem>().Preparing(files, sendBackupItem, aesKey, cancellationToken);
            }
            else
            {
                fileBackupDetailsList = await new PreparingSendBackup<SendBackupSqlDbItem>().Preparing(files, sendBackupItem, null, cancellationToken);
            }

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

            return await sendBackupItem.Transfer!.UploadBatchAsync(uploadItem, cancellationToken);

        }
        catch (Exception e)
        {
            // Cancellation is wrapped like any other error, so callers see a PbException rather
            // than an OperationCanceledException.
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }

        finally
        {
            // Runs after a failure too, so the files are gone even when nothing was uploaded;
            // Directory.Exists returns false for a null path, which skips the delete.
            if (Directory.Exists(sendBackupItem.DirectoryPath))
                Directory.Delete(sendBackupItem.DirectoryPath!, true);
        }

    }



   
}
