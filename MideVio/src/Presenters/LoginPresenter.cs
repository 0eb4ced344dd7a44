/*
 * Runs the login dialog's four actions: sending a phone verification code, loading the customer's
 * services from the server, recovering a stored app database from the FTP destination, and showing
 * the remote ID. The constructor stores its models and repositories, subscribes one handler per
 * view event, then shows the view. Each network handler runs its async work on the thread pool and
 * blocks until that work ends, so Message, IsSend, IsSuccess or IsExpire are already set on the
 * view when the handler returns. Loading writes services, emails, servers and destinations to
 * local repositories and sets static values on UtilsDesktopApp and CryptoData, and success of a
 * load or recovery is kept in IsLoadService and IsRecoverService.
 */
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.Email;
using MideVio.Models.DTO.Server;
using MideVio.Presenters.Common;
using MideVio.Views.Login;
using EltaZa;
using EltaZa.Logging.Enums;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.Globalization;
using System.Reflection;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Service;
using MideVio.Models.Main;
using MideVio.Models.RemoteSetting;
using MideVio.Models.Server;
using MideVio.Models.Settings;
using MideVio.Models.SupportDiagnostics;
using Project = MideVio.Presenters.Common.UtilsDesktopApp;

namespace MideVio.Presenters
{
    /// <summary>
    /// Holds no per-request state. Each handler reads its inputs from the view when it runs, and
    /// the only values it keeps between events are the two public flags.
    /// </summary>
    public class LoginPresenter
    {
        #region [- Fields -]

        /// <summary>
        /// Both the source of every input and the target of every result. Handlers read the keys,
        /// phone numbers and code from it and write messages and flags back to it.
        /// </summary>
        private readonly ILoginView _loginView;

        /// <summary>
        /// Model behind every server and file call here: verification codes, service lookup,
        /// recovery info, RSA key creation and upload, and the FTP file check and download.
        /// </summary>
        private readonly IMainModel _mainModel;

        /// <summary>
        /// Local store of services and their email settings. LoadServiceFromServer looks each
        /// service up by Id here to choose between the update path and the add path.
        /// </summary>
        private readonly ISettingRepository _settingRepository;

        /// <summary>
        /// Local store of backup destinations. It supplies the FTP destination used by recovery and
        /// receives the batched adds and updates from ManageDestinations.
        /// </summary>
        private readonly IDestinationRepository _destinationRepository;

        /// <summary>
        /// Read only by LoadRustDeskId.
        /// </summary>
        private readonly IRemoteSettingModel _remoteSettingModel;

        /// <summary>
        /// Supplies the user name and PC name that are sent with the service request.
        /// </summary>
        private readonly ISupportDiagnosticsModel _supportDiagnosticsModel;

        /// <summary>
        /// Local server list, filled from each service's ServerList and matched on NameAddress.
        /// </summary>
        private readonly IServerRepository _serverRepository;

        #endregion

        #region [- Constructor -]

        /// <summary>
        /// Set true only at the very end of LoadServiceFromServer, after every service in the
        /// response was processed. It is reset to false at the start of each load attempt.
        /// </summary>
        public bool IsLoadService { get; set; }
        /// <summary>
        /// Set true only after the recovery database was downloaded. It is never reset here, so
        /// once one recovery succeeds it stays true for the life of the presenter.
        /// </summary>
        public bool IsRecoverService { get; set; }

        /// <summary>
        /// Every dependency is stored before the handlers are subscribed, and the handlers are
        /// subscribed before ShowDialog, so events the view raises while it is shown reach handlers
        /// that can already use all fields.
        /// </summary>
        public LoginPresenter(ILoginView loginView, IMainModel mainModel, ISettingRepository settingRepository, IDestinationRepository destinationRepository, IRemoteSettingModel remoteSettingModel, ISupportDiagnosticsModel supportDiagnosticsModel, IServerRepository serverRepository)
        {
            _loginView = loginView;
            _mainModel = mainModel;
            _settingRepository = settingRepository;
            _destinationRepository = destinationRepository;
            _remoteSettingModel = remoteSettingModel;
            _supportDiagnosticsModel = supportDiagnosticsModel;
            _serverRepository = serverRepository;

            _loginView.SendVerificationCode += SendVerificationCode;
            _loginView.LoadServiceFromServer += LoadServiceFromServer;
            _loginView.RecoveryService += RecoveryService;
            _loginView.LoadRustDeskId += LoadRustDeskId;
            _loginView.ShowDialog();
        }

        #endregion

        #region [- Method -]

        /// <summary>
        /// Asks the server to send a code to PhoneNumberRegistered. Task.Run moves the async work
        /// to the thread pool, so its awaits do not need to resume on the calling thread. GetResult
        /// then blocks until the work ends. IsSend ends false on every path except a response whose
        /// Data is present and reports IsSend as true.
        /// </summary>
        private void SendVerificationCode(object? sender, EventArgs? e)
        {
            Task.Run(async () =>
            {
                try
                {
                    var response = await _mainModel.SendVerificationCodePhone(_loginView.PhoneNumberRegistered);
                    // A null response or a null Data both fall through to the else branch.
                    if (response?.Data is not null)
                    {
                        _loginView.IsSend = response.Data?.IsSend ?? false;
                        _loginView.Message = "Send Successfully.";
                    }
                    else
                    {
                        _loginView.IsSend = false;
                        // Shows the first server error. If the response or its Errors is null, the
                        // message becomes null.
                        _loginView.Message = response?.Errors?.First();
                    }
                }
                catch (PbException exception)
                {
                    // Only the exact HTTP send-failure text is shortened to "Connection failed",
                    // and any other PbException message is shown unchanged. This catch comes
                    // before the general one so the exception's Details reach the log.
                    _loginView.Message = exception.Message == "HTTP request failed: An error occurred while sending the request." ? "Connection failed" : exception.Message;
                    Logger.Log(LogType.Warn, $"Message:{exception.Message}\n{exception.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _loginView.IsSend = false;
                }
                catch (Exception exception)
                {
                    _loginView.Message = exception.Message;
                    // Other failures log the class name and the resolved async method name,
                    // because they have no Details to log.
                    Logger.Log(LogType.Warn, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(SendVerificationCode))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _loginView.IsSend = false;
                }
            }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Checks the credentials, phone number and code against the server, then fetches the app
        /// database copy from the locally stored FTP destination. IsExpire is set only for an
        /// expired service, IsRecoverService only on a successful download, and IsSuccess on the
        /// other outcomes described below.
        /// </summary>
        private void RecoveryService(object? sender, EventArgs? e)
        {
            Task.Run(async () =>
            {
                try
                {
                    var settingsRecoverDesktopAppRequest =
                        await _mainModel.GetServerInfoForRecover(_loginView.AccessKey, _loginView.SecretKey, _loginView.PhoneNumberRegistered, _loginView.VerificationCode);
                    // A null response and a response without Data are both treated as an unknown
                    // service.
                    if (settingsRecoverDesktopAppRequest is not null && settingsRecoverDesktopAppRequest.Data is not null)
                    {
                        // The check compares against today's date without the time, so a service
                        // whose expiration date is today still passes. One that ended before today
                        // stops here with IsExpire set and IsSuccess left untouched.
                        if (settingsRecoverDesktopAppRequest.Data.ExpirationDate < DateTime.Now.Date)//برعسی انقضا سرویس
                        {
                            _loginView.IsExpire = true;
                            _loginView.Message = "The service has expired!";
                            return;
                        }

                        var getFtpDestination = await _destinationRepository.GetFtpDestinationAsync();
                        // With no FTP destination stored locally, the handler returns without
                        // changing the message or IsSuccess.
                        if (getFtpDestination is null)
                            return;
                        // The transfer is built from the locally stored FTP address and
                        // credentials and typed as WeldetorCloud, the same type stored FTP
                        // destinations carry.
                        var option = new FileTransferOptions()
                        {
                            DestinationType = DestinationType.WeldetorCloud,
                            Address = getFtpDestination.Address,
                            Username = getFtpDestination.Username,
                            Password = getFtpDestination.Password
                        };
                        var fileTransfer = FileTransfer.FileTransferMethod(option);

                        var folderName = "App Database File";
                        var fileName = "PBDB.db";
                        // The remote path starts with the FTP user name. For example, for user
                        // "cust01" the checked path is "cust01/App Database File/PBDB.db".
                        var isFileExist =
                            await _mainModel.IsFileExists(fileTransfer, getFtpDestination.Username + $"/{folderName}/{fileName}");
                        if (!isFileExist)
                        {
                            _loginView.Message = "No data to recovery was found on the server!";
                            _loginView.IsSuccess = false;
                            return;
                        }

                        // The copy is saved as PBDB.rec next to the executing assembly instead of
                        // over PBDB.db. That is why the success message asks the user to run the
                        // program again to complete recovery.
                        var downloaded = await _mainModel.DownloadFile(fileTransfer,
                            Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "PBDB.rec",
                            getFtpDestination.Username + $"/{folderName}/{fileName}");
                        // Any status other than Success is reported as a failed recovery with
                        // IsSuccess false.
                        if (downloaded == ExecutionStatus.Success)
                        {
                            _loginView.Message = "Recovery service successfully.\n\nTo complete the recovery operation, you need to run the program again...";
                            _loginView.IsSuccess = true;
                            IsRecoverService = true;
                        }
                        else
                        {
                            _loginView.Message = "The recovery service failed, try again!";
                            _loginView.IsSuccess = false;
                        }
                    }
                    else
                    {
                        _loginView.Message =
                            "No service found, if you are sure of the username and password entered, contact the administration!";
                        // The user sees the same text that is logged at Error level.
                        Logger.Log(LogType.Error, "No service found, if you are sure of the username and password entered, contact the administration!", "2af89901-1ce9-41d1-8c3d-f683a757a3e6");
                        _loginView.IsSuccess = false;
                    }
                }
                catch (PbException exception)
                {
                    // Uses the same connection-failure mapping as SendVerificationCode, and any
                    // exception leaves IsSuccess false.
                    _loginView.Message = exception.Message == "HTTP request failed: An error occurred while sending the request." ? "Connection failed" : exception.Message;
                    Logger.Log(LogType.Warn, $"Message:{exception.Message}\n{exception.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _loginView.IsSuccess = false;
                }
                catch (Exception exception)
                {
                    _loginView.Message = exception.Message;
                    Logger.Log(LogType.Warn, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(RecoveryService))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _loginView.IsSuccess = false;
                }
            }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Loads every service for the entered credentials and stores it locally. The request also
        /// carries the client phone number, the local IP, the user name and the PC name. Each
        /// service in Data goes through the same steps in order: servers, token check, the service
        /// record (updated, or added with new keys), email, then destinations for Backup types.
        /// Success is reported only after the loop finishes, so any early return or exception
        /// leaves both IsSuccess and IsLoadService false.
        /// </summary>
        private void LoadServiceFromServer(object? sender, EventArgs? e)
        {
            Task.Run(async () =>
            {
                try
                {
                    // Resetting both flags first keeps a retry from showing the result of an
                    // earlier successful attempt.
                    IsLoadService = false;
                    _loginView.IsSuccess = false;
                    var response = await _mainModel.GetServiceInfoFromServer(_loginView.AccessKey, _loginView.SecretKey, _loginView.PhoneNumberRegistered, _loginView.VerificationCode, _loginView.ClientPhoneNumber, EltaZa.Common.Utils.GetIpAddress(), _supportDiagnosticsModel.GetUserName(), _supportDiagnosticsModel.GetPcName());
                    if (response is not null && response.Data is not null)
                    {
                        // This is static state shared across the app, and it is set before any
                        // service is processed.
                        UtilsDesktopApp.ClientPhoneNumber = _loginView.ClientPhoneNumber;
                        // This value feeds IsDefault in the add path. With exactly one service the
                        // count is 1, the value is false, and that service is always default.
                        var hasMultipleServices = response.Data.Count > 1;
                        foreach (var data in response.Data)
                        {
                            #region[- Add or Update Server List -]

                            // Errors in the server list are logged and swallowed, so a bad server
                            // entry does not stop its service from loading.
                            try
                            {
                                if (data.ServerList.Count > 0)
                                {
                                    // One ServerDto is reused for every server. Its two fields are
                                    // overwritten before each exists check and save.
                                    var serverDto = new ServerDto();
                                    foreach (var server in data.ServerList)
                                    {
                                        serverDto.IpAddress = server.IpAddress;
                                        serverDto.NameAddress = server.NameAddress;

                                        // A server whose NameAddress is already stored is updated,
                                        // and any other server is added.
                                        if (await _serverRepository.ServerListExists(serverDto.NameAddress))
                                            await _serverRepository.UpdateAsync(serverDto);
                                        else
                                            await _serverRepository.AddAsync(serverDto);
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                Logger.Log(LogType.Warn, $"Message:{exception.Message}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                            }

                            #endregion

                            // A missing token returns from the whole handler, not just from this
                            // service. Later services are skipped, services already stored in this
                            // run stay stored, and the finally block still removes the key files.
                            if (data.StaticToken == null)
                            {
                                _loginView.IsSuccess = false;
                                _loginView.Message = "Server Token not found!";
                                return;
                            }

                            // The token is static and overwritten per service, so after the loop
                            // it holds the last service's token.
                            UtilsDesktopApp.StaticToken = data.StaticToken;

                            var serviceFirst = await _settingRepository.GetServiceInfoByIdAsync(data.Id.ToString());
                            if (serviceFirst is not null)//در صورت وجود داشتن سرویس در دیتابیس محلی مقدار دهی شود
                            {
                                // The update path keeps the stored keys as they are. Support
                                // services store an empty client phone number, and all other types
                                // store the entered one.
                                var updateService = new UpdateServiceDto
                                {
                                    Id = data.Id.ToString(),
                                    AccessKey = _loginView.AccessKey,
                                    SecretKey = _loginView.SecretKey,
                                    Title = data.Title,
                                    Type = data.Type,
                                    Token = data.StaticToken ?? "",
                                    ClientPhoneNumber = data.Type == "Support" ? string.Empty : _loginView.ClientPhoneNumber
                                };
                                // The expiration date is formatted with the current culture. It is
                                // stored under the Support key for "Support" services and under
                                // the Backup key for every other type.
                                await updateService.SetExpirationDate(data.Type == "Support" ? CryptoData.ServiceTypeKeys.Support : CryptoData.ServiceTypeKeys.Backup, data.ExpirationDate.ToString(CultureInfo.CurrentCulture));
                                await _settingRepository.UpdateServiceAsync(updateService);

                                #region[- Email -]

                                // Only the first email entry of the service is used. The update
                                // path calls UpdateOrAddEmail, so an existing service that has no
                                // local email yet gets one.
                                if (data.GetEmails.Any())
                                {
                                    var emailDto = new EmailDto()
                                    {
                                        ServiceId = data.GetEmails.First().ServiceId.ToString(),
                                        SmtpServerAddress = data.GetEmails.First().SMTPServerAddress,
                                        PortNumber = data.GetEmails.First().PortNumber,
                                        EnableSsl = data.GetEmails.First().EnableSSL,
                                        UseCredential = data.GetEmails.First().UseCredential,
                                        UserName = data.GetEmails.First().UserName,
                                        EmailRecipients = data.GetEmails.First().EmailRecipients
                                    };

                                    await emailDto.SetPassword(data.GetEmails.First().Password);

                                    await _settingRepository.UpdateOrAddEmail(emailDto);
                                    // Permissions are granted for the same first entry's
                                    // recipients.
                                    await _settingRepository.AddEmailPermission(data.GetEmails.First().EmailRecipients);
                                }

                                #endregion

                            }
                            else//در صورت نداشتن سرویس در دیتابیس محلی مقدار دهی شود
                            {
                                // Only services not yet stored get a fresh 2048-bit RSA key pair;
                                // the update branch above never generates keys.
                                var keyPair = await _mainModel.CreateRsaKeyPair(CryptoData.SetCryptoMethod(CryptoData.CryptoMethod.BcCrypto), 2048); // Generate RSA key pair
                                // If key creation returns null, the service is neither added nor
                                // given email settings, but the loop still goes on to its
                                // destinations.
                                if (keyPair != null)
                                {
                                    // Save RSA public key to a file
                                    await _mainModel.SaveRsaPublicKayToFile(CryptoData.SetCryptoMethod(CryptoData.CryptoMethod.BcCrypto), keyPair, Project.App_Store_Public_Key, false);

                                    //مقدار رشته ای پابلیک کی
                                    var publicKeyString = await File.ReadAllTextAsync(Project.App_Store_Public_Key);
                                    // The key goes into the Backup slot for every type except
                                    // exactly "Support". The private key below follows the same
                                    // rule.
                                    if (data.Type != "Support")
                                        CryptoData.BackupPublicKeyString = publicKeyString;
                                    else
                                        CryptoData.SupportPublicKeyString = publicKeyString;

                                    // Save RSA private key to a file
                                    await _mainModel.SaveRsaPrivateKayToFile(CryptoData.SetCryptoMethod(CryptoData.CryptoMethod.BcCrypto), keyPair, Project.App_Store_Private_Key, false);

                                    //مقدار رشته ای پرایوت کی
                                    var privateKeyString = await File.ReadAllTextAsync(Project.App_Store_Private_Key);
                                    if (data.Type != "Support")
                                        CryptoData.BackupPrivateKeyString = privateKeyString;
                                    else
                                        CryptoData.SupportPrivateKeyString = privateKeyString;

                                    //ارسال پابلیک کی و پرایوت کی به سرور
                                    var updateKeysResponse = await _mainModel.UpdateKeys(data.Id.ToString(), publicKeyString, privateKeyString);
                                    // Only an explicit IsSuccess of false stops the load. A null
                                    // response lets the service be stored anyway.
                                    if (updateKeysResponse != null)
                                    {
                                        if (updateKeysResponse.IsSuccess == false)
                                        {
                                            _loginView.IsSuccess = false;
                                            _loginView.Message = "Failed to send data recovery data!";
                                            return;
                                        }
                                    }

                                    // IsDefault example: a single service is default whatever its
                                    // type. With two services, one Support and one Backup, the
                                    // Support one gets false and the Backup one gets true. With
                                    // two non-Support services, both are default.
                                    var addService = new AddServiceDto
                                    {
                                        Id = data.Id.ToString(),
                                        AccessKey = _loginView.AccessKey,
                                        SecretKey = _loginView.SecretKey,
                                        PbSpu = publicKeyString,
                                        PbSpr = privateKeyString,
                                        Title = data.Title,
                                        Type = data.Type,
                                        IsDefault = !hasMultipleServices || data.Type != "Support",
                                        Token = data.StaticToken ?? "",
                                        ClientPhoneNumber = data.Type == "Support" ? string.Empty : _loginView.ClientPhoneNumber,
                                    };
                                    // Also sets the static HasSupportService or HasBackupService
                                    // flag. These flags are only ever set to true here, and only
                                    // for newly added services.
                                    CryptoData.ServiceTypeKeys serviceTypeKey;
                                    if (data.Type == "Support")
                                    {
                                        serviceTypeKey = CryptoData.ServiceTypeKeys.Support;
                                        UtilsDesktopApp.HasSupportService = true;
                                    }
                                    else
                                    {
                                        serviceTypeKey = CryptoData.ServiceTypeKeys.Backup;
                                        UtilsDesktopApp.HasBackupService = true;
                                    }
                                    // The expiration date is stored with the same culture
                                    // formatting and type key as in the update path.
                                    await addService.SetExpirationDate(serviceTypeKey, data.ExpirationDate.ToString(CultureInfo.CurrentCulture));
                                    await _settingRepository.AddServiceAsync(addService);

                                    #region [- Email -]
                                    // Uses the same first-entry email mapping as the update path,
                                    // but saves it with AddEmail because the service is new.
                                    if (data.GetEmails.Any())
                                    {
                                        var emailDto = new EmailDto()
                                        {
                                            ServiceId = data.GetEmails.First().ServiceId.ToString(),
                                            SmtpServerAddress = data.GetEmails.First().SMTPServerAddress,
                                            PortNumber = data.GetEmails.First().PortNumber,
                                            EnableSsl = data.GetEmails.First().EnableSSL,
                                            UseCredential = data.GetEmails.First().UseCredential,
                                            UserName = data.GetEmails.First().UserName,
                                            EmailRecipients = data.GetEmails.First().EmailRecipients
                                        };

                                        await emailDto.SetPassword(data.GetEmails.First().Password);

                                        await _settingRepository.AddEmail(emailDto);
                                        await _settingRepository.AddEmailPermission(data.GetEmails.First().EmailRecipients);
                                    }

                                    #endregion
                                }
                            }

                            #region [- Destination -]

                            // Destinations are synced only for types that begin with "Backup", for
                            // new and existing services alike. An exception from
                            // ManageDestinations reaches the outer catch and ends the load.
                            if (data.Type.StartsWith("Backup"))
                            {
                                await ManageDestinations(data);
                            }

                            #endregion
                        }

                        // Reached only when every service ran without an early return or an
                        // exception.
                        _loginView.IsSuccess = true;
                        _loginView.Message = "Service loaded successfully";
                        IsLoadService = true;
                    }
                    else
                    {
                        Logger.Log(LogType.Info, "LoadService service information", "2af89901-1ce9-41d1-8c3d-f683a757a3e6");
                        // Shows the first server error or, when the response or its Errors is
                        // null, a generic message. IsSuccess stays false from the reset at the
                        // start.
                        if (response?.Errors != null)
                            _loginView.Message = response.Errors.First() ?? "";
                        else
                            _loginView.Message = "No service found, if you are sure of the AccessKey and SecretKey entered, contact the administration!";
                        Logger.Log(LogType.Error, "No service found, if you are sure of the username and password entered, contact the administration!", "2af89901-1ce9-41d1-8c3d-f683a757a3e6");
                    }
                }
                catch (PbException exception)
                {
                    // No flag change is needed here, because both flags were already reset at the
                    // start of the handler.
                    _loginView.Message = exception.Message == "HTTP request failed: An error occurred while sending the request." ? "Connection failed" : exception.Message;
                    Logger.Log(LogType.Warn, $"Message:{exception.Message}\n{exception.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception exception)
                {
                    _loginView.Message = exception.Message;
                    Logger.Log(LogType.Warn, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(LoadServiceFromServer))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                finally
                {
                    // The key files are deleted whichever way the handler ends, so the files
                    // written in the add path do not stay on disk. The key strings still live on
                    // in CryptoData and in the stored service record.
                    if (File.Exists(Project.App_Store_Public_Key))
                        File.Delete(Project.App_Store_Public_Key);
                    if (File.Exists(Project.App_Store_Private_Key))
                        File.Delete(Project.App_Store_Private_Key);
                }
            }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Splits the service's destinations from seven provider lists into new and existing ones,
        /// checking the local repository by Id string once per entry. Adds and updates are
        /// collected and saved in two batch calls at the end, so an exception during any check or
        /// DTO setup saves nothing from this call. Update DTOs never carry name, type or root path,
        /// so those keep their first stored values.
        /// </summary>
        private async Task ManageDestinations(EltaZa.Service.Services.SettingsForDesktopAppData data)
        {
            var addList = new List<AddDestinationDto>();
            var updateList = new List<UpdateDestinationDto>();

            foreach (var ftpDestination in data.GetFtpDestinations)
            {
                // FTP Selectable follows IsShowOnApps on both add and update, while every other
                // provider is forced to selectable.
                if (!await _destinationRepository.IsExistDestinationAsync(ftpDestination.Id.ToString()))
                {
                    // FTP destinations are stored with the WeldetorCloud type. The root path keeps
                    // only the last backslash segment behind a slash: "D:\Store\cust01" becomes
                    // "/cust01", and a path without backslashes is kept whole behind the slash.
                    var destinationDto = new AddDestinationDto
                    {
                        Id = ftpDestination.Id,
                        Name = ftpDestination.UserName,
                        Type = nameof(DestinationType.WeldetorCloud),
                        Address = ftpDestination.ServerAddress,
                        ServicePortNumber = ftpDestination.ServicePortNumber,
                        Username = ftpDestination.UserName,
                        Password = ftpDestination.Password,
                        FileStorageRootPath = "/" + ftpDestination.FileStorageRootPath.Split('\\').Last(),
                        Selectable = ftpDestination.IsShowOnApps
                    };

                    // The upload limit is turned into a string with ToString and passed through
                    // SetMaximumUploadSpace, for adds and updates alike.
                    await destinationDto.SetMaximumUploadSpace(ftpDestination.MaximumUploadSpace.ToString());
                    addList.Add(destinationDto);
                }
                else
                {
                    // An FTP update refreshes the port, password, selectable flag and upload limit
                    // only. The address, user name and root path stay as first stored.
                    var updateDto = new UpdateDestinationDto
                    {
                        Id = ftpDestination.Id,
                        ServicePortNumber = ftpDestination.ServicePortNumber,
                        Password = ftpDestination.Password,
                        Selectable = ftpDestination.IsShowOnApps
                    };
                    await updateDto.SetMaximumUploadSpace(ftpDestination.MaximumUploadSpace.ToString());
                    updateList.Add(updateDto);
                }
            }

            // GoogleDrive destinations are named by email address. An update refreshes the token
            // fields, including IdToken, but not the name or root path.
            foreach (var googleDriveDestination in data.GetGoogleDriveDestinations)
            {
                if (!await _destinationRepository.IsExistDestinationAsync(googleDriveDestination.Id.ToString()))
                {
                    var destinationDto = new AddDestinationDto
                    {
                        Id = googleDriveDestination.Id,
                        Name = googleDriveDestination.EmailAddress,
                        Type = nameof(DestinationType.GoogleDrive),
                        FileStorageRootPath = googleDriveDestination.FileStorageRootPath,
                        AccessToken = googleDriveDestination.AccessToken,
                        RefreshToken = googleDriveDestination.RefreshToken,
                        TokenType = googleDriveDestination.TokenType,
                        Scope = googleDriveDestination.Scope,
                        IdToken = googleDriveDestination.IdToken,
                        ExpiresIn = googleDriveDestination.ExpiresIn,
                        Selectable = true
                    };

                    await destinationDto.SetMaximumUploadSpace(googleDriveDestination.MaximumUploadSpace.ToString());
                    addList.Add(destinationDto);
                }
                else
                {
                    var updateDto = new UpdateDestinationDto
                    {
                        Id = googleDriveDestination.Id,
                        AccessToken = googleDriveDestination.AccessToken,
                        RefreshToken = googleDriveDestination.RefreshToken,
                        TokenType = googleDriveDestination.TokenType,
                        Scope = googleDriveDestination.Scope,
                        IdToken = googleDriveDestination.IdToken,
                        ExpiresIn = googleDriveDestination.ExpiresIn,
                        Selectable = true
                    };
                    await updateDto.SetMaximumUploadSpace(googleDriveDestination.MaximumUploadSpace.ToString());
                    updateList.Add(updateDto);
                }
            }

            // ArvanCloud destinations are named by ArvanCloudName. An update replaces the secret
            // key and endpoint but keeps the stored access key.
            foreach (var arvanCloudDestination in data.GetArvanCloudDestinations)
            {
                if (!await _destinationRepository.IsExistDestinationAsync(arvanCloudDestination.Id.ToString()))
                {
                    var destinationDto = new AddDestinationDto
                    {
                        Id = arvanCloudDestination.Id,
                        Name = arvanCloudDestination.ArvanCloudName,
                        Type = nameof(DestinationType.ArvanCloud),
                        FileStorageRootPath = arvanCloudDestination.FileStorageRootPath,
                        AccessKey = arvanCloudDestination.AccessKey,
                        SecretKey = arvanCloudDestination.SecretKey,
                        EndpointUrl = arvanCloudDestination.EndPointUrl,
                        Selectable = true
                    };

                    await destinationDto.SetMaximumUploadSpace(arvanCloudDestination.MaximumUploadSpace.ToString());
                    addList.Add(destinationDto);
                }
                else
                {
                    var updateDto = new UpdateDestinationDto
                    {
                        Id = arvanCloudDestination.Id,
                        SecretKey = arvanCloudDestination.SecretKey,
                        EndpointUrl = arvanCloudDestination.EndPointUrl,
                        Selectable = true
                    };
                    await updateDto.SetMaximumUploadSpace(arvanCloudDestination.MaximumUploadSpace.ToString());
                    updateList.Add(updateDto);
                }
            }

            // OneDrive entries use the same token fields as GoogleDrive, except IdToken.
            foreach (var oneDriveDestination in data.GetOneDriveDestinations)
            {
                if (!await _destinationRepository.IsExistDestinationAsync(oneDriveDestination.Id.ToString()))
                {
                    var destinationDto = new AddDestinationDto
                    {
                        Id = oneDriveDestination.Id,
                        Name = oneDriveDestination.EmailAddress,
                        Type = nameof(DestinationType.OneDrive),
                        FileStorageRootPath = oneDriveDestination.FileStorageRootPath,
                        AccessToken = oneDriveDestination.AccessToken,
                        RefreshToken = oneDriveDestination.RefreshToken,
                        TokenType = oneDriveDestination.TokenType,
                        Scope = oneDriveDestination.Scope,
                        ExpiresIn = oneDriveDestination.ExpiresIn,
                        Selectable = true
                    };

                    await destinationDto.SetMaximumUploadSpace(oneDriveDestination.MaximumUploadSpace.ToString());
                    addList.Add(destinationDto);
                }
                else
                {
                    var updateDto = new UpdateDestinationDto
                    {
                        Id = oneDriveDestination.Id,
                        AccessToken = oneDriveDestination.AccessToken,
                        RefreshToken = oneDriveDestination.RefreshToken,
                        TokenType = oneDriveDestination.TokenType,
                        Scope = oneDriveDestination.Scope,
                        ExpiresIn = oneDriveDestination.ExpiresIn,
                        Selectable = true
                    };
                    await updateDto.SetMaximumUploadSpace(oneDriveDestination.MaximumUploadSpace.ToString());
                    updateList.Add(updateDto);
                }
            }

            // Dropbox entries map exactly like OneDrive.
            foreach (var dropboxDestination in data.GetDropboxDestinations)
            {
                if (!await _destinationRepository.IsExistDestinationAsync(dropboxDestination.Id.ToString()))
                {
                    var destinationDto = new AddDestinationDto
                    {
                        Id = dropboxDestination.Id,
                        Name = dropboxDestination.EmailAddress,
                        Type = nameof(DestinationType.Dropbox),
                        FileStorageRootPath = dropboxDestination.FileStorageRootPath,
                        AccessToken = dropboxDestination.AccessToken,
                        RefreshToken = dropboxDestination.RefreshToken,
                        TokenType = dropboxDestination.TokenType,
                        Scope = dropboxDestination.Scope,
                        ExpiresIn = dropboxDestination.ExpiresIn,
                        Selectable = true
                    };

                    await destinationDto.SetMaximumUploadSpace(dropboxDestination.MaximumUploadSpace.ToString());
                    addList.Add(destinationDto);
                }
                else
                {
                    var updateDto = new UpdateDestinationDto
                    {
                        Id = dropboxDestination.Id,
                        AccessToken = dropboxDestination.AccessToken,
                        RefreshToken = dropboxDestination.RefreshToken,
                        TokenType = dropboxDestination.TokenType,
                        Scope = dropboxDestination.Scope,
                        ExpiresIn = dropboxDestination.ExpiresIn,
                        Selectable = true
                    };
                    await updateDto.SetMaximumUploadSpace(dropboxDestination.MaximumUploadSpace.ToString());
                    updateList.Add(updateDto);
                }
            }

            // On BackBlaze updates, both the key id and the master application key are replaced.
            foreach (var backBlazeDestinations in data.GetBackBlazeDestinations)
            {
                if (!await _destinationRepository.IsExistDestinationAsync(backBlazeDestinations.Id.ToString()))
                {
                    var destinationDto = new AddDestinationDto
                    {
                        Id = backBlazeDestinations.Id,
                        Name = backBlazeDestinations.BackBlazeName,
                        Type = nameof(DestinationType.BackBlaze),
                        FileStorageRootPath = backBlazeDestinations.FileStorageRootPath,
                        KeyId = backBlazeDestinations.KeyId,
                        MasterApplicationKey = backBlazeDestinations.MasterApplicationKey,
                        Selectable = true
                    };

                    await destinationDto.SetMaximumUploadSpace(backBlazeDestinations.MaximumUploadSpace.ToString());
                    addList.Add(destinationDto);
                }
                else
                {
                    var updateDto = new UpdateDestinationDto
                    {
                        Id = backBlazeDestinations.Id,
                        KeyId = backBlazeDestinations.KeyId,
                        MasterApplicationKey = backBlazeDestinations.MasterApplicationKey,
                        Selectable = true
                    };
                    await updateDto.SetMaximumUploadSpace(backBlazeDestinations.MaximumUploadSpace.ToString());
                    updateList.Add(updateDto);
                }
            }

            // For FilesIr, an update changes only the access token and the upload limit.
            foreach (var filesIrDestinations in data.GetFilesIrDestinations)
            {
                if (!await _destinationRepository.IsExistDestinationAsync(filesIrDestinations.Id.ToString()))
                {
                    var destinationDto = new AddDestinationDto
                    {
                        Id = filesIrDestinations.Id,
                        AccessToken = filesIrDestinations.AccessToken,
                        Name = filesIrDestinations.EmailAddress,
                        Type = nameof(DestinationType.FilesIr),
                        FileStorageRootPath = filesIrDestinations.FileStorageRootPath,
                        Selectable = true
                    };

                    await destinationDto.SetMaximumUploadSpace(filesIrDestinations.MaximumUploadSpace.ToString());
                    addList.Add(destinationDto);
                }
                else
                {
                    var updateDto = new UpdateDestinationDto
                    {
                        Id = filesIrDestinations.Id,
                        AccessToken = filesIrDestinations.AccessToken,
                        Selectable = true
                    };
                    await updateDto.SetMaximumUploadSpace(filesIrDestinations.MaximumUploadSpace.ToString());
                    updateList.Add(updateDto);
                }
            }

            // Adds are saved before updates. Either list may be empty and is passed as it is.
            await _destinationRepository.AddDestinationsAsync(addList);
            await _destinationRepository.UpdateDestinationAsync(updateList);
        }

        /// <summary>
        /// Public and synchronous, unlike the other handlers. A null or empty ID shows "Not Found",
        /// and any exception from the model shows "Error" without logging. For example, an ID of
        /// "123456789" shows as "Remote ID: 123456789".
        /// </summary>
        public void LoadRustDeskId(object? sender, EventArgs? e)
        {
            try
            {
                var rustDeskId = _remoteSettingModel.GetRustDeskId();
                _loginView.RemoteId = !string.IsNullOrEmpty(rustDeskId) ? "Remote ID: " + rustDeskId : "Not Found";
            }
            catch (Exception)
            {
                _loginView.RemoteId = "Error";
            }
        }

        #endregion
    }
}
