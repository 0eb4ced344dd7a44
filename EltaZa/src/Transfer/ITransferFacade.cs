/*
 * Single combined contract whose members repeat the signatures of the separate transfer contracts:
 * upload, download, checksum, directory creation, existence checks, listing, deletion, space
 * queries and token checks. It declares none of those interfaces as a base, so a class
 * implementing them is not an ITransferFacade unless it also names this interface.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;

namespace EltaZa.Transfer
{
    public interface ITransferFacade
    {
        IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, CancellationToken cancellationToken);
        Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken);
        /// <summary>
        /// aesKey defaults to null, so callers may omit it.
        /// </summary>
        Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[] aesKey = null);
        Task<Stream> DownloadStreamAsync(string remotePath);
        Task<string> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken, string destinationId = "", string staticToken = "", string apiBaseUrl = "");
        Task<bool> CreateDirectoryAsync(string directoryPath);
        Task<bool> IsDirectoryExistsAsync(string usernameForCheck);
        Task<bool> IsFileExistsAsync(string filePath);
        Task<List<TransferItem>> GetFileAndDirectoryAsync(string path);
        Task<List<TransferItem>> GetAllFilesAsync(string path);
        Task<bool> DeleteFileAndDirectoryAsync(DeleteAction actionDelete, string path, CancellationToken cancellationToken);
        Task<long> GetAvailableSpaceOnServerAsync();
        /// <summary>
        /// Unlike ISpaceUsedFtpTransfer, all three parameters are optional here, and the first is
        /// named destinationId rather than apiEndPointUrl.
        /// </summary>
        Task<long> GetSpaceUsedOnFtpAsync(string destinationId = "", string staticToken = "", string apiBaseUrl = "");
        Task<long> GetSpaceUsedOnCloudAsync();
        Task<bool> IsRefreshTokenValidAsync();
        Task<bool> CheckValidationAsync();
    }
}
