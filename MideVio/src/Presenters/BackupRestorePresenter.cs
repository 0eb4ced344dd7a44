/*
 * Backs up and restores the app database file PBDB.db on a cloud destination. Both handlers take
 * the FTP destination from the repository and log in with its username plus "_PB". Both build the
 * same remote path under FileStorageRootPath, so a restore finds what a backup wrote. Each handler
 * runs on a pool thread, blocks the raising event until it ends, and reports back only through the
 * view's Message and IsSuccessOperation.
 */
using MideVio.Models.BackupRestore;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Destination;
using MideVio.Presenters.Common;
using MideVio.Views.BackupRestore;
using EltaZa;
using EltaZa.Logging.Enums;
using EltaZa.Transfer.Enums;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Presenters;

public class BackupRestorePresenter
{
    private readonly IBackupRestoreView _backupRestoreView;
    private readonly IBackupRestoreModel _backupRestoreModel;
    private readonly IDestinationRepository _destinationRepository;
    /// <summary>
    /// Both handlers are attached before Show, so the view can raise them as soon as it is
    /// displayed.
    /// </summary>
    public BackupRestorePresenter(IBackupRestoreView backupRestoreView, IBackupRestoreModel backupRestoreModel, IDestinationRepository destinationRepository)
    {
        _backupRestoreView = backupRestoreView;
        _backupRestoreModel = backupRestoreModel;
        _destinationRepository = destinationRepository;

        _backupRestoreView.DatabaseBackup += DatabaseBackup;
        _backupRestoreView.DatabaseRestore += DatabaseRestore;

        _backupRestoreView.Show();
    }

    private void DatabaseRestore(object? sender, EventArgs e)
    {
        Task.Run(async () =>
        {
            try
            {
                var destination = await _destinationRepository.GetFtpDestinationAsync();
                // Without a destination there is no host or credentials, so the restore stops with
                // a failed result.
                if (destination == null)
                {
                    _backupRestoreView.IsSuccessOperation = false;
                    _backupRestoreView.Message = "No service found!";
                    return;
                }

                // The restore reads the file where the backup writes it, logged in as the backup is.
                var databaseFilePath = UtilsDesktopApp.ClientPhoneNumber.Trim() != string.Empty
                    ? $"{destination.FileStorageRootPath}/App Database File/{UtilsDesktopApp.ClientPhoneNumber}/PBDB.db"
                    : $"{destination.FileStorageRootPath}/App Database File/PBDB.db";

                var fileTransferOptions = new FileTransferOptions
                {
                    DestinationType = DestinationType.WeldetorCloud,
                    Address = destination.Address,
                    Username = destination.Username + "_PB",
                    Password = destination.Password
                };
                var transferFacade = FileTransfer.FileTransferMethod(fileTransferOptions);

                // Checking existence first gives the user a specific message, instead of a generic
                // download failure.
                var fileExists = await _backupRestoreModel.IsFileExists(transferFacade, databaseFilePath);

                if (!fileExists)
                {
                    _backupRestoreView.Message = "You should backup database first in order to restore that.";
                    _backupRestoreView.IsSuccessOperation = false;
                    return;
                }

                Logger.Log(LogType.Info, "App database restore", "7ab06b11-07b5-4b7e-a22d-ee489e90fa88");

                // The download target is the folder the user chose plus "\PBDB.db". A file of that
                // name already there may be overwritten.
                var restoreFileResult = await _backupRestoreModel.DownloadFile(transferFacade, _backupRestoreView.DatabaseChosenPath + "\\PBDB.db", databaseFilePath);

                // A status other than the three listed leaves Message and IsSuccessOperation
                // unchanged.
                switch (restoreFileResult)
                {
                    case ExecutionStatus.Success:
                        _backupRestoreView.Message = "App database file restored successfully";
                        Logger.Log(LogType.Info, "App database file restored successfully",
                            "e1869ec5-c97d-4395-a651-49c633bae6c5");
                        _backupRestoreView.IsSuccessOperation = true;
                        break;
                    case ExecutionStatus.Canceled:
                    case ExecutionStatus.Failed:
                        _backupRestoreView.Message = "App database file restore failed";
                        Logger.Log(LogType.Error, "App database file restore failed",
                            "84aea744-8677-432d-97d8-14ca66e1c943");
                        _backupRestoreView.IsSuccessOperation = false;
                        break;
                }
            }
            catch (PbException pb)
            {
                // PbException carries Details, which go to the log but not to the user.
                _backupRestoreView.Message = "An error occurred: " + pb.Message;
                Logger.Log(LogType.Error, "Message:" + pb.Message + "\n" + pb.Details, "697c14af-22f8-42d1-8e3e-65e26df90687");
                _backupRestoreView.IsSuccessOperation = false;
            }
            catch (Exception exception)
            {
                // The log entry names this class and the async method, so the failing handler can
                // be told apart in shared logs.
                _backupRestoreView.Message = "An error occurred: " + exception.Message;
                Logger.Log(LogType.Error,
                    $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: " +
                    Utils.GetActualAsyncMethodName("DatabaseRestore"), "697c14af-22f8-42d1-8e3e-65e26df90687");
                _backupRestoreView.IsSuccessOperation = false;
            }
        }).GetAwaiter().GetResult();
    }

    private void DatabaseBackup(object? sender, EventArgs e)
    {
        Task.Run(async () =>
        {
            try
            {
                // The start is logged before the destination lookup, so a backup that stops at a
                // missing destination still leaves an entry.
                Logger.Log(LogType.Info, "App database backup", "19a69987-10fa-471e-8410-4cf90dcdc7b1");

                var ftpDestination = await _destinationRepository.GetFtpDestinationAsync();
                if (ftpDestination == null)
                {
                    _backupRestoreView.IsSuccessOperation = false;
                    _backupRestoreView.Message = "No destination found!";
                    return;
                }

                var fileTransferOptions = new FileTransferOptions
                {
                    DestinationType = DestinationType.WeldetorCloud,
                    Address = ftpDestination.Address,
                    Username = ftpDestination.Username + "_PB",
                    Password = ftpDestination.Password
                };
                var transferFacade = FileTransfer.FileTransferMethod(fileTransferOptions);

                // A blank or whitespace-only phone number drops the per-client folder. For
                // example, root "/data" with phone "555" gives "/data/App Database
                // File/555/PBDB.db", and a blank phone gives "/data/App Database File/PBDB.db".
                // The path uses the untrimmed number.
                var filePath = UtilsDesktopApp.ClientPhoneNumber.Trim() != string.Empty
                    ? $"{ftpDestination.FileStorageRootPath}/App Database File/{UtilsDesktopApp.ClientPhoneNumber}/PBDB.db"
                    : $"{ftpDestination.FileStorageRootPath}/App Database File/PBDB.db";

                // The previous remote copy is deleted before the new backup starts, and the result
                // of the delete is not checked.
                await _backupRestoreModel.DeleteFileOrDirectoryOnServerAsync(transferFacade, DeleteAction.DeleteFile, filePath,
                    CancellationToken.None);

                // The destination's last-changed date is updated before the upload, whether or not
                // the upload then succeeds.
                await _backupRestoreModel.UpdateLastDateChangedStorageAsync(ftpDestination.DestinationId);

                // The model gets the root path and the destination's maximum upload space as a
                // long, and builds the upload from those values.
                var backupDatabase = await _backupRestoreModel.GetBackupAppDatabase(transferFacade, ftpDestination.DestinationId, ftpDestination.FileStorageRootPath,
                    Convert.ToInt64(await ftpDestination.GetMaximumUploadSpace()));

                switch (backupDatabase)
                {
                    case ExecutionStatus.Success:
                        Logger.Log(LogType.Info, "App database file backup successfully",
                            "63d5f05e-351a-4b50-b870-9783064e7b22");
                        _backupRestoreView.Message = "App database file backup successfully";
                        _backupRestoreView.IsSuccessOperation = true;
                        break;
                    case ExecutionStatus.Canceled:
                    case ExecutionStatus.Failed:
                        Logger.Log(LogType.Error, "App database file backup failed",
                            "63d5f05e-351a-4b50-b870-9783064e7b22");
                        _backupRestoreView.Message = "App database file backup failed";
                        _backupRestoreView.IsSuccessOperation = false;
                        break;
                }
            }
            catch (PbException pb)
            {
                _backupRestoreView.Message = "An error occurred: " + pb.Message;
                // Low-space errors are logged with their message only, under the backup's own log
                // id. Other PbExceptions also log their Details.
                if (pb.Message.Contains("The remaining space is less than"))
                    Logger.Log(LogType.Error, pb.Message, "19a69987-10fa-471e-8410-4cf90dcdc7b1");
                else
                    Logger.Log(LogType.Error, "Message:" + pb.Message + "\n" + pb.Details, "697c14af-22f8-42d1-8e3e-65e26df90687");
                _backupRestoreView.IsSuccessOperation = false;
            }
            catch (Exception exception)
            {
                _backupRestoreView.Message = "An error occurred: " + exception.Message;
                Logger.Log(LogType.Error, "Message:" + exception.Message + "\nClass:UtilsDesktopApp\nMethod: " +
                                          Utils.GetActualAsyncMethodName("DatabaseBackup"),
                    "697c14af-22f8-42d1-8e3e-65e26df90687");
                _backupRestoreView.IsSuccessOperation = false;
            }
        }).GetAwaiter().GetResult();
    }
}
