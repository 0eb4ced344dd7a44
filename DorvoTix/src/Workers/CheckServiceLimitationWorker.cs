/*
 * Runs a background loop that refreshes the backup service's licence data from the server every 12
 * hours. Each pass reads the stored backup service settings and hands them to ServiceChecker. It
 * then fetches the service record by its Id and upserts its server list into the server
 * repository. Finally it stores the expiration date encrypted and logs a warning if that date has
 * passed. A failure is logged and ends that pass, but the loop keeps running.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using DorvoTix.Helper;
using EltaZa.Crypto;
using EltaZa.Logging.Enums;
using EltaZa.Service;
using EltaZa.Service.Services;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using MideVio.Models.Base;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.Server;
using MideVio.Models.DTO.Service;
using MideVio.Models.Main;
using MideVio.Models.Server;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace DorvoTix.Workers;

internal class CheckServiceLimitationWorker : BackgroundService
{
    private readonly ILogger<CheckServiceLimitationWorker> _logger;
    private readonly IMainModel _mainModel;
    private readonly ISettingRepository _settingRepository;
    private readonly IServerRepository _serverRepository;
    /// <summary>
    /// Resolves the model and both repositories once, from a scope created here, so every later
    /// pass works with these same instances.
    /// </summary>
    public CheckServiceLimitationWorker(ILogger<CheckServiceLimitationWorker> logger, IServiceScopeFactory scopeFactory)
    {
        _logger = logger;
        using var scope = scopeFactory.CreateScope();
        _mainModel = scope.ServiceProvider.GetRequiredService<IMainModel>();
        _settingRepository = scope.ServiceProvider.GetRequiredService<ISettingRepository>();
        _serverRepository = scope.ServiceProvider.GetRequiredService<IServerRepository>();
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        _logger.LogInformation($"CheckServiceExpireWorker running at: {DateTimeOffset.Now}");
        // The loop stops when the token is cancelled; cancellation during Task.Delay throws
        // OperationCanceledException, which ends ExecuteAsync.
        while (!stoppingToken.IsCancellationRequested)
        {
            CheckServiceExpire();
            await Task.Delay(TimeSpan.FromHours(12), stoppingToken);
        }
    }

    /// <summary>
    /// Runs one check. It returns early, writing nothing, when no backup service settings are
    /// stored or the server returns no data.
    /// </summary>
    private async void CheckServiceExpire()
    {
        try
        {
            var serviceSettings = await _settingRepository.GetBackupServiceInfoAsync();
            if (serviceSettings == null) return;

            // Hands the loaded settings to ServiceChecker before the server is contacted.
            ServiceChecker.SetSettingsService(serviceSettings);

            Logger.Log(LogType.Info, $"LoadService Jobs expiration date information from DorvoTix!", ActionType.GetDataFromServer);

            var result = await _mainModel.GetServiceInfoFromServerByServiceId(serviceSettings.Id);
            if (result?.Data == null) return;

            // This inner try keeps a failure while syncing servers from blocking the expiration
            // date update below. The error is logged and the pass carries on.
            try
            {
                if (result?.Data.ServerList != null)
                {
                    // One DTO is refilled for each server, with only IpAddress and NameAddress
                    // set. A server whose NameAddress already exists is updated; otherwise it is
                    // added.
                    ServerDto serverDto = new ServerDto();
                    foreach (var server in result?.Data.ServerList)
                    {
                        serverDto.IpAddress = server.IpAddress;
                        serverDto.NameAddress = server.NameAddress;

                        var exists = await _serverRepository.ServerListExists(serverDto.NameAddress);
                        if (exists)
                        {
                            await _serverRepository.UpdateAsync(serverDto);
                        }
                        else
                        {
                            await _serverRepository.AddAsync(serverDto);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                Logger.Log(LogType.Error, "Message:" + ex.Message, ActionType.ExceptionOnCodes);
            }


            // The expiration date is formatted with the current culture, encoded as UTF-8, and
            // encrypted with the Backup public key from this crypto setup. It is then stored
            // together with the service Id.
            var cryptoServiceToService = CryptoData.SetCryptoMethod(CryptoData.CryptoMethod.Aes);

            DateTime expireDate = result.Data.ExpirationDate;
            await _settingRepository.UpdateLimitationServiceAsync(new UpdateLimitationServiceDto
            {
                ServiceId = result.Data.Id.ToString(),
                ExpirationDate = await _mainModel.EncryptRsa(cryptoServiceToService, Encoding.UTF8.GetBytes(result.Data.ExpirationDate.ToString(CultureInfo.CurrentCulture)),
            CryptoData.GetPublicKey(cryptoServiceToService, CryptoData.ServiceTypeKeys.Backup))
            });

            // Compares against today's date at midnight. A date of yesterday triggers the warning,
            // while today's date does not.
            if (expireDate < DateTime.Now.Date) Logger.Log(LogType.Warn, "Your credit has expired!", ActionType.GetDataFromServer);

        }
        catch (PbException pb)
        {
            // A PbException is logged with its Details. Any other exception is logged with the
            // class and method name instead.
            _logger.LogError(pb.Message);
            Logger.Log(LogType.Error, $"Message:{pb.Message}\n{pb.Details}", ActionType.ExceptionOnCodes);

        }
        catch (Exception ex)
        {
            _logger.LogError(ex.Message);
            Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(CheckServiceExpire))}", ActionType.ExceptionOnCodes);
        }
    }
}
