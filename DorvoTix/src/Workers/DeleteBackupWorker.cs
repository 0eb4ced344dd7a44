/*
 * Runs a hosted background loop that starts a cleanup pass and then waits twelve hours before the
 * next one. Each pass loads the backup service settings and stops unless they exist and their
 * expiration date is not past. It then applies each job's retention rule to remote backup folders
 * and job-log rows, cleans the local database, and replaces the database copy on the FTP
 * destination. The repositories and job model are resolved once in the constructor and shared by
 * every pass. Errors are caught for the whole pass and for each destination step, and written to
 * the host logger and to the application Logger.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MideVio.Models.Destination;
using MideVio.Models.Job;
using MideVio.Models.JobLogs;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using DorvoTix.Helper;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Logging.Enums;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static MideVio.Presenters.Common.CryptoData;

namespace DorvoTix.Workers
{
    internal class DeleteBackupWorker : BackgroundService
    {
        /// <summary>
        /// The repositories and job model below are set only in the constructor and reused by every
        /// pass of the loop, so each pass works through the same instances.
        /// </summary>
        private readonly ILogger<DeleteBackupWorker> _logger;
        private readonly IJobRepository _jobRepository;
        private readonly ISettingRepository _settingRepository;
        private readonly IJobLogRepository _jobLogRepository;
        private readonly IDestinationRepository _destinationRepository;
        private readonly IJobModel _jobModel;


        /// <summary>
        /// Resolves every dependency from one service scope created here, so the worker holds those
        /// instances for its whole lifetime instead of taking fresh ones per pass.
        /// </summary>
        public DeleteBackupWorker(ILogger<DeleteBackupWorker> logger, IServiceScopeFactory scopeFactory)
        {
            _logger = logger;
            using var scope = scopeFactory.CreateScope();
            _jobRepository = scope.ServiceProvider.GetRequiredService<IJobRepository>();
            _settingRepository = scope.ServiceProvider.GetRequiredService<ISettingRepository>();
            _jobLogRepository = scope.ServiceProvider.GetRequiredService<IJobLogRepository>();
            _destinationRepository = scope.ServiceProvider.GetRequiredService<IDestinationRepository>();
            _jobModel = scope.ServiceProvider.GetRequiredService<IJobModel>();
        }

        /// <summary>
        /// Loops until the host signals stop; cancelling the token during the delay makes
        /// Task.Delay throw, which ends this method.
        /// </summary>
        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation($"DeleteBackupWorker running at: {DateTimeOffset.Now}");

            while (!stoppingToken.IsCancellationRequested)
            {

                //time interval for DeleteBackup method is hours
                DeleteBackup();
                // DeleteBackup is async void, so control comes back here at its first incomplete
                // await, and the twelve-hour wait starts without waiting for the pass to finish.
                await Task.Delay(TimeSpan.FromHours(12), stoppingToken);
            }
        }

        /// <summary>
        /// Runs one full pass: a license check, then retention, database cleanup and the upload of
        /// the app database, in that order; any step that returns early skips all later steps.
        /// </summary>
        private async void DeleteBackup()
        {
            try
            {
                var settingService = await _settingRepository.GetBackupServiceInfoAsync();
                // Without backup service settings nothing else runs this pass.
                if (settingService == null) return;

                ServiceChecker.SetSettingsService(settingService);

                string endDate = await settingService.GetExpirationDate(ServiceTypeKeys.Backup);
                // Only an expiration date earlier than today stops the pass, so a service expiring
                // today still runs.
                if (DateTime.Parse(endDate) < DateTime.Now.Date) return;

                // When no job qualifies for retention, the pass ends here and the database cleanup
                // and upload below are skipped as well.
                if (!await DeleteOldBackupsAsync())
                    return;

                //********** Clenup App Database *************
                await _jobModel.CleanupDatabaseAsync();


                //***************** Backup App Database File ****************

                Logger.Log(LogType.Info, "App database backup", "19a69987-10fa-471e-8410-4cf90dcdc7b1");

                var ftpDestination = await _destinationRepository.GetFtpDestinationAsync();
                // The database upload needs an FTP destination; without one the pass ends before
                // the storage date update at the end.
                if (ftpDestination == null) return;

                // The account name gets a "_PB" suffix for this destination type, the same rule
                // the retention step applies to its destinations.
                FileTransferOptions fileTransferOptionsFromFtp = new FileTransferOptions
                {
                    DestinationType = DestinationType.WeldetorCloud,
                    Address = ftpDestination.Address,
                    Username = ftpDestination.Username + "_PB",
                    Password = ftpDestination.Password
                };
                var ftpTransfer = FileTransfer.FileTransferMethod(fileTransferOptionsFromFtp);

                //Delete old ProgramDatabase file
                var serverPath = UtilsDesktopApp.ClientPhoneNumber.Trim() != string.Empty ? $"{ftpDestination.FileStorageRootPath}/App Database File/{UtilsDesktopApp.ClientPhoneNumber}/PBDB.db" : $"{ftpDestination.FileStorageRootPath}/App Database File/PBDB.db";

                // The old copy is removed before the new upload, and the result of the delete is
                // discarded, so a failed or missing delete does not stop the upload.
                _ = await _jobModel.DeleteFileOrDirectoryOnServerAsync(ftpTransfer, DeleteAction.DeleteFile, serverPath, CancellationToken.None);

                //Backup ProgramDatabase to server
                var appDatabaseResult = await _jobModel.GetBackupAppDatabase(ftpTransfer, ftpDestination.DestinationId, ftpDestination.FileStorageRootPath, Convert.ToInt64(await ftpDestination.GetMaximumUploadSpace()));

                // NoSpaceLeft and Failed share one warning; any other status logs nothing.
                switch (appDatabaseResult)
                {
                    case ExecutionStatus.NoSpaceLeft:
                    case ExecutionStatus.Failed:
                        Logger.Log(LogType.Warn, "App database file backup failed", "63d5f05e-351a-4b50-b870-9783064e7b22");
                        break;
                    case ExecutionStatus.Success:
                        Logger.Log(LogType.Info, "App database file backup successfully", "63d5f05e-351a-4b50-b870-9783064e7b22");
                        break;
                }

                // Runs whatever the upload status was.
                await _jobModel.UpdateLastDateChangedStorageAsync(ftpDestination.DestinationId);

            }
            catch (PbException ex)
            {
                _logger.LogError(ex.Message);

                // A lost Internet connection is logged with the message alone; every other
                // PbException also logs its Details.
                if (ex.Message.Contains("Check your system's connection to the Internet"))
                {
                    Logger.Log(LogType.Error, ex.Message, "fe282730-e286-4830-9454-c016079dcf1b");
                    return;
                }

                Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details, "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                // Adds the class and resolved method name so the log entry can be traced back to
                // this pass.
                Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(DeleteBackup))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
        }

        /// <summary>
        /// The retention step: for each active job and each of its destinations, deletes the backup
        /// folders and the job-log rows older than the job's KeepFor; false when there is no job.
        /// </summary>
        private async Task<bool> DeleteOldBackupsAsync()
        {
            // Each returned job carries its retention rule (KeepForRule, KeepForNumber) and its
            // backup type.
            List<MideVio.Models.DTO.Job.GetJobForDeleteBackupDto> jobs = await _jobRepository.GetAllForDeleteBackupAsync();

            if (jobs.Count == 0)
                return false;

            foreach (var job in jobs)
            {
                var listDestinations = await _destinationRepository.GetDestinationsJobAsync(job.JobId);
                foreach (var item in listDestinations)
                {
                    FileTransferOptions fileTransferOptions = new FileTransferOptions
                    {
                        DestinationType = (DestinationType)Enum.Parse(typeof(DestinationType), item.Type.ToString()),
                        Address = item.ServerAddress,
                        Username = item.Type == "WeldetorCloud" ? item.UserName + "_PB" : item.UserName,
                        Password = item.Password,
                        AccessKey = item.AccessKey,
                        SecretKey = item.SecretKey,
                        EndpointUrl = item.Endpoint,
                        AccessToken = item.AccessToken,
                        RefreshToken = item.RefreshToken,
                        TokenType = item.TokenType,
                        Scope = item.Scope,
                        ExpiresIn = item.ExpiresIn,
                        KeyId = item.KeyId,
                        MasterApplicationKey = item.MasterApplicationKey
                    };

                    var transfer = FileTransfer.FileTransferMethod(fileTransferOptions);
                    // Lists the entries under "/root/JobName" on that destination; the folders
                    // matched below are taken from this list.
                    var resultInfo = await _jobModel.GetFileAndDirectoryAsync(transfer, $"/{item.FileStorageRootPath}/{job.JobName}");

                    // Full backups of an MsSqlDatabase job keep their newest folder so a
                    // restorable copy always remains.
                    if (job.Type.Equals("MsSqlDatabase") & job.BackupType.Equals((byte)BackupType.Full))
                    {
                        // With a single entry nothing is removed from the list, so that lone
                        // folder can still expire by date below.
                        if (resultInfo.Count > 1)
                        {
                            // Last backup of SQL must not be deleted
                            var lastBackupItem = resultInfo.OrderBy(p => DateTime.ParseExact(p.Name, "MM-dd-yyyy HH-mm-ss", CultureInfo.InvariantCulture)).Last();
                            resultInfo.Remove(lastBackupItem);
                        }
                    }

                    try
                    {
                        // A rule of "Day" counts days; any other rule counts weeks, so
                        // KeepForNumber 2 with "Week" gives 14 days.
                        int addToDate = job.KeepForRule == "Day" ? job.KeepForNumber : job.KeepForNumber * 7;
                        // Only directories are considered, and the first ten characters of
                        // each name are taken as a MM-dd-yyyy date. A folder "05-01-2024 10-00-00" with
                        // addToDate 7 is due once the time reaches the parsed date plus 7
                        // days. A name shorter than ten characters, or one that does not
                        // parse, throws inside the lazy query and ends this destination's
                        // deletions at that point.
                        var list = resultInfo.Where(item => item.ObjectType == ObjectType.Directory)
                        .Select(item => new
                        {
                            item,
                            dateOfDelete = DateTime.ParseExact(item.Name.Substring(0, 10), "MM-dd-yyyy", CultureInfo.InvariantCulture).AddDays(addToDate)
                        })
                        .Where(p => p.dateOfDelete <= DateTime.Now)
                        .Select(p => p.item);
                        foreach (var jobPath in list)
                        {
                            try
                            {
                                // A folder missing on the server still has its job-log rows
                                // removed, keyed by its full path.
                                bool isExists = await _jobModel.IsDirectoryExists(transfer, jobPath.FullName);

                                if (isExists)
                                {
                                    var res = await _jobModel.DeleteFileOrDirectoryOnServerAsync(transfer, DeleteAction.DeleteDirectory, jobPath.FullName, CancellationToken.None);
                                    // When the server delete reports failure, the log rows and the
                                    // info message are skipped for that folder.
                                    if (res == false) continue;
                                    await _jobLogRepository.DeleteAsync(jobPath.FullName ?? "");

                                }
                                else
                                    await _jobLogRepository.DeleteAsync(jobPath.FullName ?? "");

                                Logger.Log(LogType.Info, jobPath.Name + " backup directory deleted from server.", "fe282730-e286-4830-9454-c016079dcf1b");
                            }
                            catch (Exception ex)
                            {
                                // A failure on one folder is logged and the loop moves on to the
                                // next folder.
                                Logger.Log(LogType.Warn, ex.Message ?? "", "fe282730-e286-4830-9454-c016079dcf1b");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogType.Warn, ex.Message ?? "", "fe282730-e286-4830-9454-c016079dcf1b");
                    }

                    // This block sits inside the destination loop, so it runs once for each
                    // destination of the job.
                    try
                    {
                        ////************ Delete JobLogs *************
                        var logLists = await _jobLogRepository.GetAllForDeleteAsync(job.JobId);

                        // Same retention rule as for folders: the log's end-of-transfer time plus
                        // addToDate days must not be after now.
                        int addToDate = job.KeepForRule == "Day" ? job.KeepForNumber : job.KeepForNumber * 7;
                        string format = "MM/dd/yyyy HH:mm:ss";
                        var culture = CultureInfo.InvariantCulture;
                        // Unlike the folder query, rows whose DateOfEndSendFile does not parse as
                        // "MM/dd/yyyy HH:mm:ss" are skipped instead of throwing. With addToDate 7,
                        // a log that ended ten days ago is deleted and one that ended three days
                        // ago is kept.
                        var list = logLists
                            .Select(item => new
                            {
                                item,
                                Parsed = DateTime.TryParseExact(item.DateOfEndSendFile, format,
                                               culture, DateTimeStyles.None, out var dt)
                                            ? dt : (DateTime?)null
                            })
                            .Where(x => x.Parsed is not null)
                            .Select(x => new
                            {
                                x.item,
                                EndDate = x.Parsed!.Value.AddDays(addToDate)
                            })
                            .Where(x => x.EndDate <= DateTime.Now)
                            .Select(x => x.item);
                        foreach (var jobLog in list)
                        {
                            // Rows are deleted one at a time by their id passed as a string.
                            bool isDelete = await _jobLogRepository.DeleteByJobLogIdAsync($"{jobLog.JobLogId}");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogType.Warn, ex.Message ?? "", "fe282730-e286-4830-9454-c016079dcf1b");
                    }

                }
            }

            // True once at least one job was found, even when deletions for some destinations
            // failed and were only logged.
            return true;
        }
    }
}
