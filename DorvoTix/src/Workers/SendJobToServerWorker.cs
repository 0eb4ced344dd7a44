/*
 * Runs a hosted loop that, every three hours, reads the backup service info, stops when there is
 * none or it has expired, uploads pending jobs and job logs to the server, and then replaces the
 * app database backup file on the FTP destination. The repositories and models are resolved once
 * in the constructor and reused on every pass. Each pass is isolated by its own exception
 * handling, so a failure is logged and the loop waits for the next interval.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.Job;
using MideVio.Models.DTO.JobLog;
using MideVio.Models.DTO.Service;
using MideVio.Models.Destination;
using MideVio.Models.Job;
using MideVio.Models.JobLogs;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using static MideVio.Presenters.Common.CryptoData;
using MideVio.Presenters.Common.Storages.Ftp;
using DorvoTix.Helper;
using EltaZa;
using EltaZa.Logging.Enums;
using EltaZa.Service.Jobs;
using EltaZa.Service.JobLogs;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace DorvoTix.Workers;

internal class SendJobToServerWorker : BackgroundService
{
    private readonly ILogger<SendJobToServerWorker> _logger;
    private readonly IJobLogRepository _jobLogRepository;
    private readonly IJobRepository _jobRepository;
    private readonly ISettingRepository _settingRepository;
    private readonly IDestinationRepository _destinationRepository;
    private readonly IJobModel _jobModel;
    private readonly MideVio.Models.Base.IBaseModel _baseModel;


    /// <summary>
    /// Dependencies come from a scope created here rather than from the constructor, and the same
    /// instances serve every later pass.
    /// </summary>
    public SendJobToServerWorker(
        ILogger<SendJobToServerWorker> logger,
        IServiceScopeFactory scopeFactory)

    {
        _logger = logger;


        using var scope = scopeFactory.CreateScope();
        _jobLogRepository = scope.ServiceProvider.GetRequiredService<IJobLogRepository>();
        _jobRepository = scope.ServiceProvider.GetRequiredService<IJobRepository>();
        _settingRepository = scope.ServiceProvider.GetRequiredService<ISettingRepository>();
        _destinationRepository = scope.ServiceProvider.GetRequiredService<IDestinationRepository>();
        _baseModel = scope.ServiceProvider.GetRequiredService<MideVio.Models.Base.IBaseModel>();
        _jobModel = scope.ServiceProvider.GetRequiredService<IJobModel>();
    }

    /// <summary>
    /// A failing pass is logged and the loop keeps going. Cancelling during the three-hour wait
    /// makes the delay throw its cancellation exception, which ends the method before the while
    /// condition is checked again.
    /// </summary>
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {

        _logger.LogInformation($"SendJobToServerWorker running at: {DateTimeOffset.Now}");

        while (!stoppingToken.IsCancellationRequested)
        {
            try
            {
                await ProcessAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Worker failed");
            }

            await Task.Delay(TimeSpan.FromHours(3), stoppingToken);
        }
    }

    /// <summary>
    /// Each early return ends the pass quietly. Any exception, including a FormatException from
    /// parsing the expiration date, is caught below, and a PbException also logs its Details.
    /// </summary>
    async Task ProcessAsync()
    {
        try
        {
            GetServiceInfoDto? service = await _settingRepository.GetBackupServiceInfoAsync();

            if (service == null)
                return;

            // The service is stored before the expiry check, so it is set even when that check
            // then stops the pass.
            Helper.ServiceChecker.SetSettingsService(service);

            // Only the date part of now is compared. An expiration equal to today still continues,
            // and only a date strictly before today stops.
            if (DateTime.Parse(await service.GetExpirationDate(ServiceTypeKeys.Backup)) < DateTime.Now.Date)
                return;

            // The database backup depends on this step. With no jobs, a rejected job upload or no
            // job logs, the pass ends here.
            if (!await SendJobsAndJobLogsAsync(service.Id))
                return;

            // Backup app database file
            GetFtpDestinationDto? ftpDestination = await _destinationRepository.GetFtpDestinationAsync();

            if (ftpDestination == null)
                return;

            #region Backup app database 

            // The login name used is the destination username with "_PB" appended.
            var op = new FileTransferOptions
            {
                DestinationType = DestinationType.WeldetorCloud,
                Address = ftpDestination.Address,
                Username = ftpDestination.Username + "_PB",
                Password = ftpDestination.Password,
            };
            ITransferFacade ftpTransfer = FileTransfer.FileTransferMethod(op);

            // A whitespace-only phone number counts as empty. For root "/r" and number "123", the
            // path is "/r/App Database File/123/PBDB.db". Otherwise it is "/r/App Database
            // File/PBDB.db".
            string appDbBackupAddress = UtilsDesktopApp.ClientPhoneNumber.Trim() != string.Empty ?
                $"{ftpDestination.FileStorageRootPath}/{"App Database File"}/{UtilsDesktopApp.ClientPhoneNumber}/{"PBDB.db"}"
                : $"{ftpDestination.FileStorageRootPath}/{"App Database File"}/{"PBDB.db"}";

            // Delete the previous file before making a new backup
            await _jobModel.DeleteFileOrDirectoryOnServerAsync(
                transferFacade: ftpTransfer,
                deleteAction: EltaZa.Transfer.Enums.DeleteAction.DeleteFile,
                path: appDbBackupAddress,
                cancellationToken: CancellationToken.None);

            // The maximum upload space is converted to a long before the call, so a value that
            // cannot be converted throws and is caught below.
            var executionStatusAppDbFile = await _jobModel.GetBackupAppDatabase(
                transferFacade: ftpTransfer,
                destinationId: ftpDestination.DestinationId,
                fileStorageRootPath: ftpDestination.FileStorageRootPath,
                maximumUploadSpace: Convert.ToInt64(await ftpDestination.GetMaximumUploadSpace()));

            // Failed and NoSpaceLeft log the same trace message, and any other status logs
            // nothing.
            switch (executionStatusAppDbFile)
            {
                case ExecutionStatus.Failed:
                    Logger.Log(LogType.Trace, $"App database file backup failed");
                    break;

                case ExecutionStatus.NoSpaceLeft:
                    Logger.Log(LogType.Trace, $"App database file backup failed");
                    break;
                    
                case ExecutionStatus.Success:
                    Logger.Log(LogType.Info, $"App database file backup successfully");
                    break;
            }

            // This runs whatever the backup status was.
            await _jobModel.UpdateLastDateChangedStorageAsync(ftpDestination.DestinationId);

            #endregion
        }

        catch (PbException ex)
        {
            _logger.LogError(ex.Message);
            Logger.Log(LogType.Warn, $"Message:{ex.Message}\n{ex.Details}");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex.Message);
            Logger.Log(LogType.Warn, $"Message:{ex.Message}\nClass:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(ProcessAsync))}");
        }

    }

    /// <summary>
    /// Sends the jobs, then the job logs not yet sent, marking each accepted batch as sent; false
    /// when there are no jobs, the server rejects them or there are no job logs.
    /// </summary>
    private async Task<bool> SendJobsAndJobLogsAsync(string serviceId)
    {
        // Get jobs to send to server job and job logs
        List<GetJobsForSendToServerDto>? jobs = await _jobRepository.GetAllJobForSendToServerAsync();

        // An empty job list returns false, which skips both the job logs and the database backup.
        if (!jobs.Any())
            return false;

        InsertJobsResponse insertJobResponse = await _baseModel.InsertJobs(serviceId, jobs);

        // A null response counts as a rejection as well.
        if (insertJobResponse?.IsSuccess != true)
        {
            Logger.Log(LogType.Error, "The jobs haven't been sent to the server successfully.");
            return false;
        }

        Logger.Log(LogType.Info, "The jobs have been sent to the server successfully.");
        List<GetJobLogsForSendToServerDto>? jobLogs = await _jobLogRepository.GetAllJobLogsForSendToServerAsync();

        if (!jobLogs.Any()) 
            return false;

        // Insert job logs with BatchHelper
        var batchHelper = new BatchHelper<GetJobLogsForSendToServerDto>(200, 200_000);

        // Each batch produced by Split is sent on its own, so one rejected batch does not stop the
        // later ones.
        foreach (var batch in batchHelper.Split(jobLogs))
        {
            InsertJobLogsResponse insertJobLogResponse = await _baseModel.InsertJobLogs(serviceId, batch);

            if (insertJobLogResponse?.IsSuccess == true)
            {
                // Only accepted batches are flagged and saved, and rejected batches keep their
                // unsent flag.
                batch.ForEach(x => x.IsSendToServer = true);
                await _jobLogRepository.EditAllJobLogAsync(batch);
                Logger.Log(LogType.Info, "The job logs have been sent to the server successfully.");
            }

            else
            {
                _logger.LogWarning("Batch failed, skipping...");
                Logger.Log(LogType.Error, "Batch failed, skipping...");
            }
        }

        // The result is true even when every batch was rejected, so the database backup still
        // runs.
        return true;
    }
}
