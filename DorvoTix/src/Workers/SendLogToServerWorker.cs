/*
 * Runs a hosted background loop that every hour sends the stored logs to the server for the
 * configured backup service. When that send succeeds, it replaces the app database file on the FTP
 * destination with a fresh backup. ExecuteAsync starts SendLogToServer without awaiting it, so the
 * hour-long delay runs alongside each run. A run stops early when no backup service is set, the
 * backup expiration date is before today, there are no logs, the server does not accept them, or
 * no FTP destination exists. The backup steps match those of SendEmailWorker.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;
using MideVio.Models.Destination;
using MideVio.Models.Job;
using MideVio.Models.Logs;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using DorvoTix.Helper;
using EltaZa.Logging.Enums;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Service;
using EltaZa.Service.Base;
using Microsoft.Extensions.DependencyInjection;

namespace DorvoTix.Workers
{
    internal class SendLogToServerWorker : BackgroundService
    {
        private readonly ILogger<SendLogToServerWorker> _logger;
        private readonly ILogRepository _logRepository;
        private readonly ISettingRepository _settingRepository;
        private readonly IDestinationRepository _destinationRepository;
        private readonly ILogModel _logModel;
        private readonly IJobModel _jobModel;

        public SendLogToServerWorker(ILogger<SendLogToServerWorker> logger, IServiceScopeFactory scopeFactory)
        {
            _logger = logger;

            // The repositories and models are resolved once from a scope created here and held in
            // fields shared by every run.
            using (var scope = scopeFactory.CreateScope())
            {
                _logRepository = scope.ServiceProvider.GetRequiredService<ILogRepository>();
                _settingRepository = scope.ServiceProvider.GetRequiredService<ISettingRepository>();
                _destinationRepository = scope.ServiceProvider.GetRequiredService<IDestinationRepository>();
                _logModel = scope.ServiceProvider.GetRequiredService<ILogModel>();
                _jobModel = scope.ServiceProvider.GetRequiredService<IJobModel>();          
            }
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation($"SendLogToServerWorker running at: {DateTimeOffset.Now}");
            while (!stoppingToken.IsCancellationRequested)
            {
                // SendLogToServer is async void, so control returns at its first awaited call and
                // faults are handled only by its own catch blocks.
                SendLogToServer();

                await Task.Delay(TimeSpan.FromHours(1), stoppingToken);
            }
        }

        private async void SendLogToServer()
        {
            try
            {
                var service = await _settingRepository.GetBackupServiceInfoAsync();
                if (service == null) { return; }

                ServiceChecker.SetSettingsService(service);

                // The expiration is compared with midnight today, so an expiration within today
                // still runs. An unparsable date throws into the general catch.
                if (DateTime.Parse(await service.GetExpirationDate(CryptoData.ServiceTypeKeys.Backup)) < DateTime.Now.Date) { return;}

                // The service id is passed along with the logs, and the backup happens only when
                // SendUnsentLogsAsync returns true.
                if (await SendUnsentLogsAsync(service.Id))
                {
                    Logger.Log(LogType.Info, $@"App database backup", "19a69987-10fa-471e-8410-4cf90dcdc7b1");

                    var ftpDestination = await _destinationRepository.GetFtpDestinationAsync();

                    if (ftpDestination == null) { return; }

                    var fileTransferOptions = new FileTransferOptions
                    {
                        DestinationType = DestinationType.WeldetorCloud,
                        Address = ftpDestination.Address,
                        Username = ftpDestination.Username + "_PB",
                        Password = ftpDestination.Password
                    };

                    var ftpTransfer = FileTransfer.FileTransferMethod(fileTransferOptions);

                    // A non-blank phone number adds a folder level, for example root /r and number
                    // 555 give /r/App Database File/555/PBDB.db.
                    var pathToDelete = UtilsDesktopApp.ClientPhoneNumber.Trim() != string.Empty ? $"{ftpDestination.FileStorageRootPath}/App Database File/{UtilsDesktopApp.ClientPhoneNumber}/PBDB.db" : $"{ftpDestination.FileStorageRootPath}/App Database File/PBDB.db";

                    // The previous file is removed before uploading, and CancellationToken.None
                    // means stopping the host does not cancel this call.
                    await _jobModel.DeleteFileOrDirectoryOnServerAsync(ftpTransfer,
                        EltaZa.Transfer.Enums.DeleteAction.DeleteFile, pathToDelete, CancellationToken.None);

                    var status = await _jobModel.GetBackupAppDatabase(ftpTransfer, ftpDestination.DestinationId, ftpDestination.FileStorageRootPath, Convert.ToInt64(await ftpDestination.GetMaximumUploadSpace()));

                    // Only Success, Failed and NoSpaceLeft are logged, and the storage date below
                    // is updated in every case.
                    switch (status)
                    {
                        case SelbeRio.Backup.Enums.ExecutionStatus.Success:
                            Logger.Log(LogType.Info, $@"App database file backup successfully", "63d5f05e-351a-4b50-b870-9783064e7b22");
                            break;
                        case SelbeRio.Backup.Enums.ExecutionStatus.Failed:
                        case SelbeRio.Backup.Enums.ExecutionStatus.NoSpaceLeft:
                            Logger.Log(LogType.Warn, $@"App database file backup failed", "63d5f05e-351a-4b50-b870-9783064e7b22");
                            break;
                    }

                    await _jobModel.UpdateLastDateChangedStorageAsync(ftpDestination.DestinationId);

                }
            }
            catch(PbException exception)
            {
                _logger.LogError(exception.Message);
                // PbException carries Details, which are written instead of the class and method
                // name logged for other exceptions.
                Logger.Log(LogType.Error, $"Message:{exception.Message}\n{exception.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
            catch (Exception exception)
            {
                _logger.LogError(exception.Message);
                Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
        }

        /// <summary>
        /// Sends the logs not yet sent and marks them sent; false when there are none or the
        /// server did not take them.
        /// </summary>
        private async Task<bool> SendUnsentLogsAsync(string serviceId)
        {
            // Every log returned here is sent in one batch, and an empty list skips both the send
            // and the backup.
            var listOfLogForSendingToServer = await _logRepository.GetAllLogAsync();

            if (!listOfLogForSendingToServer.Any())
            {
                return false;
            }

            var insertLogsResponse = await _logModel.SendLog(listOfLogForSendingToServer, serviceId);

            // The property pattern is false for a null response as well as for IsSuccess false, so
            // both cases reach the warning below.
            if (insertLogsResponse is { IsSuccess: true })
            {
                // The flags are set in memory and then saved in one call. If the save throws, the
                // exception reaches the catch in SendLogToServer and no backup follows.
                listOfLogForSendingToServer.ForEach(item => item.IsSendToServer = true);

                await _logRepository.EditAllLogAsync(listOfLogForSendingToServer);
                return true;
            }

            Logger.Log(LogType.Warn, "There was an error sending the logs to the server!", "78968dbd-37af-4f47-a29a-699050a19faf");
            // Returning false also stops this run's backup.
            return false;
        }
    }
}
