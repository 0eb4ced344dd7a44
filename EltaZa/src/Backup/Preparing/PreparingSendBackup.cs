using System.Linq;
using System.Net.Mime;
using System.Reflection;
using System.Security.Cryptography;
using EltaZa.Backup.Models;
using EltaZa.Crypto;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Exceptions;

namespace EltaZa.Backup.Preparing;

/// <summary>
/// کلاس پردازش انتقال فایل به مسیر مشخص شده مقصد
/// </summary>
/// <typeparam name="T"></typeparam>
public class PreparingSendBackup<T> where T : SendBackupItem
{
    /// <summary>
    /// تابع آماده سازی فایل های موجود جهت ارسال
    /// </summary>
    /// <param name="listFileInfo"></param>
    /// <param name="sendBackupItem"></param>
    /// <param name="aesKey"></param>
    /// <returns></returns>
    public async Task<List<FileBackupDetails>> Preparing(List<FileInfoSummary> listFileInfo, T sendBackupItem, byte[]? aesKey, CancellationToken cancellationToken)
    {
        // Declared outside the try so the finally block can delete the key file on success and on
        // failure alike.
        string encryptedAesKeyFilePath = string.Empty;
        try
        {
            // Each run uploads under its own folder, DestinationPath/DateTimeNow.
            var newRemoteDestinationPath = sendBackupItem.DestinationPath + "/" + sendBackupItem.DateTimeNow;

            // The key file is written beside the running assembly, so that folder must be
            // writable.
            encryptedAesKeyFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Key_" + sendBackupItem.DateTimeNow + ".txt";
            var rsaKey = string.Empty;

            if (aesKey is not null)
            {
                ICrypto createBcCrypto = new BcCryptoCreator().FactoryMethod();
                // PublicKey holds only the base64 body; the PEM header and footer are added here
                // with no line breaks.
                var rsaPublicKey = createBcCrypto.ReadRsaPublicKeyFromString("-----BEGIN PUBLIC KEY-----" + sendBackupItem.PublicKey + "-----END PUBLIC KEY-----");
                var encryptedAesKey = await createBcCrypto.EncryptRsaAsync(aesKey, rsaPublicKey);
                rsaKey = Convert.ToBase64String(encryptedAesKey);

            }
            var listFileDetails = new List<FileBackupDetails>();

            foreach (var item in listFileInfo)
            {
                string remoteFilePath;
                FileBackupDetails fileDetails;
                switch (sendBackupItem)
                {
                    case SendBackupFileItem sendBackupFileItem:
                    {
                        // Dropping everything up to the last colon removes the drive letter, for
                        // example "C:\a\b.txt" becomes "<root>/a/b.txt".
                        remoteFilePath = (newRemoteDestinationPath + "/" + item.FullName.Split(':').Last()).Replace(@"\", @"/").Replace("//", "/");
                        break;
                    }
                    case SendBackupSqlDbItem:
                    {
                        remoteFilePath = (newRemoteDestinationPath + "/" + item.FullName.Split('\\').Last()).Replace(@"\", @"/").Replace("//", "/");
                        break;
                    }
                    case SendBackupDeviceItem sendBackupDeviceItem:
                    {
                        remoteFilePath = newRemoteDestinationPath + "/" + new FileInfo(sendBackupDeviceItem.FilePath).Name;
                        break;
                    }
                    case SendBackupIppbxItem sendBackupIppbxItem:
                    {
                        // Keeps the path from the source folder's last name onward; when that name
                        // is missing IndexOf gives -1 and the range throws.
                        remoteFilePath = (newRemoteDestinationPath + @"/" + item.FullName[item.FullName.IndexOf(sendBackupIppbxItem.DirectoryPath.Split('\\').Last() ?? "", StringComparison.Ordinal)..]).Replace(@"\", @"/").Replace("//", "/");
                        break;
                    }
                    case SendBackupPbAgentItem sendBackupPbAgentItem:
                    {
                        // No "/" is added before the path; the text before "Receive
                        // Files-<DirectoryJobId>" is cut off, and the path starts with the
                        // separator that follows that marker.
                        remoteFilePath = newRemoteDestinationPath + item.FullName.Split(':').Last().Replace(@"\", @"/").Replace("//", "/").Split(new[] { "Receive Files-" + sendBackupPbAgentItem.DirectoryJobId }, StringSplitOptions.None).Last();
                        break;
                    }
                    case SendBackupEmailItem sendBackupEmailItem:
                    {
                        remoteFilePath = (newRemoteDestinationPath + @"/" + item.FullName[item.FullName.IndexOf(sendBackupEmailItem.DirectoryPath.Split('\\').Last() ?? "", StringComparison.Ordinal)..]).Replace(@"\", @"/").Replace("//", "/");
                        break;
                    }
                    case SendBackupDockerItem sendBackupDockerItem:
                    {
                        remoteFilePath = (newRemoteDestinationPath + @"/" + item.FullName[item.FullName.IndexOf(sendBackupDockerItem.DirectoryPath.Split('\\').Last() ?? "", StringComparison.Ordinal)..]).Replace(@"\", @"/").Replace("//", "/");
                        break;
                    }
                    default:
                        // An unlisted item type gets an empty remote path.
                        remoteFilePath = string.Empty;
                        break;
                }

                fileDetails = new FileBackupDetails
                {
                    // Numbered among the kept files only, so the numbers run without gaps: the
                    // transfers split the list into groups by Number and expect every group filled.
                    Number = listFileDetails.Count + 1,
                    LocalFilePath = item.FullName,
                    Key = rsaKey,
                    RemoteFilePath = remoteFilePath,
                    RemoteFileName = remoteFilePath.Split('/').Last(),
                    FileSize = item.Length,
                    RemoteRootFilePath = newRemoteDestinationPath,
                    ExecutionStatus = ExecutionStatus.Failed,
                };

                switch (sendBackupItem.BackupType)
                {
                    // Full and differential backups always send every file.
                    case BackupType.Full or BackupType.Differential:
                    {
                        listFileDetails.Add(fileDetails);
                        break;
                    }
                    // For Incremental a file is skipped when the previous backup has the same relative
                    // path and the same size. Other backup types add nothing to the list.
                    case BackupType.Incremental:
                    {
                        switch (sendBackupItem)
                        {
                            case SendBackupFileItem sbfi:
                            {
                                // Assumes the earlier root looks like "/x/y/z/..." and has at
                                // least one entry; an empty CompareFileDetails makes First throw.
                                var parts = sbfi.CompareFileDetails.First().RemoteRootFilePath.Split('/');
                                var temp = "/" + string.Join("/", new[] { parts[1], parts[2], parts[3] });
                                // Moves the current remote path onto the previous root so it can
                                // be matched against earlier entries.
                                var compare = remoteFilePath.Replace(newRemoteDestinationPath, temp ?? "");
                                if (sbfi.CompareFileDetails.Any(p => p.RemoteFilePath.Equals(compare)))
                                {
                                    if (item.Length == sbfi.CompareFileDetails.First(p => p.RemoteFilePath.Equals(compare)).FileSize)
                                    {
                                        continue;
                                    }
                                    listFileDetails.Add(fileDetails);
                                }
                                else
                                    listFileDetails.Add(fileDetails);
                                break;
                            }
                            case SendBackupPbAgentItem sbpaI:
                            {
                                var parts = sbpaI.CompareFileDetails.First().RemoteRootFilePath.Split('/');
                                var temp = "/" + string.Join("/", new[] { parts[1], parts[2], parts[3] });
                                var compare = remoteFilePath.Replace(newRemoteDestinationPath, temp ?? "");
                                if (sbpaI.CompareFileDetails.Any(p => p.RemoteFilePath.Equals(compare)))
                                {
                                    if (item.Length == sbpaI.CompareFileDetails.First(p => p.RemoteFilePath.Equals(compare)).FileSize)
                                    {
                                        continue;
                                    }
                                    listFileDetails.Add(fileDetails);
                                }
                                else
                                    listFileDetails.Add(fileDetails);
                                break;
                            }
                            case SendBackupIppbxItem or SendBackupEmailItem:
                            {
                                listFileDetails.Add(fileDetails);
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            // Only files that will actually be sent count toward the quota.
            var totalSizeSend = listFileDetails.Sum(p => p.FileSize);
            long spaceUsedOnDestinationDrive;
            if (sendBackupItem.Transfer is TransferFacade tf)
            {
                if (tf.DestinationType == DestinationType.WeldetorCloud)
                {
                    spaceUsedOnDestinationDrive = await tf.GetSpaceUsedOnFtpAsync(sendBackupItem.DestinationId, sendBackupItem.StaticToken, sendBackupItem.ApiBaseUrl);
                }
                else
                {
                    spaceUsedOnDestinationDrive = await tf.GetSpaceUsedOnCloudAsync();
                }

            }
            else
            {
                throw new Exception("Expected a TransferFacade instance");
            }

            // A null MaximumUploadSpace becomes 0, so every non-empty send fails. Example: a
            // 1000-byte limit with 900 bytes used rejects any send over 100 bytes.
            if (Convert.ToInt64(sendBackupItem.MaximumUploadSpace) - spaceUsedOnDestinationDrive < totalSizeSend)
                throw new Exception("The remaining space is less than the required upload space!");

            // Without an AES key no key file is uploaded and the list is returned right after the
            // quota check.
            if (aesKey == null)
                return listFileDetails;

            using StreamWriter file = File.CreateText(encryptedAesKeyFilePath);
            await file.WriteLineAsync(rsaKey);
            // The file is closed here so the upload can read it; the using disposal that follows
            // does nothing more.
            file.Dispose();
            var tempFileDetails = new FileBackupDetails
            {
                LocalFilePath = encryptedAesKeyFilePath,
                RemoteFilePath = newRemoteDestinationPath + "/Key_.key"
            };

            UploadItem uploadItem = new UploadItem
            {
                FileBackupDetailsList = new List<FileBackupDetails>(1) { tempFileDetails },
                AesKey = null,
                RetryAttempt = sendBackupItem.RetryAttempt,
                IsVerifying = sendBackupItem.IsVerifying,
                DestinationId = sendBackupItem.DestinationId,
                StaticToken = sendBackupItem.StaticToken,
                ApiBaseUrl = sendBackupItem.ApiBaseUrl
            };

            var fileDetailsList = await sendBackupItem.Transfer.UploadBatchAsync(uploadItem, cancellationToken);
            // A failed key upload fails the whole preparation, so no file list is returned without
            // its restore key.
            return fileDetailsList.First().ExecutionStatus == ExecutionStatus.Success
                ? listFileDetails
                : throw new Exception("There was an error saving the restore key, please try again");
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + SelbeRio.Common.Utils.GetActualAsyncMethodName());
        }
        finally
        {
            // Deletes the local key file on every path, so it does not stay on disk.
            if (File.Exists(encryptedAesKeyFilePath))
                File.Delete(encryptedAesKeyFilePath);
        }

    }
}
