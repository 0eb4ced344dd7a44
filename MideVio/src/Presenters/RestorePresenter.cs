/*
 * Drives a restore dialog for one backup job. It loads the job, its logged files and the stored
 * key pair, builds a folder tree of remote paths for the view, filters the file list by name, and
 * restores the selected files to a local folder. LoadJobData fills JobDto, AllJobLog and the keys
 * that Search and RestoreFile later read back from the view, so it has to run before them. Each
 * handler blocks on its Task.Run work until it ends, and most failures are shown through the
 * view's Message and logged.
 */
using MideVio.Models.DTO.JobLog;
using MideVio.Models.DTO.Restore;
using MideVio.Presenters.Common;
using MideVio.Views.Restore;
using EltaZa.Logging.Enums;
using SelbeRio.Backup.Enums;
using SelbeRio.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CryptoData = MideVio.Presenters.Common.CryptoData;
using FileTransfer = MideVio.Presenters.Common.FileTransfer;
using FileTransferOptions = MideVio.Presenters.Common.FileTransferOptions;

namespace MideVio.Presenters;

internal class RestorePresenter
{
    private readonly IRestoreView _restoreView;

    private readonly Models.Restore.IRestoreModel _restoreModel;

    private readonly Models.JobLogs.IJobLogRepository _jobLogRepository;

    private readonly Models.Job.IJobRepository _jobRepository;

    private readonly Models.Settings.ISettingRepository _settingRepository;

    private readonly Models.Job.Email.IEmailJob _emailJob;

    private readonly Models.Destination.IDestinationRepository _destinationRepository;

    public RestorePresenter(IRestoreView restoreView, Models.Restore.IRestoreModel restoreModel,
        Models.JobLogs.IJobLogRepository jobLogRepository, Models.Job.IJobRepository jobRepository,
        Models.Settings.ISettingRepository settingRepository, Models.Job.Email.IEmailJob emailJob,
        Models.Destination.IDestinationRepository destinationRepository, int jobId)
    {
        _restoreView = restoreView;
        _restoreModel = restoreModel;
        _jobLogRepository = jobLogRepository;
        _jobRepository = jobRepository;
        _settingRepository = settingRepository;
        _emailJob = emailJob;
        _destinationRepository = destinationRepository;
        _restoreView.ParentJobId = jobId;
        // CurrentJobId starts equal to ParentJobId; LoadJobData reads CurrentJobId for the job and
        // its logs but uses ParentJobId to look up the subset job.
        _restoreView.CurrentJobId = _restoreView.ParentJobId;
        _restoreView.LoadJobData += LoadJobData;
        _restoreView.Search += Search;
        _restoreView.RestoreFile += RestoreFile;
        _restoreView.ShowDialog();
    }

    private void RestoreFile(object? sender, EventArgs e)
    {
        Task.Run(async () =>
                {
                    try
                    {
                        // Cleared first so that a failure at any later step leaves the view
                        // reporting no success.
                        _restoreView.IsSuccessful = false;

                        Logger.Log(LogType.Info, "Restore selected file", "7ab06b11-07b5-4b7e-a22d-ee489e90fa88");

                        // The destination of the job loaded by LoadJobData supplies every
                        // connection setting for the transfer.
                        var destinationDto =
                            await _destinationRepository.GetByValueAsync(_restoreView.JobDto.DestinationId);

                        // Enum.Parse needs the stored Type string to match a DestinationType name
                        // exactly, or it throws and the general catch shows that message; for one
                        // destination type the username gets the "_PB" suffix, and all others pass
                        // it through unchanged.
                        var fileTransferOptions = new FileTransferOptions()
                        {
                            DestinationType =
                                (DestinationType)Enum.Parse(typeof(DestinationType), destinationDto.Type),
                            Address = destinationDto.Address,
                            Username = destinationDto.Type == "WeldetorCloud" ? destinationDto.Username + "_PB" : destinationDto.Username,
                            Password = destinationDto.Password,
                            AccessKey = destinationDto.AccessKey,
                            SecretKey = destinationDto.SecretKey,
                            EndpointUrl = destinationDto.Endpoint,
                            AccessToken = destinationDto.AccessToken,
                            RefreshToken = destinationDto.RefreshToken,
                            TokenType = destinationDto.TokenType,
                            Scope = destinationDto.Scope,
                            ExpiresIn = destinationDto.ExpiresIn,
                            FileStorageRootPath = destinationDto.FileStorageRootPath,
                            KeyId = destinationDto.KeyId,
                            MasterApplicationKey = destinationDto.MasterApplicationKey
                        };

                        // Builds the transfer implementation from these options; the model
                        // receives it together with the same options.
                        var fileTransferMethod = FileTransfer.FileTransferMethod(fileTransferOptions);

                        // The result is the number of files that failed to restore, and 0 means
                        // every selected file succeeded.
                        var error = await _restoreModel.RestoreFiles(fileTransferMethod, fileTransferOptions,
                            _restoreView.ListOfSelectedTransferItem,
                            _restoreView.SaveFilePath, _restoreView.PrivateKey, _restoreView.convertToMbox,
                            _restoreView.JobDto.JobName);

                        // Conversion runs after the restore whether or not some files failed,
                        // since it works on whatever folders exist under SaveFilePath\JobName.
                        if (_restoreView.convertToMbox)
                        {
                            var directoryList = _restoreModel.GetAllDirectories(_restoreView.SaveFilePath +
                                                                                @$"\{_restoreView.JobDto.JobName}");

                            foreach (var directory in directoryList)
                            {
                                // Each restored folder becomes a sibling file with .mbox appended,
                                // so C:\out\Job\Inbox gives C:\out\Job\Inbox.mbox.
                                _emailJob.ConvertEmlToMbox(directory ?? "", directory + ".mbox");
                            }
                        }

                        // One selected item with no errors gives "File restored successfully"; an
                        // error count of 3 gives "The restore operation has failed for 3 of the
                        // files".
                        if (error == 0)
                        {
                            _restoreView.Message =
                                $"{(_restoreView.ListOfSelectedTransferItem.Count == 1 ? "File" : "Files")} restored successfully";
                            _restoreView.IsSuccessful = true;
                            return;
                        }

                        _restoreView.Message =
                            $"The restore operation has failed for {error} of the {(error == 1 ? "file" : "files")}";
                    }
                    catch (PbException ex)
                    {
                        // A message containing "block incorrect" is shown as a wrong private key,
                        // and the handler returns before the generic PbException logging.
                        if (ex.Message.Contains("block incorrect"))
                        {
                            _restoreView.Message = "The selected private key is wrong!";
                            Logger.Log(LogType.Error, "The selected private key is wrong!",
                                "7ab06b11-07b5-4b7e-a22d-ee489e90fa88");
                            return;
                        }

                        _restoreView.Message = ex.Message;
                        Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                            "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }
                    catch (Exception ex)
                    {
                        _restoreView.Message = ex.Message;
                        Logger.Log(LogType.Error,
                            $"Message:{ex.Message}\n" +
                            $"Class:{GetType().Name}\n" +
                            $"Method: {SelbeRio.Common.Utils.GetActualAsyncMethodName()}",
                            "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }
                })
                .GetAwaiter()
                .GetResult();
    }

    private void Search(object? sender, EventArgs e)
    {
        // Only PbException is caught here; any other exception surfaces from GetResult to the code
        // that raised Search.
        Task.Run(() =>
                {
                    try
                    {
                        // Lower-casing both sides makes the match case-insensitive, and an empty
                        // search value keeps every log entry.
                        var normalizedSearchValue = _restoreView.SearchValue.ToLower();

                        // Filters the full list loaded by LoadJobData, so each search starts again
                        // from all entries rather than narrowing the previous result.
                        _restoreView.SearchListFile = _restoreView.AllJobLog.Where(p =>
                            string.IsNullOrEmpty(normalizedSearchValue) ||
                            p.RemoteFileName.ToLower().Contains(normalizedSearchValue)).ToList();
                    }
                    catch (PbException ex)
                    {
                        Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                            "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }
                    // The lambda returns a completed Task, which gives this call the same
                    // task-returning shape as the async handlers.
                    return Task.CompletedTask;
                })
                .GetAwaiter()
                .GetResult();
    }


    private void LoadJobData(object? sender, EventArgs e)
    {
        Task.Run(async () =>
                {
                    try
                    {
                        // When no service info is returned, the expiry flag and the keys on the
                        // view stay as they were.
                        var service = await _settingRepository.GetBackupServiceInfoAsync();
                        if (service != null)
                        {
                            // The expiry string is parsed and compared with today's date: an
                            // expiry of yesterday sets IsExpire and one of today does not. The
                            // keys are loaded in either case.
                            if (DateTime.Parse(await service.GetExpirationDate(CryptoData.ServiceTypeKeys.Backup)) <
                                DateTime.Now.Date)
                            {
                                _restoreView.IsExpire = true;
                            }

                            _restoreView.PublicKey = service.PublicKey ?? string.Empty;
                            _restoreView.PrivateKey = service.PrivateKey ?? string.Empty;
                        }

                        _restoreView.JobDto = await _jobRepository.GetByValueAsync(_restoreView.CurrentJobId);
                        var allJobLog = await _jobLogRepository.GetAllForRestoreAsync(_restoreView.CurrentJobId);
                        _restoreView.AllJobLog = allJobLog;
                        _restoreView.RootJobLogDto =
                            await _jobLogRepository.GetRootJobLogForRestoreAsync(_restoreView.CurrentJobId);

                        // Builds a flat node list in which each node names its parent by full
                        // path: one root folder node per root log entry, then one node per path
                        // segment of every log entry under that root.
                        var fileNodes = new List<FileNode>();
                        foreach (var rootPath in _restoreView.RootJobLogDto.Select(jobLog => jobLog.RemoteRootFilePath))
                        {
                            fileNodes.Add(new FileNode
                            {
                                ParentRoot = null,
                                Name = rootPath,
                                IsFolder = true
                            });

                            // Log entries are matched to a root by a string prefix of their remote
                            // path.
                            foreach (var d in allJobLog.Where(d => d.RemoteFilePath.StartsWith(rootPath)))
                            {
                                var filePath = d.RemoteFilePath;

                                var rootPathLength = rootPath.Length;
                                // For root "/data" and file "/data/a/b.txt", the remainder
                                // "/a/b.txt" splits into ["a", "b.txt"], giving folder node a with
                                // parent "/data" and file node b.txt with parent "/data/a";
                                // RemoveEmptyEntries drops the empty piece before the leading
                                // slash.
                                var parts = filePath.Substring(rootPathLength,
                                    filePath.Length - rootPathLength).Split(['/'],
                                    StringSplitOptions.RemoveEmptyEntries);

                                var parent = rootPath;
                                for (var i = 0; i < parts.Length; i++)
                                {
                                    // Every node of a file, folder nodes included, points at that
                                    // file's log entry, and a folder shared by several files is
                                    // added once for each of them.
                                    fileNodes.Add(new FileNode
                                    {
                                        ParentRoot = parent,
                                        Name = parts[i],
                                        IsFolder = !(i == parts.Length - 1),
                                        JobLogDto = d
                                    });

                                    // ParentRoot holds the parent's full path, so equal folder
                                    // names under different parents (or runs) stay apart.
                                    parent = parent + "/" + parts[i];
                                }
                            }
                        }

                        _restoreView.FileNodes = fileNodes;

                        // SubsetJobId is fetched only on the first load; later loads keep the
                        // value already on the view.
                        if (_restoreView.SubsetJobId is not null) return;
                        _restoreView.SubsetJobId = await _jobRepository.GetSubsetJobIdAsync(_restoreView.ParentJobId);
                    }
                    catch (PbException ex)
                    {
                        _restoreView.Message = ex.Message;
                        Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                            "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }
                    catch (Exception ex)
                    {
                        _restoreView.Message = ex.Message;
                        Logger.Log(LogType.Error,
                            $"Message:{ex.Message}\n" +
                            $"Class:{GetType().Name}\n" +
                            $"Method: {SelbeRio.Common.Utils.GetActualAsyncMethodName()}",
                            "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }
                })
                .GetAwaiter()
                .GetResult();
    }
}
