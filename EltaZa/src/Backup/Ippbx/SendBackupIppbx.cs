using System.IO;
using SelbeRio.Backup.Models.InfoSummary;
using EltaZa.Backup.Preparing;
using SelbeRio.Backup.Models;
using EltaZa.Backup.Models;
using EltaZa.Crypto.Creator;
using EltaZa.Crypto;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Backup.Ippbx;

/// <summary>
/// Turns a prepared local directory of IP exchange backup files into compressed, optionally
/// encrypted pieces and uploads them through the item's transfer.
/// </summary>
public class SendBackupIppbx
{
        public async Task<List<FileBackupDetails>> SendBackupIppbxToRemoteAsync(SendBackupIppbxItem sendBackupItem, CancellationToken cancellationToken)
        {
            try
            {
                //step 1: prepare list of files to backup
                //step 1-1: create files list from directory path
                var fileList = Directory.GetFiles(sendBackupItem.DirectoryPath, "*", SearchOption.AllDirectories)
                    .Select(item => new FileInfo(item)).
                    Select(fileInfo => new FileInfoSummary()
                    {
                        Name = fileInfo.Name,
                        Length = fileInfo.Length,
                        FullName = fileInfo.FullName
                    })
                    .ToList();
                
                //step 1-2: Encrypt
                byte[]? aesKey = null;
                List<FileBackupDetails> compressAndSplitFileBackupList;
                
                
                // A public key on the item decides encryption; without one the preparation step
                // gets a null key and the upload item carries a null AesKey.
                if (sendBackupItem.PublicKey != null) //encrypted
                {
                    ICrypto crypto = new BcCryptoCreator().FactoryMethod();

                    // A fresh 256-bit AES key is generated for every run, and the same key goes
                    // both to preparation and to the upload item.
                    aesKey = crypto.GenerateAesKey(256);
                    compressAndSplitFileBackupList =
                        await new PreparingSendBackup<SendBackupIppbxItem>().Preparing(fileList, sendBackupItem, aesKey, cancellationToken);
                }
                else //not encrypted
                {
                    compressAndSplitFileBackupList =
                        await new PreparingSendBackup<SendBackupIppbxItem>().Preparing(fileList, sendBackupItem, null, cancellationToken);
                }

                //step 2: transfer backup files by transfer
                var uploadItem = new UploadItem()
                {
                    FileBackupDetailsList = compressAndSplitFileBackupList,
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
                // Every failure, including cancellation, is rethrown as PbException carrying the
                // message and the class and method name, so callers see one exception type.
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
            finally
            {
                // The source directory and everything under it is always deleted, whether the
                // upload succeeded, failed or was cancelled.
                if (Directory.Exists(sendBackupItem.DirectoryPath))
                    Directory.Delete(sendBackupItem.DirectoryPath, true);
            }
        }
}
