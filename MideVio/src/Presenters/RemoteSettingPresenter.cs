/*
 * Presents a dialog that shows a remote-access client's ID and stored password, saves that
 * password, and points the client's service at a custom server address. The constructor attaches
 * three handlers to view events and then opens the dialog. Each handler runs its work through
 * Task.Run and blocks on GetResult, so the code that raised the event regains control only after
 * the view properties are set. Failures are reported through the view's Message property rather
 * than thrown.
 */
using MideVio.Models.RemoteSetting;
using MideVio.Presenters.Common;
using MideVio.Views.RemoteSetting;
using EltaZa.Logging.Enums;
using SelbeRio.Exceptions;
using System;
using System.Threading.Tasks;
using UtilsDesktopApp = MideVio.Presenters.Common.UtilsDesktopApp;

namespace MideVio.Presenters;

public class RemoteSettingPresenter
{
    private readonly IRemoteSettingView _view;

    private readonly IRemoteSettingModel _model;

    private readonly IRemoteSettingRepository _remoteSettingRepository;

    /// <summary>
    /// Handlers are attached before ShowDialog is called, so events the view raises from then on
    /// reach them.
    /// </summary>
    public RemoteSettingPresenter(IRemoteSettingView view, IRemoteSettingModel model,
        IRemoteSettingRepository remoteSettingRepository)
    {
        _view = view;
        _model = model;
        _remoteSettingRepository = remoteSettingRepository;
        _view.LoadRemoteSetting += LoadRemoteSetting;
        _view.SavePassword += OnSavePassword;
        _view.SetServerAddress += SetServerAddress;
        _view.ShowDialog();
    }

    private void SetServerAddress(object? sender, EventArgs e)
    {
        // Blocks until the background work ends, so the service is stopped, both files are written
        // and the service is started again before the handler returns.
        Task.Run(() =>
                {
                    try
                    {
                        // Both config files get the same address: the one at the user config path
                        // and the one under the LocalService profile.
                        var filesPath = new string[]
                        {
                            UtilsDesktopApp.RustDeskUserConfigPath,
                            @"C:\Windows\ServiceProfiles\LocalService\AppData\Roaming\RustDesk\config\RustDesk2.toml"
                        };
                        // Looks the service up by name; null means it was not found, and neither
                        // file is changed.
                        var svc = _model.ServiceExists("rustdesk");
                        if (svc is null)
                        {
                            _view.Message = "Can't find Rustdesk service!";
                            return;
                        }

                        // Waits up to 12 seconds for the stop; the files are edited only after the
                        // service has stopped, and a false result leaves them untouched.
                        var isStopService = _model.StopService(svc, TimeSpan.FromSeconds(12));
                        if (!isStopService)
                        {
                            _view.Message = "Can't stop Rustdesk service! Need run as administrator.";
                            return;
                        }

                        try
                        {
                            // Files are written in array order; if one write throws, the files
                            // after it are not written.
                            foreach (var file in filesPath)
                            {
                                _model.UpsertCustomRendezvousServer(file, _view.ServerAddress);
                            }
                        }
                        finally
                        {
                            // Reached whether or not every file was updated; an exception from any
                            // upsert still restarts the service before it is reported.
                            _model.StartService(svc, TimeSpan.FromSeconds(12));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including one from the restart in the finally block,
                        // becomes the view message instead of propagating to the event raiser.
                        _view.Message = ex.Message;
                    }
                })
                .GetAwaiter()
                .GetResult();
    }

    private void LoadRemoteSetting(object? sender, EventArgs eventArgs)
    {
        Task.Run(async () =>
                {
                    try
                    {
                        // The ID is shown even when it is not numeric; only a numeric ID is used
                        // to look up the stored password.
                        _view.RemoteId = _model.GetRustDeskId();
                        if (int.TryParse(_view.RemoteId, out var id))
                        {
                            var remotePassword = await _remoteSettingRepository.GetByValueAsync(id);
                            // A missing stored record sets the password field to empty instead of
                            // leaving an earlier value.
                            _view.RemotePassword = remotePassword?.Password ?? string.Empty;
                        }
                    }
                    catch (Exception e)
                    {
                        _view.Message = e.Message;
                    }
                })
                .GetAwaiter()
                .GetResult();
    }


    private void OnSavePassword(object? sender, EventArgs eventArgs)
    {
        Task.Run(async () =>
                {
                    try
                    {
                        // A blank password or a non-numeric ID ends the handler without any
                        // message.
                        if (string.IsNullOrWhiteSpace(_view.RemotePassword)) return;
                        if (!int.TryParse(_view.RemoteId, out var remoteId)) return;

                        // The password is applied to the client first; if that reports failure,
                        // nothing is written to the repository.
                        var isSavePasswordRustDesk = _model.SavePasswordRustDesk(_view.RemotePassword);
                        if (!isSavePasswordRustDesk) return;

                        // Existence is checked with the ID string, while the DTO carries the
                        // parsed int, such as "123" and 123.
                        var isExist = await _remoteSettingRepository.IsExistRemoteSettingAsync(_view.RemoteId);
                        var data = new Models.DTO.RemoteSetting.RemoteSettingDto
                        {
                            RemoteId = remoteId,
                            Password = _view.RemotePassword
                        };

                        // An existing record is updated, otherwise a new one is added; a false
                        // result from either leaves IsSuccess unset and shows no message.
                        var isSuccess = isExist
                            ? await _remoteSettingRepository.UpdateAsync(data)
                            : await _remoteSettingRepository.AddAsync(data);

                        if (!isSuccess)
                            return;

                        _view.IsSuccess = true;
                        _view.Message = "Password saved successfully!";
                    }
                    catch (PbException ex)
                    {
                        // PbException carries Details, which are logged with the message; the view
                        // shows only the message.
                        Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                            "697c14af-22f8-42d1-8e3e-65e26df90687");
                        _view.Message = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogType.Error,
                            $"Message:{ex.Message}\n" +
                            $"Class:{GetType().Name}\n" +
                            $"Method: {SelbeRio.Common.Utils.GetActualAsyncMethodName()}",
                            "697c14af-22f8-42d1-8e3e-65e26df90687");
                        _view.Message = ex.Message;
                    }
                })
                .GetAwaiter()
                .GetResult();
    }
}
