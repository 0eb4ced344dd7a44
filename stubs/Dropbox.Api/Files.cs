// Stand-in for Dropbox.Api.Files (file routes and their argument/result types) of the Dropbox.Api
// library. Files are stored below the local folder given by DROPBOX_STUB_ROOT (see DropboxClient.cs).

namespace Dropbox.Api.Files
{
    public class WriteMode
    {
        public sealed class Overwrite : WriteMode
        {
            public static readonly Overwrite Instance = new Overwrite();
        }
    }

    public class Metadata
    {
        public string Name { get; set; }
        public string PathDisplay { get; set; }
        public virtual bool IsFile => false;
        public virtual bool IsFolder => false;
        public virtual bool IsDeleted => false;
        public FileMetadata AsFile => this as FileMetadata;
    }

    public class FileMetadata : Metadata
    {
        public ulong Size { get; set; }
        public DateTime ClientModified { get; set; }
        public override bool IsFile => true;
    }

    public class FolderMetadata : Metadata
    {
        public override bool IsFolder => true;
    }

    public class DownloadResponse : IDisposable
    {
        private readonly string _localPath;

        internal DownloadResponse(string localPath, FileMetadata response)
        {
            _localPath = localPath;
            Response = response;
        }

        public FileMetadata Response { get; }

        public Task<Stream> GetContentAsStreamAsync()
        {
            return Task.FromResult<Stream>(new FileStream(_localPath, FileMode.Open, FileAccess.Read, FileShare.Read));
        }

        public void Dispose()
        {
        }
    }

    public class UploadSessionStartResult
    {
        public string SessionId { get; set; }
    }

    public class UploadSessionCursor
    {
        public UploadSessionCursor(string sessionId, ulong offset)
        {
            SessionId = sessionId;
            Offset = offset;
        }

        public string SessionId { get; }
        public ulong Offset { get; }
    }

    public class CommitInfo
    {
        public CommitInfo(string path, WriteMode mode = null, bool autorename = false, DateTime? clientModified = null,
            bool mute = false, IEnumerable<object> propertyGroups = null, bool strictConflict = false)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public class CreateFolderArg
    {
        public CreateFolderArg(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public class CreateFolderResult
    {
        public FolderMetadata Metadata { get; set; }
    }

    public class DeleteArg
    {
        public DeleteArg(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public class DeleteResult
    {
        public Metadata Metadata { get; set; }
    }

    public class ListFolderResult
    {
        public IList<Metadata> Entries { get; set; }
        public bool HasMore { get; set; }
        public string Cursor { get; set; }
    }

    /// <summary>
    /// Holds its value under a "Value" member, as the callers read it (error.AsPath.Value).
    /// </summary>
    public class ErrorValue<T>
    {
        public ErrorValue(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }

    public class WriteError
    {
        public bool IsConflict { get; set; }
    }

    public class LookupError
    {
        public bool IsNotFound { get; set; }
    }

    public class CreateFolderError
    {
        public bool IsPath => AsPath != null;
        public ErrorValue<WriteError> AsPath { get; set; }
    }

    public class GetMetadataError
    {
        public bool IsPath => AsPath != null;
        public ErrorValue<LookupError> AsPath { get; set; }
    }

    public class FilesUserRoutes
    {
        private readonly string _root;

        internal FilesUserRoutes(string root)
        {
            _root = root;
        }

        private string Local(string path)
        {
            var relative = (path ?? string.Empty).Replace('\\', '/').Trim('/');
            return relative.Length == 0 ? _root : Path.Combine(_root, relative.Replace('/', Path.DirectorySeparatorChar));
        }

        private string SessionPath(string sessionId) => Path.Combine(_root, ".upload_sessions", sessionId);

        private Metadata Describe(string path)
        {
            var local = Local(path);
            var display = "/" + (path ?? string.Empty).Replace('\\', '/').Trim('/');
            if (File.Exists(local))
            {
                var info = new FileInfo(local);
                return new FileMetadata
                {
                    Name = info.Name,
                    PathDisplay = display,
                    Size = (ulong)info.Length,
                    ClientModified = info.LastWriteTime
                };
            }

            if (Directory.Exists(local))
            {
                return new FolderMetadata { Name = Path.GetFileName(local.TrimEnd(Path.DirectorySeparatorChar)), PathDisplay = display };
            }

            return null;
        }

        private FileMetadata Store(Stream body, string path)
        {
            var local = Local(path);
            Directory.CreateDirectory(Path.GetDirectoryName(local)!);
            using (var file = new FileStream(local, FileMode.Create, FileAccess.Write))
            {
                body.CopyTo(file);
            }

            return (FileMetadata)Describe(path);
        }

        public Task<FileMetadata> UploadAsync(string path, WriteMode mode = null, bool autorename = false,
            DateTime? clientModified = null, bool mute = false, IEnumerable<object> propertyGroups = null,
            bool strictConflict = false, string contentHash = null, Stream body = null)
        {
            return Task.FromResult(Store(body, path));
        }

        public Task<UploadSessionStartResult> UploadSessionStartAsync(bool close = false, Stream body = null)
        {
            var sessionId = Guid.NewGuid().ToString("N");
            var sessionPath = SessionPath(sessionId);
            Directory.CreateDirectory(Path.GetDirectoryName(sessionPath)!);
            using (var file = new FileStream(sessionPath, FileMode.Create, FileAccess.Write))
            {
                body?.CopyTo(file);
            }

            return Task.FromResult(new UploadSessionStartResult { SessionId = sessionId });
        }

        public Task UploadSessionAppendV2Async(UploadSessionCursor cursor, bool close = false, Stream body = null)
        {
            Append(cursor, body);
            return Task.CompletedTask;
        }

        public Task<FileMetadata> UploadSessionFinishAsync(UploadSessionCursor cursor, CommitInfo commit, Stream body = null)
        {
            Append(cursor, body);
            var sessionPath = SessionPath(cursor.SessionId);
            FileMetadata result;
            using (var session = File.OpenRead(sessionPath))
            {
                result = Store(session, commit.Path);
            }

            File.Delete(sessionPath);
            return Task.FromResult(result);
        }

        private void Append(UploadSessionCursor cursor, Stream body)
        {
            var sessionPath = SessionPath(cursor.SessionId);
            if (!File.Exists(sessionPath))
            {
                throw new InvalidOperationException("Upload session not found: " + cursor.SessionId);
            }

            using var file = new FileStream(sessionPath, FileMode.Open, FileAccess.Write);
            if ((ulong)file.Length != cursor.Offset)
            {
                throw new InvalidOperationException("Incorrect offset " + cursor.Offset + ", expected " + file.Length);
            }

            file.Seek(0, SeekOrigin.End);
            body?.CopyTo(file);
        }

        public Task<DownloadResponse> DownloadAsync(string path)
        {
            if (!(Describe(path) is FileMetadata metadata))
            {
                throw NotFound(path);
            }

            return Task.FromResult(new DownloadResponse(Local(path), metadata));
        }

        public Task<CreateFolderResult> CreateFolderV2Async(CreateFolderArg arg)
        {
            if (Describe(arg.Path) != null)
            {
                throw new ApiException<CreateFolderError>(
                    new CreateFolderError { AsPath = new ErrorValue<WriteError>(new WriteError { IsConflict = true }) },
                    "path/conflict/folder/");
            }

            Directory.CreateDirectory(Local(arg.Path));
            return Task.FromResult(new CreateFolderResult { Metadata = (FolderMetadata)Describe(arg.Path) });
        }

        public Task<DeleteResult> DeleteV2Async(DeleteArg arg)
        {
            var metadata = Describe(arg.Path) ?? throw NotFound(arg.Path);
            if (metadata.IsFile)
            {
                File.Delete(Local(arg.Path));
            }
            else
            {
                Directory.Delete(Local(arg.Path), true);
            }

            return Task.FromResult(new DeleteResult { Metadata = metadata });
        }

        public Task<Metadata> GetMetadataAsync(string path)
        {
            return Task.FromResult(Describe(path) ?? throw NotFound(path));
        }

        public Task<ListFolderResult> ListFolderAsync(string path)
        {
            var local = Local(path);
            if (!Directory.Exists(local))
            {
                throw NotFound(path);
            }

            var prefix = "/" + path.Replace('\\', '/').Trim('/');
            var entries = Directory.EnumerateFileSystemEntries(local)
                .Where(entry => !entry.EndsWith(".upload_sessions"))
                .Select(entry => Describe((prefix == "/" ? string.Empty : prefix) + "/" + Path.GetFileName(entry)))
                .ToList();
            return Task.FromResult(new ListFolderResult { Entries = entries, HasMore = false, Cursor = prefix });
        }

        /// <summary>
        /// The local listing is returned in one page, so a cursor never has more entries.
        /// </summary>
        public Task<ListFolderResult> ListFolderContinueAsync(string cursor)
        {
            return Task.FromResult(new ListFolderResult { Entries = new List<Metadata>(), HasMore = false, Cursor = cursor });
        }

        private static ApiException<GetMetadataError> NotFound(string path)
        {
            return new ApiException<GetMetadataError>(
                new GetMetadataError { AsPath = new ErrorValue<LookupError>(new LookupError { IsNotFound = true }) },
                "path/not_found/ " + path);
        }
    }
}
