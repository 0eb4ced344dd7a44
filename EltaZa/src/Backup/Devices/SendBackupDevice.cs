/*
 * Sends one local backup file to a remote destination and then deletes the local copy. The file's
 * size is measured and wrapped in a one-item list, an AES key is created only when the item
 * carries a public key, and the list is passed to a preparing step. The prepared details, key and
 * the item's retry, verification, destination and API settings become a single upload item for the
 * item's transfer object. The first upload result is returned. Any failure is rethrown as a
 * PbException, and the local file is removed whether or not the upload worked.
 */
using System.IO;
using EltaZa.Backup.Models;
using EltaZa.Backup.Preparing;
using EltaZa.Crypto.Creator;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Backup.Devices
{
    public class SendBackupDevice
    {
        public async Task<FileBackupDetails> SendBackupDeviceToRemoteAsync(SendBackupDeviceItem sendBackupItem, CancellationToken cancellationToken)
        {
            try
            {
                // The list holds exactly this one file, so the batch upload below deals with a
                // single entry; FileInfo.Length throws if the path does not exist, which lands in
                // the catch.
                var filesInfoList = new List<FileInfoSummary>()
                {
                    new FileInfoSummary
                    {
                        FullName = sendBackupItem.FilePath,
                        Length = new FileInfo(sendBackupItem.FilePath).Length
                    }
                };
                // Stays null when there is no public key, so the preparing and upload steps get no
                // key for this item.
                byte[] aesKey = null;
                if (sendBackupItem.PublicKey!=null)
                {
                    var creator = new BcCryptoCreator();
                    var crypto = creator.FactoryMethod();
                    // Requests a 256-bit AES key from the crypto object built by the factory.
                    aesKey = crypto.GenerateAesKey(256);
                }
                var fileBackupDetailsList = await new PreparingSendBackup<SendBackupDeviceItem>().Preparing(filesInfoList, sendBackupItem, aesKey, cancellationToken);
                var uploadItem = new EltaZa.Transfer.Models.UploadItem()
                {
                    FileBackupDetailsList = fileBackupDetailsList,
                    AesKey = aesKey,
                    RetryAttempt = sendBackupItem.RetryAttempt,
                    IsVerifying = sendBackupItem.IsVerifying,
                    DestinationId = sendBackupItem.DestinationId,
                    StaticToken = sendBackupItem.StaticToken,
                    ApiBaseUrl = sendBackupItem.ApiBaseUrl
                };
                var result = await sendBackupItem.Transfer.UploadBatchAsync(uploadItem, cancellationToken);
                // Because the batch held one file, the first result is the only one returned; an
                // empty result makes First throw, which is caught below.
                return result.First();
            }
            catch (Exception e)
            {
                // Only the message is kept, while the details record the class name and the async
                // method's real name for the log.
                throw new PbException(message: e.Message, details:
                    $"Class:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
            finally
            {
                // Runs after success and after failure alike, so the local backup file never
                // outlives this call.
                if (File.Exists(sendBackupItem.FilePath))
                    File.Delete(sendBackupItem.FilePath);

            }

        }
    }
}
