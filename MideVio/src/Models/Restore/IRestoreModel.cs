/*
 * RestoreFiles takes a transfer facade, options, the selected TransferItem list, a save path, a
 * private key, an mbox flag and a job name, and returns a long.
 */
using MideVio.Models.Base;
using MideVio.Presenters.Common;
using EltaZa.Transfer;
using EltaZa.Transfer.Models;

namespace MideVio.Models.Restore
{
    public interface IRestoreModel
    {
        Task<long> RestoreFiles(ITransferFacade transferFacade, FileTransferOptions fileTransferOptions, List<TransferItem> listOfSelectedTransferItem, string saveFilePath, string privateKey, bool convertToMbox, string jobName);
        List<string> GetAllDirectories(string path);
    }
}
