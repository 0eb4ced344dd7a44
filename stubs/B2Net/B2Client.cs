// Stand-in for the B2Net (Backblaze B2) client library, which no package registry serves. It holds
// only the members EltaZa calls. A local folder plays the B2 account: the environment variable
// B2NET_STUB_ROOT names it; when unset, <temp>/B2NetStub is used. Each bucket is a sub-folder (its id
// is its name) and each file is stored under its B2 file name ("a/b.txt" -> <bucket>/a/b.txt); a
// file id is "<bucketId>/<fileName>". Unfinished large files keep their parts under .large/.

using System.Security.Cryptography;
using B2Net.Models;

namespace B2Net
{
    public class B2Client
    {
        public const string RootVariable = "B2NET_STUB_ROOT";

        public B2Client(B2Options options, bool authorizeOnInitialize = true)
        {
            var root = Environment.GetEnvironmentVariable(RootVariable);
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Path.GetTempPath(), "B2NetStub");
            }

            Directory.CreateDirectory(root);
            var store = new B2Store(root);
            Buckets = new Buckets(store);
            Files = new Files(store);
            LargeFiles = new LargeFiles(store);
        }

        public Buckets Buckets { get; }
        public Files Files { get; }
        public LargeFiles LargeFiles { get; }
    }

    public class B2Options
    {
        public string KeyId { get; set; }
        public string ApplicationKey { get; set; }
    }

    internal class B2Store
    {
        internal B2Store(string root)
        {
            Root = root;
        }

        internal string Root { get; }

        internal string BucketPath(string bucketId)
        {
            var path = Path.Combine(Root, bucketId);
            if (bucketId.StartsWith(".") || !Directory.Exists(path))
            {
                throw new InvalidOperationException("Bucket not found: " + bucketId);
            }

            return path;
        }

        internal string FilePath(string bucketId, string fileName) =>
            Path.Combine(BucketPath(bucketId), fileName.Replace('/', Path.DirectorySeparatorChar));

        internal string LargePath(string fileId) =>
            Path.Combine(Root, ".large", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(fileId)).Replace('/', '_'));

        internal static (string BucketId, string FileName) SplitId(string fileId)
        {
            var slash = fileId.IndexOf('/');
            return (fileId.Substring(0, slash), fileId.Substring(slash + 1));
        }

        internal B2File Describe(string bucketId, string fileName)
        {
            var info = new FileInfo(FilePath(bucketId, fileName));
            return new B2File
            {
                FileId = bucketId + "/" + fileName,
                FileName = fileName,
                BucketId = bucketId,
                ContentLength = info.Length,
                UploadTimestamp = (long)(info.LastWriteTimeUtc - new DateTime(1970, 1, 1)).TotalMilliseconds
            };
        }

        internal B2File Write(string bucketId, string fileName, Stream data)
        {
            var path = FilePath(bucketId, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            using (var file = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                data.CopyTo(file);
            }

            return Describe(bucketId, fileName);
        }

        internal static string Sha1(byte[] data)
        {
            using var sha1 = SHA1.Create();
            return BitConverter.ToString(sha1.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
        }
    }

    public class Buckets
    {
        private readonly B2Store _store;

        internal Buckets(B2Store store)
        {
            _store = store;
        }

        public Task<List<B2Bucket>> GetList(CancellationToken cancellationToken = default)
        {
            return Task.FromResult(Directory.GetDirectories(_store.Root)
                .Select(Path.GetFileName)
                .Where(name => !name.StartsWith("."))
                .Select(name => new B2Bucket { BucketId = name, BucketName = name })
                .ToList());
        }

        public Task<B2Bucket> Create(string bucketName, BucketTypes bucketType, CancellationToken cancellationToken = default)
        {
            var path = Path.Combine(_store.Root, bucketName);
            if (bucketName.StartsWith(".") || Directory.Exists(path))
            {
                throw new InvalidOperationException("Bucket name is already in use: " + bucketName);
            }

            Directory.CreateDirectory(path);
            return Task.FromResult(new B2Bucket { BucketId = bucketName, BucketName = bucketName, BucketType = bucketType });
        }

        public Task<B2Bucket> Delete(string bucketId, CancellationToken cancellationToken = default)
        {
            var path = _store.BucketPath(bucketId);
            if (Directory.EnumerateFiles(path, "*", SearchOption.AllDirectories).Any())
            {
                throw new InvalidOperationException("Cannot delete non-empty bucket: " + bucketId);
            }

            Directory.Delete(path, true);
            return Task.FromResult(new B2Bucket { BucketId = bucketId, BucketName = bucketId });
        }
    }

    public class Files
    {
        private readonly B2Store _store;

        internal Files(B2Store store)
        {
            _store = store;
        }

        /// <summary>
        /// Lists file names in name order from startFileName on, limited to prefix. With a delimiter,
        /// names that go on past the prefix through the delimiter come back once each as the folder
        /// name ending in the delimiter.
        /// </summary>
        public Task<B2FileList> GetListWithPrefixOrDemiliter(string startFileName = "", string prefix = "",
            string delimiter = "", int maxFileCount = 100, string bucketId = "", CancellationToken cancellationToken = default)
        {
            var bucketPath = _store.BucketPath(bucketId);
            prefix ??= string.Empty;
            var names = Directory.EnumerateFiles(bucketPath, "*", SearchOption.AllDirectories)
                .Select(path => path.Substring(bucketPath.Length + 1).Replace(Path.DirectorySeparatorChar, '/'))
                .Where(name => name.StartsWith(prefix, StringComparison.Ordinal))
                .Select(name =>
                {
                    if (string.IsNullOrEmpty(delimiter)) return name;
                    var cut = name.IndexOf(delimiter, prefix.Length, StringComparison.Ordinal);
                    return cut < 0 ? name : name.Substring(0, cut + delimiter.Length);
                })
                .Distinct()
                .Where(name => string.IsNullOrEmpty(startFileName) || string.CompareOrdinal(name, startFileName) >= 0)
                .OrderBy(name => name, StringComparer.Ordinal)
                .ToList();

            var page = names.Take(maxFileCount)
                .Select(name => name.EndsWith("/") && !string.IsNullOrEmpty(delimiter)
                    ? new B2File { FileName = name, BucketId = bucketId, Action = "folder" }
                    : _store.Describe(bucketId, name))
                .ToList();
            return Task.FromResult(new B2FileList
            {
                Files = page,
                NextFileName = names.Count > maxFileCount ? names[maxFileCount] : null
            });
        }

        /// <summary>
        /// Lists every file version in the bucket in name order from startFileName on; the local folder
        /// keeps one version of each name, so its file ID follows from the name.
        /// </summary>
        public async Task<B2FileList> GetVersions(string startFileName = "", string startFileId = "", int? maxFileCount = null,
            string bucketId = "", CancellationToken cancellationToken = default)
        {
            var page = await GetListWithPrefixOrDemiliter(startFileName, null, null, maxFileCount ?? 100, bucketId, cancellationToken);
            page.NextFileId = page.NextFileName == null ? null : bucketId + "/" + page.NextFileName;
            return page;
        }

        public Task<B2File> DownloadById(string fileId, CancellationToken cancellationToken = default)
        {
            var (bucketId, fileName) = B2Store.SplitId(fileId);
            return DownloadByName(fileName, bucketId, cancellationToken);
        }

        public Task<B2File> DownloadByName(string fileName, string bucketName, CancellationToken cancellationToken = default)
        {
            var file = _store.Describe(bucketName, fileName);
            file.FileData = new FileStream(_store.FilePath(bucketName, fileName), FileMode.Open, FileAccess.Read, FileShare.Read);
            return Task.FromResult(file);
        }

        public Task<B2File> Upload(byte[] fileData, string fileName, string bucketId,
            Dictionary<string, string> fileInfo = null, CancellationToken cancellationToken = default)
        {
            using var data = new MemoryStream(fileData);
            var file = _store.Write(bucketId, fileName, data);
            file.ContentSHA1 = B2Store.Sha1(fileData);
            return Task.FromResult(file);
        }

        public Task<B2File> Delete(string fileId, string fileName, CancellationToken cancellationToken = default)
        {
            var (bucketId, _) = B2Store.SplitId(fileId);
            var file = _store.Describe(bucketId, fileName);
            File.Delete(_store.FilePath(bucketId, fileName));
            return Task.FromResult(file);
        }
    }

    public class LargeFiles
    {
        private readonly B2Store _store;

        internal LargeFiles(B2Store store)
        {
            _store = store;
        }

        public Task<B2File> StartLargeFile(string fileName, string contentType = "", string bucketId = "",
            Dictionary<string, string> fileInfo = null, CancellationToken cancellationToken = default)
        {
            _store.BucketPath(bucketId);
            var fileId = bucketId + "/" + fileName;
            var parts = _store.LargePath(fileId);
            if (Directory.Exists(parts)) Directory.Delete(parts, true);
            Directory.CreateDirectory(parts);
            return Task.FromResult(new B2File { FileId = fileId, FileName = fileName, BucketId = bucketId });
        }

        public Task<B2UploadPartUrl> GetUploadPartUrl(string fileId, CancellationToken cancellationToken = default)
        {
            if (!Directory.Exists(_store.LargePath(fileId)))
            {
                throw new InvalidOperationException("No large file started with id " + fileId);
            }

            return Task.FromResult(new B2UploadPartUrl { FileId = fileId, UploadUrl = "file://" + _store.LargePath(fileId) });
        }

        public Task<B2UploadPart> UploadPart(byte[] fileData, int partNumber, B2UploadPartUrl uploadPartUrl,
            CancellationToken cancellationToken = default)
        {
            File.WriteAllBytes(Path.Combine(_store.LargePath(uploadPartUrl.FileId), partNumber.ToString("D5")), fileData);
            return Task.FromResult(new B2UploadPart
            {
                FileId = uploadPartUrl.FileId,
                PartNumber = partNumber,
                ContentLength = fileData.Length,
                ContentSHA1 = B2Store.Sha1(fileData)
            });
        }

        public Task<B2File> FinishLargeFile(string fileId, string[] partSHA1Array, CancellationToken cancellationToken = default)
        {
            var partsPath = _store.LargePath(fileId);
            var parts = Directory.GetFiles(partsPath).OrderBy(p => p, StringComparer.Ordinal).ToList();
            if (parts.Count != partSHA1Array.Length ||
                parts.Where((part, i) => B2Store.Sha1(File.ReadAllBytes(part)) != partSHA1Array[i]).Any())
            {
                throw new InvalidOperationException("Part SHA1 list does not match the uploaded parts of " + fileId);
            }

            var (bucketId, fileName) = B2Store.SplitId(fileId);
            var target = _store.FilePath(bucketId, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            using (var output = new FileStream(target, FileMode.Create, FileAccess.Write))
            {
                foreach (var part in parts)
                {
                    using var input = File.OpenRead(part);
                    input.CopyTo(output);
                }
            }

            Directory.Delete(partsPath, true);
            return Task.FromResult(_store.Describe(bucketId, fileName));
        }
    }
}
