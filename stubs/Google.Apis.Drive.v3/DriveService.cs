// Stand-in for the Google.Apis.Drive.v3 client library (DriveService with its Files and About
// resources), which no package registry serves. It holds only the members EltaZa calls and uses the
// Google.Apis core types for upload/download status. A local folder plays the Drive account: the
// environment variable GOOGLE_DRIVE_STUB_ROOT names it; when unset, <temp>/GoogleDriveStub is used.
// A Drive item id is its path below that folder ("WeldetorCloud/a/b.txt"); the top folder is "root".

using Google.Apis.Download;
using Google.Apis.Services;
using Google.Apis.Upload;
using DriveFile = Google.Apis.Drive.v3.Data.File;

namespace Google.Apis.Drive.v3
{
    public class DriveService : IDisposable
    {
        public const string RootVariable = "GOOGLE_DRIVE_STUB_ROOT";
        public const string FolderMimeType = "application/vnd.google-apps.folder";

        public DriveService() : this(new BaseClientService.Initializer())
        {
        }

        public DriveService(BaseClientService.Initializer initializer)
        {
            var root = Environment.GetEnvironmentVariable(RootVariable);
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Path.GetTempPath(), "GoogleDriveStub");
            }

            Directory.CreateDirectory(root);
            var store = new DriveStore(root);
            Files = new FilesResource(store);
            About = new AboutResource(store);
        }

        public FilesResource Files { get; }

        public AboutResource About { get; }

        public void Dispose()
        {
        }
    }

    internal class DriveStore
    {
        internal DriveStore(string root)
        {
            Root = root;
        }

        internal string Root { get; }

        internal string Local(string id) =>
            id == "root" ? Root : Path.Combine(Root, id.Replace('/', Path.DirectorySeparatorChar));

        internal string IdOf(string localPath) =>
            localPath.Length <= Root.Length ? "root" : localPath.Substring(Root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');

        internal DriveFile Describe(string localPath, bool withChecksum = true)
        {
            var id = IdOf(localPath);
            var slash = id.LastIndexOf('/');
            var parent = slash < 0 ? "root" : id.Substring(0, slash);
            if (Directory.Exists(localPath))
            {
                return new DriveFile
                {
                    Id = id, Name = Path.GetFileName(localPath), MimeType = DriveService.FolderMimeType,
                    Parents = new List<string> { parent }, ModifiedTime = Directory.GetLastWriteTime(localPath), Trashed = false
                };
            }

            var info = new FileInfo(localPath);
            var file = new DriveFile
            {
                Id = id, Name = info.Name, MimeType = "application/octet-stream", Parents = new List<string> { parent },
                Size = info.Length, ModifiedTime = info.LastWriteTime, Trashed = false
            };
            if (withChecksum)
            {
                using var md5 = System.Security.Cryptography.MD5.Create();
                using var stream = new FileStream(localPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                file.Md5Checksum = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }

            return file;
        }

        internal string PathFor(DriveFile body)
        {
            var parent = body.Parents?.FirstOrDefault() ?? "root";
            var parentPath = Local(parent);
            if (!Directory.Exists(parentPath))
            {
                throw new GoogleApiException("drive", "File not found: " + parent + ".");
            }

            return Path.Combine(parentPath, body.Name);
        }

        /// <summary>
        /// Answers the query forms the callers send: clauses joined by "and", each one of
        /// 'id' in parents, name='x', name contains 'x', mimeType='x', mimeType!='x', trashed=false.
        /// </summary>
        internal IList<DriveFile> Query(string q, string fields)
        {
            var clauses = (q ?? string.Empty).Split(new[] { " and " }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Trim()).ToList();
            IEnumerable<string> candidates = Directory.EnumerateFileSystemEntries(Root, "*", SearchOption.AllDirectories);
            foreach (var clause in clauses.Where(c => c.EndsWith(" in parents")))
            {
                var parent = Unquote(clause.Substring(0, clause.Length - " in parents".Length));
                var parentPath = Local(parent);
                candidates = Directory.Exists(parentPath) ? Directory.EnumerateFileSystemEntries(parentPath) : Enumerable.Empty<string>();
            }

            // As on Drive, the checksum is only worked out when the fields ask for it.
            var withChecksum = fields == null || fields.Contains("md5Checksum");
            var files = candidates.Select(path => Describe(path, false)).ToList();
            foreach (var clause in clauses.Where(c => !c.EndsWith(" in parents")))
            {
                var (field, op, value) = Split(clause);
                Func<DriveFile, string> read = field switch
                {
                    "name" => f => f.Name,
                    "mimeType" => f => f.MimeType,
                    "trashed" => f => "false",
                    _ => throw new GoogleApiException("drive", "Invalid Value: unsupported query field '" + field + "'.")
                };
                files = files.Where(f => op switch
                {
                    "=" => read(f) == value,
                    "!=" => read(f) != value,
                    _ => read(f).Contains(value)
                }).ToList();
            }

            return withChecksum ? files.Select(f => f.MimeType == DriveService.FolderMimeType ? f : Describe(Local(f.Id))).ToList() : files;
        }

        private static (string Field, string Op, string Value) Split(string clause)
        {
            foreach (var op in new[] { "!=", "=", " contains " })
            {
                var at = clause.IndexOf(op, StringComparison.Ordinal);
                if (at > 0)
                {
                    return (clause.Substring(0, at).Trim(), op.Trim(), Unquote(clause.Substring(at + op.Length).Trim()));
                }
            }

            throw new GoogleApiException("drive", "Invalid Value: query clause '" + clause + "'.");
        }

        private static string Unquote(string value)
        {
            value = value.Trim();
            if (value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'')
            {
                value = value.Substring(1, value.Length - 2);
            }

            return value.Replace("\\'", "'").Replace("\\\\", "\\");
        }
    }

    public class FilesResource
    {
        private readonly DriveStore _store;

        internal FilesResource(DriveStore store)
        {
            _store = store;
        }

        public GetRequest Get(string fileId) => new GetRequest(_store, fileId);

        public ListRequest List() => new ListRequest(_store);

        public CreateRequest Create(DriveFile body) => new CreateRequest(_store, body);

        public CreateMediaUpload Create(DriveFile body, Stream stream, string contentType) =>
            new CreateMediaUpload(_store, body, stream);

        public DeleteRequest Delete(string fileId) => new DeleteRequest(_store, fileId);

        public class GetRequest
        {
            private readonly DriveStore _store;
            private readonly string _fileId;

            internal GetRequest(DriveStore store, string fileId)
            {
                _store = store;
                _fileId = fileId;
            }

            public string Fields { get; set; }

            public MediaDownloader MediaDownloader { get; } = new MediaDownloader();

            public Task<DriveFile> ExecuteAsync(CancellationToken cancellationToken = default)
            {
                var path = _store.Local(_fileId);
                if (!System.IO.File.Exists(path) && !Directory.Exists(path))
                {
                    throw new GoogleApiException("drive", "File not found: " + _fileId + ".");
                }

                return Task.FromResult(_store.Describe(path));
            }

            public async Task<IDownloadProgress> DownloadAsync(Stream stream, CancellationToken cancellationToken = default)
            {
                var path = _store.Local(_fileId);
                DownloadProgress progress;
                if (!System.IO.File.Exists(path))
                {
                    progress = new DownloadProgress(DownloadStatus.Failed, 0,
                        new GoogleApiException("drive", "File not found: " + _fileId + "."));
                    MediaDownloader.Report(progress);
                    return progress;
                }

                using (var file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    MediaDownloader.Report(new DownloadProgress(DownloadStatus.Downloading, 0, null));
                    await file.CopyToAsync(stream, 81920, cancellationToken);
                    progress = new DownloadProgress(DownloadStatus.Completed, file.Length, null);
                }

                MediaDownloader.Report(progress);
                return progress;
            }
        }

        public class ListRequest
        {
            private readonly DriveStore _store;

            internal ListRequest(DriveStore store)
            {
                _store = store;
            }

            public string Q { get; set; }
            public string Fields { get; set; }
            public int? PageSize { get; set; }
            public string PageToken { get; set; }

            /// <summary>
            /// The local store answers in one page, so NextPageToken stays null.
            /// </summary>
            public Task<Data.FileList> ExecuteAsync(CancellationToken cancellationToken = default)
            {
                return Task.FromResult(new Data.FileList { Files = _store.Query(Q, Fields) });
            }
        }

        public class CreateRequest
        {
            private readonly DriveStore _store;
            private readonly DriveFile _body;

            internal CreateRequest(DriveStore store, DriveFile body)
            {
                _store = store;
                _body = body;
            }

            public string Fields { get; set; }

            public Task<DriveFile> ExecuteAsync(CancellationToken cancellationToken = default)
            {
                var path = _store.PathFor(_body);
                if (_body.MimeType == DriveService.FolderMimeType)
                {
                    Directory.CreateDirectory(path);
                }
                else
                {
                    System.IO.File.WriteAllBytes(path, new byte[0]);
                }

                return Task.FromResult(_store.Describe(path));
            }
        }

        public class CreateMediaUpload
        {
            private readonly DriveStore _store;
            private readonly DriveFile _body;
            private readonly Stream _stream;

            internal CreateMediaUpload(DriveStore store, DriveFile body, Stream stream)
            {
                _store = store;
                _body = body;
                _stream = stream;
            }

            public string Fields { get; set; }

            public DriveFile ResponseBody { get; private set; }

            public async Task<IUploadProgress> UploadAsync(CancellationToken cancellationToken = default)
            {
                try
                {
                    var path = _store.PathFor(_body);
                    using (var file = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        await _stream.CopyToAsync(file, 81920, cancellationToken);
                    }

                    ResponseBody = _store.Describe(path);
                    return new UploadProgress(UploadStatus.Completed, ResponseBody.Size ?? 0, null);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    return new UploadProgress(UploadStatus.Failed, 0, e);
                }
            }
        }

        public class DeleteRequest
        {
            private readonly DriveStore _store;
            private readonly string _fileId;

            internal DeleteRequest(DriveStore store, string fileId)
            {
                _store = store;
                _fileId = fileId;
            }

            public Task<string> ExecuteAsync(CancellationToken cancellationToken = default)
            {
                var path = _store.Local(_fileId);
                if (Directory.Exists(path) && _fileId != "root")
                {
                    Directory.Delete(path, true);
                }
                else if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                else
                {
                    throw new GoogleApiException("drive", "File not found: " + _fileId + ".");
                }

                return Task.FromResult(string.Empty);
            }
        }
    }

    public class AboutResource
    {
        private readonly DriveStore _store;

        internal AboutResource(DriveStore store)
        {
            _store = store;
        }

        public GetRequest Get() => new GetRequest(_store);

        public class GetRequest
        {
            private readonly DriveStore _store;

            internal GetRequest(DriveStore store)
            {
                _store = store;
            }

            public string Fields { get; set; }

            /// <summary>
            /// Usage is the size of the stored files; the limit adds the free space of the drive
            /// holding the local folder.
            /// </summary>
            public Task<Data.About> ExecuteAsync(CancellationToken cancellationToken = default)
            {
                var used = Directory.EnumerateFiles(_store.Root, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
                var free = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(_store.Root))!).AvailableFreeSpace;
                return Task.FromResult(new Data.About
                {
                    StorageQuota = new Data.About.StorageQuotaData { Usage = used, Limit = used + free }
                });
            }
        }
    }

    /// <summary>
    /// Raises ProgressChanged for each state a download of its request goes through.
    /// </summary>
    public class MediaDownloader
    {
        public event Action<IDownloadProgress> ProgressChanged;

        internal void Report(IDownloadProgress progress) => ProgressChanged?.Invoke(progress);
    }

    internal class DownloadProgress : IDownloadProgress
    {
        internal DownloadProgress(DownloadStatus status, long bytesDownloaded, Exception exception)
        {
            Status = status;
            BytesDownloaded = bytesDownloaded;
            Exception = exception;
        }

        public DownloadStatus Status { get; }
        public long BytesDownloaded { get; }
        public Exception Exception { get; }
    }

    internal class UploadProgress : IUploadProgress
    {
        internal UploadProgress(UploadStatus status, long bytesSent, Exception exception)
        {
            Status = status;
            BytesSent = bytesSent;
            Exception = exception;
        }

        public UploadStatus Status { get; }
        public long BytesSent { get; }
        public Exception Exception { get; }
    }
}
