using EltaZa.Transfer;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Models.Base.Transfer;

/// <summary>
/// Storage operations for the models, each run on the transfer the caller opened with
/// FileTransfer.FileTransferMethod.
/// </summary>
public class BaseTransferModel : IBaseTransferModel
{
    public async Task<ExecutionStatus> DownloadFile(ITransferFacade transferFacade, string localPath, string remotePath)
    {
        try
        {
            return await transferFacade.DownloadFileAsync(localPath, remotePath);
        }
        catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(DownloadFile))}"); }
    }

    public async Task<bool> IsFileExists(ITransferFacade transferFacade, string filePath)
    {
        try
        {
            return await transferFacade.IsFileExistsAsync(filePath);
        }
        catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(IsFileExists))}"); }
    }

    public async Task<bool> IsDirectoryExists(ITransferFacade transferFacade, string directoryPath)
    {
        try
        {
            return await transferFacade.IsDirectoryExistsAsync(directoryPath);
        }
        catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(IsDirectoryExists))}"); }
    }

    public async Task<bool> CreateDirectory(ITransferFacade transferFacade, string directoryPath)
    {
        try
        {
            return await transferFacade.CreateDirectoryAsync(directoryPath);
        }
        catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(CreateDirectory))}"); }
    }

    public async Task<bool> DeleteFileOrDirectoryOnServerAsync(ITransferFacade transferFacade, DeleteAction deleteAction, string path, CancellationToken cancellationToken = default)
    {
        try
        {
            return await transferFacade.DeleteFileAndDirectoryAsync(deleteAction, path, cancellationToken);
        }
        catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(DeleteFileOrDirectoryOnServerAsync))}"); }
    }

    public async Task<List<TransferItem>> GetFileAndDirectoryAsync(ITransferFacade transferFacade, string pathOfJobName)
    {
        try
        {
            return await transferFacade.GetFileAndDirectoryAsync(pathOfJobName);
        }
        catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(GetFileAndDirectoryAsync))}"); }
    }
}
