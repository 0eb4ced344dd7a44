using System.IO;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using MideVio.Models.Base;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Destination;
using MideVio.Models.Ippbx;
using MideVio.Models.Job;
using MideVio.Models.JobLogs;
using MideVio.Models.LogEmails;
using MideVio.Models.Logs;
using MideVio.Models.Main;
using MideVio.Models.Server;
using MideVio.Models.Settings;
using MideVio.Repository;
using DorvoTix.Workers;
using EltaZa.Backup.Devices;
using EltaZa.Backup.Devices.Firewall;
using EltaZa.Backup.Devices.Router;
using EltaZa.Backup.Devices.Switch;
using EltaZa.Backup.Ippbx;
using EltaZa.Backup.Ippbx.IppbxManager;
using EltaZa.Backup.Ippbx.SshIppbx;
using EltaZa.FtpServer;
using EltaZa.FtpServer.FubarFtpServer;

namespace DorvoTix
{
    /// <summary>
    /// Starts the DorvoTix service: a generic host running the seven workers. It runs as a console
    /// host; the services the workers resolve from their scopes are registered here.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            var host = CreateHostBuilder(args).Build();

            // The app database is made from AppDbCreate.txt beside the program, as the desktop app
            // makes it at its start, so the service also runs where the desktop app has not yet
            // (the file's statements create only the tables that are missing).
            var appDbCreateFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\AppDbCreate.txt";
            if (File.Exists(appDbCreateFilePath))
            {
                using var scope = host.Services.CreateScope();
                var appDbCreateCommandList = scope.ServiceProvider.GetRequiredService<IMainModel>().GetAppDbCreateCommand(appDbCreateFilePath).GetAwaiter().GetResult();
                new MainRepository().ExecuteBatchSqlAsync(appDbCreateCommandList).GetAwaiter().GetResult();
            }

            host.Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureServices(services =>
                {
                    // Repositories of the app database (each opens its own unit of work per call)
                    services.AddScoped<IJobRepository, JobRepository>();
                    services.AddScoped<ISettingRepository, SettingRepository>();
                    services.AddScoped<IJobLogRepository, JobLogRepository>();
                    services.AddScoped<IDestinationRepository, DestinationRepository>();
                    services.AddScoped<IMonitorBackupRepository, MonitorBackupRepository>();
                    services.AddScoped<ILogRepository, LogRepository>();
                    services.AddScoped<ILogEmailRepository, LogEmailRepository>();
                    services.AddScoped<IServerRepository, ServerRepository>();

                    // Models
                    services.AddScoped<IBaseTransferModel, BaseTransferModel>();
                    services.AddScoped<IBaseCryptoModel, BaseCryptoModel>();
                    services.AddScoped<IBaseCommonModel, BaseCommonModel>();
                    services.AddScoped<IBaseModel, JobModel>();
                    services.AddScoped<IJobModel, JobModel>();
                    services.AddScoped<IJobLogModel, JobLogModel>();
                    services.AddScoped<ILogModel, LogModel>();
                    services.AddScoped<IDestinationModel, DestinationModel>();
                    services.AddScoped<IMainModel, MainModel>();

                    // Devices, IP-PBX and the embedded FTP server they push their backups to
                    services.AddScoped<IFortigateBackup, FortigateBackup>();
                    services.AddScoped<IStorageDeviceBackup, MikrotikBackup>();
                    services.AddScoped<INonStorageDeviceBackup, CiscoBackup>();
                    services.AddScoped<IDeviceBackup, DeviceBackup>();
                    services.AddScoped<IIppbxBackup, SshIssabelBackup>();
                    services.AddScoped<IIppbxManager, SftpIssabelManager>();
                    services.AddScoped<IIppbx, Ippbx>();
                    services.AddSingleton<IFtpServer, FtpServerRunner>();

                    services.AddHostedService<ExecuteJobsWorker>();
                    services.AddHostedService<SendJobToServerWorker>();
                    services.AddHostedService<SendLogToServerWorker>();
                    services.AddHostedService<CheckTokenValidationWorker>();
                    services.AddHostedService<DeleteBackupWorker>();
                    services.AddHostedService<SendEmailWorker>();
                    services.AddHostedService<CheckServiceLimitationWorker>();
                });
    }
}
