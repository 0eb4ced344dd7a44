/*
 * Declares remote file operations, namely download, existence checks, directory creation, deletion
 * and listing. The ITransferFacade for each one is supplied per call, so one implementation can
 * work against different connections.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EltaZa.Transfer;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;

    namespace MideVio.Models.Base.Transfer;

    public interface IBaseTransferModel
    {
        Task<ExecutionStatus> DownloadFile(ITransferFacade transferFacade, string localPath, string remotePath);
        Task<bool> IsFileExists(ITransferFacade transferFacade, string filePath);
        Task<bool> IsDirectoryExists(ITransferFacade transferFacade, string directoryPath);
        Task<bool> CreateDirectory(ITransferFacade transferFacade, string directoryPath);

        /// <summary>
        /// DeleteAction selects the kind of deletion. Omitting the token means the call can't be
        /// cancelled.
        /// </summary>
        Task<bool> DeleteFileOrDirectoryOnServerAsync(ITransferFacade transferFacade, DeleteAction deleteAction,
            string path, CancellationToken cancellationToken = default);

        Task<List<TransferItem>> GetFileAndDirectoryAsync(ITransferFacade transferFacade, string pathOfJobName);
    }
