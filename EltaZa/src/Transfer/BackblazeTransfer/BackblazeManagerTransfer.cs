/*
 * Manages buckets and virtual folders on Backblaze B2 through one shared B2Client. The first path
 * segment is the bucket name and the remaining segments, joined with "/", form an object name or
 * prefix. Folders exist only as name prefixes: creating one uploads a ".keep" placeholder, and
 * listing groups names on "/" into directory entries. Bucket IDs found or created by
 * GetOrCreateBucket are cached under a one-at-a-time lock, and deleting a bucket drops its cache
 * entries. The other methods look buckets up by name on each call, and every public method
 * rethrows its failures as PbException.
 */
using B2Net;
using B2Net.Models;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.Collections.Concurrent;

namespace EltaZa.Transfer.BackblazeTransfer
{
    public class BackblazeManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IGetListTransfer, ISpaceUsedCloudTransfer, IExistenceTransfer
    {
        private B2Client _b2Client;
        /// <summary>
        /// Bucket name to bucket ID, filled only by GetOrCreateBucket; entries for a bucket are
        /// removed when that bucket is deleted through DeleteFileAndDirectoryAsync.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _bucketIdCache;
        /// <summary>
        /// Single-slot async lock, used only by GetOrCreateBucket, so that lookups and creations of
        /// uncached buckets run one at a time.
        /// </summary>
        private readonly SemaphoreSlim _bucketLock = new(1, 1);

        public BackblazeManagerTransfer(B2Client b2Client)
        {
            _b2Client = b2Client;
            _bucketIdCache = new ConcurrentDictionary<string, string>();
        }
        /// <summary>
        /// Returns false for a blank path. If only a bucket is named, it returns true once that
        /// bucket is found or created, and nothing is uploaded. Otherwise it uploads a placeholder:
        /// for "photos/albums/summer" it ensures bucket "photos" exists and uploads
        /// "albums/summer/.keep".
        /// </summary>
        public async Task<bool> CreateDirectoryAsync(string directoryPath)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(directoryPath))
                {
                    return false;
                }

                // Empty entries are dropped, so leading, trailing and doubled slashes are ignored.
                // Only '/' separates segments here, while the other methods also split on
                // backslash.
                string[] pathParts = directoryPath.Split('/', StringSplitOptions.RemoveEmptyEntries);
                // A path made only of slashes, such as "//", passes the blank check but leaves no
                // parts, so First throws and the catch rethrows it.
                var bucketName = pathParts.First();
                string bucketId = await GetOrCreateBucket(bucketName);

                string relativePath = string.Join("/", pathParts.Skip(1));
                if (string.IsNullOrEmpty(relativePath))
                    return true;

                // The placeholder gives the folder a name that listings can see, since B2 stores
                // only files; DeleteDirectory removes it again.
                string remoteFileName = relativePath.TrimEnd('/') + "/.keep";
                byte[] fileContent = "folder placeholder"u8.ToArray();

                var result = await _b2Client.Files.Upload(
                    fileContent,
                    remoteFileName,
                    bucketId
                );

                // Success is judged only by the upload returning a result; an upload that throws
                // is rethrown by the catch.
                return result != null;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:CreateDirectoryAsync\nMethod: " + Utils.GetActualAsyncMethodName(nameof(CreateDirectoryAsync)));
            }
        }


        /// <summary>
        /// A single segment deletes the whole bucket whatever the action is. A longer path deletes
        /// one file or one folder inside the bucket, depending on the action. Returns false for a
        /// blank path, a missing bucket, a file name with no versions or an unhandled action.
        /// </summary>
        public async Task<bool> DeleteFileAndDirectoryAsync(DeleteAction ftpActionDelete, string path, CancellationToken cancellationToken)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(path))
                {
                    return false;
                }

                var segments = path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (segments.Length == 0)
                {
                    return false;
                }

                // CASE 1: delete whole bucket
                if (segments.Length == 1)
                {
                    // Bucket names are matched case-insensitively against a freshly fetched bucket
                    // list.
                    var bucket = (await _b2Client.Buckets.GetList(cancellationToken))
                                 .FirstOrDefault(b => b.BucketName.Equals(segments[0], StringComparison.OrdinalIgnoreCase));
                    if (bucket == null)
                    {
                        return false;
                    }

                    var bucketId = bucket.BucketId;

                    // delete all files inside the bucket
                    string nextFileName = "";
                    string nextFileId = "";
                    do
                    {
                        // An empty start name and file ID list every file version in the bucket;
                        // pages hold up to 10,000 versions and NextFileName is empty after the last one.
                        var page = await _b2Client.Files.GetVersions(
                            nextFileName ?? "",
                            nextFileId ?? "",
                            10_000,
                            bucketId,
                            cancellationToken);

                        foreach (var file in page.Files)
                        {
                            // Each version is deleted by its ID and name, one request per version,
                            // because B2 deletes a bucket only once it holds no file versions.
                            await _b2Client.Files.Delete(file.FileId, file.FileName, cancellationToken);
                        }

                        // Both continuation values are carried forward, so the next page begins
                        // right after the last version returned.
                        nextFileName = page.NextFileName;
                        nextFileId = page.NextFileId;
                    } while (!string.IsNullOrEmpty(nextFileName));

                    // now delete bucket
                    await _b2Client.Buckets.Delete(bucketId, cancellationToken);
                    // Entries are found by value, so every cached name mapping to this ID, in any
                    // casing, is dropped and a later GetOrCreateBucket looks the bucket up again.
                    foreach (var key in _bucketIdCache.Where(kv => kv.Value == bucketId).Select(kv => kv.Key).ToList())
                    {
                        _bucketIdCache.TryRemove(key, out _);
                    }
                    return true;
                }

                // CASE 2: delete sub‑path
                var bucketName2 = segments[0];
                // Segments are rejoined with '/', so backslashes in the input become slashes:
                // "bucket\docs\a.txt" gives "docs/a.txt".
                var relativePath = string.Join("/", segments.Skip(1)); // files/, logo.png, etc.
                var bucket2 = (await _b2Client.Buckets.GetList(cancellationToken))
                              .FirstOrDefault(b => b.BucketName.Equals(bucketName2, StringComparison.OrdinalIgnoreCase));
                if (bucket2 == null)
                {
                    return false;
                }

                var bucketId2 = bucket2.BucketId;

                switch (ftpActionDelete)
                {
                    case DeleteAction.DeleteFile:
                        {
                            // Every version of the exact name is deleted, so an older one does not
                            // reappear; versions are listed from that name on, and the listing
                            // stops once the next page starts past it.
                            var deleted = false;
                            // Starting at the name itself with an empty file ID returns that
                            // name's versions first. For "docs/a.txt" with three versions, the
                            // page of 100 holds those three and then later names, and only the
                            // three match.
                            string startFileName = relativePath;
                            string startFileId = "";
                            do
                            {
                                var page = await _b2Client.Files.GetVersions(
                                                   startFileName ?? "",
                                                   startFileId ?? "",
                                                   100,
                                                   bucketId2,
                                                   cancellationToken);

                                // The == comparison is ordinal and exact, so "docs/a.txt.bak" or
                                // "Docs/a.txt" are never deleted.
                                foreach (var file in page.Files.Where(f => f.FileName == relativePath))
                                {
                                    await _b2Client.Files.Delete(file.FileId, file.FileName, cancellationToken);
                                    deleted = true;
                                }

                                // With more than 100 versions, the next page still starts at the
                                // same name and the loop goes on. Otherwise the next name is a
                                // later one or empty, and the loop ends.
                                startFileName = page.NextFileName;
                                startFileId = page.NextFileId;
                            } while (startFileName == relativePath);

                            // False when no version had this exact name, which includes an empty
                            // bucket.
                            return deleted;
                        }

                    case DeleteAction.DeleteDirectory:
                        {
                            // The trailing slash stops the prefix from matching sibling names:
                            // "docs" would match "docs2/x", but "docs/" does not.
                            if (!relativePath.EndsWith("/"))
                            {
                                relativePath += "/";
                            }

                            // 1. Delete every version of all content under the prefix – files & subdirectories & .keep;
                            // versions are listed from the prefix on, and the listing stops once the next page starts past it
                            string startFileName = relativePath;
                            string startFileId = "";
                            do
                            {
                                var page = await _b2Client.Files.GetVersions(
                                                   startFileName ?? "",
                                                   startFileId ?? "",
                                                   10_000,
                                                   bucketId2,
                                                   cancellationToken);

                                // A page can run past the prefix into later names, so each file is
                                // checked against the prefix before it is deleted.
                                foreach (var file in page.Files.Where(f => f.FileName.StartsWith(relativePath, StringComparison.Ordinal)))
                                {
                                    await _b2Client.Files.Delete(file.FileId, file.FileName, cancellationToken);
                                }

                                // Names come back sorted, so once the next page starts outside the
                                // prefix nothing later can match and the loop stops.
                                startFileName = page.NextFileName;
                                startFileId = page.NextFileId;
                            } while (!string.IsNullOrEmpty(startFileName) && startFileName.StartsWith(relativePath, StringComparison.Ordinal));

                            // 2. Explicitly look for the “.keep” placeholder
                            var keepFileName = relativePath + ".keep";
                            // Looks up the current file named exactly prefix + ".keep" with a
                            // one-item listing. The prefix match is then narrowed by an exact
                            // ordinal name comparison.
                            var keepFile = (await _b2Client.Files.GetListWithPrefixOrDemiliter(
                                                startFileName: null,
                                                prefix: keepFileName,
                                                delimiter: null,
                                                maxFileCount: 1,
                                                bucketId: bucketId2,
                                                cancellationToken: cancellationToken))
                                        .Files.FirstOrDefault(f => f.FileName.Equals(keepFileName, StringComparison.Ordinal));

                            if (keepFile != null)
                            {
                                await _b2Client.Files.Delete(keepFile.FileId, keepFile.FileName, cancellationToken);
                            }

                            // Returns true even when nothing existed under the prefix, unlike the
                            // DeleteFile case.
                            return true;
                        }

                    // Any other action value deletes nothing.
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + this.GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(DeleteFileAndDirectoryAsync)));
            }
        }
        /// <summary>
        /// Lists the children of the path and, for each directory among them, that directory's
        /// children, so the result goes two levels deep. Folders below that appear only as
        /// directory entries. Each directory is followed directly by its own contents in the list.
        /// </summary>
        public async Task<List<TransferItem>> GetAllFilesAsync(string path)
        {
            try
            {
                var allItems = new List<TransferItem>();

                // 1. Get immediate children of path
                var children = await GetFileAndDirectoryAsync(path);

                foreach (var item in children)
                {
                    allItems.Add(item); // Add the current file or folder

                    if (item.ObjectType == ObjectType.Directory)
                    {
                        // A directory's FullName is "bucket/prefix/sub" as built by
                        // GetFileAndDirectoryAsync, so it can be passed straight back as a path.
                        string subPath = item.FullName;
                        if (subPath != null)
                        {
                            // 2. Fetch items inside this directory
                            var subItems = await GetFileAndDirectoryAsync(subPath);

                            // 3. Add those subitems
                            allItems.AddRange(subItems);
                        }
                    }
                }

                return allItems;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + this.GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetAllFilesAsync)));
            }
        }
        /// <summary>
        /// Returns one level under the path: the files directly in it, plus one directory entry per
        /// sub-folder name. All of it comes from a single listing of at most 10,000 names. An empty
        /// or separator-only path gives an empty list, and a missing bucket throws.
        /// </summary>
        public async Task<List<TransferItem>> GetFileAndDirectoryAsync(string path)
        {
            try
            {
                var listTransferItems = new List<TransferItem>();

                if (string.IsNullOrWhiteSpace(path))
                {
                    return listTransferItems;
                }
                var segments = path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);

                if (segments.Length == 0)
                {
                    return listTransferItems;
                }

                string bucketName = segments[0];
                // "bucket/docs" gives the prefix "docs/", while a bucket alone gives "" and lists
                // the bucket root.
                string prefix = segments.Length > 1 ? string.Join("/", segments.Skip(1)) : "";

                // Ensure prefix ends with "/" if it’s not empty
                if (!string.IsNullOrEmpty(prefix) && !prefix.EndsWith("/"))
                    prefix += "/";

                var bucket = (await _b2Client.Buckets.GetList()).FirstOrDefault(b => b.BucketName.Equals(bucketName, StringComparison.InvariantCultureIgnoreCase));
                if (bucket == null)
                    throw new Exception($"Bucket '{bucketName}' not found.");

                // With the "/" delimiter, B2 collapses deeper names into one folder entry ending
                // in "/", and the check below turns those entries into directories. Only this
                // first page is read.
                var fileList = await _b2Client.Files.GetListWithPrefixOrDemiliter(
                    startFileName: "",
                    prefix: prefix,
                    delimiter: "/",
                    maxFileCount: 10000,
                    bucketId: bucket.BucketId
                );

                var seenDirectories = new HashSet<string>();

                // File times come from UploadTimestamp, in milliseconds after the Unix epoch, as a
                // DateTime of unspecified kind. A missing time falls back to MinValue and a
                // missing size to 0.
                foreach (var file in fileList.Files)
                {
                    string filePath = file.FileName;
                    int skipIndex = prefix.Length;
                    // The prefix is cut off: with the prefix "docs/", "docs/a.txt" gives "a.txt"
                    // and the folder entry "docs/img/" gives "img/".
                    string relativePath = filePath.Substring(skipIndex, filePath.Length - skipIndex);

                    if (relativePath.Contains("/"))
                    {
                        // Handle virtual subdirectory
                        string subDir = relativePath.Split('/')[0];
                        string fullDirPath = bucketName + "/" + prefix + subDir;

                        // HashSet.Add returns false for a repeat, so each folder is listed once.
                        // Directories carry size 0 and DateTime.MinValue.
                        if (seenDirectories.Add(fullDirPath))
                        {
                            listTransferItems.Add(new TransferItem
                            {
                                Name = subDir,
                                FullName = fullDirPath,
                                ObjectType = ObjectType.Directory,
                                Size = 0,
                                ModifiedTime = DateTime.MinValue,
                            });
                        }
                        continue;
                    }

                    // Real file
                    listTransferItems.Add(new TransferItem
                    {
                        Name = relativePath,
                        FullName = bucketName + "/" + file.FileName, // include bucket name!
                        ObjectType = ObjectType.File,
                        Size = file.ContentLength ?? 0,
                        ModifiedTime = file.UploadTimestamp == null ? DateTime.MinValue : new DateTime(1970, 1, 1).AddMilliseconds(file.UploadTimestamp!.Value),
                    });
                }

                return listTransferItems;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + this.GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetFileAndDirectoryAsync)));
            }
        }


        /// <summary>
        /// Adds up the sizes of the file names returned by the plain name listing of every bucket
        /// in the account, paging 10,000 names at a time. Older versions kept under the same name
        /// are not part of that listing, so they are not counted.
        /// </summary>
        public async Task<long> GetSpaceUsedOnCloudAsync()
        {
            try
            {
                long totalSize = 0;

                var buckets = await _b2Client.Buckets.GetList();
                foreach (var bucket in buckets)
                {

                    string continuationToken = string.Empty;

                    do
                    {
                        // A null prefix and a null delimiter give a flat listing of every name in
                        // the bucket.
                        var page = await _b2Client.Files.GetListWithPrefixOrDemiliter(
                            continuationToken,
                            null,
                            null,
                            10000,
                            bucket.BucketId,
                            CancellationToken.None
                        );

                        totalSize += page.Files.Sum(file => file.ContentLength ?? 0);

                        // NextFileName is where the next page starts, and it is empty after the
                        // last page.
                        continuationToken = page.NextFileName;

                    } while (!string.IsNullOrEmpty(continuationToken));
                }

                return totalSize;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + this.GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetSpaceUsedOnCloudAsync)));
            }
        }


        /// <summary>
        /// A single segment checks that the bucket exists. A longer path is true when at least one
        /// name lies under "path/", such as a ".keep" placeholder or any deeper file. A blank path
        /// throws an ArgumentException, which is rethrown as a PbException.
        /// </summary>
        public async Task<bool> IsDirectoryExistsAsync(string usernameForCheck)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(usernameForCheck))
                {
                    throw new ArgumentException("Path cannot be null or empty.", nameof(usernameForCheck));
                }

                // A path made only of separators leaves no parts, so parts[0] below throws and is
                // rethrown like any other failure.
                var parts = usernameForCheck.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 1)
                {
                    // Just the bucket name
                    return await IsBucketExists(parts[0]);
                }

                var bucketName = parts[0];
                var bucket = (await _b2Client.Buckets.GetList()).FirstOrDefault(b => b.BucketName.Equals(bucketName, StringComparison.OrdinalIgnoreCase));
                if (bucket == null)
                {
                    return false;
                }

                var bucketId = bucket.BucketId;
                // "bucket/docs" and "bucket/docs/" both give the prefix "docs/".
                var prefix = string.Join("/", parts.Skip(1)).TrimEnd('/') + "/";

                // List one file with that prefix and delimiter set to catch folder "directory"
                var fileList = await _b2Client.Files.GetListWithPrefixOrDemiliter(
                    string.Empty,
                    prefix,
                    "/", // demiliter
                    1,
                    bucketId,
                    cancellationToken: CancellationToken.None);

                // One returned name is enough, including a folder entry produced by the delimiter.
                return fileList.Files.Any();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:IsDirectoryExistsAsync\nMethod: " + Utils.GetActualAsyncMethodName(nameof(IsDirectoryExistsAsync)));
            }
        }
        /// <summary>
        /// Needs a bucket and at least one name segment, so a path naming only a bucket returns
        /// false. A null path makes Split throw, and the catch rethrows it.
        /// </summary>
        public async Task<bool> IsFileExistsAsync(string path)
        {
            try
            {
                var pathParts = path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (pathParts.Length < 2)
                {
                    return false;
                }

                var bucketName = pathParts[0];
                var bucket = (await _b2Client.Buckets.GetList()).FirstOrDefault(b => b.BucketName.Equals(bucketName, StringComparison.InvariantCultureIgnoreCase));
                if (bucket == null)
                {
                    return false;
                }
                var bucketId = bucket.BucketId;

                // "bucket\docs\a.txt" gives "docs/a.txt"; that exact name is searched for below.
                var filePath = string.Join("/", pathParts.Skip(1)).TrimEnd('/');

                // Starting at the name, with the name as prefix and one result, returns the exact
                // file first if it exists. If a longer name comes first instead, the exact
                // comparison below gives false.
                var fileList = await _b2Client.Files.GetListWithPrefixOrDemiliter(
                    filePath,
                    filePath,   // prefix is the full target path to the file
                    "/",        // delimiter
                    1,          // max 1 result
                    bucketId,
                    cancellationToken: CancellationToken.None);

                return fileList.Files.Any(f => f.FileName.Equals(filePath, StringComparison.Ordinal));
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:IsDirectoryExistsAsync\nMethod: " + Utils.GetActualAsyncMethodName(nameof(IsFileExistsAsync)));
            }
        }

        /// <summary>
        /// Returns the ID of the named bucket, creating it as allPrivate when no bucket by that
        /// name exists. The cache is read once without the lock, so a cached bucket costs no wait.
        /// It is read again inside the lock, because another caller may have filled it while this
        /// one waited.
        /// </summary>
        internal async Task<string> GetOrCreateBucket(string bucketName)
        {
            // Cache keys are the name exactly as given, while the bucket lookup ignores case, so
            // "Photos" and "photos" get separate entries for the same ID.
            if (_bucketIdCache.TryGetValue(bucketName, out var cachedId))
                return cachedId;

            // The upload groups run at once: one at a time looks the bucket up or creates it, so
            // a new bucket is not created twice.
            await _bucketLock.WaitAsync();
            try
            {
                if (_bucketIdCache.TryGetValue(bucketName, out cachedId))
                    return cachedId;

                if (await IsBucketExists(bucketName))
                {
                    // The bucket list is fetched again to read the ID, so finding an existing
                    // bucket costs two list calls.
                    var existing = (await _b2Client.Buckets.GetList()).First(b => b.BucketName.Equals(bucketName, StringComparison.InvariantCultureIgnoreCase));
                    _bucketIdCache[bucketName] = existing.BucketId;
                    return existing.BucketId;
                }

                // A failed creation is not rethrown as PbException here; the exception reaches the
                // caller as thrown, and the finally block still releases the lock.
                var bucket = await _b2Client.Buckets.Create(bucketName, BucketTypes.allPrivate);
                _bucketIdCache[bucketName] = bucket.BucketId;
                return bucket.BucketId;
            }
            finally
            {
                // Released in finally, so an exception from a lookup or a creation cannot leave
                // other callers waiting forever.
                _bucketLock.Release();
            }
        }

        /// <summary>
        /// Fetches the full bucket list on every call and matches the name case-insensitively with
        /// the invariant culture.
        /// </summary>
        private async Task<bool> IsBucketExists(string bucketName)
        {
            return (await _b2Client.Buckets.GetList()).Any(b =>
                b.BucketName.Equals(bucketName, StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
