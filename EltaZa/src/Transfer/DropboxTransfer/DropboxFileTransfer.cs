/*
 * Moves backup files between the local disk and Dropbox, optionally encrypting them with AES on
 * the way up and decrypting them on the way down. Uploads split the file list into up to four
 * groups that run concurrently. Each group encrypts into its own temp folder, uploads with
 * retries, optionally checks an MD5 checksum, and records status and timing on each item. Before a
 * file is sent, its Dropbox folder is checked and created under a per-folder lock, with the result
 * cached in static state shared by all instances. Each remote call first fetches a client from the
 * injected provider and stores it in _client.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Dropbox.Api;
using Dropbox.Api.Files;
using EltaZa.Crypto;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.Runtime.CompilerServices;
using System.Threading.Channels;

namespace EltaZa.Transfer.DropboxTransfer;

public class DropboxFileTransfer : IBaseTransfer, IChecksumTransfer
{
    #region Property

    /// <summary>
    /// Used only to ask whether a Dropbox folder already exists before an upload.
    /// </summary>
    private readonly IExistenceTransfer _existenceTransfer;
    /// <summary>
    /// Used only to create a missing Dropbox folder; a false result makes that file's upload fail.
    /// </summary>
    private readonly ICreateDirectoryTransfer _createDirectoryTransfer;
    /// <summary>
    /// Called before every remote operation, so each call works with whatever client the provider
    /// returns at that moment.
    /// </summary>
    private readonly Func<Task<DropboxClient>> _dropboxClientProvider;
    /// <summary>
    /// Overwritten by each remote call and then used right away.
    /// </summary>
    private DropboxClient? _client;
    /// <summary>
    /// Static, so a folder checked or created once is skipped for the rest of the process by every
    /// instance. Only folders that exist or were created are added.
    /// </summary>
    private static readonly ConcurrentDictionary<string, bool> FolderCache = new();
    /// <summary>
    /// One semaphore per folder path, shared by every instance, so concurrent groups don't check or
    /// create the same folder at once.
    /// </summary>
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> DirectoryLocks = new();

    #endregion

    #region Constructor

    public DropboxFileTransfer(IExistenceTransfer existenceTransfer, ICreateDirectoryTransfer createDirectoryTransfer,
        Func<Task<DropboxClient>> dropboxClientProvider)
    {
        _existenceTransfer = existenceTransfer;
        _createDirectoryTransfer = createDirectoryTransfer;
        _dropboxClientProvider = dropboxClientProvider;
    }
    #endregion

    #region Download Methods
    /// <summary>
    /// Downloads to localPath and, when a key is given and the download succeeded, decrypts it to a
    /// file named localPath without its last three characters. The encrypted download is then
    /// deleted. The returned status is the download status either way.
    /// </summary>
    public async Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[]? aesKey = null)
    {
        try
        {
            var status = await DownloadDropboxFileAsync(remotePath, localPath);
            // Decryption is skipped when there is no key or the download did not succeed; the
            // status is returned as is.
            if ((ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), status.ToString()) != ExecutionStatus.Success || aesKey == null)
                return Enum.Parse<ExecutionStatus>(status.ToString());
            await DecryptFileAsync(localPath, aesKey);
            // Only the decrypted copy is kept; the downloaded encrypted file is removed.
            File.Delete(localPath);
            return Enum.Parse<ExecutionStatus>(status.ToString());
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(DownloadFileAsync)));
        }
    }

    private async Task<ExecutionStatus> DownloadDropboxFileAsync(string dropboxFilePath, string localFilePath)
    {
        try
        {
            _client = await _dropboxClientProvider.Invoke();
            // Dropbox paths are rooted, so "docs/a.txt" becomes "/docs/a.txt".
            if (!dropboxFilePath.StartsWith("/"))
            {
                dropboxFilePath = "/" + dropboxFilePath;
            }

            var download = await _client.Files.DownloadAsync(dropboxFilePath);
            using var contentStream = await download.GetContentAsStreamAsync();
            using var fileStream = new FileStream(localFilePath, FileMode.Create, FileAccess.Write);
            // The whole remote content is copied to disk; FileMode.Create replaces any existing
            // local file.
            await contentStream.CopyToAsync(fileStream);

            return ExecutionStatus.Success;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(DownloadDropboxFileAsync)));
        }
    }
    /// <summary>
    /// Returns the open Dropbox content stream without reading it, so the caller owns the stream
    /// and must dispose it.
    /// </summary>
    public async Task<Stream> DownloadStreamAsync(string remotePath)
    {
        try
        {
            _client = await _dropboxClientProvider.Invoke();

            if (!remotePath.StartsWith("/"))
                remotePath = "/" + remotePath;

            var download = await _client.Files.DownloadAsync(remotePath);
            return await download.GetContentAsStreamAsync();
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(DownloadStreamAsync)));
        }
    }

    /// <summary>
    /// Reverses EncryptFileAsync: it reads the 16-byte IV the file starts with, then decrypts
    /// fixed-size chunks, each with the same key and IV.
    /// </summary>
    private static async Task DecryptFileAsync(string filePath, byte[] aesKey)
    {
        try
        {
            ICrypto crypto = new BcCryptoCreator().FactoryMethod();
            // One encrypted chunk: 100 MB of data plus one AES block of padding.
            var buffer = new byte[104857600 + 16];

            using var inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Drops the last three characters, the ".pb" suffix EncryptFileAsync adds, so
            // "a.txt.pb" is written as "a.txt".
            var newFileName = filePath.Substring(0, filePath.Length - 3);
            using var outputFileStream = new FileStream(newFileName, FileMode.Create, FileAccess.Write, FileShare.None);
            var iv = new byte[16];

            // The IV must be read before the loop so the first chunk read starts at the
            // ciphertext.
            await inputFileStream.ReadAsync(iv, 0, iv.Length);

            int read;
            // Each read fills at most one encrypted chunk, so chunk borders line up with those
            // written during encryption.
            while ((read = await inputFileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
            {
                var decryptedData = crypto.DecryptAes(buffer.Take(read).ToArray(), aesKey, iv);
                await outputFileStream.WriteAsync(decryptedData, 0, decryptedData.Length);
            }
        }
        catch (IOException ioEx)
        {
            throw new Exception("IO Exception: " + ioEx.Message);
        }
        catch (Exception ex)
        {
            throw new Exception("General Exception: " + ex.Message);
        }
    }
    #endregion

    #region Upload Methods
    /// <summary>
    /// Streams results while uploads run: each group's producer task writes finished items to its
    /// own unbounded channel. The consumer then drains the channels one after another, so all items
    /// of the first group come out before any of the second.
    /// </summary>
    public async IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        // At most four groups; with fewer than five files there is one group per file. An empty
        // list gives zero groups, and the grouping key is then never computed.
        var numberOfGroups = uploadItem.FileBackupDetailsList.Count >= 5 ? 4 : uploadItem.FileBackupDetailsList.Count;

        // Items are grouped by Number modulo the group count. For example, ten items numbered 0 to
        // 9 with four groups land in groups of 3, 3, 2 and 2.
        var result = uploadItem.FileBackupDetailsList
            .GroupBy(fd => fd.Number % numberOfGroups)
            .ToList()
            .Select(group => group.ToList())
            .ToList();

        var channels =
            new Channel<FileBackupDetails>[numberOfGroups];

        for (var i = 0; i < numberOfGroups; i++)
        {
            var localList = result[i];
            // Copies the loop variable so each task uses its own index for its temp folder name.
            var index = i;
            var channel = Channel.CreateUnbounded<FileBackupDetails>();
            channels[i] = channel;

            // Started without being awaited; results and errors reach the consumer only through
            // the channel.
            _ = Task.Run(async () =>
            {
                try
                {
                    await foreach (var item in NewUploadManyAsync(localList, uploadItem, $"Temp-{index + 1}",
                                       cancellationToken))
                    {
                        await channel.Writer.WriteAsync(item, cancellationToken);
                    }

                    // Completing the writer ends the consumer's ReadAllAsync loop for this
                    // channel.
                    channel.Writer.Complete();
                }
                catch (Exception e)
                {
                    // Completing with the exception makes the consumer's read of this channel
                    // throw it.
                    channel.Writer.Complete(e);
                }
            }, cancellationToken);
        }

        // Channels are read in order, so later groups buffer their results in their unbounded
        // channels until their turn.
        foreach (var channel in channels)
        {
            await foreach (var item in channel.Reader.ReadAllAsync(cancellationToken))
            {
                yield return item;
            }
        }
    }

    /// <summary>
    /// Handles one group in sequence, yielding each item right after it is processed. Errors are
    /// recorded on the item instead of being thrown.
    /// </summary>
    private async IAsyncEnumerable<FileBackupDetails> NewUploadManyAsync(List<FileBackupDetails> list,
        UploadItem uploadItem, string rootDirectoryName,
        [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        foreach (var fileBackupDetails in list)
        {
            var watch = Stopwatch.StartNew();
            // Starts empty so the catch blocks and the final delete can use it even if encryption
            // throws first.
            var localFilePath = string.Empty;
            try
            {
                localFilePath = uploadItem.AesKey != null
                    ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey, rootDirectoryName,
                        cancellationToken)
                    : fileBackupDetails.LocalFilePath;

                // A skipped item is neither timed nor yielded.
                if (localFilePath == null) continue;

                // When verifying, the upload status is replaced by the checksum result, so only a
                // matching remote copy counts as success.
                if (uploadItem.IsVerifying)
                {
                    await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt,
                        cancellationToken);
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = await UploadFileAsync(localFilePath,
                        fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                fileBackupDetails.ExecutionStatus = ExecutionStatus.Canceled;
            }
            catch (Exception e)
            {
                // A timeout may still have delivered the file, so the remote checksum decides
                // whether it counts as sent.
                if (e.Message.Contains("Timeout"))
                {
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath,
                        fileBackupDetails.RemoteFilePath, cancellationToken);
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
            // The end time is stored as local time text, for example "03/07/2024 14:05:09".
            fileBackupDetails.DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");

            // Only the temp encrypted copy is deleted; without a key the path is the user's own
            // file, which is left in place.
            if (uploadItem.AesKey != null && File.Exists(localFilePath)) // Delete file where encrypted
            {
                File.Delete(localFilePath);
            }

            yield return fileBackupDetails;
        }
    }
    /// <summary>
    /// Same grouping as UploadIterativeAsync, but all groups run concurrently and the call returns
    /// once every group is done. Results are flattened in group order.
    /// </summary>
    public async Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem,
        CancellationToken cancellationToken)
    {
        var numberOfGroups = uploadItem.FileBackupDetailsList.Count >= 5 ? 4 : uploadItem.FileBackupDetailsList.Count;

        var result = uploadItem.FileBackupDetailsList
            .GroupBy(fd => fd.Number % numberOfGroups)
            .ToList()
            .Select(group => group.ToList())
            .ToList();

        var uploadTasks = new Task<List<FileBackupDetails>>[numberOfGroups];
        var i1 = 0;
        foreach (var list in result)
        {
            // Each group gets its own temp folder, "Temp-1" to "Temp-4", so concurrent encryptions
            // don't share a directory.
            uploadTasks[i1] = UploadManyAsync(list, uploadItem, $"Temp-{i1 + 1}", cancellationToken);
            i1++;
        }

        return (await Task.WhenAll(uploadTasks)).SelectMany(r => r).ToList();
    }

    /// <summary>
    /// Works like NewUploadManyAsync but updates the items in place and returns the same list when
    /// the whole group is done.
    /// </summary>
    private async Task<List<FileBackupDetails>> UploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem, string rootDirectoryName, CancellationToken cancellationToken)
    {
        foreach (var fileBackupDetails in list)
        {
            var watch = Stopwatch.StartNew();
            var localFilePath = string.Empty;
            try
            {
                localFilePath = uploadItem.AesKey != null
                    ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey, rootDirectoryName,
                        cancellationToken)
                    : fileBackupDetails.LocalFilePath;

                if (localFilePath == null) continue;

                if (uploadItem.IsVerifying)
                {
                    await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt,
                        cancellationToken);

                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);

                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = await UploadFileAsync(localFilePath,
                        fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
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
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath,
                        fileBackupDetails.RemoteFilePath, cancellationToken);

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
        }

        // Skipped items remain in the returned list with their fields unchanged.
        return list;
    }

    /// <summary>
    /// Runs the upload through RetryAttemptAsync with 30 seconds between attempts. Cancellation is
    /// rethrown unchanged; other errors are wrapped in PbException.
    /// </summary>
    private async Task<ExecutionStatus> UploadFileAsync(string localFilePath, string remoteFilePath, byte retryAttempt,
        CancellationToken cancellationToken)
    {
        try
        {
            // Stays Canceled if no attempt runs, for example when retryAttempt is 0.
            var status = ExecutionStatus.Canceled;
            await RetryAttemptAsync(async () =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                // A result other than Success or Failed leaves the status unchanged.
                switch (await UploadDropboxFileAsync(localFilePath, remoteFilePath, cancellationToken))
                {
                    case ExecutionStatus.Success:
                        status = ExecutionStatus.Success;
                        break;
                    case ExecutionStatus.Failed:
                        status = ExecutionStatus.Failed;
                        break;
                }
            }, retryAttempt, TimeSpan.FromSeconds(30));
            return status;
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(UploadFileAsync)));
        }
    }

    /// <summary>
    /// Makes sure the target folder exists, then uploads in one request up to 150 MB, or through an
    /// upload session in 8 MB chunks above that.
    /// </summary>
    private async Task<ExecutionStatus> UploadDropboxFileAsync(string localFilePath, string remoteFilePath,
        CancellationToken cancellationToken)
    {
        // Normalizes to a rooted Dropbox path, so "backup\x\a.txt" becomes "/backup/x/a.txt" with
        // folder "/backup/x". A file at the root, such as "/a.txt", gives folder "/".
        remoteFilePath = remoteFilePath.Replace('\\', '/');
        if (!remoteFilePath.StartsWith("/"))
        {
            remoteFilePath = "/" + remoteFilePath;
        }

        var lastSlash = remoteFilePath.LastIndexOf('/');
        string folderPath = lastSlash > 0 ? remoteFilePath.Substring(0, lastSlash) : "/";

        var dirLock = DirectoryLocks.GetOrAdd(folderPath, _ => new SemaphoreSlim(1, 1));
        // Tracks whether WaitAsync succeeded, so a wait that was canceled never releases a
        // semaphore it doesn't hold.
        var lockTaken = false;
        try
        {
            await dirLock.WaitAsync(cancellationToken).ConfigureAwait(false);
            lockTaken = true;

            // The check and create happen inside the lock, so the cache is read and filled under
            // the same per-folder lock.
            if (!FolderCache.ContainsKey(folderPath))
            {
                if (!await _existenceTransfer.IsDirectoryExistsAsync(folderPath).ConfigureAwait(false))
                {
                    var folderResult = await _createDirectoryTransfer.CreateDirectoryAsync(folderPath)
                        .ConfigureAwait(false);
                    if (!folderResult)
                    {
                        return ExecutionStatus.Failed;
                    }
                }

                // Cached only after the folder is known to exist; a failed creation leaves it out,
                // so the next upload tries again.
                FolderCache[folderPath] = true;
            }
        }
        finally
        {
            if (lockTaken)
            {
                dirLock.Release();
            }
        }

        var fileInfo = new FileInfo(localFilePath);
        var fileSize = fileInfo.Length;

        try
        {
            _client = await _dropboxClientProvider().ConfigureAwait(false);

            using var fs = new FileStream(
                localFilePath, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSize: 4096, useAsync: true);

            // 150 MB is the single-request limit used here; larger files go through an upload
            // session.
            if (fileSize <= 150 * 1024 * 1024)
            {
                var uploaded = await _client.Files.UploadAsync(
                    remoteFilePath, WriteMode.Overwrite.Instance, autorename: false,
                    clientModified: null, mute: true, propertyGroups: null,
                    strictConflict: false, contentHash: null, body: fs).ConfigureAwait(false);

                // Counts as success only when Dropbox returns metadata for a file.
                return uploaded != null && uploaded.IsFile
                    ? ExecutionStatus.Success
                    : ExecutionStatus.Failed;
            }
            else
            {
                var buffer = new byte[8 * 1024 * 1024];
                ulong offset = 0;

                // The first chunk opens the session. A file over 150 MB always has more than one 8
                // MB chunk, so the loop below always runs.
                int bytesRead = await fs.ReadAsync(buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false);
                if (bytesRead <= 0)
                {
                    return ExecutionStatus.Failed;
                }

                using (var chunkStream = new MemoryStream(buffer, 0, bytesRead))
                {
                    var startResult = await _client.Files
                        .UploadSessionStartAsync(close: false, body: chunkStream)
                        .ConfigureAwait(false);

                    string sessionId = startResult.SessionId;
                    // The offset counts the bytes Dropbox has received; each cursor must carry it.
                    // For example, the second chunk goes at 8388608.
                    offset += (ulong)bytesRead;

                    while ((bytesRead = await fs.ReadAsync(buffer, 0, buffer.Length, cancellationToken)
                               .ConfigureAwait(false)) > 0)
                    {
                        using var chunkStream2 = new MemoryStream(buffer, 0, bytesRead);

                        var cursor = new UploadSessionCursor(sessionId, offset);

                        // The chunk that reaches the end of the file commits the session with
                        // overwrite mode; any earlier chunk is only appended.
                        if (fs.Position == fs.Length)
                        {
                            var commitInfo = new CommitInfo(remoteFilePath, WriteMode.Overwrite.Instance,
                                autorename: false, clientModified: null, mute: true, propertyGroups: null,
                                strictConflict: false);
                            await _client.Files
                                .UploadSessionFinishAsync(cursor, commitInfo, body: chunkStream2)
                                .ConfigureAwait(false);
                        }
                        else
                        {
                            await _client.Files
                                .UploadSessionAppendV2Async(cursor, close: false, body: chunkStream2)
                                .ConfigureAwait(false);
                        }

                        offset += (ulong)bytesRead;
                    }
                }

                return ExecutionStatus.Success;
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " +
                Utils.GetActualAsyncMethodName(nameof(UploadDropboxFileAsync)));
        }
    }

    /// <summary>
    /// Encrypts into "&lt;disk&gt;\TempBackup\&lt;rootDirectoryName&gt;\&lt;name&gt;.pb" on the
    /// fixed disk with the most free space. The file holds a random 16-byte IV followed by each 100
    /// MB plaintext chunk encrypted separately with the same key and IV. Returns the path of the
    /// new file.
    /// </summary>
    private async Task<string> EncryptFileAsync(string filePath, byte[] aesKey, string rootDirectoryName,
        CancellationToken cancellationToken)
    {
        try
        {
            var fileInfo = new FileInfo(filePath);
            ICrypto crypto = new BcCryptoCreator().FactoryMethod();
            var bufferSize = 104857600; //100mb
            var buffer = new byte[bufferSize];

            //Get disk with free space
            var partitionType = PartitionType.Fixed;
            BackupFile backupFile = new();
            var list = backupFile.GetPartitionList(partitionType);
            var bestDisk = list.MaxBy(p => p.TotalFreeSpace);
            // If no fixed partition is found, the catalog becomes "\TempBackup" under the current
            // drive root.
            string outCatalog = bestDisk?.Name.TrimEnd('\\', '/') + "\\" + "TempBackup";

            var account = new WindowsAccountManagement();
            var userRight = new Dictionary<string, FileSystemRights> { { "Authenticated Users", FileSystemRights.FullControl } };
            // Gives "Authenticated Users" full control of the temp catalog before files are
            // written there.
            account.SetUserAccessRuleToDirectory(userRight, outCatalog, true);
            var path = outCatalog + "\\" + rootDirectoryName;
            var pathOfNewFile = path + "\\" + fileInfo.Name + ".pb";
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);

            var iv = new byte[16];
            // A fresh random IV per file. It is stored in clear at the start of the output, where
            // DecryptFileAsync reads it back.
            RandomNumberGenerator.Fill(iv);

            using var inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using var outputFileStream = new FileStream(pathOfNewFile, FileMode.Create, FileAccess.Write, FileShare.None);

            await outputFileStream.WriteAsync(iv, 0, iv.Length, cancellationToken);
            int bytesRead;
            while ((bytesRead = await inputFileStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
            {
                // Checked between chunks, so a canceled job stops after the current chunk instead
                // of encrypting the whole file.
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
        catch (Exception e)
        {
            throw new Exception(e.Message);
        }
    }

    /// <summary>
    /// Compares the local file's MD5 with the hash of the file downloaded back from Dropbox. Any
    /// error while reading the remote file counts as a failed send.
    /// </summary>
    private async Task<ExecutionStatus> CompareChecksum(string localFilePath, string remoteFilePath, CancellationToken cancellationToken)
    {
        var localChecksum = Utils.CalculateMd5(localFilePath);
        string remoteChecksum;
        try
        {
            remoteChecksum = await GetChecksumFileAsync(remoteFilePath, cancellationToken, staticToken: "");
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
    /// Downloads the whole remote file and hashes it, returning the MD5 as 32 lowercase hex
    /// characters without dashes, as BitConverter gives "AB-CD" before the dashes are removed.
    /// </summary>
    public async Task<string> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken,string destinationId = "", string staticToken = "",string apiBaseUrl = "")
    {
        try
        {
            _client = await _dropboxClientProvider();

            if (!filePath.StartsWith("/"))
                filePath = "/" + filePath;

            using (var response = await _client.Files.DownloadAsync(filePath))
            {
                using var stream = await response.GetContentAsStreamAsync();
                
                using var md5 = MD5.Create();
                var md5Hash = await md5.ComputeHashAsync(stream, cancellationToken);
                return BitConverter.ToString(md5Hash).Replace("-", "").ToLowerInvariant();
            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetChecksumFileAsync)));
        }
    }

    /// <summary>
    /// Runs the action up to maxAttempts times, stopping at the first success. Between failures it
    /// waits the delay; cancellation and any failure on the last attempt are thrown to the caller.
    /// For example, with 3 attempts: fail, wait, fail, wait, and the third failure is thrown.
    /// </summary>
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
