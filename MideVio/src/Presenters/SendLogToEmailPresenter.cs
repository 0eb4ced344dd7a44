/*
 * Manages the list of email addresses allowed to receive logs: it loads the list, saves edits the
 * view collects, and deletes the selected entry. Handlers are attached before Show, and each
 * blocks on its Task.Run work until the repository call finishes. Only PbException is handled.
 * Update and delete show it as a message and log it, while load rethrows it with class and method
 * details, so other exceptions reach the event raiser.
 */
using MideVio.Models.DTO.Email;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using MideVio.Views.SendLogToEmail;
using EltaZa.Logging.Enums;
using SelbeRio.Exceptions;
using System;
using System.Linq;
using System.Threading.Tasks;
using Utils = SelbeRio.Common.Utils;

namespace MideVio.Presenters;

public class SendLogToEmailPresenter
{
    private readonly ISendLogToEmailView _sendLogToEmailView;

    private readonly ISettingRepository _settingRepository;

    public SendLogToEmailPresenter(ISendLogToEmailView sendLogToEmailView, ISettingRepository settingRepository)
    {
        _sendLogToEmailView = sendLogToEmailView;
        _settingRepository = settingRepository;
        _sendLogToEmailView.LoadEmailPermission += LoadEmailPermission;
        _sendLogToEmailView.UpdateEmailPermission += UpdateEmailPermission;
        _sendLogToEmailView.DeleteEmailPermission += DeleteEmailPermission;
        _sendLogToEmailView.Show();
    }

    private void DeleteEmailPermission(object? sender, EventArgs e)
    {
        Task.Run(async () =>
            {
                // Reset before the try so a failed delete never leaves an earlier success flag
                // set.
                _sendLogToEmailView.IsSuccessOperation = false;
                try
                {
                    var id = _sendLogToEmailView.GetSelectedEmailId();
                    await _settingRepository.DeleteEmailAsync(id);
                    // After deletion the list is read again from the repository, so the view shows
                    // the stored state instead of removing the row locally.
                    _sendLogToEmailView.EmailPermissionList =
                        (await _settingRepository.GetEmailPermissionAsync()).ToList();

                    _sendLogToEmailView.Message = "Email has been deleted successful.";
                    _sendLogToEmailView.IsSuccessOperation = true;
                }
                catch (PbException ex)
                {
                    _sendLogToEmailView.Message = "An error occurred during the Updating: " + ex.Message;
                    Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            })
            .GetAwaiter()
            .GetResult();
    }

    private void UpdateEmailPermission(object? sender, EventArgs e)
    {
        Task.Run(async () =>
            {
                try
                {
                    _sendLogToEmailView.IsSuccessOperation = false;
                    // Only the changes collected by the view are sent, and the list is not
                    // reloaded afterwards.
                    var emailChange = _sendLogToEmailView.GetChangesEmailPermission();
                    await _settingRepository.UpdateEmailPermissionAsync(emailChange);
                    _sendLogToEmailView.Message = "Email Permission List has been updated successful.";
                    _sendLogToEmailView.IsSuccessOperation = true;
                }
                catch (PbException ex)
                {
                    _sendLogToEmailView.Message = "An error occurred during the updating: " + ex.Message;
                    Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            })
            .GetAwaiter()
            .GetResult();
    }

    private void LoadEmailPermission(object? sender, EventArgs e)
    {
        Task.Run(async () =>
            {
                try
                {
                    _sendLogToEmailView.EmailPermissionList =
                        (await _settingRepository.GetEmailPermissionAsync()).ToList();
                }
                catch (PbException ex)
                {
                    // The rethrown exception keeps the original message but replaces the details
                    // with this class and method name, and it propagates through GetResult to the
                    // raiser.
                    throw new PbException(ex.Message,
                        "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
                }
            })
            .GetAwaiter()
            .GetResult();
    }
}
