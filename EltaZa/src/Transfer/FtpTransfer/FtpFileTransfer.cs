using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Threading.Channels;
using FluentFTP;
using FluentFTP.Exceptions;
using System.Net.Http;
using System.Net.Http.Headers;
using EltaZa.Service;
using EltaZa.Service.Applications;
using EltaZa.Crypto;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Transfer.FtpTransfer
{
    /// <summary>
    /// File half of the FTP storage: uploads (optionally AES-encrypted, in up to four parallel
    /// groups), downloads (optionally decrypted) and the MD5 of a remote file (asked of the vendor
    /// API). The manager half is FtpManagerTransfer.
    /// </summary>
    public class FtpFileTransfer : FtpSettings, IBaseTransfer, IChecksumTransfer
    {
        /// <summary>
        /// Plain data is encrypted in chunks of this size; each chunk grows by one AES block of
        /// padding, so decryption reads chunks of this size plus 16 bytes.
        /// </summary>
        private const int EncryptChunkSize = 104857600;

        /// <summary>
        /// Instances are made only through Builder.
        /// </summary>
        private FtpFileTransfer()
        {
        }

        #region Build

        public class Builder
        {
            private readonly FtpFileTransfer _ftpFileTransfer = new FtpFileTransfer();

            public Builder Server(string server)
            {
                _ftpFileTransfer.Server = server;
                return this;
            }

            public Builder Username(string username)
            {
                _ftpFileTransfer.Username = username;
                return this;
            }

            public Builder Password(string password)
            {
                _ftpFileTransfer.Password = password;
                return this;
            }

            public Builder Port(int port)
            {
                _ftpFileTransfer.Port = port;
                return this;
            }

            public FtpFileTransfer Build()
            {
                return _ftpFileTransfer;
            }
        }

        #endregion

        #region Download

        public async Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[]? aesKey = null)
        {
            try
            {
                using var ftpClient = CreateClient();
                await ftpClient.AutoConnect();
                var status = await ftpClient.DownloadFile(localPath, remotePath, FtpLocalExists.Overwrite);
                await ftpClient.Disconnect();

                if (status != FtpStatus.Success)
                    return ExecutionStatus.Failed;
                if (aesKey == null)
                    return ExecutionStatus.Success;

                // The encrypted download is decrypted beside it, and then the encrypted file is
                // removed.
                await DecryptFileAsync(localPath, aesKey);
                File.Delete(localPath);
                return ExecutionStatus.Success;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        public async Task<Stream> DownloadStreamAsync(string remotePath)
        {
            try
            {
                using var ftpClient = CreateClient();
                await ftpClient.AutoConnect();
                var stream = new MemoryStream();
                if (!await ftpClient.DownloadStream(stream, remotePath))
                {
                    throw new FtpException("Download of '" + remotePath + "' did not complete.");
                }

                await ftpClient.Disconnect();
                stream.Seek(0, SeekOrigin.Begin);
                return stream;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        private static async Task DecryptFileAsync(string filePath, byte[] aesKey)
        {
            ICrypto crypto = new BcCryptoCreator().FactoryMethod();
            var buffer = new byte[EncryptChunkSize + 16];

            using var inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Drops the ".pb" suffix: "data.zip.pb" becomes "data.zip".
            var newFileName = filePath.Substring(0, filePath.Length - 3);
            using var outputFileStream = new FileStream(newFileName, FileMode.Create, FileAccess.Write, FileShare.None);

            var iv = new byte[16];
            await inputFileStream.ReadAsync(iv, 0, iv.Length);

            int read;
            while ((read = await ReadChunkAsync(inputFileStream, buffer, CancellationToken.None)) > 0)
            {
                var decryptedData = crypto.DecryptAes(buffer.Take(read).ToArray(), aesKey, iv);
                await outputFileStream.WriteAsync(decryptedData, 0, decryptedData.Length);
            }
        }

        #endregion

        #region Upload

        public async IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, [EnumeratorCancellation] CancellationToken cancellationToken)
        {
            var groups = GroupFiles(uploadItem);
            var channels = new Channel<FileBackupDetails>[groups.Count];

            for (var i = 0; i < groups.Count; i++)
            {
                var list = groups[i];
                var index = i;
                var channel = Channel.CreateUnbounded<FileBackupDetails>();
                channels[i] = channel;

                _ = Task.Run(async () =>
                {
                    try
                    {
                        foreach (var fileBackupDetails in list)
                        {
                            if (await UploadOneAsync(fileBackupDetails, uploadItem, $"Temp-{index + 1}", cancellationToken))
                                await channel.Writer.WriteAsync(fileBackupDetails, cancellationToken);
                        }

                        channel.Writer.Complete();
                    }
                    catch (Exception e)
                    {
                        channel.Writer.Complete(e);
                    }
                }, cancellationToken);
            }

            foreach (var channel in channels)
            {
                while (await channel.Reader.WaitToReadAsync(cancellationToken))
                {
                    while (channel.Reader.TryRead(out var item))
                        yield return item;
                }
            }
        }

        public async Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken)
        {
            var groups = GroupFiles(uploadItem);
            var uploadTasks = groups.Select((list, index) => Task.Run(async () =>
            {
                foreach (var fileBackupDetails in list)
                    await UploadOneAsync(fileBackupDetails, uploadItem, $"Temp-{index + 1}", cancellationToken);
                return list;
            }, cancellationToken));

            return (await Task.WhenAll(uploadTasks)).SelectMany(r => r).ToList();
        }

        /// <summary>
        /// At most four groups; a file's group is its Number modulo the group count.
        /// </summary>
        private static List<List<FileBackupDetails>> GroupFiles(UploadItem uploadItem)
        {
            var numberOfGroups = uploadItem.FileBackupDetailsList.Count >= 5 ? 4 : uploadItem.FileBackupDetailsList.Count;
            return uploadItem.FileBackupDetailsList
                .GroupBy(fd => fd.Number % numberOfGroups)
                .Select(group => group.ToList())
                .ToList();
        }

        /// <summary>
        /// Uploads one file and writes its outcome onto fileBackupDetails. Returns false when the
        /// file was skipped because it could not be read for encryption.
        /// </summary>
        private async Task<bool> UploadOneAsync(FileBackupDetails fileBackupDetails, UploadItem uploadItem, string rootDirectoryName, CancellationToken cancellationToken)
        {
            var watch = Stopwatch.StartNew();
            var localFilePath = string.Empty;
            try
            {
                localFilePath = uploadItem.AesKey != null
                    ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey, rootDirectoryName, cancellationToken)
                    : fileBackupDetails.LocalFilePath;

                if (localFilePath == null) return false;

                if (uploadItem.IsVerifying)
                {
                    await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                fileBackupDetails.ExecutionStatus = ExecutionStatus.Canceled;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("Timeout"))
                {
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = ExecutionStatus.Failed;
                    fileBackupDetails.MessageStatus = $"{e.Message}\n{e.InnerException}";
                }
            }

            watch.Stop();
            fileBackupDetails.DurationSendFile = watch.ElapsedMilliseconds;
            fileBackupDetails.DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");

            // Delete file where encrypted
            if (uploadItem.AesKey != null && File.Exists(localFilePath))
            {
                File.Delete(localFilePath);
            }

            return true;
        }

        private async Task<ExecutionStatus> UploadFileAsync(string localFilePath, string remoteFilePath, byte retryAttempt, CancellationToken cancellationToken)
        {
            try
            {
                var status = ExecutionStatus.Failed;
                await RetryAttemptAsync(async () =>
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    using var ftpClient = CreateClient();
                    await ftpClient.AutoConnect(cancellationToken);
                    // Missing remote folders are created on the way.
                    var result = await ftpClient.UploadFile(localFilePath, remoteFilePath, FtpRemoteExists.Overwrite, true, FtpVerify.None, null, cancellationToken);
                    await ftpClient.Disconnect(cancellationToken);
                    status = result == FtpStatus.Success ? ExecutionStatus.Success : ExecutionStatus.Failed;
                }, retryAttempt, TimeSpan.FromSeconds(30));
                return status;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Writes a 16-byte random IV and then the AES-encrypted chunks into &lt;name&gt;.pb under
        /// the TempBackup directory of the partition with the most free space. Returns that path;
        /// an IOException is passed on to the caller.
        /// </summary>
        private async Task<string> EncryptFileAsync(string filePath, byte[] aesKey, string rootDirectoryName, CancellationToken cancellationToken)
        {
            try
            {
                var fileInfo = new FileInfo(filePath);
                ICrypto crypto = new BcCryptoCreator().FactoryMethod();
                var buffer = new byte[EncryptChunkSize];

                var bestDisk = new BackupFile().GetPartitionList(PartitionType.Fixed).MaxBy(p => p.TotalFreeSpace);
                string outCatalog = bestDisk?.Name.TrimEnd('\\', '/') + "\\" + "TempBackup";

                var account = new WindowsAccountManagement();
                var userRight = new Dictionary<string, FileSystemRights> { { "Authenticated Users", FileSystemRights.FullControl } };
                account.SetUserAccessRuleToDirectory(userRight, outCatalog, true);
                var path = outCatalog + "\\" + rootDirectoryName;
                var pathOfNewFile = path + "\\" + fileInfo.Name + ".pb";
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                var iv = new byte[16];
                using (var random = RandomNumberGenerator.Create())
                {
                    random.GetBytes(iv);
                }

                using var inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                using var outputFileStream = new FileStream(pathOfNewFile, FileMode.Create, FileAccess.Write, FileShare.None);

                await outputFileStream.WriteAsync(iv, 0, iv.Length, cancellationToken);
                int bytesRead;
                while ((bytesRead = await ReadChunkAsync(inputFileStream, buffer, cancellationToken)) > 0)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    var encryptedData = crypto.EncryptAes(buffer.Take(bytesRead).ToArray(), aesKey, iv);
                    await outputFileStream.WriteAsync(encryptedData, 0, encryptedData.Length, cancellationToken);
                }

                return pathOfNewFile;
            }
            catch (IOException)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the buffer unless the stream ends first, so every chunk but the last has the full
        /// size on both the encrypt and the decrypt side.
        /// </summary>
        private static async Task<int> ReadChunkAsync(Stream stream, byte[] buffer, CancellationToken cancellationToken)
        {
            var total = 0;
            int read;
            while (total < buffer.Length && (read = await stream.ReadAsync(buffer, total, buffer.Length - total, cancellationToken)) > 0)
                total += read;
            return total;
        }

        private async Task<ExecutionStatus> CompareChecksum(string localFilePath, string remoteFilePath, UploadItem uploadItem, CancellationToken cancellationToken)
        {
            var localChecksum = Utils.CalculateMd5(localFilePath);
            string remoteChecksum;
            try
            {
                remoteChecksum = await GetChecksumFileAsync(remoteFilePath, cancellationToken, uploadItem.DestinationId, uploadItem.StaticToken, uploadItem.ApiBaseUrl);
            }
            catch (Exception)
            {
                // A remote file that is missing or can't be read was not sent correctly.
                return ExecutionStatus.Failed;
            }
            return localChecksum == remoteChecksum ? ExecutionStatus.Success : ExecutionStatus.Failed;
        }

        #endregion

        #region Common

        /// <summary>
        /// MD5 of the remote file as the vendor's server computes it on its storage; the host part
        /// of the endpoint is swapped for apiBaseUrl, as in FtpManagerTransfer.GetSpaceUsedOnFtpAsync.
        /// </summary>
        public async Task<string> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken, string destinationId = "", string staticToken = "", string apiBaseUrl = "")
        {
            try
            {
                var url = ApiEndPoint.GetChecksumFile.Replace(ApiEndPoint.BaseUrl, apiBaseUrl)
                          + $"?destinationId={destinationId}&filePath={Uri.EscapeDataString(filePath)}";

                using var client = new HttpClient();
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", staticToken);
                var response = await new ApiRepository(client).GetAsync<GetChecksumFileResponse>(url);

                if (response?.Data == null)
                {
                    throw new PbException("An error occurred while retrieving information.", $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                }

                return response.Data.Checksum;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        private AsyncFtpClient CreateClient()
        {
            var client = new AsyncFtpClient(Server, Username, Password, Port);
            client.Encoding = System.Text.Encoding.UTF8;
            return client;
        }

        private static async Task RetryAttemptAsync(Func<Task> action, int maxAttempts, TimeSpan delay)
        {
            var attempt = 1;
            while (attempt <= maxAttempts)
            {
                try
                {
                    await action();
                    break;
                }
                catch (Exception e) when (attempt < maxAttempts && e is not OperationCanceledException)
                {
                    await Task.Delay(delay);
                }

                attempt++;
            }
        }

        #endregion
    }
}
