/*
 * Moves files between the local disk and a remote file service over HTTP, sending the access token
 * as a bearer token, with AES encryption on upload and decryption on download when a key is given.
 * Remote paths are split into segments and resolved folder by folder to item ids through
 * FilesIrManagerTransfer; the ids then address a file entry for download or serve as the parentId
 * for upload. Batch uploads split the file list into up to four groups that run at the same time,
 * each encrypting into its own temp folder and uploading its files one after another.
 * UploadIterativeAsync streams the results through channels, and UploadBatchAsync returns them
 * once every group finishes. Verification downloads the remote copy and compares MD5 hex strings.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Threading.Channels;
using EltaZa.Crypto;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Models;
using EltaZa.Crypto.Creator;

namespace EltaZa.Transfer.FilesIrTransfer;

public class FilesIrFileTransfer : IBaseTransfer, IChecksumTransfer
{
    /// <summary>
    /// Sent as the bearer token on every request here, and given to the manager at construction so
    /// that lookups and folder creation use the same credentials.
    /// </summary>
    private string _accessToken;
    private const string BaseUrl = "https://my.files.ir/api/v1";
    /// <summary>
    /// Shared by every instance. With an infinite timeout, only a cancellation token can end a
    /// request, and the download requests below pass none. Requests use absolute URLs, so
    /// BaseAddress does not affect them.
    /// </summary>
    private static readonly HttpClient HttpClient = new HttpClient
    {
        Timeout = Timeout.InfiniteTimeSpan,
        BaseAddress = new Uri(BaseUrl)
    };
    /// <summary>
    /// Resolves path segments to item ids, checks for folders and creates them. Every path walk in
    /// this class goes through it.
    /// </summary>
    private readonly FilesIrManagerTransfer _managerTransfer;

    public FilesIrFileTransfer(string accessToken)
    {
        _accessToken = accessToken;
        _managerTransfer = new FilesIrManagerTransfer(_accessToken);
    }

    /// <summary>
    /// Use for download a file and decrypt it when a key is given
    /// </summary>
    /// <param name="localPath">Local file path</param>
    /// <param name="remotePath">Remote file path</param>
    /// <param name="aesKey">Aes key of the encrypted file</param>
    /// <exception cref="PbException">When an exception occurs while download</exception>
    public async Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[]? aesKey = null)
    {
        try
        {
            // The file is written straight to localPath. When a key is given, this is the
            // encrypted copy that is decrypted next.
            var status = await DownloadSingleFileAsync(remotePath, localFilePath: localPath);

            // A non-Success status, or the absence of a key, returns the download result as it is
            // and leaves the downloaded file in place.
            if (status.ToString() != ExecutionStatus.Success.ToString() || aesKey == null)
                return Enum.Parse<ExecutionStatus>(status.ToString());

            // The decrypted copy is written to localPath minus its last three characters, e.g.
            // "D:\r\a.txt.pb" becomes "D:\r\a.txt". The downloaded encrypted file is then deleted,
            // so only the decrypted copy remains.
            await DecryptFileAsync(localPath, aesKey);
            File.Delete(localPath);
            return Enum.Parse<ExecutionStatus>(status.ToString());

        }
        catch (Exception exception)
        {
            // Only the message of the original exception is carried into the PbException, together
            // with the class and method names.
            throw new PbException(exception.Message,
                $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    private async Task<ExecutionStatus> DownloadSingleFileAsync(string remotePath, string? localFilePath = null)
    {
        try
        {
            // Both separators are accepted and empty segments are dropped, e.g. "/a//b/c.txt"
            // gives ["a","b","c.txt"]. An empty path leaves no segments, so folders.Last() throws,
            // and that is rethrown as PbException.
            var folders = remotePath.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);

            long? parentId = null;

            // Walks down from the root. The first lookup has a null parent, and each id found
            // becomes the parent of the next segment. A missing folder ends the download as Failed
            // without touching the local disk.
            foreach (var folder in folders.SkipLast(1))
            {
                var id = await _managerTransfer.GetItemId(itemName: folder, parentId: parentId,
                    type: "folder");
                if (id == null)
                    return ExecutionStatus.Failed;
                parentId = id;
            }

            // The final segment is looked up under the resolved parent with the same "folder" type
            // used for the folders above.
            var itemId = await _managerTransfer.GetItemId(folders.Last(), parentId, null, "folder");
            if (itemId == null)
                return ExecutionStatus.Failed;
            var directDownloadUrl = $"{BaseUrl}/file-entries/{itemId}";

            // درخواست دانلود فایل با متد GET
            using var request = new HttpRequestMessage(HttpMethod.Get, directDownloadUrl);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);

            // ResponseHeadersRead returns once the headers arrive. A non-2xx status throws
            // HttpRequestException, which the catch turns into PbException.
            using var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
            response.EnsureSuccessStatusCode();
            // بررسی اینکه آیا پاسخ شامل فایل است یا خیر
            var contentType = response.Content.Headers.ContentType?.MediaType;

             // The whole body is buffered in memory only to measure it. Because && binds tighter
             // than ||, an empty body fails, and so does a JSON or text media type; a missing
             // media type passes.
             var contentLength = (await response.Content.ReadAsByteArrayAsync()).Length;
            if (contentLength == 0 || contentType != null &&
                (contentType.Contains("json", StringComparison.OrdinalIgnoreCase)
                 || contentType.Contains("text", StringComparison.OrdinalIgnoreCase)))
                return ExecutionStatus.Failed;

            // اطمینان از وجود مسیر پوشه و ایجاد فایل
            Directory.CreateDirectory(Path.GetDirectoryName(localFilePath!)!);

            // ReadAsByteArrayAsync above has already buffered the content, so this stream reads
            // those buffered bytes rather than the network.
            using var downloadStream = await response.Content.ReadAsStreamAsync();
            // FileMode.Create overwrites an existing file at the same path.
            using var fileStream = new FileStream(localFilePath!, FileMode.Create, FileAccess.Write, FileShare.None);
            await downloadStream.CopyToAsync(fileStream);

            return ExecutionStatus.Success;
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message,$"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Returns null when any path segment cannot be found. Otherwise it returns the open response
    /// body, and the caller must dispose it.
    /// </summary>
    public async Task<Stream?> DownloadStreamAsync(string remotePath)
    {
        try
        {
            // Split path into components
            var folders = remotePath.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            long? parentId = null;

            // Resolve parent folders
            foreach (var folder in folders.SkipLast(1))
            {
                var id = await _managerTransfer.GetItemId(itemName: folder, parentId: parentId,
                    type: "folder");
                if (id == null) return null;
                parentId = id;
            }

            // Get target file id
            var itemId = await _managerTransfer.GetItemId(folders.Last(), parentId, null, "folder");
            if (itemId == null) return null;

            var directDownloadUrl = $"{BaseUrl}/file-entries/{itemId}";

            // درخواست دانلود فایل با متد GET
            using var request = new HttpRequestMessage(HttpMethod.Get, directDownloadUrl);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);

            // This request passes no cancellation token, so with the client's infinite timeout, a
            // stalled server holds the call open.
            var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
            try
            {
                response.EnsureSuccessStatusCode();
            }
            catch (HttpRequestException)
            {
                // The response is disposed only when the status check fails. On success it stays
                // open, so the returned stream can still be read.
                response.Dispose();
                throw;
            }

            return await response.Content.ReadAsStreamAsync();
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Starts every group at once and yields each file's result with its status filled in. Results
    /// come group by group in group order, not in the order uploads finish.
    /// </summary>
    public async IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem,
        [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        // ServicePointManager is process-wide, so this setting applies beyond this class.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

        // Five or more files give four groups; fewer give one group per file, e.g. 3 files make 3
        // groups. With no files, no group or channel is created and nothing is yielded.
        var numberOfGroups =
            uploadItem.FileBackupDetailsList.Count >= 5
                ? 4
                : uploadItem.FileBackupDetailsList.Count;

        // Files are grouped by Number modulo the group count. Indexing groups[i] below needs one
        // list for each remainder, e.g. six files numbered 0 to 5 give remainders 0,1,2,3,0,1, and
        // so groups {0,4},{1,5},{2},{3}.
        var groups = uploadItem.FileBackupDetailsList
            .GroupBy(fd => fd.Number % numberOfGroups)
            .Select(group => group.ToList())
            .ToList();

        var channels = new Channel<FileBackupDetails>[numberOfGroups];

        for (var i = 0; i < numberOfGroups; i++)
        {
            // Each channel is unbounded, so a group never waits for the reader while that reader
            // is still draining an earlier channel.
            channels[i] = Channel.CreateUnbounded<FileBackupDetails>();
            var list = groups[i];
            var channel = channels[i];
            // The loop variable is shared by every iteration's closure. This copy gives each task
            // its own index for its temp folder name.
            var i1 = i;
            _ = Task.Run(async () =>
            {
                try
                {
                    // Each group encrypts into its own folder, "Temp-1" to "Temp-4", so concurrent
                    // groups never write the same temp path.
                    await foreach (var item in NewUploadManyAsync(list, uploadItem, $"Temp-{i1 + 1}", cancellationToken))
                        await channel.Writer.WriteAsync(item, cancellationToken);

                    // Completing the writer ends the reader's ReadAllAsync loop for this channel.
                    channel.Writer.Complete();
                }
                catch (Exception e)
                {
                    // Completing with the group's error ends the reader's loop and passes it on.
                    channel.Writer.Complete(e);
                }
            }, cancellationToken);
        }

        // Channels are drained in order while the later groups keep uploading and buffering. A
        // group that completed with an error makes ReadAllAsync throw here, so the later channels
        // are not read.
        foreach (var channel in channels)
        await foreach (var item in channel.Reader.ReadAllAsync(cancellationToken))
            yield return item;
    }
    /// <summary>
    /// Handles one group's files in sequence: encrypt when a key is given, upload, optionally
    /// verify, then stamp timing and yield. Per-file errors become statuses instead of ending the
    /// sequence.
    /// </summary>
    private async IAsyncEnumerable<FileBackupDetails> NewUploadManyAsync(List<FileBackupDetails> list,
        UploadItem uploadItem,string rootDirectoryName, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        foreach (var fileBackupDetails in list)
        {
            // The time covers encryption, upload and verification together.
            var watch = Stopwatch.StartNew();
            // Starts empty so the timeout check and the cleanup below have a path even when
            // encryption throws before assigning one.
            var localFilePath = string.Empty;
            try
            {
                // When a key is given, the encrypted temp copy is uploaded instead of the source.
                // An IOException while encrypting reaches the catch below, which marks the file
                // Failed.
                localFilePath = uploadItem.AesKey != null
                    ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey, rootDirectoryName,
                        cancellationToken)
                    : fileBackupDetails.LocalFilePath;
                // A null path skips the file completely: no status, no timing and nothing yielded
                // for it.
                if (localFilePath == null)
                    continue;

                // When verifying, the upload's own status is ignored and the checksum comparison
                // alone decides Success or Failed.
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
                    fileBackupDetails.ExecutionStatus = await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath,
                        uploadItem.RetryAttempt, cancellationToken);
                }

            }
            catch (OperationCanceledException)
            {
                fileBackupDetails.ExecutionStatus = ExecutionStatus.Canceled;
            }
            catch (Exception exception)
            {
                // The match is case-sensitive. On a timeout the upload may still have arrived, so
                // the checksum decides. With a key, the local path compared is the encrypted temp
                // copy, the same bytes that were uploaded.
                if (exception.Message.Contains("Timeout"))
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
                    // The inner exception is appended in its string form, which includes its type
                    // and stack trace.
                    fileBackupDetails.MessageStatus = $"{exception.Message}\n{exception.InnerException}";
                }
            }

            watch.Stop();

            fileBackupDetails.DurationSendFile = watch.ElapsedMilliseconds;
            // Local time, formatted month/day/year with a 24-hour clock.
            fileBackupDetails.DateOfEndSendFile = $"{DateTime.Now:MM/dd/yyyy HH:mm:ss}";
            // Only the temp copy is deleted: without a key localFilePath is the source file, so
            // the source is never removed here.
            if (uploadItem.AesKey != null && File.Exists(localFilePath))
                File.Delete(localFilePath);
            yield return fileBackupDetails;
        }
    }
    /// <summary>
    /// Use for Upload several folder and files
    /// </summary>
    /// <param name="uploadItem">UploadItem</param>
    /// <param name="cancellationToken">Token cancellation</param>
    /// <returns>Ftp Backup Detail after  added Execution status</returns>
    public async Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken)
    {
        // Same grouping as UploadIterativeAsync, with the same one-list-per-remainder precondition
        // when filling groupsTask.
        var numberOfGroups =
            uploadItem.FileBackupDetailsList.Count >= 5
                ? 4
                : uploadItem.FileBackupDetailsList.Count;

        var groups = uploadItem.FileBackupDetailsList
            .GroupBy(fd => fd.Number % numberOfGroups)
            .Select(group => group.ToList())
            .ToList();
        var groupsTask = new Task<List<FileBackupDetails>>[numberOfGroups];
        var i = 0;

        foreach (var list in groups)
        {
            // Each call starts right away, so all groups run at the same time and are only awaited
            // together below.
            groupsTask[i] = UploadManyAsync(list, uploadItem, $"Temp-{i + 1}", cancellationToken);
            i++;
        }

        // Results are flattened in group order. They are the same FileBackupDetails objects that
        // came in, with their fields updated.
        return (await Task.WhenAll(groupsTask)).SelectMany(r => r).ToList();
    }

    /// <summary>
    /// Use for folders and Upload files
    /// </summary>
    /// <param name="list">FileBackupDetails list folder and file</param>
    /// <param name="uploadItem">UploadItem</param>
    /// <param name="rootDirectoryName">root Directory name</param>
    /// <param name="cancellationToken">Token cancellation</param>
    /// <returns>Ftp Backup Detail after  added Execution status</returns>
    private async Task<List<FileBackupDetails>> UploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem,
        string rootDirectoryName, CancellationToken cancellationToken)
    {
        // Works like NewUploadManyAsync, but the result is the input list itself, so a file
        // skipped by the null check stays in it with its status unchanged.
        foreach (var fileBackupDetails in list)
        {
            var watch = Stopwatch.StartNew();
            var localFilePath = string.Empty;
            try
            {
                localFilePath = uploadItem.AesKey != null
#pragma warning disable CS0618
                    ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey, rootDirectoryName,
                        cancellationToken)
#pragma warning restore CS0618
                    : fileBackupDetails.LocalFilePath;
                if (localFilePath == null)
                    continue;

                if (uploadItem.IsVerifying)
                {
                    await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                    fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath,
                        fileBackupDetails.RemoteFilePath, cancellationToken);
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
            catch (Exception exception)
            {
                if (exception.Message.Contains("Timeout"))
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
                    fileBackupDetails.MessageStatus = $"{exception.Message}\n{exception.InnerException}";
                }
            }

            watch.Stop();

            fileBackupDetails.DurationSendFile = watch.ElapsedMilliseconds;
            fileBackupDetails.DateOfEndSendFile = $"{DateTime.Now:MM/dd/yyyy HH:mm:ss}";
            if (uploadItem.AesKey != null && File.Exists(localFilePath))
                File.Delete(localFilePath);
        }

        // The same list instance the caller passed in, with each entry's status, message, duration
        // and end time set in place.
        return list;
    }

    /// <summary>
    /// Use for Upload single file and Create root folder
    /// </summary>
    private async Task<ExecutionStatus> UploadFileAsync(string localFilePath, string remoteFilePath, byte retryAttempt,
        System.Threading.CancellationToken cancellationToken)
    {
        try
        {
            // Stays Warning unless an attempt returns Success or Failed. For example, a Canceled
            // result, or retryAttempt 0 (where no attempt runs), returns Warning.
            var status = ExecutionStatus.Warning;
            // The first segment is the root folder, created if missing, e.g. "Backup/docs/a.txt"
            // gives root "Backup" and relative path "docs/a.txt". An empty path makes First()
            // throw.
            var segments = remoteFilePath.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            var rootDirectory = segments.First();

            if (!await _managerTransfer.IsDirectoryExistsAsync(rootDirectory))
            {
                await _managerTransfer.CreateDirectoryAsync(rootDirectory);
            }

            var directoryParentId =
                await _managerTransfer.GetItemId(itemName: rootDirectory, parentId: null, type: "folder");

            // بررسی والد بودن پوشه
            if (directoryParentId == null)
                return ExecutionStatus.Failed;

            // The rest of the path, file name included, goes with the upload as relativePath under
            // the root folder's id.
            var folderPathToCreate = string.Join("/", segments.Skip(1));

            // An exception from the last attempt is not caught here. It propagates and is rethrown
            // as PbException below, unless it is a cancellation.
            await RetryAttemptAsync(async () =>
            {
                // Checked before each attempt, so a cancellation requested during the 30-second
                // delay stops the next attempt.
                cancellationToken.ThrowIfCancellationRequested();
                var execution = await UploadSingleFileAsync(folderPathToCreate, localFilePath, cancellationToken,
                    directoryParentId);

                switch (execution)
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
            // Rethrown unwrapped so that the callers' OperationCanceledException handlers mark the
            // file Canceled.
            throw;
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message,
                $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    /// <summary>
    /// Use for folder and file upload
    /// </summary>
    /// <param name="remoteFilePath">Remote file path</param>
    /// <param name="localFilePath">The location of the local upload file</param>
    /// <returns>ExecutionStatus</returns>
    private async Task<ExecutionStatus> UploadSingleFileAsync(string remoteFilePath, string localFilePath, CancellationToken cancellationToken, long? parentId = null)
    {
        try
        {

            // A missing file throws, and the catch turns that into PbException, so
            // RetryAttemptAsync retries it like any other failure.
            if (!File.Exists(localFilePath))
                throw new FileNotFoundException("Local file not found: " + localFilePath);


            using var form = new MultipartFormDataContent();


            using var fileStream = File.OpenRead(localFilePath);
            // Named as in the remote path, not after the local file, which for an encrypted upload is
            // the temp copy "<name>.pb" (and for the restore key "Key_<date>.txt" for "Key_.key").
            var fileName = Path.GetFileName(remoteFilePath);
            var fileContent = new StreamContent(fileStream);
            form.Add(fileContent, "file", fileName);
            // A null parentId sends an empty string, because a nullable without a value formats as
            // "".
            form.Add(new StringContent(parentId.ToString()!), "parentId");
            form.Add(new StringContent(remoteFilePath), "relativePath");

            using var request = new HttpRequestMessage(HttpMethod.Post, "https://my.files.ir/api/v1/uploads");
            request.Content = form;
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);


            // A non-2xx status does not throw. It maps to Failed below, which RetryAttemptAsync
            // does not retry.
            var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            var responseBody = await response.Content.ReadAsStringAsync(cancellationToken);
            return response.IsSuccessStatusCode ? ExecutionStatus.Success : ExecutionStatus.Failed;
        }
        catch (TaskCanceledException) when (cancellationToken.IsCancellationRequested)
        {
            return ExecutionStatus.Canceled;
        }

        catch (Exception exception)
        {
            throw new PbException(exception.Message,
                $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    private async Task<string?> EncryptFileAsync(string filePath, byte[] aesKey, string rootDirectoryName,
        CancellationToken cancellationToken)
    {
        try
        {
            var file = new FileInfo(filePath);

            var crypto = new BcCryptoCreator().FactoryMethod();
            // The partition is chosen again on every call. Paths are built with backslashes, so
            // the layout follows Windows conventions.
            var bestPartition = new BackupFile().GetPartitionList(PartitionType.Fixed)
                .MaxBy(p => p.TotalFreeSpace);

            var tempPath = $"{bestPartition?.Name.TrimEnd('\\', '/')}\\TempBackup";

            // تنظیم دسترسی‌ها
            var wac = new WindowsAccountManagement();
            var userRights = new Dictionary<string, FileSystemRights>
            {
                { "Authenticated Users", FileSystemRights.FullControl }
            };
            // FullControl is granted to "Authenticated Users" on the temp folder on every call,
            // before the group's subfolder is created.
            wac.SetUserAccessRuleToDirectory(userRights, tempPath, true);

            var directory = tempPath + $"\\{rootDirectoryName}";
            // Files in one group run in sequence and each copy is deleted after upload, so two
            // sources with the same name in one group do not collide.
            var pathOfNewFile = directory + $"\\{file.Name}.pb";

            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // One 100 MB buffer is allocated for each file encrypted.
            const int bufferSize = 100 * 1024 * 1024;
            var buffer = new byte[bufferSize];

            // The same IV is passed for every chunk, and it is stored once at the start of the
            // file so that DecryptFileAsync can read it back.
            var iv = new byte[16];
            RandomNumberGenerator.Fill(iv);

            using var inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using var outputFileStream = new FileStream(pathOfNewFile, FileMode.Create, FileAccess.Write, FileShare.None);

            // نوشتن IV در ابتدای فایل
            await outputFileStream.WriteAsync(iv, 0, iv.Length, cancellationToken);

            int bytesRead;
            while ((bytesRead = await inputFileStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
            {
                cancellationToken.ThrowIfCancellationRequested();

                // Take(bytesRead) limits the chunk to the bytes actually read, so the last partial
                // chunk is not padded with leftovers from an earlier read.
                var encryptedData = crypto.EncryptAes(buffer.Take(bytesRead).ToArray(), aesKey, iv);
                await outputFileStream.WriteAsync(encryptedData, 0, encryptedData.Length, cancellationToken);
            }

            return pathOfNewFile;
        }
        catch (IOException)
        {
            // IOException passes through unchanged. Any other exception is rethrown as a plain
            // Exception carrying only the message.
            throw;
        }
        catch (Exception exception)
        {
            throw new Exception(exception.Message);
        }
    }

    private static async Task DecryptFileAsync(string filePath, byte[] aesKey)
    {
        try
        {
            var crypto = new BcCryptoCreator().FactoryMethod();
            // One encrypted chunk: 100 MB of data plus one AES block of padding.
            var buffer = new byte[100 * 1024 * 1024 + 16];

            using var inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Three characters are dropped whether or not they are ".pb", e.g. "a.zip" would
            // become "a.". A path shorter than three characters throws.
            var outputFileName = filePath[..^3]; // remove .pb if exists
            using var outputFileStream = new FileStream(outputFileName, FileMode.Create, FileAccess.Write, FileShare.None);


            var iv = new byte[16];
            // The first 16 bytes are the IV that EncryptFileAsync wrote.
            await inputFileStream.ReadAsync(iv, 0, iv.Length);


            int bytesRead;
            // Each read asks for one full encrypted chunk, so that chunk boundaries line up with
            // the chunks EncryptFileAsync wrote separately.
            while ((bytesRead = await inputFileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
            {
                var decryptedData = crypto.DecryptAes(buffer.Take(bytesRead).ToArray(), aesKey, iv);
                await outputFileStream.WriteAsync(decryptedData, 0, decryptedData.Length);
            }
        }
        catch (IOException ex)
        {
            // Both handlers rethrow a plain Exception with a prefixed message. DownloadFileAsync
            // then wraps it as PbException.
            throw new Exception("IO Exception: " + ex.Message);
        }
        catch (Exception ex)
        {
            throw new Exception("General Exception: " + ex.Message);
        }
    }

    #region Compare

    public async Task<ExecutionStatus> CompareChecksum(string localFilePath,
        string remoteFilePath, CancellationToken cancellationToken)
    {
        // The local hash is computed outside the try, so a failure reading the local file
        // propagates to the caller instead of returning Failed.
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

        // An ordinal, case-sensitive comparison. The remote side is lowercase hex without dashes,
        // so a match requires CalculateMd5 to produce the same form.
        return localChecksum == remoteChecksum
            ? ExecutionStatus.Success
            : ExecutionStatus.Failed;
    }

    public async Task<string> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken,
        string destinationId = "", string staticToken = "",string apiBaseUrl="")
    {

        try
        {
            // A path not found returns null. ComputeHash then throws on the null stream, which
            // becomes PbException and makes CompareChecksum return Failed.
            using var rawStream = await DownloadStreamAsync(filePath);

            
            using var md5 = MD5.Create();
            // The whole remote file is hashed from the response stream. The token only stops the
            // task from starting; it does not interrupt hashing already under way.
            var hashBytes = await Task.Run(() => md5.ComputeHash(rawStream), cancellationToken);
            // Produces 32 lowercase hex characters, e.g. bytes 0xAB 0x01 become "ab01".
            return BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant();
        }
        catch (Exception exception)
        {
            throw new PbException(exception.Message,
                $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }

    #endregion

    /// <summary>
    /// Exceptions from every attempt except the last are swallowed, each followed by the delay. The
    /// last attempt's exception, or a cancellation, propagates. With 3 attempts and 30 s, up to 60 s
    /// is spent waiting.
    /// With maxAttempts 0, the action never runs.
    /// </summary>
    private static async Task RetryAttemptAsync(Func<Task> action, int maxAttempts, TimeSpan delay)
    {
        var attempt = 1;

        // Runs at most maxAttempts times. The first success leaves the loop through the break.
        while (attempt <= maxAttempts)
        {
            try
            {
                await action();
                break;
            }
            catch (Exception e) when (attempt < maxAttempts && e is not OperationCanceledException)
            {
                // The delay takes no token, so a cancellation requested meanwhile is noticed only
                // by the action's own check.
                await Task.Delay(delay);
            }

            attempt++;
        }
    }
}
