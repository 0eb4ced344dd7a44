/*
 * Shows a list of services with their expiry dates and lets the user pick the default one.
 * LoadServices sets the list and rebuilds a dictionary of expiry dates keyed by service ID, and
 * SelectDefaultService stores the selected ID. Both handlers block until their Task.Run work
 * finishes.
 */
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using MideVio.Views.Service;
using EltaZa.Logging.Enums;
using SelbeRio.Exceptions;
using System;
using System.Threading.Tasks;
using Utils = SelbeRio.Common.Utils;

namespace MideVio.Presenters;

public class ServicePresenter
{
    private readonly IServiceView _serviceView;

    private readonly ISettingRepository _settingRepository;

    public ServicePresenter(IServiceView serviceView, ISettingRepository settingRepository)
    {
        _serviceView = serviceView;
        _settingRepository = settingRepository;
        _serviceView.LoadServices += LoadServices;
        _serviceView.SelectDefaultService += SelectDefaultService;
        _serviceView.Show();
    }

    private void LoadServices(object? sender, EventArgs e)
    {
        Task.Run(async () =>
            {
                try
                {
                    var services = await _settingRepository.GetAllServicesAsync();
                    _serviceView.ServiceList = services;
                    // Cleared before refilling so dates from an earlier load do not remain; if a
                    // parse fails partway, only the services before it have dates, and the error
                    // is only logged.
                    _serviceView.ServiceExpirationDates.Clear();

                    foreach (var service in services)
                    {
                        // A service of type "Support" is read with the support key, and every
                        // other type uses the backup key.
                        var expireDate =
                            DateTime.Parse(await service.GetExpirationDate(
                                service.Type == "Support"
                                    ? CryptoData.ServiceTypeKeys.Support
                                    : CryptoData.ServiceTypeKeys.Backup));

                        // The indexer overwrites an existing entry, so a repeated ID keeps the
                        // date of the last service with that ID.
                        _serviceView.ServiceExpirationDates[service.Id] = expireDate;
                    }
                }
                catch (PbException ex)
                {
                    Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception ex)
                {
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\n" +
                                              $"Class:{GetType().Name}\n" +
                                              $"Method: {Utils.GetActualAsyncMethodName()}",
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            })
            .GetAwaiter()
            .GetResult();
    }

    private void SelectDefaultService(object? sender, EventArgs e)
    {
        // There is no catch here, so a repository failure propagates through GetResult to the code
        // that raised the event.
        Task.Run(async () => { await _settingRepository.SetDefaultServiceAsync(_serviceView.SelectedServiceId); })
            .GetAwaiter()
            .GetResult();
    }
}
