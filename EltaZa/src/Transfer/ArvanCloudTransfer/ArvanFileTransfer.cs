/*
 * Moves files between local disk and an S3 bucket through IAmazonS3, optionally AES-encrypting
 * them before upload and decrypting them after download. Each remote path is split on '/': when
 * its first segment equals BucketName, that segment is the bucket and the rest is the key;
 * otherwise the whole path is a key in BucketName. Uploads split the item list into up to four
 * groups by Number and run the groups concurrently. For each file, an upload encrypts to a temp
 * copy, makes sure the remote directory exists, sends a multipart upload with retries, optionally
 * compares MD5 hashes, and records status and timing on the FileBackupDetails object. Encrypted
 * files hold a 16-byte IV followed by AES chunks, and the download side reads that same layout
 * back.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using SelbeRio.Backup.Enums;
using EltaZa.Crypto;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using FluentFTP.Exceptions;
using Newtonsoft.Json;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Channels;

#pragma warning disable CS0162

namespace EltaZa.Transfer.ArvanCloudTransfer;

/// <summary>
/// Serves batch and streaming uploads plus file and stream downloads over one S3 client; the two
/// injected transfer services are used only to check and create remote directories before an
/// upload.
/// </summary>
public class ArvanFileTransfer(IExistenceTransfer existenceTransfer, ICreateDirectoryTransfer createDirectoryTransfer, IAmazonS3 s3Client)
    : IBaseTransfer, IChecksumTransfer
{
    private IExistenceTransfer _existenceTransfer = existenceTransfer;
    private ICreateDirectoryTransfer _createDirectoryTransfer = createDirectoryTransfer;
    /// <summary>
    /// Static, so it is shared by all instances and threads: once any upload has confirmed or
    /// created a directory, later uploads to that directory skip both remote calls for the life of
    /// the process.
    /// </summary>
    private static readonly ConcurrentDictionary<string, bool> FolderCache = new();
    private readonly IAmazonS3 _s3Client = s3Client;
    /// <summary>
    /// Default bucket, also compared with the first path segment to decide whether a path names its
    /// own bucket.
    /// </summary>
    private const string BucketName = "weldetor-cloud";

    public async Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[] aesKey = null)
    {
        try
        {
            // Empty segments are dropped, so leading, trailing or doubled slashes do not change
            // the key; e.g. "/docs//a.txt.pb", whose first segment is not BucketName, becomes key
            // "docs/a.txt.pb" in BucketName.
            var pathArray = remotePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            ExecutionStatus status;

            string remoteFilePath;
            if (pathArray.First() != BucketName)
            {
                remoteFilePath = string.Join("/", pathArray);
                status = await ReadObjectDataAsync(_s3Client, BucketName, remoteFilePath, localPath);
            }
            else
            {
                // The first segment named the bucket, so the key is everything after it.
                remoteFilePath = string.Join("/", pathArray.Skip(1));
                status = await ReadObjectDataAsync(_s3Client, pathArray.First(), remoteFilePath, localPath);
            }

            // Decryption runs only after a successful download and only when a key is given; a
            // failed download returns Failed and leaves the file untouched.
            if ((ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), status.ToString()) == ExecutionStatus.Success && aesKey != null)
            {
                // DecryptFileAsync writes the plaintext beside the download under the name minus
                // its last three characters, and the encrypted download is then deleted; e.g.
                // "C:\r\a.txt.pb" yields "C:\r\a.txt", so localPath is expected to end in ".pb".
                await DecryptFileAsync(localPath, aesKey);
                File.Delete(localPath);
            }

            return (ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), status.ToString());
        }
        catch (FtpException exception)
        {
            // Errors leave as PbException carrying the class and async method name for the
            // caller's reporting.
            throw new PbException($"{exception.Message}\n{exception.InnerException}",
                $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Returns a MemoryStream that the caller owns; the whole object is buffered in memory, so a
    /// large object costs its full size in RAM.
    /// </summary>
    public async Task<Stream> DownloadStreamAsync(string remotePath)
    {
        try
        {
            var pathArray = remotePath.Split('/', StringSplitOptions.RemoveEmptyEntries);

            string fileUrl;
            string bucketName;
            if (pathArray.First() != BucketName)
            {
                fileUrl = string.Join("/", pathArray);
                bucketName = BucketName;
            }
            else
            {
                fileUrl = string.Join("/", pathArray.Skip(1));
                bucketName = pathArray.First();
            }

            var request = new GetObjectRequest { BucketName = bucketName, Key = fileUrl };
            // The response is disposed when the method ends, which is why its content is copied
            // into a separate stream first.
            using var response = await _s3Client.GetObjectAsync(request);
            if (response.HttpStatusCode != HttpStatusCode.OK)
            {
                throw new Exception("Failed to download stream from S3. HTTP Status: " + response.HttpStatusCode);
            }

            var memoryStream = new MemoryStream();
            await response.ResponseStream.CopyToAsync(memoryStream);
            // Rewound so the caller reads from the first byte rather than from the end position
            // the copy left.
            memoryStream.Seek(0, SeekOrigin.Begin);

            return memoryStream;
        }
        catch (AmazonS3Exception e)
        {
            // S3 errors surface as a plain Exception with the original as the inner exception; a
            // throw from one catch block is not caught by the next one, so it is not rewrapped as
            // PbException.
            throw new Exception("AmazonS3 Exception: " + e.Message, e);
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Reverses EncryptFileAsync by reading the 16-byte IV from the head of the file and then
    /// decrypting the remainder chunk by chunk with that IV and the key. The buffer must stay
    /// exactly one AES block larger than the encryption buffer so that each read lines up with one
    /// encrypted chunk.
    /// </summary>
    private static async Task DecryptFileAsync(string filePath, byte[] aesKey)
    {
        try
        {
            ICrypto crypto = new BcCryptoCreator().FactoryMethod();

            // One encrypted chunk: 100 MB of data plus one AES block of padding.
            byte[] buffer = new byte[1024 * 1024 * 100 + 16];

            using (FileStream inputFileStream = new(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Strips the last three characters, the ".pb" suffix that EncryptFileAsync
                // appends.
                var pathOfNewFile = filePath[..^3];
                using (FileStream outputFileStream = new(pathOfNewFile, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    byte[] iv = new byte[16];
                    // The IV occupies the first 16 bytes, so chunk reads start right after it.
                    await inputFileStream.ReadAsync(iv, 0, iv.Length);

                    int bytesRead;

                    while ((bytesRead = await inputFileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        // Only bytesRead bytes are passed, so the shorter final chunk decrypts
                        // without leftover bytes from the previous read.
                        var dec = crypto.DecryptAes([.. buffer.Take(bytesRead)], aesKey, iv);
                        await outputFileStream.WriteAsync(dec, 0, dec.Length);
                    }
                }
            }
        }
        catch (IOException e)
        {
            // IO and other errors are rethrown as plain exceptions with prefixed messages;
            // DownloadFileAsync then wraps them as PbException.
            throw new Exception("IO Exception: " + e.Message);
        }
        catch (Exception exception)
        {
            throw new Exception("General Exception: " + exception.Message);
        }
    }

    /// <summary>
    /// Writes the object to localPath, overwriting any existing file, and turns every outcome into
    /// a status: a non-OK response or any exception, S3 or otherwise, gives Failed, so this method
    /// does not throw.
    /// </summary>
    private async Task<ExecutionStatus> ReadObjectDataAsync(IAmazonS3 client, string bucketName, string keyName, string localPath)
    {
        var request = new GetObjectRequest
        {
            BucketName = bucketName,
            Key = keyName
        };

        try
        {
            using (var response = await client.GetObjectAsync(request))
            {
                if (response.HttpStatusCode != HttpStatusCode.OK)
                {
                    return ExecutionStatus.Failed;
                }

                await response.WriteResponseStreamToFileAsync(localPath, false, CancellationToken.None);
                return ExecutionStatus.Success;
            }
        }
        catch (AmazonS3Exception)
        {
            return ExecutionStatus.Failed;
        }
        catch (Exception)
        {
            return ExecutionStatus.Failed;
        }
    }

    /// <summary>
    /// Streams per-file results as they finish instead of waiting for the whole batch. Results come
    /// out group by group: every result of the first group is returned before any of the second,
    /// even if later groups finish first, because each group's unbounded channel holds its results
    /// until it is read.
    /// </summary>
    public async IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        // Sets the process-wide ServicePointManager TLS protocol setting before any upload starts.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
        // With five or more items there are four groups; with fewer, each item can get its own
        // group. Example: 10 items numbered 0..9 give remainders mod 4 of 0,1,2,3, so groups of
        // 3,3,2,2. With an empty list, GroupBy never evaluates the key, no group forms and nothing
        // is yielded.
        var numberOfGroups = uploadItem.FileBackupDetailsList.Count >= 5 ? 4 : uploadItem.FileBackupDetailsList.Count;
        List<List<FileBackupDetails>> fileBackupDetailsList = uploadItem.FileBackupDetailsList
            .GroupBy(fd => fd.Number % numberOfGroups)
            .Select(group => group.ToList())
            .ToList();

        // Upload each group in the background, passing results through its own channel
        var channels = new Channel<FileBackupDetails>[numberOfGroups];
        for (var index = 0; index < numberOfGroups; index++)
        {
            var channel = Channel.CreateUnbounded<FileBackupDetails>();
            channels[index] = channel;
            var detailsList = fileBackupDetailsList[index];
            var groupIndex = index;
            // The task is not awaited, so the loop starts every group before any result is read,
            // and all groups upload at the same time.
            _ = Task.Run(async () =>
            {
                try
                {
                    // The group number names its own temp folder, so encrypted copies of
                    // same-named files in different groups do not overwrite each other.
                    await foreach (var message in NewUploadManyAsync(detailsList, uploadItem, $"Temp-{groupIndex + 1}", cancellationToken))
                    {
                        await channel.Writer.WriteAsync(message, cancellationToken);
                    }

                    // Completing the writer ends ReadAllAsync on this channel, so the outer loop
                    // can move on to the next group.
                    channel.Writer.Complete();
                }
                catch (Exception e)
                {
                    // The group's error ends the reader's loop and reaches the caller.
                    channel.Writer.Complete(e);
                }
            }, cancellationToken);
        }

        // Channels are drained in group order; a later group's results wait in its buffer until
        // every earlier channel completes.
        foreach (var channel in channels)
        {
            await foreach (var message in channel.Reader.ReadAllAsync(cancellationToken))
            {
                yield return message;
            }
        }
    }

    /// <summary>
    /// Processes one group sequentially and yields each item after setting its status, message,
    /// duration and end time. The outcome is Success or Failed from the upload or the checksum
    /// check, Canceled on cancellation, or Failed with the error text for other exceptions.
    /// </summary>
    private async IAsyncEnumerable<FileBackupDetails> NewUploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem,
        string rootDirectoryName, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        foreach (var fileBackupDetails in list)
        {
            var watch = Stopwatch.StartNew();
            var localFilePath = string.Empty;
            try
            {
                // Without a key the original file is uploaded as is; with one, an encrypted .pb
                // copy in the group's temp folder is uploaded instead.
                localFilePath = uploadItem.AesKey == null ? fileBackupDetails.LocalFilePath :
                    await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey, rootDirectoryName, cancellationToken);
                // A null path skips the item entirely: no timing, no cleanup, and it is not
                // yielded.
                if (localFilePath == null)
                    continue;

                if (uploadItem.IsVerifying)
                {
                    // When verifying, the upload's own status is discarded, and the result depends
                    // only on comparing the local and remote MD5.
                    await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                    fileBackupDetails.ExecutionStatus =
                        await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath,
                        uploadItem.RetryAttempt, cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                fileBackupDetails.ExecutionStatus = ExecutionStatus.Canceled;
            }
            catch (Exception ex)
            {
                // A timeout may occur after the object has already been stored, so the checksum
                // check decides whether the file actually arrived.
                if (ex.Message.Contains("Timeout"))
                {
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = ExecutionStatus.Failed;
                    fileBackupDetails.MessageStatus = $"{ex.Message}\n{ex.InnerException}";
                }
            }

            watch.Stop();
            fileBackupDetails.DurationSendFile = watch.ElapsedMilliseconds;
            fileBackupDetails.DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
            // With a key, the temp encrypted copy is deleted once the item is processed, whether
            // it succeeded or failed; without a key, the condition keeps the original file.
            if (uploadItem.AesKey != null && File.Exists(localFilePath))
                File.Delete(localFilePath);

            yield return fileBackupDetails;
        }
    }

    /// <summary>
    /// Uses the same grouping as UploadIterativeAsync, but returns only when every group is done.
    /// The result is the same FileBackupDetails objects updated in place, flattened in group order.
    /// </summary>
    public async Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken)
    {
        
        var numberOfGroups = uploadItem.FileBackupDetailsList.Count >= 5 ? 4 : uploadItem.FileBackupDetailsList.Count;
        List<List<FileBackupDetails>> fileBackupDetailsList = uploadItem.FileBackupDetailsList
            .GroupBy(fd => fd.Number % numberOfGroups)
            .Select(group => group.ToList())
            .ToList();

        // Create tasks for uploading each chunk
        var tasks = new Task<List<FileBackupDetails>>[numberOfGroups];
        for (int i = 0; i < fileBackupDetailsList.Count; i++)
        {
            // Each call starts running at once, so the groups proceed concurrently and WhenAll
            // only waits for them.
            tasks[i] = UploadManyAsync(fileBackupDetailsList[i], uploadItem, $"Temp-{i + 1}", cancellationToken);
        }

        // Wait for all tasks to complete
        return (await Task.WhenAll(tasks)).SelectMany(r => r).ToList();
    }

    /// <summary>
    /// Sequential per-group worker with the same status rules as NewUploadManyAsync, but it updates
    /// items in place and returns the whole input list. Items skipped because encryption gave no
    /// path are included and keep their previous status.
    /// </summary>
    private async Task<List<FileBackupDetails>> UploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem, string rootDirectoryName,
        CancellationToken cancellationToken)
    {
        LoggerFactory.Create(builder =>
        {
            builder.AddConsole();
            builder.AddFile("ftp_log.txt"); // Log file name
        });
        foreach (var fileBackupDetails in list)
        {
            var watch = Stopwatch.StartNew();
            var localFilePath = string.Empty;
            try
            {
                localFilePath = uploadItem.AesKey == null ? fileBackupDetails.LocalFilePath :
                    await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey, rootDirectoryName, cancellationToken);
                if (localFilePath == null)
                    continue;

                if (uploadItem.IsVerifying)
                {
                    await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                    fileBackupDetails.ExecutionStatus =
                        await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath,
                        uploadItem.RetryAttempt, cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                fileBackupDetails.ExecutionStatus = ExecutionStatus.Canceled;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Timeout"))
                {
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = ExecutionStatus.Failed;
                    fileBackupDetails.MessageStatus = $"{ex.Message}\n{ex.InnerException}";
                }
            }

            watch.Stop();
            fileBackupDetails.DurationSendFile = watch.ElapsedMilliseconds;
            fileBackupDetails.DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
            if (uploadItem.AesKey != null && File.Exists(localFilePath))
                File.Delete(localFilePath);
        }

        return list;
    }

    /// <summary>
    /// Returns Success only when the local file's MD5 equals the MD5 of the remote object's
    /// content. The remote hash comes from reading the whole object back, so verification costs a
    /// full download of each file.
    /// </summary>
    private async Task<ExecutionStatus> CompareChecksum(string localFilePath, string remoteFilePath, CancellationToken cancellationToken)
    {
        var localChecksum = Utils.CalculateMd5(localFilePath);
        string remoteChecksum;
        try
        {
            remoteChecksum = await GetChecksumFileAsync(remoteFilePath, cancellationToken);
        }
        catch (Exception)
        {
            // A remote file that is missing or can't be read was not sent correctly.
            return ExecutionStatus.Failed;
        }

        return localChecksum == remoteChecksum ? ExecutionStatus.Success : ExecutionStatus.Failed;
    }

    /// <summary>
    /// Makes sure the remote directory exists once per process, then runs the multipart upload
    /// under the retry helper. The status comes from the last attempt that returned; a Canceled
    /// result matches no case and leaves NoStatus, and so does a retry count of zero, since the
    /// action never runs.
    /// </summary>
    private async Task<ExecutionStatus> UploadFileAsync(string localFilePath, string remoteFilePath, byte retryAttempt, CancellationToken cancellationToken)
    {
        try
        {
            ExecutionStatus status = ExecutionStatus.NoStatus;
            var remotePathParts = remoteFilePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            // Same bucket and key rule as the download methods.
            var keyName = remotePathParts.First() != BucketName ? string.Join("/", remotePathParts) : string.Join("/", remotePathParts.Skip(1));
            // Built from every segment but the file name, including a leading bucket segment if
            // present, and used as the FolderCache key; e.g. "docs/reports/a.pb" gives
            // "docs/reports".
            var directoryPath = string.Join("/", remotePathParts.Take(remotePathParts.Length - 1));

            // Add cache to avoid checking existence repeatedly
            if (!FolderCache.ContainsKey(directoryPath))
            {
                var isDirectoryExists = await _existenceTransfer.IsDirectoryExistsAsync(directoryPath);
                if (!isDirectoryExists)
                {
                    var isCreatedDirectory = await _createDirectoryTransfer.CreateDirectoryAsync(directoryPath);
                    // Failing to create the directory ends the upload before any data is sent, and
                    // this step is not retried.
                    if (!isCreatedDirectory)
                        return ExecutionStatus.Failed;
                }

                // Cached only once the directory is known to exist, so a failed creation is tried
                // again on the next upload.
                FolderCache[directoryPath] = true;
            }

            // Retries happen only when the action throws. UploadObjectAsync reports most errors as
            // a Failed status instead of throwing, so a returned Failed ends the loop after one
            // attempt.
            await RetryAttemptAsync(async () =>
            {
                // Checked at the start of each attempt, so a cancellation raised during a retry
                // delay stops further attempts.
                cancellationToken.ThrowIfCancellationRequested();
                switch (remotePathParts.First() != BucketName
                            ? await UploadObjectAsync(_s3Client, BucketName, keyName, localFilePath, cancellationToken)
                            : await UploadObjectAsync(_s3Client, remotePathParts.First(), keyName, localFilePath, cancellationToken))
                {
                    case ExecutionStatus.Success:
                        status = ExecutionStatus.Success;
                        break;
                    case ExecutionStatus.Failed:
                        status = ExecutionStatus.Failed;
                        break;
                }
            }, retryAttempt, delay: TimeSpan.FromSeconds(30));

            return status;
        }
        catch (FtpException exception)
        {
            throw new Exception($"{exception.Message}\n{exception.InnerException}");
        }
    }

    /// <summary>
    /// Runs action up to maxAttempts times and waits delay after each failed attempt. Exceptions on
    /// all but the last attempt are swallowed; the last attempt's exception and any
    /// OperationCanceledException propagate. Example with 3 attempts and a 30 s delay: fail, wait
    /// 30 s, fail, wait 30 s, and the third failure throws.
    /// </summary>
    private async Task RetryAttemptAsync(Func<Task> action, int maxAttempts, TimeSpan delay)
    {
        var attempt = 1;
        while (attempt <= maxAttempts)
        {
            try
            {
                await action();
                break; // Success, exit the loop
            }
            catch (Exception e) when (attempt < maxAttempts && e is not OperationCanceledException)
            {
            }

            // Reached only after a swallowed exception, because success breaks out of the loop and
            // unfiltered exceptions leave the method.
            await Task.Delay(delay);
            attempt++;
        }
    }

    /// <summary>
    /// Writes an encrypted copy to
    /// &lt;partition&gt;\TempBackup\&lt;rootDirectoryName&gt;\&lt;name&gt;.pb and returns its path.
    /// The file holds a random 16-byte IV followed by each 100 MB plaintext chunk encrypted
    /// separately with the same key and IV, which is the layout DecryptFileAsync reads back.
    /// </summary>
    private async Task<string> EncryptFileAsync(string filePath, byte[] aesKey, string rootDirectoryName, CancellationToken cancellationToken)
    {
        try
        {
            FileInfo fileInfo = new(filePath);
            ICrypto crypto = new BcCryptoCreator().FactoryMethod();

            var backupFile = new BackupFile();
            // Picks the fixed or removable partition with the most free space for the temp copy;
            // e.g. "D:\" gives "D:\TempBackup".
            var localPartition = backupFile.GetPartitionList(PartitionType.Fixed | PartitionType.Removable).MaxBy(p => p.TotalFreeSpace);

            var tempDirectory = $@"{localPartition?.Name.TrimEnd('\\', '/')}\TempBackup";
            var windowsAccountManagement = new WindowsAccountManagement();
            var accessRule = new Dictionary<string, FileSystemRights>()
            {
                { "Authenticated Users", FileSystemRights.FullControl }
            };
            // Grants the Authenticated Users group full control of the temp directory before files
            // are written there.
            windowsAccountManagement.SetUserAccessRuleToDirectory(accessRule, tempDirectory, true);

            var mainDirectory = tempDirectory + $@"\{rootDirectoryName}";
            var pathOfNewFile = mainDirectory + $@"\{fileInfo.Name}.pb";

            if (!Directory.Exists(mainDirectory))
                Directory.CreateDirectory(mainDirectory);

            // The chunk size must stay matched to the decryption buffer, which is this size plus
            // one AES block.
            var buffer = new byte[1024 * 1024 * 100];

            var iv = new byte[16];
            // Each file gets a fresh random IV, stored unencrypted at the start of the output
            // because decryption needs it.
            RandomNumberGenerator.Fill(iv);

            using FileStream inputFileStream = new(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using FileStream outputFileStream = new(pathOfNewFile, FileMode.Create, FileAccess.Write, FileShare.None);

            // Written first so that the IV occupies the first 16 bytes.
            await outputFileStream.WriteAsync(iv, 0, iv.Length, cancellationToken);

            int bytesRead;
            while ((bytesRead = await inputFileStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var encryptedBuffer = crypto.EncryptAes([.. buffer.Take(bytesRead)], aesKey, iv);
                await outputFileStream.WriteAsync(encryptedBuffer, 0, encryptedBuffer.Length, cancellationToken);
            }

            return pathOfNewFile;
        }
        catch (IOException)
        {
            // IO errors keep their original type and stack; other errors are rethrown as plain
            // exceptions carrying only the message.
            throw;
        }
        catch (Exception exception)
        {
            throw new Exception(exception.Message);
        }
    }

    /// <summary>
    /// Returns the lowercase hex MD5 of the remote object, 32 characters, computed by streaming its
    /// whole content through MD5; the path maps to bucket and key as in the download methods. S3
    /// errors become plain exceptions, and CompareChecksum treats any throw as Failed.
    /// </summary>
    public async Task<string> GetChecksumFileAsync(string remoteFilePath, CancellationToken cancellationToken, string destinationId = "",
        string staticToken = "",
        string apiBaseUrl = "")
    {
        try
        {
            var pathArray = remoteFilePath.Split('/', StringSplitOptions.RemoveEmptyEntries);

            string fileUrl;
            string bucketName;
            if (pathArray.First() != BucketName)
            {
                fileUrl = string.Join("/", pathArray);
                bucketName = BucketName;
            }
            else
            {
                fileUrl = string.Join("/", [string.Join("/", pathArray.Skip(1))]);
                bucketName = pathArray.First();
            }

            var request = new GetObjectRequest { BucketName = bucketName, Key = fileUrl };
            using var response = await _s3Client.GetObjectAsync(request, cancellationToken);
            using var responseStream = response.ResponseStream;
            using var md5 = MD5.Create();
            var hash = await md5.ComputeHashAsync(responseStream, cancellationToken);
            // BitConverter gives uppercase pairs joined by dashes; removing the dashes and
            // lowering the case gives plain lowercase hex for comparison with the local checksum.
            var md5Hex = BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            return md5Hex;
        }
        catch (AmazonS3Exception exception)
        {
            throw new Exception("Failed to retrieve MD5: " + exception.Message);
        }
    }

    /// <summary>
    /// Uploads the file in 400 MB parts through the S3 multipart API: initiate, send each part by
    /// file offset, then complete with the collected part numbers and ETags. Returns Success only
    /// when completion answers HTTP 200; on errors it returns Failed or Canceled after aborting the
    /// started upload, so it does not throw.
    /// </summary>
    private async Task<ExecutionStatus> UploadObjectAsync(IAmazonS3 client, string bucketName, string keyName, string filePath,
        CancellationToken token)
    {
        // Check if the file exists and is not empty
        if (!File.Exists(filePath))
        {
            return ExecutionStatus.Failed;
        }

        var contentLength = new FileInfo(filePath).Length;
        // An empty file gives Failed before any request, as a missing file does, since the part
        // loop would send nothing.
        if (contentLength == 0)
        {
            return ExecutionStatus.Failed;
        }

        var uploadResponses = new List<UploadPartResponse>();
        InitiateMultipartUploadResponse initResponse = null;

        try
        {
            // Step 1: Initiate the multipart upload
            var initiateRequest = new InitiateMultipartUploadRequest
            {
                BucketName = bucketName,
                Key = keyName
            };
            initResponse = await client.InitiateMultipartUploadAsync(initiateRequest, token);

            // Step 2: Upload the file in parts
            long partSize = 400 * (long)Math.Pow(2, 20); // Set part size to 400 MB
            long filePosition = 0;
            // S3 part numbers start at 1.
            var partNumber = 1;

            while (filePosition < contentLength)
            {
                // The last part takes whatever remains. Example: a 1 GiB file of 1,073,741,824
                // bytes gives parts of 419,430,400, 419,430,400 and 234,881,024 bytes.
                var currentPartSize = Math.Min(partSize, contentLength - filePosition);

                var uploadPartRequest = new UploadPartRequest
                {
                    BucketName = bucketName,
                    Key = keyName,
                    UploadId = initResponse.UploadId,
                    PartNumber = partNumber,
                    PartSize = currentPartSize,
                    FilePosition = filePosition,
                    FilePath = filePath,
                    DisableDefaultChecksumValidation = true // Disable checksum validation
                };

                var uploadPartResponse = await client.UploadPartAsync(uploadPartRequest, token);
                // Each part's number and ETag are kept because CompleteMultipartUpload needs the
                // full list to assemble the object.
                uploadResponses.Add(uploadPartResponse);

                filePosition += currentPartSize;
                partNumber++;
            }

            // Step 3: Complete the multipart upload
            var completeRequest = new CompleteMultipartUploadRequest
            {
                BucketName = bucketName,
                Key = keyName,
                UploadId = initResponse.UploadId,
                PartETags = uploadResponses.Select(r => new PartETag(r.PartNumber, r.ETag)).ToList()
            };

            var completeResponse = await client.CompleteMultipartUploadAsync(completeRequest, token);
            return completeResponse.HttpStatusCode == HttpStatusCode.OK ? ExecutionStatus.Success : ExecutionStatus.Failed;
        }
        catch (OperationCanceledException)
        {
            // Aborting releases the parts already stored under this upload id, so a partial upload
            // does not linger.
            if (initResponse?.UploadId != null)
            {
                await AbortUploadAsync(client, bucketName, keyName, initResponse.UploadId, token);
            }

            return ExecutionStatus.Canceled;
        }
        catch (AmazonS3Exception)
        {
            if (initResponse?.UploadId != null)
            {
                await AbortUploadAsync(client, bucketName, keyName, initResponse.UploadId, token);
            }

            return ExecutionStatus.Failed;
        }
        catch (Exception)
        {
            if (initResponse?.UploadId != null)
            {
                await AbortUploadAsync(client, bucketName, keyName, initResponse.UploadId, token);
            }

            return ExecutionStatus.Failed;
        }
    }

    /// <summary>
    /// Best-effort cleanup: any error from the abort call is swallowed so it cannot replace the
    /// outcome being reported to the caller.
    /// </summary>
    private async Task AbortUploadAsync(IAmazonS3 client, string bucketName, string keyName, string uploadId, CancellationToken token)
    {
        if (string.IsNullOrEmpty(uploadId))
            return;

        try
        {
            var abortRequest = new AbortMultipartUploadRequest
            {
                BucketName = bucketName,
                Key = keyName,
                UploadId = uploadId
            };

            await client.AbortMultipartUploadAsync(abortRequest, token);
        }
        catch (Exception)
        {
        }
    }
}
