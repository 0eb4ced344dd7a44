/*
 * Connects an account-information view to the settings and destination repositories and to a
 * mail-sending model. The constructor subscribes to the view's two events and then shows the view.
 * Each handler runs its async work on a thread-pool task and blocks the raising thread until that
 * work ends. Loading fetches email settings, backup service info and the FTP destination one after
 * another, and it sets a success flag on the view for each non-null result. Sending a test email
 * uses the email settings that the view already holds, which the load handler sets.
 */
using MideVio.Models.AccountInfo;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.Email;
using MideVio.Models.DTO.Service;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using MideVio.Views.AccountInfo;
using EltaZa.Logging.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Presenters
{
    public class AccountInfoPresenter
    {
        private readonly IAccountInfoView _accountInfoView;
        private readonly IAccountInfoModel _accountInfoModel;
        private readonly ISettingRepository _settingRepository;
        private readonly IDestinationRepository _destinationRepository;


        public AccountInfoPresenter(IAccountInfoView accountInfoView, IAccountInfoModel accountInfoModel, ISettingRepository settingRepository, IDestinationRepository destinationRepository)
        {
            _accountInfoView = accountInfoView;
            _accountInfoModel = accountInfoModel;
            _settingRepository = settingRepository;
            _destinationRepository = destinationRepository;
            // Handlers are attached before Show is called, so any event the view raises from Show
            // already reaches them.
            _accountInfoView.LoadDataInfo += LoadDataInfo;
            _accountInfoView.SendTestEmail += SendTestEmail;

            _accountInfoView.Show();
        }

        private void LoadDataInfo(object? sender, EventArgs e)
        {
            // GetResult blocks the caller until the whole load ends. The awaits inside resume on
            // pool threads, so view properties are assigned from those threads.
            Task.Run(async () =>
            {
                try
                {
                    // Flags are reset first, so a null result leaves its flag false. An exception
                    // skips the remaining fetches and leaves their flags false too.
                    _accountInfoView.IsSuccessLoadEmailInfo = false;
                    _accountInfoView.IsSuccessLoadServiceInfo = false;
                    _accountInfoView.IsSuccessLoadFtpDestinationInfo = false;
                    GetEmailInfoDto? resultEmail = await _settingRepository.GetEmailAsync();
                    if (resultEmail != null)
                    {
                        _accountInfoView.GetEmailInfoDto = resultEmail;
                        _accountInfoView.IsSuccessLoadEmailInfo = true;
                    }
                    GetServiceInfoDto? resultService = await _settingRepository.GetBackupServiceInfoAsync();
                    if (resultService != null)
                    {
                        _accountInfoView.GetServiceInfoDto = resultService;
                        _accountInfoView.IsSuccessLoadServiceInfo = true;
                    }
                    GetFtpDestinationDto? destination = await _destinationRepository.GetFtpDestinationAsync();
                    if (destination != null)
                    {
                        _accountInfoView.GetFtpDestinationDto = destination;
                        _accountInfoView.IsSuccessLoadFtpDestinationInfo = true;
                    }
                }
                catch (PbException ex)
                {
                    // PbException carries Details, which are logged. The general branch logs the
                    // class and method name instead, under the same id.
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\n{ex.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception ex)
                {
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            }).GetAwaiter().GetResult();

        }
        private void SendTestEmail(object? sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                try
                {
                    Logger.Log(LogType.Info, "Send test email", "130db1e0-8ca7-408e-8aa2-94d4ffa8a9e5");
                    GetFtpDestinationDto? destination = await _destinationRepository.GetFtpDestinationAsync();
                    // When no destination is found, nothing is sent, and neither Message nor
                    // IsSuccessOperation is changed.
                    if (destination != null)
                    {
                        // Only the first semicolon-separated recipient gets the mail. For example,
                        // "a@x;b@y" yields "a@x". If GetEmailInfoDto or EmailRecipients is null,
                        // the exception goes to the general catch below.
                        await _accountInfoModel.SendEmail(_accountInfoView.GetEmailInfoDto, _accountInfoView.GetEmailInfoDto.EmailRecipients.Split(';').First(), $"Test email sent to {_accountInfoView.GetEmailInfoDto.UserName}", $"<b>Test Mail</b><br />Hello dear {destination.Username}.");
                        _accountInfoView.Message = $"A test email has been successfully sent to {_accountInfoView.GetEmailInfoDto.EmailRecipients.Split(';').First()}.";
                        Logger.Log(LogType.Info, $"A test email has been successfully sent to {_accountInfoView.GetEmailInfoDto.EmailRecipients.Split(';').First()}.", "130db1e0-8ca7-408e-8aa2-94d4ffa8a9e5");
                        _accountInfoView.IsSuccessOperation = true;
                    }
                }
                catch (PbException ex)
                {
                    // Failures are reported to the view as well as logged, and IsSuccessOperation
                    // is set false.
                    _accountInfoView.Message = $"An error occurred during the Test: {ex.Message}";
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\n{ex.Details}", "130db1e0-8ca7-408e-8aa2-94d4ffa8a9e5");
                    _accountInfoView.IsSuccessOperation = false;

                }
                catch (Exception ex)
                {
                    _accountInfoView.Message = $"An error occurred during the Test: {ex.Message}";
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}", "130db1e0-8ca7-408e-8aa2-94d4ffa8a9e5");
                    _accountInfoView.IsSuccessOperation = false;}
            }).GetAwaiter().GetResult();

        }
    }
}
