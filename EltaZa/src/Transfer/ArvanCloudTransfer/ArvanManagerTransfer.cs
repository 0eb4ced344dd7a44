/*
 * Manages folders and files in S3-compatible object storage through one injected IAmazonS3 client.
 * It creates folder markers, deletes files or whole folder trees, lists contents, totals stored
 * bytes, checks existence and tests credentials. Most public methods resolve a path the same way:
 * the path is split on '/', and when the first segment equals the BucketName constant, that
 * segment picks the bucket and the rest is the key; otherwise the whole path is a key in the
 * constant bucket. Folders exist only as key prefixes and as zero-byte keys ending in '/'. Errors
 * are mostly rethrown as PbException with class and method names.
 */
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Util;
using Newtonsoft.Json;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace EltaZa.Transfer.ArvanCloudTransfer;
public class ArvanManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IGetListTransfer, ISpaceUsedCloudTransfer, IExistenceTransfer, ITokenValidation
{

    #region Dependency Injection
    /// <summary>
    /// Used for every storage call. The helper methods take a client parameter, but every call site
    /// here passes this same instance.
    /// </summary>
    private readonly IAmazonS3 s3Client;
    #endregion


    #region Variable
    /// <summary>
    /// Default bucket. A path whose first segment matches this name names the bucket explicitly;
    /// any other path is treated as a key inside it.
    /// </summary>
    private const string BucketName = "weldetor-cloud";
    #endregion

    #region Constructor
    public ArvanManagerTransfer(IAmazonS3 s3Client)
    {
        this.s3Client = s3Client;
    }
    #endregion
    /// <summary>
    /// Writes each level of a folder path as an empty object whose key ends in '/'; for example,
    /// 'docs/in/out' writes 'docs/', 'docs/in/' and 'docs/in/out/'. Returns false if a put is not
    /// answered with 200, or if the bucket is missing and cannot be created. An empty path makes
    /// First() throw, and that is rethrown as PbException.
    /// </summary>
    public async Task<bool> CreateDirectoryAsync(string directoryPath)
    {
        try
        {
            string[] folders = directoryPath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            // Set to true when the first segment is not the bucket name, meaning no segment has to
            // be skipped.
            bool isBucketName = false;


            bool isBucketExists;
            if (folders.First() is not BucketName)
            {
                isBucketExists = await IsBucketExistsAsync(s3Client, BucketName);
                isBucketName = true;
            }
            else
            {
                isBucketExists = await IsBucketExistsAsync(s3Client, folders.First());
            }

            // Starts at 1 to skip the first segment when it names the bucket, and at 0 when every
            // segment is a folder.
            var folderIndex = !isBucketName ? 1 : 0;
            bool isCreatedBucket = false;
            if (!isBucketExists)
            {
                // Both branches of the conditional give the constant name, because the else branch
                // runs only when the first segment equals it.
                isCreatedBucket = await CreatingBucketAsync(s3Client, folders.First() is not BucketName ? BucketName : folders.First());
            }
            // Returns false when the bucket was missing and could not be created.
            if (!isBucketExists && !isCreatedBucket) return false;
            var currentPath = string.Empty;
            for (int i = folderIndex; i < folders.Length; i++)
            {
                // currentPath grows by one segment per pass, so each parent marker is written
                // before its child.
                currentPath += folders[i] + "/";

                // Always targets the constant bucket. The zero-length body makes this a folder
                // marker, which the listing methods skip because of its trailing '/'.
                PutObjectRequest request = new PutObjectRequest
                {
                    BucketName = BucketName,
                    Key = currentPath,
                    ContentBody = string.Empty
                };


                var ps3 = await s3Client.PutObjectAsync(request);
                if (ps3.HttpStatusCode != System.Net.HttpStatusCode.OK) return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Creates a bucket in the client's configured region and reports whether the reply was 200. S3
    /// errors become PbException; other exceptions pass through unchanged.
    /// </summary>
    private async Task<bool> CreatingBucketAsync(IAmazonS3 client,
        string bucketName)
    {
        try
        {
            var putBucketRequest = new PutBucketRequest
            {
                BucketName = bucketName,
                UseClientRegion = true,
            };

            var response = await client.PutBucketAsync(putBucketRequest);
            return response.HttpStatusCode == System.Net.HttpStatusCode.OK;
        }
        catch (AmazonS3Exception ex)
        {
            throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Deletes one object or a whole folder tree, then checks storage again and throws if anything
    /// is left, so true means the removal was confirmed. An action value that matches neither case
    /// deletes nothing and still returns true.
    /// </summary>
    public async Task<bool> DeleteFileAndDirectoryAsync(DeleteAction ftpActionDelete, string path, CancellationToken cancellationToken)
    {
        try
        {
            string[] folders = path.Split('/', StringSplitOptions.RemoveEmptyEntries);

            string keyName;
            string bucketName;
            // For example, 'docs/a.txt' gives the key 'docs/a.txt' in the constant bucket. The
            // same path prefixed with the bucket name gives the same key, with the bucket taken
            // from the path.
            if (folders.First() is not BucketName)
            {
                keyName = string.Join("/", folders);
                bucketName = BucketName;
            }
            else
            {
                keyName = string.Join("/", folders.Skip(1));
                bucketName = folders.First();
            }

            switch (ftpActionDelete)
            {
                case DeleteAction.DeleteFile:
                    {
                        // A path that names only the bucket leaves an empty key. The
                        // ArgumentException is caught below and rethrown as PbException.
                        if (string.IsNullOrWhiteSpace(keyName))
                        {
                            throw new ArgumentException("File key is missing in the path.", nameof(path));
                        }

                        
                        var deleteFirebasePath = new DeleteObjectsRequest
                        {
                            BucketName = bucketName,
                            Objects = new List<KeyVersion> { new KeyVersion { Key = keyName } }
                        };

                        await s3Client.DeleteObjectsAsync(deleteFirebasePath, cancellationToken);

                        // Rechecks with the original path, which IsFileExistsAsync splits by the
                        // same rule into the same bucket and key.
                        var fileExists = await IsFileExistsAsync(path);
                        if (fileExists)
                        {
                            // This is thrown inside the try, so the catch-all below wraps it again
                            // in a PbException with class and method context.
                            throw new PbException($"File '{keyName}' still exists in bucket '{bucketName}' after deletion attempt.");
                        }

                        break;
                    }


                case DeleteAction.DeleteDirectory:
                    {
                        // The trailing '/' stops the prefix from matching sibling keys; without
                        // it, 'docs/a' would also match 'docs/ab.txt'.
                        if (!keyName.EndsWith("/"))
                        {
                            keyName += "/";
                        }

                        await DeleteAllObjectsAsync(bucketName, keyName);

                        // Listing a single key under the prefix is enough to tell whether anything
                        // survived the bulk delete.
                        var listRequest = new ListObjectsV2Request
                        {
                            BucketName = bucketName,
                            Prefix = keyName,
                            MaxKeys = 1
                        };

                        var listResponse = await s3Client.ListObjectsV2Async(listRequest, cancellationToken);

                        bool directoryExists = listResponse.S3Objects.Any();

                        if (directoryExists)
                        {
                            throw new PbException($"Directory '{keyName}' still contains objects after deletion attempt.");
                        }

                        
                        break;
                    }
            }

            return true;
        }
        catch (AmazonS3Exception ex)
        {
            throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// Collects every key under the prefix across all result pages, then deletes the keys in
    /// batches. An empty prefix covers the whole bucket, and when no keys are found no delete call
    /// is made.
    /// </summary>
    private async Task DeleteAllObjectsAsync(string bucketName, string prefix = "")
    {
        var listRequest = new ListObjectsV2Request
        {
            BucketName = bucketName,
            Prefix = prefix
        };

        var keysToDelete = new List<KeyVersion>();
        ListObjectsV2Response listResponse;

        do
        {
            listResponse = await s3Client.ListObjectsV2Async(listRequest);
            keysToDelete.AddRange(listResponse.S3Objects.Select(o => new KeyVersion { Key = o.Key }));
            // Sending NextContinuationToken back resumes the listing where the last page stopped;
            // the loop ends once IsTruncated is false.
            listRequest.ContinuationToken = listResponse.NextContinuationToken;
        } while (listResponse.IsTruncated);

        if (keysToDelete.Any())
        {
            // S3 DeleteObjects accepts at most 1000 keys per request. For example, 2500 keys give
            // batches starting at 0, 1000 and 2000, holding 1000, 1000 and 500 keys.
            const int batchSize = 1000;
            for (int i = 0; i < keysToDelete.Count; i += batchSize)
            {
                var batch = keysToDelete.Skip(i).Take(batchSize).ToList();
                var deleteRequest = new DeleteObjectsRequest
                {
                    BucketName = bucketName,
                    Objects = batch
                };

                await s3Client.DeleteObjectsAsync(deleteRequest);
            }
        }
    }
    /// <summary>
    /// Lists a folder and everything below it as one flat list. Each subfolder becomes a Directory
    /// item, followed at once by the items from a recursive call on its prefix, so the output is in
    /// depth-first order. Folder markers are skipped, and directory items carry DateTime.MinValue
    /// as their time.
    /// </summary>
    public async Task<List<TransferItem>> GetAllFilesAsync(string path)
    {
        try
        {
            var transferItems = new List<TransferItem>();

            string[] folders = path.Split('/', StringSplitOptions.RemoveEmptyEntries);

            string bucketName;
            string keyName;

            if (folders.First() != BucketName)
            {
                keyName = string.Join("/", folders);
                bucketName = BucketName;
            }
            else
            {
                keyName = string.Join("/", folders.Skip(1));
                bucketName = folders.First();
            }

            // Turns backslashes into '/' and ensures a trailing '/', so 'docs' lists keys under
            // 'docs/' and not 'docsX'. An empty prefix lists the bucket root.
            string prefix = keyName.TrimStart('/').Replace('\\', '/');
            if (!string.IsNullOrEmpty(prefix) && !prefix.EndsWith("/"))
            {
                prefix += "/";
            }
            // With Delimiter '/', the listing returns only direct children: files come back in
            // S3Objects and subfolders are grouped into CommonPrefixes.
            var request = new ListObjectsV2Request
            {
                BucketName = bucketName,
                Prefix = prefix,
                Delimiter = "/"
            };

            ListObjectsV2Response response;
            do
            {
                response = await s3Client.ListObjectsV2Async(request);
                long sumSize = 0;
                foreach (var commonPrefix in response.CommonPrefixes)
                {
                    var safeDirName = commonPrefix.TrimEnd('/');
                    // Recurses with the full subfolder prefix, such as 'docs/sub/', which the call
                    // resolves through the same bucket and key rule.
                    var getFilesInDirectory = await GetAllFilesAsync(commonPrefix);
                    transferItems.Add(new TransferItem
                    {
                        Name = safeDirName.Split('/').Last(),
                        FullName = "/" + bucketName + "/" + safeDirName,
                        ObjectType = ObjectType.Directory,
                        Size = sumSize,
                        ModifiedTime = DateTime.MinValue
                    });
                    transferItems.AddRange(getFilesInDirectory);

                }
                // Keys ending in '/' are folder markers like those CreateDirectoryAsync writes,
                // and they are not reported as files.
                foreach (var s3Object in response.S3Objects.Where(o => !o.Key.EndsWith("/")))
                {
                    transferItems.Add(new TransferItem
                    {
                        Name = s3Object.Key.Split('/').Last(),
                        FullName = "/" + bucketName + "/" + s3Object.Key,
                        ObjectType = ObjectType.File,
                        Size = s3Object.Size,
                        ModifiedTime = s3Object.LastModified
                    });
                    sumSize += s3Object.Size;
                }
                // Each page after the first is requested with the token from the previous reply.
                request.ContinuationToken = response.NextContinuationToken;


            } while (response.IsTruncated);

            return transferItems;
        }
        catch (AmazonS3Exception ex)
        {
            throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// Lists only the direct children of one folder: subfolders first, then files, each with a
    /// FullName starting '/' plus the bucket name. Unlike GetAllFilesAsync, it reads a single page
    /// of results and does not recurse.
    /// </summary>
    public async Task<List<TransferItem>> GetFileAndDirectoryAsync(string path)
    {
        try
        {
            var transferItems = new List<TransferItem>();

            string[] folders = path.Split('/', StringSplitOptions.RemoveEmptyEntries);

            string bucketName;
            string keyName;

            if (folders.First() != BucketName)
            {
                keyName = string.Join("/", folders);
                bucketName = BucketName;
            }
            else
            {
                keyName = string.Join("/", folders.Skip(1));
                bucketName = folders.First();
            }

            string prefix = keyName.TrimStart('/').Replace('\\', '/');
            if (!string.IsNullOrEmpty(prefix) && !prefix.EndsWith("/"))
            {
                prefix += "/";
            }

            var request = new ListObjectsV2Request
            {
                BucketName = bucketName,
                Prefix = prefix,
                Delimiter = "/"
            };

            var response = await s3Client.ListObjectsV2Async(request);
            // The null checks let a reply with no matches produce an empty list.
            if (response.CommonPrefixes != null)
            {
                foreach (var commonPrefix in response.CommonPrefixes)
                {
                    var safeDirName = commonPrefix.TrimEnd('/').Split('/').Last();
                    // For example, the prefix 'docs/sub/' gives the Name 'sub' and a FullName of
                    // '/', then the bucket name, then '/docs/sub'.
                    var fullName = "/" + bucketName + "/" + commonPrefix.TrimEnd('/');

                    var directoryName = new TransferItem
                    {
                        Name = safeDirName,
                        FullName = fullName,
                        ObjectType = ObjectType.Directory,
                        Size = 0L,
                        ModifiedTime = DateTime.MinValue

                    };
                    transferItems.Add(directoryName);
                }
            }


            if (response.S3Objects != null)
            {
                foreach (var s3Object in response.S3Objects.Where(o => !o.Key.EndsWith("/")))
                {
                    var fileName = new TransferItem
                    {
                        Name = s3Object.Key.Split('/').Last(),
                        FullName = "/" + bucketName + "/" + s3Object.Key,
                        ObjectType = ObjectType.File,
                        Size = s3Object.Size,
                        ModifiedTime = s3Object.LastModified
                    };
                    transferItems.Add(fileName);
                }
            }


            return transferItems;
        }
        catch (AmazonS3Exception ex)
        {
            throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// Sums object sizes in bytes over every bucket the client can list, not just the constant
    /// bucket, and follows continuation tokens page by page. For example, two buckets holding 300
    /// and 700 bytes give 1000.
    /// </summary>
    public async Task<long> GetSpaceUsedOnCloudAsync()
    {
        try
        {
            long totalSize = 0;

            var bucketsResponse = await s3Client.ListBucketsAsync();

            foreach (var b in bucketsResponse.Buckets)
            {
                var request = new ListObjectsV2Request
                {
                    BucketName = b.BucketName
                };

                ListObjectsV2Response response;
                do
                {
                    response = await s3Client.ListObjectsV2Async(request);

                    // Folder markers have zero size, so they add nothing to the total.
                    totalSize += response.S3Objects.Sum(obj => obj.Size);

                    request.ContinuationToken = response.NextContinuationToken;

                } while (response.IsTruncated);
            }

            return totalSize;
        }
        catch (AmazonS3Exception ex)
        {
            throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// Reports whether a folder path holds at least one key. The path is split by the same bucket
    /// rule, and the bucket is checked first, so a missing bucket returns false instead of failing
    /// the listing.
    /// </summary>
    public async Task<bool> IsDirectoryExistsAsync(string usernameForCheck)
    {
        try
        {
            string[] folders = usernameForCheck.Split('/', StringSplitOptions.RemoveEmptyEntries);

            var firstBucket = folders.First();
            bool bucketExists;

            if (firstBucket is not BucketName)
            {
                bucketExists = await IsBucketExistsAsync(s3Client, BucketName);
            }
            else
            {
                bucketExists = await IsBucketExistsAsync(s3Client, firstBucket);
            }

            if (!bucketExists)
            {
                return false;
            }

            var fullPath = string.Join("/", folders);
            bool directoryExists;

            if (firstBucket is not BucketName)
            {
                directoryExists = await IsFolderPathExistsAsync(s3Client, BucketName, fullPath);
            }
            else
            {
                // For example, the bucket name followed by '/docs' checks the prefix 'docs/' in
                // that bucket, while 'docs' alone checks 'docs/' in the constant bucket.
                directoryExists = await IsFolderPathExistsAsync(s3Client, firstBucket, string.Join("/", folders.Skip(1)));
            }

            return directoryExists;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Relies on the SDK helper AmazonS3Util.DoesS3BucketExistV2Async. Exceptions are not caught
    /// here and reach the caller's handler.
    /// </summary>
    private async Task<bool> IsBucketExistsAsync(IAmazonS3 client, string bucketName)
    {
        bool bucketExists = await AmazonS3Util.DoesS3BucketExistV2Async(client, bucketName);
        return bucketExists;
    }


    /// <summary>
    /// A folder counts as existing when at least one key starts with its path plus '/', which
    /// covers both marker objects and files inside it. MaxKeys 1 keeps the listing to a single key.
    /// </summary>
    private async Task<bool> IsFolderPathExistsAsync(IAmazonS3 client, string bucketName, string folderPath)
    {
        try
        {
            var prefix = folderPath.TrimEnd('/') + "/";

            var request = new ListObjectsV2Request
            {
                BucketName = bucketName,
                Prefix = prefix,
                MaxKeys = 1
            };

            var response = await client.ListObjectsV2Async(request);

            return response.S3Objects.Any();
        }
        catch (AmazonS3Exception ex)
        {
            throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Probes the object with a metadata request instead of downloading it. A 404 means the object
    /// is absent and returns false. Any other S3 error is rethrown as PbException, and the
    /// catch-all does not catch it again because it is thrown from a catch block.
    /// </summary>
    public async Task<bool> IsFileExistsAsync(string filePath)
    {
        try
        {
            string[] folders = filePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            string keyName = string.Join("/", folders);

            if (folders.First() != BucketName)
            {
                await s3Client.GetObjectMetadataAsync(BucketName, keyName);
            }
            else
            {
                await s3Client.GetObjectMetadataAsync(folders.First(), string.Join("/", folders.Skip(1)));

            }

            return true;
        }
        catch (AmazonS3Exception ex)
        {
            if (ex.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return false;
            }
            else
            {
                throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:"+GetType().Name+"\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// Tests the client's credentials and endpoint by listing buckets. S3 and client errors return
    /// false, while other exceptions propagate unwrapped.
    /// </summary>
    public async Task<bool> CheckValidationAsync()
    {
        try
        {
            var response = await s3Client.ListBucketsAsync();

            return response.HttpStatusCode == System.Net.HttpStatusCode.OK;
        }
        catch (AmazonS3Exception)
        {
            return false;
        }
        catch (Amazon.Runtime.AmazonClientException)
        {
            return false;
        }
    }
}
