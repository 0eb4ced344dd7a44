/*
 * Routes each ITransfer call one to one onto the matching member of the collaborator that owns it,
 * passing arguments and the cancellation token through unchanged. Its only state is the two
 * collaborators set in the constructor, so one instance, such as the one a creator hands out,
 * shares them across all callers. No call order is needed beyond construction.
 */
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace EltaZa.Transfer
{
    /// <summary>
    /// Facade over two collaborators: file moves, checksums and downloads go to _fileTransfer, while folder,
    /// listing, delete and space calls go to _managerTransfer. It adds no logic, so null handling and errors are
    /// whatever those implementations do.
    /// </summary>
    public class Transfer : ITransfer
    {

        /// <summary>
        /// Assigned only in the constructor; nothing in the class replaces them afterwards.
        /// </summary>
        private IFileTransfer _fileTransfer;
        private IManagerTransfer _managerTransfer;
        public Transfer(IFileTransfer fileTransfer, IManagerTransfer managerTransfer)
        {
            _fileTransfer = fileTransfer;
            _managerTransfer = managerTransfer;
        }



        /// <summary>
        /// Returns the collaborator's sequence directly, without async or await, so no upload work
        /// runs here. Work starts only when the caller enumerates, and the token reaches the
        /// collaborator unchanged.
        /// </summary>
        public IAsyncEnumerable<FileBackupDetails> UploadIterativeAsync(UploadItem uploadItem, CancellationToken cancellationToken)
        {
            return _fileTransfer.UploadIterativeAsync(uploadItem, cancellationToken);
        }


        /// <summary>
        /// The async wrappers here await the collaborator's task, so its exceptions surface when
        /// the caller awaits this method's task.
        /// </summary>
        public async Task<List<FileBackupDetails>> UploadBatchAsync(UploadItem uploadItem, CancellationToken cancellationToken)
        {
            return await _fileTransfer.UploadBatchAsync(uploadItem, cancellationToken);
        }


        public async Task<ExecutionStatus> DownloadFileAsync(string localPath, string remotePath, byte[] aesKey = null)
        {
            return await _fileTransfer.DownloadFileAsync(localPath, remotePath, aesKey);
        }


        public async Task<Stream?> DownloadStreamAsync(string remotePath)
        {
            return await _fileTransfer.DownloadStreamAsync(remotePath);
        }

        public async Task<string?> GetChecksumFileAsync(string filePath, CancellationToken cancellationToken, string destinationId = "", string staticToken = "")
        {
            return await _fileTransfer.GetChecksumFileAsync(filePath, cancellationToken, destinationId, staticToken);
        }


        public async Task<bool> CreateDirectoryAsync(string directoryPath)
        {
            return await _managerTransfer.CreateDirectoryAsync(directoryPath);
        }

        public async Task<bool> IsFileExistsAsync(string filePath)
        {
            return await _managerTransfer.IsFileExistsAsync(filePath);
        }

        /// <summary>
        /// Keeps the usernameForCheck parameter name from IManagerTransfer rather than ITransfer's
        /// directoryPath, so callers that use named arguments on the class type must write
        /// usernameForCheck.
        /// </summary>
        public async Task<bool> IsDirectoryExistsAsync(string usernameForCheck)
        {
            return await _managerTransfer.IsDirectoryExistsAsync(usernameForCheck);
        }

        public async Task<List<TransferItem>> GetFileAndDirectoryAsync(string path)
        {
            return await _managerTransfer.GetFileAndDirectoryAsync(path);
        }

        public async Task<List<TransferItem>> GetAllFilesAsync(string path)
        {
            return await _managerTransfer.GetAllFilesAsync(path);
        }

        public async Task<bool> DeleteFileAndDirectoryAsync(DeleteAction actionDelete, string path)
        {
            return await _managerTransfer.DeleteFileAndDirectoryAsync(actionDelete, path);
        }

        /// <summary>
        /// These defaults apply only when the method is called on the Transfer type; calls through
        /// ITransfer use the interface's defaults, which are also empty strings.
        /// </summary>
        public async Task<long> GetSpaceUsedOnServerAsync(string destinationId = "", string staticToken = "")
        {
            return await _managerTransfer.GetSpaceUsedOnServerAsync(destinationId, staticToken);
        }


        public async Task<long> GetAvailableSpaceOnServerAsync()
        {
            return await _managerTransfer.GetAvailableSpaceOnServerAsync();
        }
    }


}
