/*
 * Moves backup files between the local disk and Google Drive, optionally AES-encrypting them on
 * the way up and decrypting them on the way down. Downloads and checksum lookups turn a
 * slash-separated remote path into a Drive file id by walking folder names from the WeldetorCloud
 * folder through the manager transfer. They then write the file to disk, hand it back as a stream,
 * or read its MD5. Uploads split the file list into up to four groups that run concurrently; each
 * group encrypts a file into a temp folder, makes sure the remote folder chain exists, uploads
 * with retries, optionally compares MD5s, and records status and timing on each FileBackupDetails.
 * Every operation first refreshes _driveService from the provider, and folder ids found or created
 * during uploads are cached per instance behind process-wide per-path locks.
 */
using System.Net;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading.Channels;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using Google;
using Google.Apis.Drive.v3;
using Google.Apis.Upload;
using EltaZa.Crypto;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.GoogleDriveTransfer;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using Google.Apis.Download;
using File = System.IO.File;
using Google.Apis.Drive.v3.Data;

namespace EltaZa.Transfer.GoogleDriveTransfer
{
    public class GoogleDriveFileTransfer : IBaseTransfer, IChecksumTransfer
    {
        /// <summary>
        /// Does the folder and file name-to-id lookups and folder creation; it is given the same
        /// provider delegate as this class.
        /// </summary>
        private readonly GoogleDriveManagerTransfer _managerTransfer;
        /// <summary>
        /// Holds the service from the latest provider call; each public operation and each uploaded
        /// file reassigns it before use.
        /// </summary>
        private DriveService? _driveService;
        /// <summary>
        /// Name of the Drive folder that download and checksum paths are resolved under when they
        /// don't already start with it.
        /// </summary>
        private const string DirectoryName = "WeldetorCloud";
        /// <summary>
        /// Called at the start of each operation to get a DriveService; its type allows null.
        /// </summary>
        private Func<Task<DriveService?>> _driveProvider;
        /// <summary>
        /// Maps folder paths such as "A/B" to Drive folder ids for EnsureFolderPathAsync; keys
        /// compare case-insensitively, and entries are only added, never removed, for the life of
        /// this instance.
        /// </summary>
        private readonly ConcurrentDictionary<string, string?> _folderIdCache;
        /// <summary>
        /// Static, so one SemaphoreSlim per folder path is shared by every instance in the process.
        /// It uses the default comparer, so unlike the cache, paths that differ only in case get
        /// separate locks.
        /// </summary>
        private static readonly ConcurrentDictionary<string, SemaphoreSlim> DirectoryLocks = new();
        /// <summary>
        /// Stores the provider and hands it to a new manager transfer; the folder cache starts
        /// empty and fills during uploads.
        /// </summary>
        public GoogleDriveFileTransfer(Func<Task<DriveService?>> driveServiceProvider)
        {
            _driveProvider = driveServiceProvider;
            _managerTransfer = new GoogleDriveManagerTransfer(_driveProvider);
            _folderIdCache = new ConcurrentDictionary<string, string?>(StringComparer.OrdinalIgnoreCase);

        }

        /// <summary>
        /// Downloads remotePath to localPath and, when aesKey is given, decrypts it into localPath
        /// minus its last three characters, then deletes the encrypted download. Example:
        /// report.txt.pb becomes report.txt. A non-Success download status is returned unchanged,
        /// and every exception is rethrown as a PbException carrying the class and method name.
        /// </summary>
        public async Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[]? aesKey = null)
        {
            try
            {
                _driveService = await _driveProvider();
                ExecutionStatus downloadResult = await DownloadFileByPathAsync(localPath, remotePath, _driveService);
                // Without a key there is nothing to decrypt, so the download status is returned as
                // is; decryption runs only after a Success.
                if ((ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), downloadResult.ToString()) != ExecutionStatus.Success || aesKey == null)
                {
                    return (ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), downloadResult.ToString());
                }

               
                await DecryptFileAsync(localPath, aesKey);
                // Deletes the encrypted copy only after DecryptFileAsync has read it to the end
                // and closed both streams.
                File.Delete(localPath);
                return ExecutionStatus.Success;
            }
            catch (GoogleApiException ex)
            {
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name + "\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name + "\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Returns the whole remote file loaded into memory and positioned at the start; the caller
        /// owns and disposes the stream. A path with no segments returns null, and a download that
        /// doesn't complete throws, wrapped as a PbException.
        /// </summary>
        public async Task<Stream?> DownloadStreamAsync(string remotePath)
        {
            try
            {
                _driveService = await _driveProvider();
                string[] pathParts = remotePath.Split(new char[]{'/'}, StringSplitOptions.RemoveEmptyEntries);
                if (pathParts.Length == 0) {
                    return null;
                }
                string fileName = pathParts.Last();
                string[] folderPathParts = pathParts.Take(pathParts.Length - 1).ToArray();
                string folderId;
                // A path that doesn't start with WeldetorCloud is taken as relative to that
                // folder; one that does has its first segment consumed here. Example: both
                // "Docs/a.txt" and "WeldetorCloud/Docs/a.txt" resolve to WeldetorCloud, then Docs,
                // then a.txt.
                if (pathParts.First() != DirectoryName) {
                    folderId = await _managerTransfer.GetFolderIdByNameAsync(DirectoryName, _driveService);
                }
                else {
                    folderId = await _managerTransfer.GetFolderIdByNameAsync(pathParts.First(), _driveService);
                    folderPathParts = folderPathParts.Skip(1).ToArray();
                }
                // Each folder name is looked up inside the previous one, so folderId ends as the
                // innermost folder's id.
                foreach (string folderName in folderPathParts) {
                    folderId = await _managerTransfer.GetFolderIdByNameAsync(folderName, _driveService, folderId);
                }
                string fileId = await _managerTransfer.GetFileIdByNameInFolderAsync(fileName, folderId, _driveService);
                var fileRequest = _driveService.Files.Get(fileId);
                // The full file is held in memory, so its size is bounded by available memory.
                var stream = new MemoryStream();
                var progress = await fileRequest.DownloadAsync(stream);
                if (progress.Status == DownloadStatus.Completed) {
                    // Rewinds so the caller reads from the first byte rather than from where
                    // DownloadAsync left the position.
                    stream.Seek(0, SeekOrigin.Begin);
                    return stream;
                }
                else {
                    throw new Exception($"Download from Google Drive did not complete successfully. Status: {progress.Status}");
                }
            }
            catch (GoogleApiException ex)
            {
                throw new PbException(ex.Message,
                    "Class:GoogleDriveService\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    "Class:GoogleDriveService\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Reverses EncryptFileAsync: reads the 16-byte IV stored at the start of the file, then
        /// decrypts the rest chunk by chunk with that same IV, writing to filePath minus its last
        /// three characters. IO errors and other errors are both rethrown as plain Exceptions whose
        /// message is prefixed with their kind.
        /// </summary>
        private async Task DecryptFileAsync(string filePath,byte[] aesKey)
        {
            try
            {
                ICrypto crypto = new BcCryptoCreator().FactoryMethod();
                // One encrypted chunk: 100 MB of data plus one AES block of padding.
                byte[] buffer = new byte[1024 * 1024 * 100 + 16];
                FileStream inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read,FileShare.ReadWrite);
                try
                {
                    // Drops the last three characters, which strips a ".pb" suffix like the one
                    // EncryptFileAsync adds; a path shorter than three characters makes Substring
                    // throw.
                    var destinationFilePath = filePath.Substring(0, filePath.Length - 3);
                    
                    FileStream outputFileStream = new FileStream(destinationFilePath, FileMode.Create, FileAccess.Write,FileShare.None);
                    try
                    {
                        // The first 16 bytes are the IV, matching the block EncryptFileAsync
                        // writes before any ciphertext.
                        byte[] iv = new byte[16];
                        await inputFileStream.ReadAsync(iv, 0, iv.Length);
                        int readBytes;
                        while ((readBytes = await inputFileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                        {
                            // Each read is decrypted on its own, so reads must line up with the
                            // encrypted chunks: a 100 MB plain chunk encrypts to 100 MB + 16
                            // bytes, exactly one buffer, and the last read holds whatever remains.
                            byte[] decryptedBuffer = crypto.DecryptAes(buffer.Take(readBytes).ToArray(), aesKey, iv);
                            await outputFileStream.WriteAsync(decryptedBuffer, 0, decryptedBuffer.Length);
                        }
                    }
                    finally
                    {
                        await outputFileStream.DisposeAsync();
                    }
                }
                finally
                {
                    await inputFileStream.DisposeAsync();
                }
            }
            catch (IOException e)
            {
                throw new Exception("IO Exception: " + e.Message);
            }
            catch (Exception e)
            {
                throw new Exception("General Exception: " + e.Message);
            }
        }

        /// <summary>
        /// Resolves a slash-separated Drive path to a file id the same way as DownloadStreamAsync
        /// and saves that file to savePath. Any exception, including a failed lookup, is rethrown
        /// as a PbException.
        /// </summary>
        private async Task<ExecutionStatus> DownloadFileByPathAsync(string savePath,
            string path, DriveService driveService)
        {
            try
            {
                string[] pathParts = path.Split(['/'], StringSplitOptions.RemoveEmptyEntries);
                if (pathParts.Length == 0)
                {
                    // An empty path, or one of only slashes, has no segments and fails without any
                    // Drive lookup.
                    return ExecutionStatus.Failed;
                }

                string fileName = pathParts.Last();
                string[] folderPathParts = pathParts.Take(pathParts.Length - 1).ToArray();
                string currentParentId;

                if (pathParts.First() != DirectoryName)
                {
                   currentParentId = await _managerTransfer.GetFolderIdByNameAsync(DirectoryName, driveService);
                }
                else
                {
                    currentParentId = await _managerTransfer.GetFolderIdByNameAsync(pathParts.First(), driveService);
                    folderPathParts = folderPathParts.Skip(1).ToArray();
                }
                
                foreach (string folderName in folderPathParts)
                {
                    currentParentId = await _managerTransfer.GetFolderIdByNameAsync(folderName, driveService, currentParentId);
                }

               string fileId = await _managerTransfer.GetFileIdByNameInFolderAsync(fileName, currentParentId, driveService);
                
                // The DriveService argument makes this call bind to the private fileId overload
                // rather than the public download method.
                return await DownloadFileAsync(fileId, savePath, driveService);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name + "\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
        }
        /// <summary>
        /// Downloads a file by id into memory and copies it to savePath when the downloader reports
        /// Completed. The returned status is the one last set by the ProgressChanged handler:
        /// Success on completion, NoStatus while downloading, Failed just before the handler throws
        /// on failure.
        /// </summary>
        private async Task<ExecutionStatus> DownloadFileAsync(string fileId, string savePath,DriveService driveService)
        {
            var fileRequest = driveService.Files.Get(fileId);
            ExecutionStatus status = ExecutionStatus.Success;
            try
            {
                using (var stream = new MemoryStream()) 
                {
                    fileRequest.MediaDownloader.ProgressChanged += progress => {
                        switch (progress.Status) {
                            case DownloadStatus.Completed: {
                                // FileMode.Create overwrites any existing file at savePath.
                                using(var fileStream = new FileStream(savePath, FileMode.Create, FileAccess.Write)) {
                                    stream.WriteTo(fileStream);
                                }
                                status = ExecutionStatus.Success;
                                break;
                            }
                            case DownloadStatus.Failed: {
                                status = ExecutionStatus.Failed;
                                throw new Exception("Download from Google drive failed");
                            }
                            case DownloadStatus.Downloading: {
                                // Intermediate progress sets NoStatus; it stays the result only if
                                // no later Completed report arrives.
                                status = ExecutionStatus.NoStatus;
                                break;
                            }
                            case DownloadStatus.NotStarted:
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    };
                    await fileRequest.DownloadAsync(stream);
                    return status;
                }
            }
            catch (GoogleApiException ex)
            {
                throw new PbException(ex.Message,
                    "Class:GoogleDriveService\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, 
                    "Class: GoogleDriveService\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
        }

        #region Upload
        /// <summary>
        /// Uploads the files in up to four concurrent groups and yields each FileBackupDetails once
        /// its upload is handled. Results come out one group at a time, in group order: every
        /// result of the first group is yielded before any of the second, while the later groups
        /// keep uploading and buffer their results in their channels.
        /// </summary>
        public async IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, [EnumeratorCancellation] CancellationToken cancellationToken)
        {
            // Sets the process-wide ServicePointManager protocols to TLS 1.2 and 1.3 before any
            // upload starts, which also affects other code in the process that relies on that
            // setting.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            // Five or more files use four groups; fewer use one group per file. Example: 3 files
            // give 3 groups, 7 files give 4. An empty list gives 0 groups, so nothing is started
            // or yielded.
            var numberOfGroups = uploadItem.FileBackupDetailsList.Count >= 5 ? 4 : uploadItem.FileBackupDetailsList.Count;

            // Files are grouped by Number modulo the group count, so with 4 groups the Numbers 2,
            // 6 and 10 share a group; groups are listed in the order their first member appears.
            var groupedFiles = uploadItem.FileBackupDetailsList
                .GroupBy(fd => fd.Number % numberOfGroups)
                .Select(group => group.ToList())
                .ToList();

            // One unbounded channel per group, so a group's uploads never wait for the reader to
            // catch up.
            var channels = new Channel<FileBackupDetails>[numberOfGroups];
            for (int i = 0; i < numberOfGroups; i++)
            {
                var channel = Channel.CreateUnbounded<FileBackupDetails>();
                var list = groupedFiles[i];
                // Copies the loop index because the for variable is shared by all closures; each
                // task then names its own temp folder.
                var i1 = i;
                _ = Task.Run(async () =>
                {
                    try
                    {
                        // Each group writes its encrypted temp files into its own folder, Temp-1
                        // to Temp-4, so groups don't share a temp directory.
                        await foreach (var fileDetails in NewUploadManyAsync(list, uploadItem, $"Temp-{i1 + 1}",
                                           cancellationToken))
                        {
                            await channel.Writer.WriteAsync(fileDetails, cancellationToken);
                        }

                        // Completing the writer ends ReadAllAsync for this channel once its
                        // buffered results are read.
                        channel.Writer.Complete();
                    }
                    catch (Exception e)
                    {
                        // Completing with the error ends the reading loop below when the group's
                        // upload throws or is cancelled, and passes the error on to the caller.
                        channel.Writer.Complete(e);
                    }
                }, cancellationToken);
                channels[i] = channel;
            }

            foreach (var channel in channels)
            {
                await foreach (var result in channel.Reader.ReadAllAsync(cancellationToken))
                {
                    yield return result;
                }
            }
        }

        /// <summary>
        /// Uploads one group's files one after another and yields each FileBackupDetails right
        /// after it is handled. Per-file errors are recorded on the item and the loop moves on to
        /// the next file.
        /// </summary>
        private async IAsyncEnumerable<FileBackupDetails> 
            NewUploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem, string rootDirectoryName
                ,[ EnumeratorCancellation] CancellationToken cancellationToken)
        {
            foreach (var fileBackupDetails in list)
            {
                var watch = Stopwatch.StartNew();
                // Starts empty so the Timeout branch and the final cleanup have a value even when
                // encryption throws before assigning it.
                string? localFilePath = string.Empty;
                
                try
                {
                    _driveService = await _driveProvider();
                    // With a key, the file is encrypted into the group's temp folder and that copy
                    // is uploaded; without one, the original file is uploaded and left in place
                    // afterwards.
                    localFilePath = uploadItem.AesKey != null 
                        ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey, rootDirectoryName, cancellationToken) 
                        : fileBackupDetails.LocalFilePath;

                    // An IOException while encrypting (a locked or missing file) reaches the catch
                    // below, which marks the file Failed.
                    if (localFilePath == null) {
                        continue;
                    }

                    // When verifying, the upload's own status is ignored and the MD5 comparison
                    // alone decides Success or Failed.
                    if (uploadItem.IsVerifying)
                    {
                        await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                        fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                        fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed ? "The file was not sent correctly" : string.Empty;
                    }
                    else
                    {
                        fileBackupDetails.ExecutionStatus = await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation raised by the upload marks just this file Canceled;
                    // cancellation during encryption arrives as a plain Exception from
                    // EncryptFileAsync and is recorded as Failed.
                    fileBackupDetails.ExecutionStatus = ExecutionStatus.Canceled;
                }
                catch (GoogleApiException ex)
                {
                    // Unlike other errors, a GoogleApiException is rethrown as a PbException,
                    // which ends this group and, in UploadIterativeAsync, completes its channel
                    // with that error.
                    throw new PbException(ex.Message,
                        "Class:" + GetType().Name + "\n" +
                        "Method: " + Utils.GetActualAsyncMethodName());
                }
                catch (Exception ex)
                {
                    // A timeout may come after the bytes reached Drive, so the remote MD5 is
                    // compared before deciding; a match counts as Success.
                    if (ex.Message.Contains("Timeout"))
                    {
                        fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                        fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed ? "The file was not sent correctly" : string.Empty;
                    }
                    else
                    { 
                        fileBackupDetails.ExecutionStatus = ExecutionStatus.Failed;
                        fileBackupDetails.MessageStatus = $"{ex.Message}\n{ex.InnerException}";
                    }
                }

                // The duration covers encryption, upload, verification and any retry delays for
                // this file, in milliseconds.
                watch.Stop();
                fileBackupDetails.DurationSendFile = watch.ElapsedMilliseconds;
                // Written as a formatted string in local time, month first, with a 24-hour clock.
                fileBackupDetails.DateOfEndSendFile = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");

                // Only encrypted temp copies are deleted; File.Exists is false for the empty
                // string, so a file whose encryption threw skips this.
                if (uploadItem.AesKey != null && System.IO.File.Exists(localFilePath))
                {
                    System.IO.File.Delete(localFilePath);
                }

                yield return fileBackupDetails;
            }
        }

        /// <summary>
        /// Uses the same grouping as UploadIterativeAsync, but all groups run to the end and the
        /// combined list is returned at once, group by group. The items are the objects from
        /// uploadItem, updated in place; if any group throws, WhenAll throws and no list is
        /// returned.
        /// </summary>
        public async Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken)
        {
            var numberOfGroups = uploadItem.FileBackupDetailsList.Count >= 5 ? 4 : uploadItem.FileBackupDetailsList.Count;
            var groupedFiles = uploadItem.FileBackupDetailsList
                .GroupBy(fd => fd.Number % numberOfGroups)
                .Select(group => group.ToList())
                .ToList();
            Task<List<FileBackupDetails>>[] tasks = new Task<List<FileBackupDetails>>[numberOfGroups];
            var i = 0;
            foreach (var list in groupedFiles)
            {
                // Each group's task starts here; i is read at call time, so the folders are named
                // Temp-1, Temp-2 and so on.
                tasks[i] = UploadManyAsync(list, uploadItem, $"Temp-{i + 1}", cancellationToken);
                i++;
            }
            return (await Task.WhenAll(tasks)).SelectMany(r => r).ToList();
        }

        /// <summary>
        /// Batch counterpart of NewUploadManyAsync: handles the group's files in order with the
        /// same encryption, verification, timeout and cleanup rules, and returns the list it was
        /// given once every file is done.
        /// </summary>
        private async Task<List<FileBackupDetails>> UploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem, string rootDirectoryName, CancellationToken cancellationToken)
        {
            foreach (FileBackupDetails fileBackupDetails in list)
            {
                var watch = Stopwatch.StartNew();
                string? localFilePath = string.Empty;

                try
                {
                    _driveService = await _driveProvider();
                    localFilePath = uploadItem.AesKey != null
                        ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey, rootDirectoryName, cancellationToken)
                        : fileBackupDetails.LocalFilePath;

                    // An IOException while encrypting reaches the catch below, which marks the file
                    // Failed.
                    if (localFilePath == null)
                        continue;

                    if (uploadItem.IsVerifying)
                    {
                        await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                        fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                        fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed ? "The file was not sent correctly" : string.Empty;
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
                catch (GoogleApiException ex)
                {
                    throw new PbException(ex.Message,
                        "Class:" + GetType().Name + "\n" +
                        "Method: " + Utils.GetActualAsyncMethodName());
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("Timeout"))
                    {
                        fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
                        fileBackupDetails.MessageStatus = fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed ? "The file was not sent correctly" : string.Empty;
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
                {
                    File.Delete(localFilePath);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns Failed when the local and remote MD5 checksums differ, and when the remote file
        /// or its checksum can't be read.
        /// </summary>
        private async Task<ExecutionStatus> CompareChecksum(string? localFilePath, string remoteFilePath, CancellationToken cancellationToken)
        {
            // Computed outside the try, so only failures of the remote lookup are turned into
            // Failed.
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
            // Plain ordinal string equality, so both checksums must use the same text form,
            // including letter case.
            return localChecksum == remoteChecksum
                ? ExecutionStatus.Success
                : ExecutionStatus.Failed;
        }

        /// <summary>
        /// Writes a 16-byte random IV and then the AES-encrypted chunks into a file named
        /// &lt;name&gt;.pb under the temp directory. It returns that path; an IOException is
        /// passed on to the caller.
        /// </summary>
        private async Task<string> EncryptFileAsync(string filePath, byte[] aesKey,string rootDirectoryName
            ,CancellationToken cancellationToken)
        {
            try
            {
                var fileInfo = new FileInfo(filePath);
                ICrypto crypto = new BcCryptoCreator().FactoryMethod();
                // Temp files go on the fixed partition with the most free space, under TempBackup.
                // Example: a partition named D:\ gives D:\TempBackup. With no fixed partitions the
                // name is null, and the path becomes just \TempBackup.
                var drivePath = new BackupFile().GetPartitionList(PartitionType.Fixed)
                    .MaxBy(p => p.TotalFreeSpace)?.Name.TrimEnd('\\', '/') + @"\TempBackup";
                var account = new WindowsAccountManagement();
                var usersControl = new Dictionary<string, FileSystemRights>
                {
                    {"Authenticated Users", FileSystemRights.FullControl}
                };
                // Grants Authenticated Users full control on the temp root before any file is
                // written there.
                account.SetUserAccessRuleToDirectory(usersControl,drivePath, true);
                string destDirPath = drivePath+"\\"+rootDirectoryName;
                // Example: with group folder Temp-2 and input report.docx, the copy is
                // D:\TempBackup\Temp-2\report.docx.pb.
                string pathOfNewFile = destDirPath + "\\" + fileInfo.Name + ".pb";

                if (!Directory.Exists(destDirPath))
                {
                    Directory.CreateDirectory(destDirPath);
                }

                // Reads up to 100 MB at a time and encrypts each chunk separately, which is why
                // decryption reads 16 bytes more per chunk.
                byte[] buffer = new byte[1024 * 1024 * 100]; 
                byte[] iv = new byte[16];
                // A fresh random IV for each file, stored in the clear as its first 16 bytes so
                // DecryptFileAsync can read it back; every chunk of the file reuses it.
                RandomNumberGenerator.Fill(iv);

                using var inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read,FileShare.ReadWrite);
                using var outputFileStream = new FileStream(pathOfNewFile, FileMode.Create, FileAccess.Write,FileShare.None);
                await outputFileStream.WriteAsync(iv, 0, iv.Length, cancellationToken);
                int readBytes;
                while ((readBytes = await inputFileStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Take(readBytes) trims the buffer to the bytes actually read, so the last,
                    // shorter chunk carries no leftover bytes from the previous read.
                    byte[] encrypt = crypto.EncryptAes(buffer.Take(readBytes).ToArray(), aesKey, iv);
                    await outputFileStream.WriteAsync(encrypt, 0, encrypt.Length, cancellationToken);
                }
                return pathOfNewFile;
            }
            catch (IOException)
            {
                // An IOException is rethrown unchanged; any other error, cancellation included,
                // becomes a plain Exception carrying only the message.
                throw;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Resolves remoteFilePath under WeldetorCloud as the download paths do and returns Drive's
        /// md5Checksum for the file. Every failure, such as an unknown folder, an unknown file, a
        /// file without a checksum or a path with no folder segment, is rethrown as a PbException;
        /// GoogleApiException messages pass through as is, others get an error prefix naming the
        /// path.
        /// </summary>
        public async Task<string> GetChecksumFileAsync(string remoteFilePath, CancellationToken cancellationToken,string destinationId = "", string staticToken ="", string apiBaseUrl = "")
        {
            try
            {
                _driveService = await _driveProvider();
                string[] parts = remoteFilePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                var fileName = parts.Last();
                var foldersPath = string.Join("/", parts.Take(parts.Count() - 1));
                var foldersPathParts = foldersPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                var isDirectoryName = false;
                string folderParentName;
                if (foldersPathParts.First() != DirectoryName)
                {
                    folderParentName = DirectoryName;
                    isDirectoryName = true;
                }
                else
                {
                    folderParentName = foldersPathParts.First();
                }
                string? currentParentId = await _managerTransfer.GetFolderIdByNameAsync(folderParentName, _driveService);

                if (string.IsNullOrEmpty(currentParentId))
                {
                    throw new PbException("There is no such folder : '" + folderParentName + "'");
                }
                // Skips the first segment when it is already WeldetorCloud. Example:
                // "WeldetorCloud/Docs/a.txt" walks only Docs, and "Docs/a.txt" starts at index 0
                // and also walks only Docs, beneath WeldetorCloud.
                int startIndex = !isDirectoryName ? 1 : 0;
                if (foldersPathParts.Length > startIndex)
                {
                    for (int i = startIndex; i < foldersPathParts.Length; i++)
                    {
                        string folderName = foldersPathParts[i];
                        currentParentId = await _managerTransfer.GetFolderIdByNameAsync(folderName, _driveService, currentParentId);
                    }
                }
                if (string.IsNullOrEmpty(currentParentId))
                {
                    throw new PbException("There is no such folder : '" + foldersPath + "'");
                }

                var request = _driveService.Files.List();
                // Escapes backslashes and single quotes so the name can sit inside the quoted
                // value of the Drive query.
                var escapedFileName = fileName.Replace("\\", "\\\\").Replace("'", "\\'");
                request.Q = $"'{currentParentId}' in parents and name='{escapedFileName}' and trashed=false";
                // Asks Drive only for the fields used here, including md5Checksum.
                request.Fields = "files(id, name, md5Checksum)"; 
                var result = await request.ExecuteAsync(cancellationToken);
                // If several files in that folder share the name, the first one returned is used.
                var file = result.Files.FirstOrDefault();

                if (file == null)
                {
                    throw new FileNotFoundException($"File '{fileName}' not found in '{foldersPath}'.");
                }

                // An empty md5Checksum throws instead of returning an empty string for comparison.
                return !string.IsNullOrEmpty(file.Md5Checksum) 
                    ? file.Md5Checksum : throw new Exception("File '" + fileName + "' does not have an MD5 checksum available.");
            }
            catch (GoogleApiException ex)
            {
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name + "\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
            catch (Exception ex)
            {
                throw new PbException("Error while getting checksum for file '" + remoteFilePath + "': " + ex.Message);
            }
        }
        
        /// <summary>
        /// Returns the Drive id of the last folder in folderPath, finding or creating each folder
        /// from the top down, or null for an empty path. Each prefix is cached once resolved, and a
        /// per-path lock with a second cache check makes concurrent uploads into the same folder
        /// wait for one another instead of each creating it. Example: "A/B" resolves and caches
        /// "A", then looks for B inside A and caches "A/B".
        /// </summary>
        private async Task<string?> EnsureFolderPathAsync(string folderPath,DriveService? driveService, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(folderPath))
                return null;

            // A hit on the full path skips all lookups; this method stores only non-empty ids.
            if (_folderIdCache.TryGetValue(folderPath, out var cachedFolderId))
                return cachedFolderId;
            var parts = folderPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // A null parent means the first segment is looked up without a parent folder.
            string? parentId = null; 
            var currentPath = string.Empty;

            foreach (var part in parts)
            {
                currentPath = string.IsNullOrEmpty(currentPath) ? part : currentPath + "/" + part;
                if (_folderIdCache.TryGetValue(currentPath, out var cachedPartId))
                {
                    parentId = cachedPartId;
                    continue;
                }
                // Only segments not yet cached take the lock, so cached prefixes cost no waiting.
                var dirLock = DirectoryLocks.GetOrAdd(currentPath, _ => new SemaphoreSlim(1, 1));
                await dirLock.WaitAsync(cancellationToken);
                try
                {
                    // Checks again after the wait, since another task may have resolved this path
                    // meanwhile; the continue still runs the finally block, so the lock is
                    // released.
                    if (_folderIdCache.TryGetValue(currentPath, out var innerCachedId))
                    {
                        parentId = innerCachedId;
                        continue;
                    }

                    var currentId =
                        await _managerTransfer.GetFolderIdByNameAsync(part, driveService, parentId)
                            .ConfigureAwait(false);

                    if (string.IsNullOrEmpty(currentId))
                    {
                        // Creation is requested by full path, and since it reports only success,
                        // the id is then looked up again under the same parent.
                        bool createSuccess = await 
                            _managerTransfer.CreateDirectoryAsync(currentPath).ConfigureAwait(false);
                        if (!createSuccess)
                        {
                            throw new PbException("Failed to create folder '" + currentPath + "'.");
                        }

                        // Get again folder ID
                        currentId = await _managerTransfer.GetFolderIdByNameAsync(part, driveService, parentId)
                            .ConfigureAwait(false);
                    }

                    if (string.IsNullOrEmpty(currentId))
                    {
                        throw new PbException("Folder '" + currentPath + "' could not be found or created.");
                    }

                    // Cached only after a non-empty id is confirmed and before the lock is
                    // released, so waiting tasks find it in their second check.
                    _folderIdCache[currentPath] = currentId;
                    parentId = currentId;
                }
                finally
                {
                    dirLock.Release();
                }
            }
            return parentId;
        }
        
        /// <summary>
        /// Uploads one local file as a new Drive file named after the last path segment, inside the
        /// folder chain given by the earlier segments, which is created if not found. Attempts are
        /// retried up to retryAttempt times, 30 seconds apart; the result is Success on completion
        /// and stays NoStatus when retryAttempt is 0, because no attempt runs. Cancellation is
        /// rethrown as is, and other errors become PbException.
        /// </summary>
        private async Task<ExecutionStatus> UploadFileAsync(string localFilePath, string remoteFilePath
            ,byte retryAttempt ,CancellationToken cancellationToken)
        {
            try
            {
                ExecutionStatus status = ExecutionStatus.NoStatus;
                _driveService = await _driveProvider();
                string[] pathParts = remoteFilePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
                if (pathParts.Length == 0)
                {
                    throw new PbException("Remote file path is empty.",
                        "Class:GoogleDriveService\n" +
                        "Method: " + Utils.GetActualAsyncMethodName());
                }

                string itemName = pathParts.Last();
                // Example: "Docs/Reports/a.pb" gives item a.pb and parent path Docs/Reports, while
                // "a.pb" alone has no parent path. Unlike the download paths, nothing is prefixed
                // with WeldetorCloud here; the first segment is looked up without a parent.
                string parentPath = pathParts.Length > 1
                    ? string.Join("/", pathParts.Take(pathParts.Length - 1))
                    : string.Empty;

                string? folderId = null;

                if (!string.IsNullOrEmpty(parentPath))
                {
                    string? parentFolderId = await EnsureFolderPathAsync(parentPath, _driveService, cancellationToken);
                    folderId = parentFolderId;
                }

                await RetryAttemptAsync(async () =>
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    var fileMetadata = new Google.Apis.Drive.v3.Data.File
                    {
                        Name = itemName,
                        Parents = folderId == null ? null : new List<string> { folderId }
                    };
                    // The file is opened again on every attempt, so each retry uploads from the
                    // first byte.
                    using var stream = new FileStream(localFilePath, FileMode.Open);

                    // Files.Create adds a new Drive file; a file with the same name in that folder
                    // is not replaced.
                    var request = _driveService.Files.Create(fileMetadata, stream, "application/octet-stream");
                    // Only the new file's id is requested back.
                    request.Fields = "id";

                    var result = await request.UploadAsync(cancellationToken);
                    // Upload statuses other than Completed and Failed leave status unchanged.
                    switch (result.Status)
                    {
                        case UploadStatus.Completed:
                            status = ExecutionStatus.Success;
                            break;
                        case UploadStatus.Failed:
                            status = ExecutionStatus.Failed;
                            // Thrown so that the attempt is retried; the last one passes it on.
                            throw result.Exception;
                    }
                }, retryAttempt,TimeSpan.FromSeconds(30d));

                return status;
            }
            //Google Drive Exception 
            catch (GoogleApiException ex)
            {
                throw new PbException(ex.Message,
                    "Class:GoogleDriveService\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
            catch (OperationCanceledException)
            {
                // Rethrown unwrapped so the upload loops can mark the file Canceled.
                throw;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    "Class:GoogleDriveService\n" +
                    "Method: " + Utils.GetActualAsyncMethodName());
            }
        }
        
        /// <summary>
        /// Runs the action up to maxAttempts times. Failures before the last attempt are swallowed
        /// after a delay, and a failure on the last attempt, or a cancellation, propagates. For example, 3 attempts
        /// with a 30-second delay can wait 60 seconds in total. With maxAttempts at 0 or below, the
        /// action never runs.
        /// </summary>
        private async Task RetryAttemptAsync(Func<Task> action, int maxAttempts, TimeSpan delay)
        {
            var attempt = 1;
            while (attempt <= maxAttempts)
            {
                try
                {
                    await action();
                    // A successful attempt leaves the loop at once, so on success the action runs
                    // only once.
                    break;
                }
                catch (Exception e) when (attempt < maxAttempts && e is not OperationCanceledException)
                {
                    
                    // The delay takes no cancellation token, so a cancel during the wait is
                    // noticed when the next attempt checks the token.
                    await Task.Delay(delay);
                }
                attempt++;
            }
        }
        #endregion
    }
}
