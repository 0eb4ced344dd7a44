/*
 * Core transfer contract for an UploadItem and for downloads. An upload either yields per-file
 * results as an async stream or returns them as one collected list. A download either writes to a
 * local path, optionally with an AES key, or returns a stream.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using EltaZa.Transfer.Models;

namespace EltaZa.Transfer.Contracts
{
    public interface IBaseTransfer
    {
        IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, CancellationToken cancellationToken);
        Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken);   // ✅ دسته‌ای
        Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[] aesKey = null);
        Task<Stream> DownloadStreamAsync(string remotePath);
    }
}
