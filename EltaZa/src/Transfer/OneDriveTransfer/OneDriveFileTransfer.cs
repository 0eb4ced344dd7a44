/*
 * Moves backup files between local disk and a OneDrive folder tree under a fixed root folder,
 * using Microsoft Graph REST calls with a bearer token fetched from the injected provider before
 * each operation. Uploads split the item list into up to four groups that run concurrently, and
 * each group processes its files one at a time: optional AES encryption to a temp file, upload,
 * optional MD5 verification, then timing and status stamped on the item. Folder IDs are resolved
 * once per relative folder path under a per-path lock and kept in a static cache shared by all
 * instances. Downloads walk the folder path segment by segment, and when a key is given they
 * decrypt the chunked `.pb` format that encryption writes.
 */
using System.Text;
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Net;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Threading.Channels;
using Newtonsoft.Json;
using SelbeRio.Common;
using SelbeRio.Backup.Enums;
using SelbeRio.Exceptions;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using System.Security.Cryptography;

namespace EltaZa.Transfer.OneDriveTransfer;

public class OneDriveFileTransfer : IBaseTransfer, IChecksumTransfer
{
    #region Field Properties

    // Use a shared HttpClient instance to improve performance.
    // HttpClient is thread-safe and meant to be reused for multiple requests.
    private static readonly HttpClient HttpClient = new HttpClient()
    {
        Timeout = System.Threading.Timeout.InfiniteTimeSpan
    };

    // A dictionary to keep a semaphore for each directory path so that access to a specific directory is thread-safe.
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> DirectoryLocks = new ConcurrentDictionary<string, SemaphoreSlim>();
    // Static cache dictionary for folder IDs.
    private static readonly ConcurrentDictionary<string, string> FolderIdCache = new ConcurrentDictionary<string, string>();


    /// <summary>
    /// Called at the start of each network operation, so every operation works with a freshly
    /// obtained token rather than one captured at construction.
    /// </summary>
    private Func<Task<string>> _accessTokenProvider;

    /// <summary>
    /// Root folder name. Uploads require it somewhere in the remote path and match it
    /// case-insensitively; downloads and checksum reads compare it exactly and treat the path as
    /// relative to it when the first segment differs.
    /// </summary>
    private const string DirectoryName = "WeldetorCloud";

    /// <summary>
    /// Folder lookup, existence and creation helper; it shares this instance's token provider.
    /// </summary>
    private readonly OneDriveManagerTransfer _oneDriveManagerTransfer;
    /// <summary>
    /// Instance-wide last fetched token. Each operation overwrites it before building its requests,
    /// and concurrent upload groups on the same instance all write to it.
    /// </summary>
    private string _currentAccessToken;

    #endregion

    #region Constructor

    public OneDriveFileTransfer(Func<Task<string>> accessTokenProvider)
    {
        _accessTokenProvider = accessTokenProvider;
        _oneDriveManagerTransfer = new OneDriveManagerTransfer(_accessTokenProvider);
        // Stays empty until the first operation fetches a token.
        _currentAccessToken = string.Empty;
    }

    #endregion

    #region Helper Method

    /// <summary>
    /// Resolves the remote path one folder at a time through each folder's children listing, then
    /// opens the file's content as a stream. The response is not disposed here, so the caller must
    /// dispose the returned stream to release the connection. Every failure, including a missing
    /// folder or file, surfaces as PbException.
    /// </summary>
    public async Task<Stream> DownloadStreamAsync(string remotePath)
    {
        try
        {
            _currentAccessToken = await _accessTokenProvider();

            // Split the remote path by slash and backslash.
            var folders = remotePath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            // A path made only of separators, such as "//", splits into no segments.
            if (folders.Length == 0)
            {
                throw new ArgumentException("Remote file path is invalid.", nameof(remotePath));
            }

            // The last folder is considered to be the file name.
            var fileName = folders.Last();

            // Items come back as dynamic JSON objects; only their id (and size, further down) is
            // read.
            dynamic item;
            // Check if the first folder is the root folder.
            if (folders.First() != DirectoryName)
            {
                // If it is not, assume that the path is relative to the root folder.
                item = await _oneDriveManagerTransfer.GetFolderAsync(DirectoryName, "https://graph.microsoft.com/v1.0/me/drive/root/children");
            }
            else
            {
                // Else, skip the first folder, assuming the path already includes the root folder.
                item = await _oneDriveManagerTransfer.GetFolderAsync(folders.First(), "https://graph.microsoft.com/v1.0/me/drive/root/children");
                // Example: "WeldetorCloud/a/b/f.txt" becomes [a, b, f.txt]; a path without the
                // root prefix, such as "a/b/f.txt", keeps all three segments and is looked up
                // under the root folder.
                folders = folders.Skip(1).ToArray();
            }

            if (item == null)
            {
                throw new Exception($"Root folder {DirectoryName} not found.");
            }
            // Get the ID of the root folder.
            string currentFolderId = item.id;

            // Traverse through all folders except the last one (the file).
            foreach (var folder in folders.Take(folders.Length - 1))
            {
                // Each step lists the children of the folder found in the previous step, so the
                // walk costs one request per folder segment.
                var url = $"https://graph.microsoft.com/v1.0/me/drive/items/{currentFolderId}/children";
                item = await _oneDriveManagerTransfer.GetFolderAsync(folder, url);
                if (item == null)
                {
                    throw new Exception($"Folder '{folder}' not found.");
                }
                currentFolderId = item.id;
            }

            // Once inside the final folder, get its children and search for the file.
            var finalFolderUrl = $"https://graph.microsoft.com/v1.0/me/drive/items/{currentFolderId}/children";
            // The last segment is matched among the children of the deepest folder reached.
            var fileItem = await _oneDriveManagerTransfer.GetFileAsync(fileName, finalFolderUrl);
            if (fileItem == null)
            {
                throw new Exception($"File {fileName} not found.");
            }

            // Get the file's ID.
            string fileId = fileItem.id;

            // Build the download URL and send an HTTP GET request.
            var downloadUrl = $"https://graph.microsoft.com/v1.0/me/drive/items/{fileId}/content";
            // Uses the token fetched at the top of this method.
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, downloadUrl);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _currentAccessToken);

            // Use HttpCompletionOption.ResponseHeadersRead for efficient by-passing of content read.
            // The response stays open so that the caller can read the returned stream.
            HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
            // A non-success status throws here and is rewrapped by the catch below.
            response.EnsureSuccessStatusCode();
            // Return the content stream.
            return await response.Content.ReadAsStreamAsync();
        }
        catch (Exception ex)
        {
            // Converts every exception into PbException, keeping only its message and adding the
            // class and async method name as context.
            throw new PbException(ex.Message, $"Class:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Downloads to localPath, then, when a key is supplied and the download succeeded, decrypts
    /// it. The plaintext goes to localPath minus its last three characters, and the downloaded
    /// encrypted file is removed afterwards.
    /// </summary>
    public async Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[]? aesKey = null)
    {
        try
        {
            var isDownloadFileAsync = await DownloadOneDriveFileAsync(remotePath, localPath);
            // Parsing the enum's own name back gives the same value.
            var checkStatus = (ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), isDownloadFileAsync.ToString());
            if (checkStatus != ExecutionStatus.Success || aesKey == null)
            {
                return (ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), isDownloadFileAsync.ToString());
            }

            // Example: localPath "C:\r\report.docx.pb" decrypts into "C:\r\report.docx".
            await DecryptFileAsync(localPath, aesKey);
            // Runs only after decryption returned; if decryption throws, the encrypted download
            // stays on disk.
            File.Delete(localPath);
            return (ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), isDownloadFileAsync.ToString());
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Uses the same path walk as DownloadStreamAsync, but reports empty paths, missing folders or
    /// files, a non-success response and a size mismatch as Failed instead of throwing. Only
    /// unexpected exceptions become PbException.
    /// </summary>
    private async Task<ExecutionStatus> DownloadOneDriveFileAsync(string remoteFilePath, string localFilePath)
    {
        try
        {
            _currentAccessToken = await _accessTokenProvider();
            // Split the remote file path into segments.
            var folders = remoteFilePath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (folders.Length == 0)
            {
                // An empty path yields Failed, not an exception.
                return ExecutionStatus.Failed;
            }

            var fileName = folders.Last();
            dynamic item;
            // Check if the first folder is the root directory.
            // If not, assume a relative path based on the root directory.
            if (folders.First() != DirectoryName)
            {
                item = await _oneDriveManagerTransfer.GetFolderAsync(DirectoryName, "https://graph.microsoft.com/v1.0/me/drive/root/children");
            }
            else
            {
                item = await _oneDriveManagerTransfer.GetFolderAsync(folders.First(), "https://graph.microsoft.com/v1.0/me/drive/root/children");
                // Drops the root segment so the walk starts inside the root folder.
                folders = folders.Skip(1).ToArray();
            }

            if (item == null)
            {
                // The root folder is missing in the drive.
                return ExecutionStatus.Failed;
            }
            // Get the ID of the root folder.
            string currentFolderId = item.id;

            // Traverse through all folders except the last one (the file).
            foreach (var folder in folders.Take(folders.Length - 1))
            {
                var url = $"https://graph.microsoft.com/v1.0/me/drive/items/{currentFolderId}/children";
                item = await _oneDriveManagerTransfer.GetFolderAsync(folder, url);
                if (item == null)
                {
                    return ExecutionStatus.Failed;
                }

                currentFolderId = item.id;
            }

            // Once inside the final folder, get its children and search for the file.
            var downloadUrl = $"https://graph.microsoft.com/v1.0/me/drive/items/{currentFolderId}/children";
            // The file is searched only among the direct children of the deepest resolved folder.
            var fileItem = await _oneDriveManagerTransfer.GetFileAsync(fileName, downloadUrl);
            if (fileItem == null)
            {
                return ExecutionStatus.Failed;
            }

            string fileId = fileItem.id;

            // Construct the download URL.
            var downloadApiUrl = $"https://graph.microsoft.com/v1.0/me/drive/items/{fileId}/content";

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, downloadApiUrl);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _currentAccessToken);

            // The response is disposed when this block ends, which is fine because the content has
            // been copied to disk by then.
            using (HttpResponseMessage response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead))
            {
                if (!response.IsSuccessStatusCode)
                {
                    return ExecutionStatus.Failed;
                }

                // Open the local file stream using FileStream
                using (var fileStream = new FileStream(localFilePath, FileMode.Create, FileAccess.Write))
                {
                    // Size comes from the item metadata returned by the lookup and is used to
                    // detect a truncated transfer.
                    long expectedSize = fileItem.size;
                    // Copy the content asynchronously; this writes directly to the file.
                    await response.Content.CopyToAsync(fileStream);

                    // Flush the stream to ensure all data is written.
                    await fileStream.FlushAsync();
                    // With FileMode.Create the file was truncated first, so its length now equals
                    // the bytes copied in this call.
                    fileStream.Seek(0, SeekOrigin.End);
                    // Check if the downloaded file size matches the expected size.
                    if (fileStream.Length != expectedSize)
                    {
                        // On mismatch the partial file is left at localFilePath.
                        return ExecutionStatus.Failed;
                    }
                }
                // Reached only after the copy finished and the sizes matched.
                return ExecutionStatus.Success;
            }
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Reverses EncryptFileAsync's format: 16 bytes of IV, then independently encrypted chunks that
    /// all use that same IV and key. Output goes to filePath with its last three characters removed
    /// and is overwritten if it exists.
    /// </summary>
    private static async Task DecryptFileAsync(string filePath, byte[] aesKey)
    {
        try
        {
            var crypto = new BcCryptoCreator().FactoryMethod();
            // Each read is sized to one full encrypted chunk so chunk boundaries line up with
            // EncryptFileAsync's 100 MB plaintext chunks. A 250 MB plaintext gives encrypted
            // chunks of 100 MB+16, 100 MB+16 and 50 MB+16 bytes.
            var inputBufferSize = 100 * 1024 * 1024 + 16; // one encrypted chunk: 100MB plus one AES block of padding
            var buffer = new byte[inputBufferSize];
            int bytesRead;

            using FileStream inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Example: "backup.zip.pb" becomes "backup.zip".
            var path = filePath[..^3];
            using FileStream outputFileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
            {
                //Read IV
                var iv = new byte[16];
                // The IV is read once and reused for every chunk, matching how encryption wrote
                // it.
                await inputFileStream.ReadAsync(iv, 0, iv.Length);

                while ((bytesRead = await inputFileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // Each chunk is decrypted as a separate AES message and appended in order.
                    var decryption = crypto.DecryptAes(buffer.Take(bytesRead).ToArray(), aesKey, iv);
                    await outputFileStream.WriteAsync(decryption, 0, decryption.Length);
                }
            }
        }
        catch (IOException ioEx)
        {
            // Both handlers rethrow as a plain Exception with a prefix, so callers see neither
            // IOException nor PbException types from here.
            throw new Exception("IO Exception: " + ioEx.Message);
        }
        catch (Exception ex)
        {
            throw new Exception("General Exception: " + ex.Message);
        }
    }

    #endregion

    #region Upload

    /// <summary>
    /// Splits the items into up to four groups, starts one background producer per group that feeds
    /// an unbounded channel, and yields results group by group. All groups upload concurrently, but
    /// results come out in channel order: every item of group 0 first, then group 1, and so on.
    /// Items from later groups wait buffered in their channels.
    /// </summary>
    public async IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, 
        [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        // Enforce TLS 1.2+ for secure, modern upload connections
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

        // Example: 7 items give 4 groups, 3 items give 3 groups, and 0 items give 0 groups with
        // nothing yielded.
        int numberOfGroups = (uploadItem.FileBackupDetailsList.Count >= 5) ? 4 : uploadItem.FileBackupDetailsList.Count;
        // Key is Number modulo the group count: with 4 groups, Number 5 goes to group key 1.
        // Groups are listed in order of first appearance.
        var fileBackupDetailsGrouped = uploadItem.FileBackupDetailsList.GroupBy(fd => fd.Number % numberOfGroups)
            .ToList()
            .Select(group => group.ToList())
            .ToList();

        // Allocate an array of unbounded channels.
        var channels = new Channel<FileBackupDetails>[numberOfGroups];
        for (int i = 0; i < numberOfGroups; i++)
        {
            // Initialize each channel.
            var channel = Channel.CreateUnbounded<FileBackupDetails>();
            channels[i] = channel;

            // Groups are picked by list position, so channel i receives the i-th group formed, not
            // the group whose key equals i.
            var list = fileBackupDetailsGrouped[i];
            // Each group encrypts into its own temp subfolder ("Temp-1" to "Temp-4"), so
            // concurrent groups never write encrypted files into the same directory.
            var rootDirectoryName = $"Temp-{i + 1}";

            // The async iterator is lazy, so no encryption or upload starts until the background
            // task enumerates it.
            var uploadEnumerable = NewUploadManyAsync(list, uploadItem,
                rootDirectoryName, cancellationToken);

            // Start a background task that forwards all results from NewUploadManyAsync into this channel.
            _ = Task.Run(async () =>
            {
                try
                {
                    // Writes never block for capacity because the channel is unbounded;
                    // cancellation of the token can still end the write.
                    await foreach (var fileBackupDetails in uploadEnumerable)
                    {
                        await channel.Writer.WriteAsync(fileBackupDetails, cancellationToken);
                    }

                    // Completing the writer lets the consumer's ReadAllAsync loop end for this
                    // channel.
                    channel.Writer.Complete();
                }
                catch (Exception ex)
                {
                    // Completing with the exception makes ReadAllAsync rethrow it to whoever is
                    // enumerating this method.
                    channel.Writer.Complete(ex);
                }
            }, cancellationToken);
        }

        // Iterate over each group's results.
        for (var i = 0; i < channels.Length; i++)
        {
            var channel = channels[i];

            // Blocks until this channel completes before moving to the next one, so a slow early
            // group delays the yielding of later groups' finished results.
            await foreach (var item in channel.Reader.ReadAllAsync(cancellationToken))
            {
                yield return item;
            }
        }
    }

    /// <summary>
    /// Processes one group sequentially and yields each item once it has a status, duration and end
    /// time. An item whose upload path is null is skipped and never yielded.
    /// </summary>
    private async IAsyncEnumerable<FileBackupDetails> NewUploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem,
        string rootDirectoryName, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        // Process each file one-by-one sequentially.
        foreach (var fileBackupDetails in list)
        {
            Stopwatch watch = Stopwatch.StartNew();
            var localFilePath = String.Empty;
            try
            {
                // Encrypt the file if using encryption (sequential if you need in-order encryption).
                localFilePath = uploadItem.AesKey != null
                    ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey,
                        rootDirectoryName, cancellationToken)
                    : fileBackupDetails.LocalFilePath;

                // Reached when no key is set and the item has no local path. The continue also
                // skips timing, cleanup and the yield for this item.
                if (localFilePath == null)
                {
                    continue;
                }

                // In verifying mode the upload's own status is discarded and the checksum
                // comparison alone decides Success or Failed.
                if (uploadItem.IsVerifying)
                {
                    await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt,
                        cancellationToken);
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath,
                        fileBackupDetails.RemoteFilePath, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = await UploadFileAsync(localFilePath,
                        fileBackupDetails.RemoteFilePath,
                        uploadItem.RetryAttempt, cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation marks only the current item; the loop still moves on to the next
                // one.
                fileBackupDetails.ExecutionStatus = ExecutionStatus.Canceled;
            }
            catch (Exception exp)
            {
                // Any error whose message contains "Timeout" is treated as a possibly completed
                // upload and settled by comparing checksums. Other errors are recorded as Failed
                // together with the message and inner exception.
                if (exp.Message.Contains("Timeout"))
                {
                    // If a timeout occurred, compare checksums.
                    fileBackupDetails.ExecutionStatus =
                        await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = ExecutionStatus.Failed;
                    fileBackupDetails.MessageStatus = $"{exp.Message}\n{exp.InnerException}";
                }
            }

            watch.Stop();
            // Duration covers encryption, upload and any verification for this item, in
            // milliseconds.
            fileBackupDetails.DurationSendFile = watch.ElapsedMilliseconds;
            // Local time, formatted as month/day/year with a 24-hour clock.
            fileBackupDetails.DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");

            // Deletes only the encrypted temp copy; with no key, localFilePath is the user's
            // original file and is left alone.
            if (uploadItem.AesKey != null && File.Exists(localFilePath))
            {
                File.Delete(localFilePath);
            }

            // Yield the completed backup detail.
            yield return fileBackupDetails;
        }
    }

    /// <summary>
    /// Processes a batch of FileBackupDetails concurrently.
    /// </summary>
    public async Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken)
    {
        // Same grouping as UploadIterativeAsync, but it waits for every group to finish and
        // returns one flattened list. The list is ordered by group and, within a group, by
        // original order.
        int numberOfGroups = (uploadItem.FileBackupDetailsList.Count >= 5) ? 4 : uploadItem.FileBackupDetailsList.Count;
        var fileBackupDetailsGrouped = uploadItem.FileBackupDetailsList.GroupBy(fd => fd.Number % numberOfGroups).ToList()
            .Select(group => group.ToList()).ToList();

        var tasks = new Task<List<FileBackupDetails>>[numberOfGroups];
        var i = 0;
        foreach (var list in fileBackupDetailsGrouped)
        {
            var rootDirectoryName = $"Temp-{i + 1}";
            // Each call starts immediately, so all groups run concurrently and Task.WhenAll below
            // awaits them together.
            tasks[i] = UploadManyAsync(list, uploadItem, rootDirectoryName, cancellationToken);
            i++;
        }

        var results = await Task.WhenAll(tasks);
        return results.SelectMany(r => r).ToList();
    }

    /// <summary>
    /// Same per-item steps as NewUploadManyAsync, but it mutates the items in place and returns the
    /// same list instance. That list also contains items that were skipped, which keep whatever
    /// status they had before.
    /// </summary>
    private async Task<List<FileBackupDetails>> UploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem,
        string rootDirectoryName, CancellationToken cancellationToken)
    {
        // Process each file one-by-one sequentially.
        foreach (var fileBackupDetails in list)
        {
            Stopwatch watch = Stopwatch.StartNew();
            var localFilePath = String.Empty;
            try
            {
                // Encrypt the file if using encryption (sequential if you need in-order encryption).
                localFilePath = uploadItem.AesKey != null
                    ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey,
                        rootDirectoryName, cancellationToken)
                    : fileBackupDetails.LocalFilePath;
                if (localFilePath == null)
                {
                    // Skipped items receive no duration, end date or status change.
                    continue;
                }

                if (uploadItem.IsVerifying)
                {
                    await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt,
                        cancellationToken);
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath,
                        fileBackupDetails.RemoteFilePath, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = await UploadFileAsync(localFilePath,
                        fileBackupDetails.RemoteFilePath,
                        uploadItem.RetryAttempt, cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                fileBackupDetails.ExecutionStatus = ExecutionStatus.Canceled;
            }
            catch (Exception exp)
            {
                if (exp.Message.Contains("Timeout"))
                {
                    // If a timeout occurred, compare checksums.
                    fileBackupDetails.ExecutionStatus =
                        await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                    fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
                        ? "The file was not sent correctly"
                        : string.Empty;
                }
                else
                {
                    fileBackupDetails.ExecutionStatus = ExecutionStatus.Failed;
                    fileBackupDetails.MessageStatus = $"{exp.Message}\n{exp.InnerException}";
                }
            }

            watch.Stop();
            fileBackupDetails.DurationSendFile = watch.ElapsedMilliseconds;
            fileBackupDetails.DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
            if (uploadItem.AesKey != null && File.Exists(localFilePath))
            {
                File.Delete(localFilePath);
            }
        }

        // Returns the input list itself, now updated.
        return list;
    }

    /// <summary>
    /// Uploads a file. For files larger than a threshold, uses an upload session; otherwise, uploads in one request.
    /// </summary>
    private async Task<ExecutionStatus> UploadFileAsync(string localFilePath, string remoteFilePath,
        byte retryAttempt, CancellationToken cancellationToken)
    {
        // Stays Failed unless an attempt reports Success; with a retry count of 0 the retry loop
        // never runs and Failed is returned.
        var status = ExecutionStatus.Failed;
        try
        {
            // Retry logic is applied here using a helper method.
            await RetryAttemptAsync(async () =>
            {
                // Check for cancellation.
                cancellationToken.ThrowIfCancellationRequested();
                // Only exceptions trigger another attempt. An attempt that returns Failed ends the
                // retry loop immediately with status Failed.
                switch (await UploadLargeFileAsync(remoteFilePath, localFilePath, cancellationToken))
                {
                    case ExecutionStatus.Success:
                        status = ExecutionStatus.Success;
                        break;
                    case ExecutionStatus.Failed:
                        status = ExecutionStatus.Failed;
                        break;
                }
            }, retryAttempt, TimeSpan.FromSeconds(30));

            // Example: with 3 attempts where the first two throw, two 30-second waits pass before
            // the third attempt; if that one throws too, it becomes PbException below.
            return status;
        }
        catch (OperationCanceledException)
        {
            // Cancellation passes through unwrapped so the callers can mark the item Canceled.
            throw;
        }
        catch (Exception ex)
        {
            // Other failures, including the last retry's exception, surface as PbException.
            throw new PbException(ex.Message, $"Class:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Uploads a large file in chunks using an upload session.
    /// </summary>
    private async Task<ExecutionStatus> UploadLargeFileAsync(string remoteFilePath, string localFilePath,
        CancellationToken cancellationToken)
    {
        // Makes sure the remote folder exists and caches its ID, then uploads with a single PUT
        // below 4 MB or through an upload session in 5 MB chunks. Every exception, including
        // cancellation, is wrapped as PbException here.
        try
        {
            _currentAccessToken = await _accessTokenProvider();
            // Rejects paths that contain only separators.
            var remoteFilePathLength = remoteFilePath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries).Length;
            if (remoteFilePathLength == 0)
            {
                return ExecutionStatus.Failed;
            }

            // Split local path into segments.
            var segments = remoteFilePath.Split(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            // The root segment may appear anywhere in the path; everything before it is ignored.
            var rootIndex = Array.FindIndex(segments, s => string.Equals(s, DirectoryName, StringComparison.InvariantCultureIgnoreCase));
            if (rootIndex < 0)
                throw new PbException("Local path does not contain root directory 'WeldetorCloud'");
            // Skip the root directory segment
            var subSegments = segments.Skip(rootIndex + 1).ToArray();
            // The last element is the file name; the rest are folders.
            var fileName = subSegments.Last();
            // Example: "X/WeldetorCloud/a/b/file.txt" gives fileName "file.txt" and folder key
            // "a/b". A file directly under the root gives the key "". A path that ends at the root
            // leaves no segment, so Last() throws.
            var folderRelativePathSubSegments = string.Join("/", subSegments.Take(subSegments.Length - 1));

            // Acquire a lock to ensure only one thread enters this directory-creation/retrieval process at a time
            // for the same directory path.
            var semaphore = DirectoryLocks.GetOrAdd(folderRelativePathSubSegments, _ => new SemaphoreSlim(1, 1));
            // Only callers targeting the same folder key wait on each other, so concurrent uploads
            // never create the same folder twice. The lock objects are kept for the process
            // lifetime.
            await semaphore.WaitAsync(cancellationToken);
            try
            {
                // The cache is checked inside the lock, so a caller that waited finds the ID
                // already stored by the first caller and makes no requests.
                if (!FolderIdCache.ContainsKey(folderRelativePathSubSegments))
                {
                    // Check if the folder exists online.
                    var isExists = await _oneDriveManagerTransfer.IsDirectoryExistsAsync(folderRelativePathSubSegments);
                    // If not, create the directory.
                    if (!isExists)
                    {
                        // A failed creation returns Failed; the finally block still releases the
                        // lock.
                        isExists = await _oneDriveManagerTransfer.CreateDirectoryAsync(folderRelativePathSubSegments);
                        if (!isExists)
                            return ExecutionStatus.Failed;
                    }

                    // Retrieve the (updated) folder item.
                    var folderId = await _oneDriveManagerTransfer.GetDirectoryIdAsync(folderRelativePathSubSegments);
                    // An empty ID is not cached, so the next call for this folder tries again.
                    if (string.IsNullOrEmpty(folderId))
                    {
                        return ExecutionStatus.Failed;
                    }

                    // Cached entries are never removed; a folder deleted remotely later keeps its
                    // old ID for the process lifetime.
                    FolderIdCache[folderRelativePathSubSegments] = folderId;
                }
            }
            finally
            {
                // Released on every path, including the early returns and exceptions above.
                semaphore.Release();
            }

            // The entry exists here because every path that leaves the lock without storing it has
            // already returned.
            var folderItemId = FolderIdCache[folderRelativePathSubSegments];

            // Prepare file information.
            FileInfo fileInfo = new FileInfo(localFilePath);
            // Determine upload strategy based on file size
            if (fileInfo.Length < 4 * 1024 * 1024) // < 4 MB – single PUT upload
            {
                // Construct a request URL that uses the container folder.
                // The PUT URL pattern is: {DriveItem base URL}:/{filename}:/content
                string encodedFile = Uri.EscapeDataString(fileName);
                // Addresses the file by name relative to the cached folder ID, so no extra path
                // lookup is needed.
                string uploadUrl = $"https://graph.microsoft.com/v1.0/me/drive/items/{folderItemId}:/{encodedFile}:/content";
                using (var fileStream = new FileStream(localFilePath, FileMode.Open, FileAccess.Read))
                {
                    // Create the HTTP content from the file stream.
                    using (var content = new StreamContent(fileStream))
                    {
                        // Create the request with authorization header.
                        var request = new HttpRequestMessage(HttpMethod.Put, uploadUrl) { Content = content };
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _currentAccessToken);
                        // Use the overload of SendAsync without HttpCompletionOption.
                        var response = await HttpClient.SendAsync(request, cancellationToken);
                        // Any non-success response is reported as Failed without reading the body;
                        // the retry wrapper only retries on exceptions.
                        var result = response.IsSuccessStatusCode ? ExecutionStatus.Success : ExecutionStatus.Failed;
                        return result;
                    }
                }
            }

            // Files ≥ 4 MB – resumable upload session (5 MB chunks)
            string encodedFileName = Uri.EscapeDataString(fileName);
            // The session is created for the file name inside the cached folder; the response body
            // carries the upload URL used for the chunks.
            string sessionUrl = $"https://graph.microsoft.com/v1.0/me/drive/items/{folderItemId}" +
                                $":/{encodedFileName}:/createUploadSession";

            var sessionRequest = new HttpRequestMessage(HttpMethod.Post, sessionUrl)
            {
                Content = new StringContent("{}", Encoding.UTF8, "application/json")
            };
            sessionRequest.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _currentAccessToken);
            // A failed session request returns Failed, which is not retried.
            var sessionResponse = await HttpClient.SendAsync(sessionRequest, cancellationToken);
            if (!sessionResponse.IsSuccessStatusCode)
            {
                return ExecutionStatus.Failed;
            }

            // Parsed as dynamic JSON; a missing or empty uploadUrl ends the upload as Failed.
            dynamic body = JsonConvert.DeserializeObject(await sessionResponse.Content.ReadAsStringAsync(cancellationToken));
            string? uploadUrl2 = body?.uploadUrl;
            if (string.IsNullOrEmpty(uploadUrl2))
            {
                return ExecutionStatus.Failed;
            }

            long fileSize = fileInfo.Length;
            long offset = 0;
            // Each request carries at most this many bytes; the last chunk is whatever remains.
            const int chunkSize = 5 * 1024 * 1024; // 5 MB

            using (var fileStream = new FileStream(localFilePath, FileMode.Open, FileAccess.Read))
            {
                while (offset < fileSize)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Example: a 12 MB file (12,582,912 bytes) is sent as bytes 0–5,242,879,
                    // 5,242,880–10,485,759 and 10,485,760–12,582,911.
                    int bytesToRead = (int)Math.Min(chunkSize, fileSize - offset);
                    var chunkBuffer = new byte[bytesToRead];
                    fileStream.Seek(offset, SeekOrigin.Begin);
                    int read = await fileStream.ReadAsync(chunkBuffer.AsMemory(0, bytesToRead), cancellationToken);
                    if (read == 0)
                        break;

                    using var chunkContent = new ByteArrayContent(chunkBuffer, 0, read);
                    // Content-Range is inclusive, hence offset + read - 1, and it states the total
                    // size so the server knows when the file is complete.
                    chunkContent.Headers.ContentRange = new ContentRangeHeaderValue(offset, offset + read - 1, fileSize);
                    chunkContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

                    // Use the URL returned by your upload session.
                    var chunkRequest = new HttpRequestMessage(HttpMethod.Put, uploadUrl2) { Content = chunkContent };
                    // Notice: we do NOT add an Authorization header for this request.
                    using var chunkResponse = await HttpClient.SendAsync(chunkRequest, cancellationToken);

                    // 202 Accepted means the chunk was stored and more are expected.
                    if (chunkResponse.StatusCode == HttpStatusCode.Accepted)
                    {
                        offset += read;
                    }
                    else if (chunkResponse.StatusCode == HttpStatusCode.OK || chunkResponse.StatusCode == HttpStatusCode.Created)
                    {
                        // 200 or 201 means the server assembled the whole file, so the loop stops
                        // even if offset logic would continue.
                        offset += read;
                        break;
                    }
                    else
                    {
                        // Any other status abandons the upload as Failed; the retry wrapper does
                        // not retry a returned Failed.
                        return ExecutionStatus.Failed;
                    }
                }
            }

            // A read that returned 0 bytes before reaching fileSize ends the loop early and leaves
            // offset short, giving Failed.
            return (offset >= fileSize) ? ExecutionStatus.Success : ExecutionStatus.Failed;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    // The EncryptFileAsync now takes an extra parameter for cancellation.
    private async Task<string> EncryptFileAsync(string filePath, byte[] aesKey, string rootDirectoryName,
        CancellationToken cancellationToken)
    {
        // Encrypts into "<drive>\TempBackup\<rootDirectoryName>\<name>.pb" and returns that path.
        // The output format is a random 16-byte IV followed by each 100 MB plaintext chunk
        // encrypted separately with that IV and key.
        try
        {
            var fileInfo = new FileInfo(filePath);
            var crypto = new BcCryptoCreator().FactoryMethod();
            // Picks the fixed partition with the most free space; "D:\" becomes "D:\TempBackup".
            // With no partitions the null name concatenates as empty, giving "\TempBackup".
            string tempPath = new BackupFile().GetPartitionList(PartitionType.Fixed)
                .MaxBy(p => p.TotalFreeSpace)?.Name.TrimEnd('\\', '/') + @"\TempBackup";
            WindowsAccountManagement management = new WindowsAccountManagement();
            var value = new Dictionary<string, FileSystemRights> { { @"Authenticated Users", FileSystemRights.FullControl } };
            // Passes a rule that grants Authenticated Users FullControl for tempPath to the
            // account helper, with the final flag set to true.
            management.SetUserAccessRuleToDirectory(value, tempPath, true);
            var createPath = tempPath + @"\" + rootDirectoryName;
            // Example: "C:\data\report.docx" with group "Temp-2" becomes
            // "<drive>\TempBackup\Temp-2\report.docx.pb". Files with the same name in one group
            // overwrite each other's temp copy.
            var pathOfNewFile = createPath + @"\" + fileInfo.Name + ".pb";
            if (!Directory.Exists(createPath))
            {
                Directory.CreateDirectory(createPath);
            }

            var inputBufferSize = 100 * 1024 * 1024; // 100MB

            // generate IV to use with AES
            var iv = new byte[16];
            // A new random IV per file; it is written first so DecryptFileAsync can read it back.
            RandomNumberGenerator.Fill(iv);
            using FileStream inputFileStream =
                new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using FileStream outputFileStream = new FileStream(pathOfNewFile, FileMode.Create, FileAccess.Write,
                FileShare.None);
            // The IV goes first, unencrypted, at offset 0.
            await outputFileStream.WriteAsync(iv, 0, iv.Length, cancellationToken);
            var buffer = new byte[inputBufferSize];
            int bytesRead;

            while ((bytesRead = await inputFileStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
            {
                // Checked between chunks, so cancellation takes effect after a chunk has been
                // read.
                cancellationToken.ThrowIfCancellationRequested();
                // Each chunk is encrypted as its own AES message with the same IV, which is why
                // decryption reads chunk-sized blocks.
                var encryption = crypto.EncryptAes(buffer.Take(bytesRead).ToArray(), aesKey, iv);
                await outputFileStream.WriteAsync(encryption, 0, encryption.Length, cancellationToken);
            }

            return pathOfNewFile;
        }
        catch (IOException)
        {
            // IOException keeps its type, while every other exception, including cancellation, is
            // rethrown as a plain Exception with only its message. Callers then record a cancelled
            // encryption as Failed rather than Canceled.
            throw;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    #endregion

    #region Current Operation

    /// <summary>
    /// Hashes the local file and the remote file's downloaded content with MD5 and compares them.
    /// Any error while fetching the remote checksum counts as Failed instead of propagating.
    /// </summary>
    public async Task<ExecutionStatus> CompareChecksum(string localFilePath, string remoteFilePath,
        CancellationToken cancellationToken)
    {
        // Runs before the try block, so an error hashing the local file propagates to the caller.
        string localChecksum = Utils.CalculateMd5(localFilePath);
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
        // The comparison is exact and case-sensitive; a null remote checksum from a non-success
        // response never equals a non-null local value.
        return (localChecksum == remoteChecksum) ? ExecutionStatus.Success : ExecutionStatus.Failed;
    }

    /// <summary>
    /// Downloads the whole remote file by path and hashes it as a stream, returning lowercase hex,
    /// or null when the response is not successful. The last three parameters are not read by this
    /// code.
    /// </summary>
    public async Task<string> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken,
        string destinationId= "", string staticToken = "", string apiBaseUrl = "")
    {
        try
        {
            _currentAccessToken = await _accessTokenProvider();
            // Split the input file path into individual folder/file names.
            string[] segments = filePath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            // Ensure the root directory is at the beginning.
            var pathSegments = new List<string>();
            // Adds the root when the first segment is not exactly "WeldetorCloud"; an empty path
            // makes First() throw, which becomes PbException.
            if (segments.First() != DirectoryName)
            {
                pathSegments.Add(DirectoryName);
                pathSegments.AddRange(segments);
            }
            else
            {
                pathSegments.AddRange(segments);
            }

            // Each segment is escaped separately so the slashes between them survive: "a/b c.txt"
            // becomes "WeldetorCloud/a/b%20c.txt".
            filePath = String.Join("/", pathSegments.Select(Uri.EscapeDataString));
            var targetUrl = $@"https://graph.microsoft.com/v1.0/me/drive/root:/{filePath}:/content";
            // A separate client is created per call with the token set as a default header instead
            // of on the request.
            using var client = new HttpClient();
            { 
                client.Timeout = System.Threading.Timeout.InfiniteTimeSpan;
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _currentAccessToken);
                // Send a GET request.
                using var response = await client.GetAsync(targetUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                // If the response is not successful, no checksum is returned.
                if (!response.IsSuccessStatusCode)
                {
                    // Null return signals a missing or unreadable file without throwing.
                    return null;
                }

                // Compute the MD5 checksum of the downloaded content.
                using var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
                using var md5 = MD5.Create();
                var buffer = new byte[4 * 1024 * 1024]; // 4MB
                int bytesRead;
                while ((bytesRead = await stream.ReadAsync(buffer.AsMemory(0, buffer.Length), cancellationToken)) > 0)
                {
                    // Streaming in 4 MB blocks keeps memory flat regardless of file size.
                    md5.TransformBlock(buffer, 0, bytesRead, null, 0);
                }

                // Finalizing with an empty block is required before Hash can be read.
                md5.TransformFinalBlock(Array.Empty<byte>(), 0, 0);
                var checksum = new StringBuilder();
                foreach (var hashByte in md5.Hash!)
                {
                    // "x2" writes two lowercase hex digits per byte, giving a 32-character string.
                    checksum.Append(hashByte.ToString("x2"));
                }

                return checksum.ToString();
            }
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, $"Class:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }


    /// <summary>
    /// A helper retry method. It will attempt to call the provided action and retry if an exception other than a cancellation is thrown.
    /// </summary>
    /// <param name="action">The asynchronous operation to perform.</param>
    /// <param name="maxAttempts">Maximum number of attempts.</param>
    /// <param name="delay">Delay between retries.</param>
    private static async Task RetryAttemptAsync(Func<Task> action, int maxAttempts, TimeSpan delay)
    {
        // Attempts are counted from 1, so maxAttempts is the total number of tries, not extra
        // retries; a value of 0 runs the action zero times.
        int attempt = 1;
        while (attempt <= maxAttempts)
        {
            try
            {
                await action();
                break;
            }
            catch (Exception e) when (attempt < maxAttempts && e is not OperationCanceledException)
            {
                // The wait is not cancellable; cancellation is only noticed at the start of the
                // next attempt. The exception filter lets the last attempt's exception, and any
                // OperationCanceledException, propagate at once.
                await Task.Delay(delay);
            }

            attempt++;
        }
    }

    #endregion
}
