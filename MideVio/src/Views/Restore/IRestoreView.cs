/*
 * Backs a dialog that is internal to its assembly. Job logs, file nodes and search results sit
 * beside ListOfSelectedTransferItem, SaveFilePath, PrivateKey and convertToMbox, which match
 * arguments of IRestoreModel.RestoreFiles. LoadJobData, Search and RestoreFile are its events, and
 * IsSuccessful and Message carry the results.
 */
using MideVio.Models.DTO.Job;
using MideVio.Models.DTO.JobLog;
using MideVio.Models.DTO.Restore;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Models;

namespace MideVio.Views.Restore
{
    internal interface IRestoreView
    {
        string SearchValue { get; set; }
        JobDto JobDto { get; set; }
        List<GetRootJobLogDto> RootJobLogDto { get; set; }
        List<FileNode> FileNodes { get; set; }
        List<GetJobLogDto> AllJobLog { get; set; }
        List<GetJobLogDto> SearchListFile { get; set; }
        bool IsExpire { get; set; }
        List<TransferItem> ListOfSelectedTransferItem { get; set; }
        bool IsSuccessful { get; set; }

        string Message { get; set; }
        string PublicKey { get; set; }
        string PrivateKey { get; set; }

        string SaveFilePath { get; set; }

        /// <summary>
        /// Uses the same CurrentJobId, ParentJobId and nullable SubsetJobId trio as
        /// IJobDetailsView.
        /// </summary>
        int CurrentJobId { get; set; }
        int ParentJobId { get; set; }
        int? SubsetJobId { get; set; }
        bool convertToMbox { get; set; }

        event EventHandler LoadJobData;
        event EventHandler Search;
        event EventHandler RestoreFile;
        void ShowDialog();
    }
}
