/*
 * Splits the same transfer operations into small single-purpose interfaces in their own namespace,
 * so a type can declare only the capabilities it supports. These cover upload and download,
 * checksums, folder creation, existence checks, listings, deletes, used space and available space.
 * Their signatures match the ones in EltaZa.Transfer, except that used space is split in two.
 */
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace EltaZa.Transfer.Interfaces
{
    public interface IBaseTransfer
    {

        IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, CancellationToken cancellationToken);

        Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken);

        Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[] aesKey = null);
        Task<Stream?> DownloadStreamAsync(string remotePath);
    }



    public interface IChecksumTransfer
    {
        Task<string?> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken, string destinationId = "", string staticToken = "");

    }

    public interface ICreateDirectoryTransfer
    {

        Task<bool> CreateDirectoryAsync(string directoryPath);

    }


    public interface IExistenceTransfer
    {

        Task<bool> IsDirectoryExistsAsync(string usernameForCheck);
        Task<bool> IsFileExistsAsync(string filePath);
    }

    public interface IGetListTransfer
    {

        Task<List<TransferItem>> GetFileAndDirectoryAsync(string path);
        Task<List<TransferItem>> GetAllFilesAsync(string path);

    }


    public interface IDeleteTransfer
    {
        Task<bool> DeleteFileAndDirectoryAsync(DeleteAction actionDelete, string path);

    }
    /// <summary>
    /// This used-space form takes optional destinationId and staticToken strings, both empty by
    /// default, while ISpaceUsedCloudTransfer takes no arguments. Neither matches the
    /// GetSpaceUsedOnServerAsync name in ITransfer, so implementing one of them does not by itself
    /// satisfy ITransfer.
    /// </summary>
    public interface ISpaceUsedFtpTransfer
    {

        Task<long> GetSpaceUsedOnFtpAsync(string destinationId = "", string staticToken = "");
    }

    public interface ISpaceUsedCloudTransfer
    {
        Task<long> GetSpaceUsedOnCloudAsync();

    }
    public interface IAvailableSpaceTransfer
    {

        Task<long> GetAvailableSpaceOnServerAsync();

    }
}
