/*
 * Moves files between local disk and Backblaze B2 buckets through a B2Client, where a remote
 * path's first segment is always the bucket name and the rest is the key. Uploads split the files
 * into up to four groups that run concurrently, each through the same per-file pipeline: optional
 * AES encryption into a temp file, upload with retries, and an optional MD5 check against the
 * stored copy. Files of 200 MB or more are sent as multipart large files in 100 MB parts. Static
 * caches shared by all instances make sure each remote directory is checked or created once per
 * process. Downloads can decrypt a file whose format is a 16-byte IV followed by encrypted 100 MB
 * chunks, which is the format EncryptFileAsync writes.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using B2Net;
using B2Net.Models;
using EltaZa.Crypto;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using Utils = SelbeRio.Common.Utils;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Channels;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Models;

namespace EltaZa.Transfer.BackblazeTransfer
{
    public class BackblazeFileTransfer : IBaseTransfer, IChecksumTransfer
    {
        /// <summary>
        /// Used for every bucket, file and large-file call made directly by this class.
        /// </summary>
        private readonly B2Client _b2Client;
        /// <summary>
        /// Handles directory checks, directory creation and bucket lookup, and wraps the same
        /// client.
        /// </summary>
        private readonly BackblazeManagerTransfer _managerTransfer;
        
        /// <summary>
        /// Remote directory paths ("bucket/dir") already confirmed or created. Because it is
        /// static, it lasts for the life of the process and is shared by every instance, so a
        /// cached directory is never checked remotely again.
        /// </summary>
        private static readonly ConcurrentDictionary<string, bool> FolderCache = new();
        /// <summary>
        /// One single-slot semaphore per remote directory path, so concurrent upload groups don't
        /// check and create the same directory at the same time. Entries are added and never
        /// removed.
        /// </summary>
        private static readonly ConcurrentDictionary<string, SemaphoreSlim> DirectoryLock = new();

        public BackblazeFileTransfer(B2Client b2Client)
        {
            // This setting is process-wide, not per client. It is the larger of 100 and ten per
            // core, so 16 cores give 160 connections and 4 cores give 100.
            ServicePointManager.DefaultConnectionLimit = Math.Max(100, Environment.ProcessorCount * 10);

            _b2Client = b2Client;
            _managerTransfer = new BackblazeManagerTransfer(_b2Client);
        }

        /// <summary>
        /// When aesKey is given, localPath must be the encrypted download path ending in a
        /// three-character suffix such as ".pb". The decrypted copy is written next to it without
        /// that suffix, and the encrypted file is then deleted.
        /// </summary>
        public async Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath,
                    byte[] aesKey = null)
        {
            try
            {
                // "bucket/a/b.txt" gives bucket "bucket" and key "a/b.txt". Empty segments from
                // leading or doubled slashes are dropped.
                var splitPath = remotePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                var bucketName = splitPath.First();
                var backblazeFilePath = string.Join('/', splitPath.Skip(1));

                var status = await DownloadBackblazeFileAsync(backblazeFilePath, bucketName, localPath);
                
                // Decryption runs only after a successful download that carries a key. Any other
                // status is returned as it is, converted by name into the return type.
                if (ExecutionStatus.Success.ToString() != status.ToString() || aesKey == null)
                    return (ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), status.ToString());
               
                await DecryptFileAsync(localPath, aesKey);
                // Only the downloaded encrypted file is deleted here. The decrypted file written
                // by DecryptFileAsync remains.
                File.Delete(localPath);

                return (ExecutionStatus)Enum.Parse(typeof(ExecutionStatus), status.ToString());
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }


        private async Task<ExecutionStatus> DownloadBackblazeFileAsync(string fileName, string bucketName,
            string localSavePath)
        {
            try
            {
                var buckets = await _b2Client.Buckets.GetList();
                // The bucket name match ignores case, so "Backups" finds a bucket named "backups".
                var bucket = buckets.FirstOrDefault(b => b.BucketName.Equals(bucketName, StringComparison.InvariantCultureIgnoreCase));

                if (bucket == null)
                    return ExecutionStatus.Failed; // Bucket not found

                // Retrieve files list with prefix if needed
                var fileResponse = await _b2Client.Files.GetListWithPrefixOrDemiliter(string.Empty, fileName, "/", 1, bucket.BucketId);
                // Only a record whose name equals the key exactly is accepted. Any other name
                // returned by the listing gives Failed.
                var fileRecord = fileResponse.Files.FirstOrDefault(f => f.FileName == fileName);

                if (fileRecord == null)
                    return ExecutionStatus.Failed; // File not found

                // Download file asynchronously
                B2File file = await _b2Client.Files.DownloadById(fileRecord.FileId);

                if (file?.FileData == null)
                    return ExecutionStatus.Failed; // Failed to download file

                // Save file efficiently using async stream copying
                using FileStream destinationStream = new FileStream(localSavePath, FileMode.Create, FileAccess.Write, FileShare.None);
                // FileMode.Create above overwrites an existing local file of the same name.
                await file.FileData.CopyToAsync(destinationStream);

                return ExecutionStatus.Success; // File downloaded and saved successfully
            }
            catch (OperationCanceledException)
            {
                // A cancellation becomes a Canceled status rather than an exception. Every other
                // error is wrapped as PbException.
                return ExecutionStatus.Canceled; // Operation canceled
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }


        /// <summary>
        /// Downloads by bucket name and key instead of by file id. It returns the live response
        /// stream, or null when there is no data or the stream can't be read.
        /// </summary>
        public async Task<Stream> DownloadStreamAsync(string remotePath)
        {
            try
            {
                var splitPath = remotePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                var bucketName = splitPath.First();  // Extract bucket name from the path
                var backblazeFilePath = string.Join('/', splitPath.Skip(1));  // Extract file path within the bucket

                // Download the file as a stream from Backblaze
                var result = await _b2Client.Files.DownloadByName(backblazeFilePath, bucketName);

                // Ensure the stream is not null and can be read
                var stream = result?.FileData;
                if (stream == null || !stream.CanRead)
                    return null;

                return result.FileData;  // Return the downloaded stream
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }



        /// <summary>
        /// Reverses EncryptFileAsync. The first 16 bytes are the IV, and each following read of up
        /// to 100 MB + 16 bytes is decrypted on its own with that same IV, matching how each 100 MB
        /// plaintext chunk was encrypted.
        /// </summary>
        private static async Task DecryptFileAsync(string filePath, byte[] aesKey)
        {
            try
            {
                ICrypto crypto = new BcCryptoCreator().FactoryMethod();
                // One encrypted chunk: 100 MB of data plus one AES block of padding.
                const int maxBufferSize = 1024 * 1024 * 100 + 16;
                var buffer = new byte[maxBufferSize];

                using var inputFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // Drops the last three characters: "C:\dl\report.txt.pb" becomes
                // "C:\dl\report.txt". That path is created or overwritten.
                string tempDecryptedFile = filePath[..^3]; // Remove .pb extension
                using var outputFileStream = new FileStream(tempDecryptedFile, FileMode.Create, FileAccess.Write, FileShare.None);

                byte[] iv = new byte[16];
                // The IV has to be consumed before the loop so that the first ciphertext chunk
                // starts at byte 16.
                await inputFileStream.ReadAsync(iv, 0, iv.Length);

                int bytesRead;
                while ((bytesRead = await inputFileStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // Copies only the bytes actually read, so the final short chunk is not padded
                    // with stale buffer contents.
                    byte[] decryptedChunk = crypto.DecryptAes(buffer.Take(bytesRead).ToArray(),aesKey, iv);


                    await outputFileStream.WriteAsync(decryptedChunk, 0, decryptedChunk.Length);
                }
            }
            catch (IOException ioEx)
            {
                // Both handlers rethrow as a plain Exception with a prefix. DownloadFileAsync then
                // wraps it again as PbException.
                throw new Exception("IO Exception: " + ioEx.Message);
            }
            catch (Exception ex)
            {
                throw new Exception("General Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Streams results as files finish. Each group uploads on its own Task.Run and writes its
        /// results to its own unbounded channel, which this method drains.
        /// </summary>
        public async IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken)
        {
            // Up to four groups: 10 files give 4 groups, 3 files give 3. With an empty list,
            // GroupBy never computes a key, so no group, channel or task is created and nothing is
            // yielded.
            int numberOfGroups = uploadItem.FileBackupDetailsList.Count >= 5 ? 4 : uploadItem.FileBackupDetailsList.Count;

            // Files are grouped by Number modulo the group count, so with 4 groups the Numbers 1,
            // 5 and 9 share a group.
            var fileGroups = uploadItem.FileBackupDetailsList
                .GroupBy(fd => fd.Number % numberOfGroups)
                .Select(group => group.ToList())
                .ToList();

            var channels = new Channel<FileBackupDetails>[numberOfGroups];

            for (int i = 0; i < numberOfGroups; i++)
            {
                channels[i] = Channel.CreateUnbounded<FileBackupDetails>();

                var list = fileGroups[i];
                var channel = channels[i];
                // A per-iteration copy, so each task keeps its own index for its temp directory
                // name (Temp-1, Temp-2, …).
                var i1 = i;
                _ = Task.Run(async () =>
                {
                    try
                    {
                        await foreach (var file in NewUploadManyAsync(list, uploadItem, $"Temp-{i1 + 1}", cancellationToken))
                            await channel.Writer.WriteAsync(file, cancellationToken);

                        // Completing the writer is what ends the reader's ReadAllAsync loop for
                        // this channel. Without it, the drain loop below would wait forever.
                        channel.Writer.Complete(null);
                    }
                    catch (Exception e)
                    {
                        // Completing the writer with the error lets the reader's ReadAllAsync loop
                        // end when uploading throws, and passes the error on to the caller.
                        channel.Writer.Complete(e);
                    }
                }, cancellationToken);
            }

            // Channels are drained one after another, so every result of group 1 is yielded before
            // any of group 2. The other groups keep uploading meanwhile and buffer their results
            // in their unbounded channels.
            foreach (var channel in channels)
                await foreach (var file in channel.Reader.ReadAllAsync(cancellationToken))
                    yield return file;
        }



        /// <summary>
        /// Handles one group in sequence and yields each file's details as soon as its status,
        /// duration and end time are set. rootDirectoryName keeps this group's encrypted temp files
        /// apart from those of groups running at the same time.
        /// </summary>
        private async IAsyncEnumerable<FileBackupDetails> NewUploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem, string rootDirectoryName, [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken)
        {
            foreach (var fileBackupDetails in list)
            {
                Stopwatch watch = Stopwatch.StartNew();
                string localFilePath = string.Empty;
                try
                {
                    // With a key, the file uploaded and checksummed is the encrypted temp copy,
                    // not the original.
                    localFilePath = uploadItem.AesKey != null
                        ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey,  rootDirectoryName, cancellationToken)
                        : fileBackupDetails.LocalFilePath;
                    // An IOException while encrypting (a locked or missing file) reaches the catch
                    // below, which marks the file Failed.
                    if (localFilePath == null)
                        continue;

                    if (uploadItem.IsVerifying)
                    {
                        // When verifying, the upload's returned status is ignored. The result
                        // comes only from comparing the local and remote MD5.
                        await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt, cancellationToken);
                        fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath, fileBackupDetails.RemoteFilePath, cancellationToken);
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
                catch (Exception ex)
                {
                    if (ex.Message.Contains("Timeout"))
                    {
                        // An error message containing "Timeout" may still mean the upload landed.
                        // The remote copy is hashed instead, and the file is reported Success only
                        // if it matches.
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
                // Deletion of the temp file below runs only after the consumer asks for the next
                // item. In UploadIterativeAsync that happens right after the channel write.
                yield return fileBackupDetails;

                // Only encrypted temp copies are deleted. Without a key, localFilePath is the
                // user's own file and is left alone.
                if (uploadItem.AesKey != null && File.Exists(localFilePath))
                    File.Delete(localFilePath);
            }
        }


        /// <summary>
        /// Batch form of UploadIterativeAsync. It uses the same grouping, runs the groups
        /// concurrently and returns all results at once, flattened in group order.
        /// </summary>
        public async Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem,
            CancellationToken cancellationToken)
        {

            var numberOfGroups = uploadItem.FileBackupDetailsList.Count >= 5 ? 4 : uploadItem.FileBackupDetailsList.Count;

            var fileGroups = uploadItem.FileBackupDetailsList.GroupBy(fd => fd.Number % numberOfGroups)
                .Select(g => g.Select(fd => fd).ToList()).ToList();

            var tasks = new Task<List<FileBackupDetails>>[numberOfGroups];
            var i = 0;
            foreach (var list in fileGroups)
            {
                // The group count from the line above sizes the array, so i stays within it while
                // filling one task per group.
                tasks[i] = UploadManyAsync(list, uploadItem, $"Temp-{i + 1}", cancellationToken);
                i++;
            }

            return (await Task.WhenAll(tasks)).SelectMany(r => r).ToList();
        }

        /// <summary>
        /// Sets the status fields on each item in place and returns the same list instance it was
        /// given.
        /// </summary>
        private async Task<List<FileBackupDetails>> UploadManyAsync(List<FileBackupDetails> list, UploadItem uploadItem,
            string rootDirectoryName, CancellationToken cancellationToken)
        {
            
            foreach (var fileBackupDetails in list)
            {
                Stopwatch watch = Stopwatch.StartNew();
                string localFilePath = string.Empty;
                try
                {
                    localFilePath = uploadItem.AesKey != null
                        ? await EncryptFileAsync(fileBackupDetails.LocalFilePath, uploadItem.AesKey,
                            rootDirectoryName, cancellationToken)
                        : fileBackupDetails.LocalFilePath;


                    // An IOException while encrypting reaches the catch below, which marks the file
                    // Failed.
                    if (localFilePath == null)
                        continue;

                    if (uploadItem.IsVerifying)
                    {
                        await UploadFileAsync(localFilePath, fileBackupDetails.RemoteFilePath, uploadItem.RetryAttempt,
                            cancellationToken);
                        fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath,
                            fileBackupDetails.RemoteFilePath, cancellationToken);
                        fileBackupDetails.MessageStatus =
                            fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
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
                catch (Exception ex)
                {
                    if (ex.Message.Contains("Timeout"))
                    {
                        fileBackupDetails.ExecutionStatus = await CompareChecksum(localFilePath,
                            fileBackupDetails.RemoteFilePath, cancellationToken);
                        fileBackupDetails.MessageStatus =
                            fileBackupDetails.ExecutionStatus == ExecutionStatus.Failed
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


                // The temp copy is deleted before the next file is encrypted, so a group never
                // holds more than one temp file at a time.
                if (uploadItem.AesKey != null && File.Exists(localFilePath))
                    File.Delete(localFilePath);
            }

            return list;
        }

        /// <summary>
        /// Only exceptions trigger a retry. A returned Failed status ends the loop at once. With
        /// retryAttempt 0 no upload is tried and Failed is returned.
        /// </summary>
        private async Task<ExecutionStatus> UploadFileAsync(string localFilePath, string remoteFilePath,
            byte retryAttempt, CancellationToken cancellationToken)
        {
            try
            {
                // Failed is the fallback when the attempt returns a result not handled by the
                // switch, such as Canceled.
                var status = ExecutionStatus.Failed;
                // Each failed attempt waits 30 seconds before the next one. The exception from the
                // final attempt propagates and is wrapped as PbException; a cancellation is not.
                await RetryAttemptAsync(async () =>
                    {
                       
                        cancellationToken.ThrowIfCancellationRequested();

                        // status is captured by the lambda, so the value left after the last
                        // attempt that ran is the one returned.
                        var result = await UploadBackblazeFileAsync(localFilePath, remoteFilePath, cancellationToken);

                        switch (result)
                        {
                            case ExecutionStatus.Success:
                                status = ExecutionStatus.Success;
                                break;
                            case ExecutionStatus.Failed:
                                status = ExecutionStatus.Failed;
                                break;
                        }

                        return;

                    },
                    retryAttempt, TimeSpan.FromSeconds(30));

                
                return status;
            }
            catch (OperationCanceledException)
            {
                // Rethrown as it is so that callers can tell a cancellation apart and mark the
                // file Canceled.
                throw;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }


        /// <summary>
        /// Ensures the remote directory exists, resolves the bucket, then picks a single upload or
        /// a multipart upload by size.
        /// </summary>
        private async Task<ExecutionStatus> UploadBackblazeFileAsync(string localFilePath, string remoteFilePath,
            CancellationToken cancellationToken)
        {
            Dictionary<string, string> fileInfo = null;
            try
            {
                var fileInfo1 = new FileInfo(localFilePath);
                long fileSize = fileInfo1.Length;

                if (!File.Exists(localFilePath) || string.IsNullOrWhiteSpace(remoteFilePath))
                    return ExecutionStatus.Failed;

                // Split the remote file path correctly and get the directory structure
                var pathParts = remoteFilePath.Split(['/', '\\'],
                    StringSplitOptions.RemoveEmptyEntries);

                // Everything except the file name: "bucket/dir". With only one part this is empty,
                // and the check below returns Failed.
                var remotePathForCreate = string.Join('/', pathParts.Take(pathParts.Length - 1));

                if (pathParts.Length < 2)
                    return ExecutionStatus.Failed;
                
                var dirLock = DirectoryLock.GetOrAdd(remotePathForCreate, _ => new SemaphoreSlim(1, 1));

                // Tracks whether the wait finished, so a cancellation thrown by WaitAsync does not
                // release a slot that was never taken.
                bool lockTaken = false;
                try
                {
                    await dirLock.WaitAsync(cancellationToken).ConfigureAwait(false);
                    lockTaken = true;

                    // The check and the insert both happen inside the per-directory lock, so only
                    // one group makes the remote calls for a given directory.
                    if (!FolderCache.ContainsKey(remotePathForCreate))
                    {
                        if (!await _managerTransfer.IsDirectoryExistsAsync(remotePathForCreate).ConfigureAwait(false))
                        {
                            if (!await _managerTransfer.CreateDirectoryAsync(remotePathForCreate).ConfigureAwait(false))
                            {
                                return ExecutionStatus.Failed;
                            }
                        }

                        FolderCache[remotePathForCreate] = true;
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        dirLock.Release();
                    }
                }

                var bucketName = pathParts[0];
                var bucketId = await _managerTransfer.GetOrCreateBucket(bucketName);
                // The key inside the bucket, for example "dir/file.bin".
                var relativeFilePath = string.Join("/", pathParts.Skip(1));

                // The cutoff is 209,715,200 bytes. Smaller files are read fully into memory and
                // sent in one call.
                if (fileSize >= 200 * 1024 * 1024) // >= 200MB
                {
                    return await UploadLargeFileAsync(localFilePath, relativeFilePath, bucketId, "application/octet-stream", fileInfo, cancellationToken);
                }
                else
                {
                    // Upload as a regular file
                    var fileBytes = await File.ReadAllBytesAsync(localFilePath, cancellationToken);
                    var response = await _b2Client.Files.Upload(fileBytes, relativeFilePath, bucketId, fileInfo, cancellationToken).ConfigureAwait(false);
                    return response != null ? ExecutionStatus.Success : ExecutionStatus.Failed;
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Sends the file as parts of up to 100 MB and finishes with their SHA1s in part order. A
        /// 250 MB file gives parts 1 to 3 of 100, 100 and 50 MB.
        /// </summary>
        private async Task<ExecutionStatus> UploadLargeFileAsync(string localPath, string remoteFileName, string bucketId, string contentType, Dictionary<string, string> fileInfo, CancellationToken cancellationToken)
        {
            try
            {
                using var stream = File.OpenRead(localPath);
                int partNumber = 1;
                List<string> sha1List = new List<string>();

                // Start Large File Upload
                var largeFile = await _b2Client.LargeFiles.StartLargeFile(remoteFileName, contentType, bucketId, fileInfo, cancellationToken );
                if (largeFile == null || string.IsNullOrEmpty(largeFile.FileId))
                {
                    return ExecutionStatus.Failed;
                }

                // One 100 MB buffer is reused for every part. Each part's bytes are copied out of
                // it before upload.
                byte[] buffer = new byte[100 * 1024 * 1024]; // 100MB chunks

                while (stream.Position < stream.Length)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    int bytesRead = await stream.ReadAsync(buffer.AsMemory(0, 100 * 1024 * 1024), cancellationToken);
                    byte[] chunk = buffer.Take(bytesRead).ToArray();

                    // A fresh part upload URL is fetched for each part.
                    var uploadPartUrl = await _b2Client.LargeFiles.GetUploadPartUrl(largeFile.FileId, cancellationToken);
                    if (uploadPartUrl == null)
                    {
                        return ExecutionStatus.Failed;
                    }

                    var uploadedPart = await _b2Client.LargeFiles.UploadPart(chunk, partNumber, uploadPartUrl, cancellationToken);
                    if (uploadedPart == null || string.IsNullOrWhiteSpace(uploadedPart.ContentSHA1))
                    {
                        return ExecutionStatus.Failed;
                    }

                    // FinishLargeFile expects these hashes in the same order as the part numbers.
                    sha1List.Add(uploadedPart.ContentSHA1);
                    partNumber++;
                }

                var uploadResponse = await _b2Client.LargeFiles.FinishLargeFile(largeFile.FileId, sha1List.ToArray(),  cancellationToken);
                return uploadResponse != null ? ExecutionStatus.Success : ExecutionStatus.Failed;
            }
            catch (OperationCanceledException)
            {
                // Returned instead of thrown. UploadFileAsync's switch has no case for Canceled,
                // so it falls back to Failed.
                return ExecutionStatus.Canceled;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }



        /// <summary>
        /// Writes an encrypted copy to &lt;fixed drive with most free
        /// space&gt;\TempBackup\&lt;rootDirectoryName&gt;\&lt;name&gt;.pb and returns that path.
        /// The file layout is a random 16-byte IV followed by each 100 MB read encrypted separately
        /// with that same IV.
        /// </summary>
        private async Task<string> EncryptFileAsync(string filePath, byte[] aesKey, string rootDirectoryName, CancellationToken cancellationToken)
        {
            try
            {
                var fileInfo = new FileInfo(filePath);

                ICrypto crypto = new BcCryptoCreator().FactoryMethod();

                var tempDirectory = new BackupFile()
                    .GetPartitionList(PartitionType.Fixed)
                    .MaxBy(p => p.TotalFreeSpace)?.Name.TrimEnd('\\', '/') + "\\TempBackup";

                var windowsAccountManagement = new WindowsAccountManagement();
                // This rights map is passed to SetUserAccessRuleToDirectory for the TempBackup
                // root on every call.
                var accounts = new Dictionary<string, FileSystemRights>
                {
                    { "Authenticated Users", FileSystemRights.FullControl }
                };
                windowsAccountManagement.SetUserAccessRuleToDirectory(accounts, tempDirectory, true);

                // The per-group subfolder keeps files with the same name from different groups,
                // such as two "data.db", from overwriting each other while being encrypted at the
                // same time.
                var directoryPath = $"{tempDirectory}\\{rootDirectoryName}";

                var pathOfNewFile = directoryPath + "\\" + fileInfo.Name + ".pb";

                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                const int maxBufferSize = 1024 * 1024 * 100; // 100MB buffer size

                var buffer = new byte[maxBufferSize];

                byte[] iv = new byte[16];
                // A new random IV for each file. It is stored in plain form at the start of the
                // output so that DecryptFileAsync can read it back.
                RandomNumberGenerator.Fill(iv);

                using var inputFileStream =
                    new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                using var outputFileStream =
                    new FileStream(pathOfNewFile, FileMode.Create, FileAccess.Write, FileShare.None);

                await outputFileStream.WriteAsync(iv, 0, iv.Length,cancellationToken);


                int bytesRead;
                while ((bytesRead = await inputFileStream.ReadAsync(buffer, 0, buffer.Length,cancellationToken)) > 0)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Each read chunk is encrypted on its own. DecryptFileAsync depends on that
                    // chunk boundary by reading 100 MB + 16 bytes at a time.
                    var encryptedData = crypto.EncryptAes(buffer.Take(bytesRead).ToArray(), aesKey, iv);

                    await outputFileStream.WriteAsync(encryptedData, 0, encryptedData.Length, cancellationToken);
                }

                return pathOfNewFile;
            }
            catch (IOException)
            {
                // IOException is rethrown unchanged. Other errors lose their type and stack and
                // keep only the message.
                throw;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }



        /// <summary>
        /// Hashes the local file and the remote object and compares them with an exact,
        /// case-sensitive string match. GetChecksumFileAsync produces lowercase hex.
        /// </summary>
        private async Task<ExecutionStatus> CompareChecksum(string localFilePath, string remoteFilePath, CancellationToken cancellationToken)
        {
            var localChecksum = Utils.CalculateMd5(localFilePath);

            string checksum;
            try
            {
                checksum = await GetChecksumFileAsync(remoteFilePath, cancellationToken);
            }
            catch (Exception)
            {
                // A remote file that is missing or can't be read was not sent correctly.
                return ExecutionStatus.Failed;
            }

            // An unreadable remote stream yields an empty checksum, which fails this match
            // whenever the local checksum is non-empty.
            return localChecksum == checksum ? ExecutionStatus.Success :ExecutionStatus.Failed;
        }



        /// <summary>
        /// Downloads the whole remote object and returns its MD5 as 32 lowercase hex characters. It
        /// returns an empty string when no readable data comes back.
        /// </summary>
        public async Task<string> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken, string destinationId = "",
    string staticToken = "", string apiBaseUrl = "")  // Parameters are unused in this version
        {
            try
            {
                // Extract bucket name and file path from the given path
                var splitPath = filePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                var backblazeFilePath = string.Join('/', splitPath.Skip(1));
                var bucketName = splitPath.First();

                // Download the file from Backblaze
                var result = await _b2Client.Files.DownloadByName(backblazeFilePath, bucketName);

                // Ensure the downloaded file data is valid
                var stream = result?.FileData;
                if (stream == null || !stream.CanRead)
                    return string.Empty;

                // Compute the MD5 checksum
                using var md5 = MD5.Create();
                // Hashes straight from the response stream, so the file is never held in memory or
                // written to disk.
                byte[] checksumBytes = await md5.ComputeHashAsync(result.FileData, cancellationToken);  // Compute hash directly on the stream

                // Convert the hash bytes to a hexadecimal string
                StringBuilder sb = new StringBuilder();
                foreach (var b in checksumBytes)
                {
                    // "x2" gives two lowercase hex digits per byte, so 0x0A becomes "0a".
                    sb.Append(b.ToString("x2"));
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// With maxAttempts 0 the action never runs. Exceptions are caught only before the last
        /// attempt, so the final failure propagates to the caller; a cancellation propagates at once.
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

      
    }
}
