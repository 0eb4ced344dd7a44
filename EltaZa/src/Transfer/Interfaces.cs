/*
 * Declares three transfer contracts. IFileTransfer moves data: it uploads either as a stream of
 * results or as one finished list, downloads to a path or as a stream, and reads remote checksums.
 * IManagerTransfer works on the remote tree: folders, existence checks, listings, deletes and
 * space figures. ITransfer repeats both member sets in one contract, and Transfer implements it by
 * passing each call to one of the other two, so a signature change must be made in all three.
 * ITransfer does not inherit the other two, so an ITransfer cannot be passed where either one is
 * expected.
 */
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace EltaZa.Transfer
{
    public interface IFileTransfer
    {


        /// <summary>
        /// Both upload forms take the same UploadItem and token. The iterative form yields each
        /// FileBackupDetails through an IAsyncEnumerable, while the batch form hands back the whole
        /// list only when its task completes.
        /// </summary>
        IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, CancellationToken cancellationToken);

        Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken);

        Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[] aesKey = null);
        /// <summary>
        /// The nullable Stream? means callers must handle a null result instead of a stream.
        /// </summary>
        Task<Stream?> DownloadStreamAsync(string remotePath);


        /// <summary>
        /// destinationId and staticToken default to empty strings; on a call made through this
        /// interface, C# applies these defaults, not any defaults on the implementing class.
        /// </summary>
        Task<string?> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken, string destinationId = "", string staticToken = "");



    }

    public interface IManagerTransfer
    {


        Task<bool> CreateDirectoryAsync(string directoryPath);

        Task<bool> IsFileExistsAsync(string filePath);
        /// <summary>
        /// The parameter name here differs from ITransfer's directoryPath, which matters only to
        /// callers that use named arguments.
        /// </summary>
        Task<bool> IsDirectoryExistsAsync(string usernameForCheck);
        Task<List<TransferItem>> GetFileAndDirectoryAsync(string path);
        Task<List<TransferItem>> GetAllFilesAsync(string path);
        Task<bool> DeleteFileAndDirectoryAsync(DeleteAction ftpActionDelete, string path);

        Task<long>  GetSpaceUsedOnServerAsync(string destinationId = "", string staticToken = "");
        Task<long> GetAvailableSpaceOnServerAsync();



    }



    public interface ITransfer
    {

        IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, CancellationToken cancellationToken);

        Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken);

        Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[] aesKey = null);
        Task<Stream?> DownloadStreamAsync(string remotePath);


        Task<string?> GetChecksumFileAsync( string filePath, CancellationToken cancellationToken, string destinationId = "", string staticToken = "");

        Task<bool> CreateDirectoryAsync(string directoryPath);


        Task<bool> IsFileExistsAsync(string filePath);
        Task<bool> IsDirectoryExistsAsync(string directoryPath);
        Task<List<TransferItem>> GetFileAndDirectoryAsync(string path);


        Task<List<TransferItem>> GetAllFilesAsync(string path);
        Task<bool> DeleteFileAndDirectoryAsync(DeleteAction actionDelete, string path);
        Task<long> GetSpaceUsedOnServerAsync(string destinationId = "", string staticToken = "");


        Task<long> GetAvailableSpaceOnServerAsync();



    }
}
