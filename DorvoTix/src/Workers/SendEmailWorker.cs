/*
 * Runs a hosted background loop that every 30 minutes sends the e-mails queued in the log-email
 * store. When at least one was queued, it then replaces the app database file on the FTP
 * destination with a fresh backup. ExecuteAsync starts SendEmail without awaiting it, so the delay
 * runs alongside each run. A run stops early when no backup service is set, the backup expiration
 * date is before today, the queue is empty or no FTP destination exists.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;
using MideVio.Models.Destination;
using MideVio.Models.Job;
using MideVio.Models.Logs;
using MideVio.Models.LogEmails;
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
    internal class SendEmailWorker : BackgroundService
    {
        private readonly ILogger<SendEmailWorker> _logger;
        private readonly ISettingRepository _settingRepository;
        private readonly IJobModel _jobModel;
        private readonly ILogEmailRepository _logEmailRepository;
        private readonly IDestinationRepository _destinationRepository;

        public SendEmailWorker(ILogger<SendEmailWorker> logger, IServiceScopeFactory scopeFactory)
        {
            _logger = logger;

            // The services come from a scope created here and are kept in fields, so every run
            // reuses the same instances.
            using (var scope = scopeFactory.CreateScope())
            {
                _settingRepository = scope.ServiceProvider.GetRequiredService<ISettingRepository>();
                _jobModel = scope.ServiceProvider.GetRequiredService<IJobModel>();
                _logEmailRepository = scope.ServiceProvider.GetRequiredService<ILogEmailRepository>();
                _destinationRepository = scope.ServiceProvider.GetRequiredService<IDestinationRepository>();
            }
        }


        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation($"SendEmailWorker running at: {DateTimeOffset.Now}");
            while (!stoppingToken.IsCancellationRequested)
            {
                // SendEmail is async void, so control returns at its first await and the 30-minute
                // delay begins while the run carries on. Errors are handled only by its own catch
                // blocks.
                SendEmail();

                // Cancelling stoppingToken ends this delay with an exception, which ends
                // ExecuteAsync.
                await Task.Delay(TimeSpan.FromMinutes(30), stoppingToken);   
            }

        }

        private async void SendEmail()
        {
            try
            {
                var service = await _settingRepository.GetBackupServiceInfoAsync();
                if (service == null)
                {
                    return;
                }

                ServiceChecker.SetSettingsService(service);

                // The parsed expiration is compared with midnight today, so an expiration at any
                // time today still runs and only an earlier date skips. A string that does not
                // parse throws into the general catch.
                if (DateTime.Parse(await service.GetExpirationDate(CryptoData.ServiceTypeKeys.Backup)) < DateTime.Now.Date)
                {
                    return;
                }

                // The backup follows whenever the queue held at least one e-mail, whether or not
                // any send succeeded.
                if (!await SendQueuedEmailsAsync())
                {
                    return;
                }

                Logger.Log(LogType.Info, $@"App database backup", "19a69987-10fa-471e-8410-4cf90dcdc7b1");

                var ftpDestination = await _destinationRepository.GetFtpDestinationAsync();

                if (ftpDestination == null)
                {
                    return;
                }
                var fileTransferOptions = new FileTransferOptions
                {
                    DestinationType = DestinationType.WeldetorCloud,
                    Address = ftpDestination.Address,
                    Username = ftpDestination.Username + "_PB",
                    Password = ftpDestination.Password
                };

                var ftpTransfer = FileTransfer.FileTransferMethod(fileTransferOptions);

                // A non-blank client phone number adds a folder level: root /r and number 555 give
                // /r/App Database File/555/PBDB.db, while a blank number gives /r/App Database
                // File/PBDB.db.
                var pathToDelete = UtilsDesktopApp.ClientPhoneNumber.Trim() != string.Empty ? $"{ftpDestination.FileStorageRootPath}/App Database File/{UtilsDesktopApp.ClientPhoneNumber}/PBDB.db" : $"{ftpDestination.FileStorageRootPath}/App Database File/PBDB.db";

                // The existing file is removed before the new backup is uploaded. Passing
                // CancellationToken.None means stopping the host does not cancel this call.
                await _jobModel.DeleteFileOrDirectoryOnServerAsync(ftpTransfer,
                    EltaZa.Transfer.Enums.DeleteAction.DeleteFile, pathToDelete, CancellationToken.None);

                var status = await _jobModel.GetBackupAppDatabase(ftpTransfer, ftpDestination.DestinationId, ftpDestination.FileStorageRootPath, Convert.ToInt64(await ftpDestination.GetMaximumUploadSpace()));

                // Only Success, Failed and NoSpaceLeft are logged, and the storage date below is
                // updated whatever the status.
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
            catch (PbException exception)
            {
                // PbException carries Details, which are logged in place of the class and method
                // name used for other exceptions.
                _logger.LogError(exception.Message);
                Logger.Log(LogType.Error, $"Message:{exception.Message}\n{exception.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
            catch (Exception exception)
            {
                _logger.LogError(exception.Message);
                Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{this.GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
        }

        /// <summary>
        /// Sends the queued e-mails; false when none is queued.
        /// </summary>
        private async Task<bool> SendQueuedEmailsAsync()
        {
            var logEmails = await _logEmailRepository.GetAllForSendEmailAsync();

            if (!logEmails.Any())
            {
                return false;
            }

            foreach (var logEmail in logEmails)
            {
                // E-mail settings are read again for each queued message.
                var emailInfo = await _settingRepository.GetEmailAsync();

                var result = await _jobModel.SendEmail(emailInfo, logEmail.AddressEmail, logEmail.Subject, logEmail.Body);

                // A message is marked sent and saved only when SendEmail reports success, so
                // failed messages keep their unsent state.
                if (result)
                {
                    logEmail.IsSendToEmail = true;
                    await _logEmailRepository.EditAsync(logEmail);
                }
            }

            return true;
        }
    }
}
