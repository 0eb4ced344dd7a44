/*
 * Wires the main view's events to handlers that read and write the local repositories, the
 * remote-setting model and the version server, then report back only through view properties or
 * static fields. Most handlers run their async work inside Task.Run and block on
 * GetAwaiter().GetResult(), so when the view raises an event, the results are set before the raise
 * returns. Errors are caught, logged and turned into a Message and a false success flag rather
 * than rethrown, except in CheckHasService. Several handlers fill static state that other code
 * reads: CryptoData keys, UtilsDesktopApp's token, phone number, descriptions and service flags.
 * Some handlers depend on earlier ones: CheckServiceLimitation compares the ExpirationDate that
 * LoadServiceFromDb sets, and DownloadNewVersionApp reads the VersionApp that CheckVersionApp
 * stores.
 */
using MideVio.Models.DescriptionApp;
using MideVio.Models.Destination;
using MideVio.Models.Server;
using MideVio.Models.Main;
using MideVio.Models.DTO.Destination;
using MideVio.Models.RemoteSetting;
using MideVio.Models.Settings;
using MideVio.Views.Main;
using EltaZa;
using EltaZa.Logging.Enums;
using EltaZa.Service.Applications;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using MideVio.Models.DTO.DescriptionApp;
using MideVio.Models.DTO.RemoteSetting;
using MideVio.Models.DTO.Server;
using MideVio.Models.DTO.Service;
using MideVio.Models.DTO.VersionApp;
using MideVio.Presenters.Common;

namespace MideVio.Presenters
{
    /// <summary>
    /// Keeps no state of its own beyond the injected collaborators.
    /// </summary>
    public class MainPresenter
    {
        private readonly IMainView _mainView;
        private readonly IMainModel _mainModel;
        private readonly ISettingRepository _settingRepository;
        private readonly IMainRepository _mainRepository;
        private readonly IDestinationRepository _destinationRepository;
        private readonly IDescriptionAppRepository _descriptionAppRepository;
        private readonly IRemoteSettingRepository _remoteSettingRepository;
        private readonly IRemoteSettingModel _remoteSettingModel;
        private readonly IServerRepository _serverRepository;
        /// <summary>
        /// Subscriptions are made once here and never removed, so the view's events keep this
        /// presenter alive, and a second presenter built on the same view would run each handler
        /// twice per event.
        /// </summary>
        public MainPresenter(IMainView mainView,
            IMainModel mainModel,
            ISettingRepository settingRepository,
            IMainRepository mainRepository,
            IDestinationRepository destinationRepository,
            IDescriptionAppRepository descriptionAppRepository,
            IRemoteSettingRepository remoteSettingRepository,
            IRemoteSettingModel remoteSettingModel,
            IServerRepository serverRepository)
        {
            _mainView = mainView;
            _mainModel = mainModel;
            _settingRepository = settingRepository;
            _mainRepository = mainRepository;
            _destinationRepository = destinationRepository;
            _descriptionAppRepository = descriptionAppRepository;
            _remoteSettingRepository = remoteSettingRepository;
            _remoteSettingModel = remoteSettingModel;
            _serverRepository = serverRepository;

            // The order of these subscriptions does not decide the order of the calls; the view
            // chooses when each event is raised.
            _mainView.CreateKey += CreateKey;
            _mainView.LoadServiceFromDb += LoadServiceFromDb;
            _mainView.CheckServiceLimitation += CheckServiceLimitation;
            _mainView.CheckVersionApp += CheckVersionApp;
            _mainView.DownloadNewVersionApp += DownloadNewVersionApp;
            _mainView.InstallNewVersionApp += InstallNewVersionApp;
            _mainView.GettingReadyToStart += GettingReadyToStart;
            _mainView.RecoveryInnerDatabase += RecoveryInnerDatabase;
            _mainView.CheckHasService += CheckHasService;
            _mainView.LoadRustDeskId += LoadRustDeskId;
        }

        #region LoadRustDeskId

        /// <summary>
        /// Runs synchronously on the caller's thread, unlike most other handlers.
        /// </summary>
        private void LoadRustDeskId(object? sender, EventArgs e)
        {
            try
            {
                var rustDeskId = _remoteSettingModel.GetRustDeskId();

                // A null or empty id shows "Not Found", and any exception from the model shows
                // "Error", so RemoteId is always set after this call.
                _mainView.RemoteId = !string.IsNullOrEmpty(rustDeskId) ? rustDeskId : "Not Found";
            }
            catch (Exception)
            {
                _mainView.RemoteId = "Error";
            }
        }

        #endregion
        #region RecoveryInnerDatabase

        /// <summary>
        /// A PBDB.rec file beside the executable marks a pending restore of PBDB.db; when it is
        /// absent the method returns without touching IsSuccessRecoveryInnerDatabase, which keeps
        /// its earlier value.
        /// </summary>
        private void RecoveryInnerDatabase(object? sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                try
                {
                    // The path is joined with a literal backslash, so it is valid only on Windows.
                    var databaseRecoveryFileNamePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\PBDB.rec";
                    if (!File.Exists(databaseRecoveryFileNamePath))
                    {
                        return;
                    }
                    // Set to true before any work; only the two catch blocks turn it back to
                    // false.
                    _mainView.IsSuccessRecoveryInnerDatabase = true;

                    var databaseFileNamePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\PBDB.db";
                    // The DorvoTix service is stopped before the file is replaced and started
                    // again afterwards, so the move is not done while that service is running.
                    await _mainModel.RunCmdCommand("net stop \"DorvoTix\"");

                    try
                    {
                        // overwrite: true replaces an existing PBDB.db, and the move consumes the
                        // .rec file, so the next call finds nothing and returns early.
                        File.Move(databaseRecoveryFileNamePath, databaseFileNamePath, overwrite: true);
                    }
                    catch (Exception exception)
                    {
                        // Restarts the service before rethrowing so a failed move does not leave
                        // it stopped, and wraps the error in a PbException so the first catch
                        // reports it.
                        await _mainModel.RunCmdCommand("net start \"DorvoTix\"");
                        throw new PbException(exception.Message ?? "");
                    }
                    // If a stop or start command itself throws, the generic catch below reports
                    // it, and the service's state is whatever the command left.
                    await _mainModel.RunCmdCommand("net start \"DorvoTix\"");
                }
                catch (PbException pbException)
                {
                    _mainView.Message = pbException.Message;
                    Logger.Log(LogType.Error, $"Message:{pbException.Message}\n{pbException.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _mainView.IsSuccessRecoveryInnerDatabase = false;

                }
                catch (Exception exception)
                {
                    _mainView.Message = exception.Message;
                    Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(RecoveryInnerDatabase))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _mainView.IsSuccessRecoveryInnerDatabase = false;
                }
            }).GetAwaiter().GetResult();
        }

        #endregion

        #region GettingReadyToStart

        /// <summary>
        /// Runs the start-up steps in a fixed order: the create script, the alter script, the
        /// remote password row, the description cache, then the static token; a failure at any step
        /// skips the rest.
        /// </summary>
        private void GettingReadyToStart(object? sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                try
                {

                    // Set to true first; only the catch blocks clear it.
                    _mainView.IsSuccessLoadService = true;
                    var appDbCreateFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\AppDbCreate.txt";
                    if (File.Exists(appDbCreateFilePath))
                    {
                        // All create commands go to the database as one batch, and the file is
                        // deleted only afterwards, so a failed batch leaves the file to be run
                        // again on the next start.
                        var appDbCreateCommandList = await _mainModel.GetAppDbCreateCommand(appDbCreateFilePath);
                        await _mainRepository.ExecuteBatchSqlAsync(appDbCreateCommandList);
                        File.Delete(appDbCreateFilePath);
                    }

                    var appDbAlterFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\AppDbAlter.txt";
                    if (File.Exists(appDbAlterFilePath))
                    {
                        // Each alter entry carries a table, a column and the command that adds
                        // that column.
                        var appDbAlterCommandList = await _mainModel.GetAppDbAlterCommand(appDbAlterFilePath);

                        var finalCommandList = new List<string>();
                        foreach (var command in appDbAlterCommandList)
                        {
                            // Only commands whose column is still missing are kept. For example,
                            // with three entries where one column already exists, two commands
                            // run, so a rerun does not try to add a column twice.
                            if (!await _mainRepository.CheckColumnExistsAsync(tableName: command.Tablename, columnName: command.ColumnName))
                            {
                                finalCommandList.Add(command.FinalCommand);
                            }
                        }

                        // When every column already exists, an empty list is passed to the batch
                        // call.
                        await _mainRepository.ExecuteBatchSqlAsync(finalCommandList);
                        File.Delete(appDbAlterFilePath);
                    }

                    //add rustDeskId and password to db
                    if (int.TryParse(_remoteSettingModel.GetRustDeskId(), out var remoteId))
                    {
                        // A row is looked up by the numeric remote id, and a new one is created
                        // only when none exists.
                        var rustDeskPass = await _remoteSettingRepository.GetByValueAsync(remoteId);
                        if (rustDeskPass == null)
                        {
                            // The database row is added only when the model reports that the
                            // password was saved, so a failed save leaves no row and is retried on
                            // the next start.
                            if (_remoteSettingModel.SavePasswordRustDesk("<DEFAULT_REMOTE_PASSWORD>"))
                            {
                                await _remoteSettingRepository.AddAsync(new RemoteSettingDto()
                                {
                                    RemoteId = remoteId,
                                    Password = "<DEFAULT_REMOTE_PASSWORD>",
                                });
                            }
                        }
                    }

                    //add description to dictionary
                    var descriptionList = await _descriptionAppRepository.GetAllDescriptionApp();
                    foreach (var item in descriptionList)
                    {
                        // Each title is stored with its description in static storage, where other
                        // code can look it up.
                        UtilsDesktopApp.DescriptionApp.Add(item.Title, item.Description);
                    }

                    //add Token to StaticToken
                    var serviceList = await _settingRepository.GetAllServicesAsync();
                    // First() throws InvalidOperationException when no service rows exist; the
                    // generic catch then sets IsSuccessLoadService to false. Only the first row's
                    // token is used.
                    UtilsDesktopApp.StaticToken = serviceList.First().Token;
                }
                catch (PbException pbException)
                {
                    _mainView.Message = pbException.Message;
                    Logger.Log(LogType.Error, $"Message:{pbException.Message}\n{pbException.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _mainView.IsSuccessLoadService = false;

                }
                catch (Exception exception)
                {
                    _mainView.Message = exception.Message;
                    Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(GettingReadyToStart))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _mainView.IsSuccessLoadService = false;
                }
            }).GetAwaiter().GetResult();
        }

        #endregion
        #region CreateKey

        /// <summary>
        /// Only copies IsGenerateCrypto into the view; a null result from the repository leaves the
        /// view's value unchanged.
        /// </summary>
        private void CreateKey(object? sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                try
                {
                    var getBackupServiceInfoDto = await _settingRepository.GetBackupServiceInfoAsync();
                    if (getBackupServiceInfoDto != null)
                    {
                        _mainView.IsGenerateCrypto = getBackupServiceInfoDto.IsGenerateCrypto;
                    }
                }
                catch (PbException pbException)
                {
                    _mainView.Message = pbException.Message;
                    Logger.Log(LogType.Error, $"Message:{pbException.Message}\n{pbException.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    // Failures here clear IsSuccessLoadService, the same flag the loading handlers
                    // use, not a separate flag.
                    _mainView.IsSuccessLoadService = false;

                }
                catch (Exception exception)
                {
                    _mainView.Message = exception.Message;
                    Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(CreateKey))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _mainView.IsSuccessLoadService = false;
                }
            }).GetAwaiter().GetResult();
        }

        #endregion
        #region InstallNewVersionApp

        /// <summary>
        /// Runs synchronously and only starts the installer; Process.Start does not wait for it to
        /// finish. Failures are logged only, and the view gets no message or flag.
        /// </summary>
        private void InstallNewVersionApp(object? sender, EventArgs e)
        {
            try
            {
                Logger.Log(LogType.Info, "Install the latest version of the software.", "ce453e0f-2ee0-465c-8b30-0ef5014ce275");
                // The installer is expected in a PbDesktopApp folder beside the executing
                // assembly.
                var installerFile = Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!,
                    "PbDesktopApp",
                    "SyvoLorSetup.exe"
                );

                if (!File.Exists(installerFile))
                    throw new FileNotFoundException("Installer file not found.", installerFile);

                // The extension picks the launch method: ".msi" runs msiexec with /i and the
                // quoted path, and ".exe" starts the file itself with no arguments. With the fixed
                // name SyvoLorSetup.exe, the ".exe" branch is taken.
                var ext = Path.GetExtension(installerFile).ToLowerInvariant();
                var startInfo = new ProcessStartInfo();

                if (ext == ".msi")
                {
                    startInfo.FileName = "msiexec.exe";
                    startInfo.Arguments = $"/i \"{installerFile}\"";
                }
                else if (ext == ".exe")
                {
                    startInfo.FileName = installerFile;
                    startInfo.Arguments = "";
                }
                else
                {
                    throw new NotSupportedException($"Unsupported installer type: {ext}");
                }

                // UseShellExecute starts the file through the Windows shell instead of creating
                // the process directly.
                startInfo.UseShellExecute = true;
                startInfo.CreateNoWindow = false;

                Process.Start(startInfo);
            }
            catch (Exception exception)
            {
                Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(InstallNewVersionApp))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
        }
        #endregion
        #region DownloadNewVersionApp

        /// <summary>
        /// IsDownloadSuccessfully is set to false only when no FTP destination exists and to true
        /// only on a Success status. Any other status or any exception leaves it unchanged and is
        /// only logged.
        /// </summary>
        private void DownloadNewVersionApp(object? sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                try
                {
                    Logger.Log(LogType.Info, "Download the latest version of the software.", "a8056312-1c74-441f-a7f4-9ba388c5e0e1");
                    var destination = await _destinationRepository.GetFtpDestinationAsync();
                    if (destination == null)
                    {
                        _mainView.IsDownloadSuccessfully = false;
                        return;
                    }

                    // The transfer uses the WeldetorCloud destination type with the address and
                    // credentials of the stored FTP destination.
                    var fileTransferMethod = Common.FileTransfer.FileTransferMethod(new FileTransferOptions()
                    {
                        DestinationType = DestinationType.WeldetorCloud,
                        Address = destination.Address,
                        Username = destination.Username,
                        Password = destination.Password
                    });
                    // The download is written to PbDesktopApp.zip beside the executing assembly.
                    var pathFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\PbDesktopApp.zip";
                    // Needs VersionApp to have been set by CheckVersionApp; a null DownloadPath
                    // throws an exception with an empty message, and a null VersionApp throws
                    // NullReferenceException. Both are logged by the catch.
                    var downloadFile = await _mainModel.DownloadFile(fileTransferMethod, pathFile, _mainView.VersionApp.DownloadPath ?? throw new Exception(""));
                    if (downloadFile == ExecutionStatus.Success)
                    {
                        _mainView.IsDownloadSuccessfully = true;
                    }
                }
                catch (Exception exception)
                {
                    Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(DownloadNewVersionApp))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            }).GetAwaiter().GetResult();
        }

        #endregion
        #region CheckVersionApp

        /// <summary>
        /// Compares three version codes: the server's, the registry's, and the one stored in the
        /// inner database. For example, server "2.1" with registry "2.0" offers an update. Server
        /// and registry both "2.1" with the database at "2.0" reports a finished update and stores
        /// "2.1". When all three match, both flags end false.
        /// </summary>
        private void CheckVersionApp(object? sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                try
                {
                    Logger.Log(LogType.Info, "Checking the software version to update!", "34834465-f310-490d-a761-ca497f42ff54");
                    ApplicationVersionResponse? appVersionServer = await _mainModel.GetAppVersionFromServer("SyvoLor Desktop");
                    // A null response or null Data means the server could not be used, so
                    // IsCheckVersionAppConnect is cleared and no other flag is changed.
                    if (appVersionServer?.Data == null)
                    {
                        _mainView.IsCheckVersionAppConnect = false;
                        return;
                    }
                    // Reads the Version value under the current user's registry key; a missing key
                    // or value gives null.
                    var appVersionRegistry = _mainModel.GetValueOnCurrentUserRegistry(@"SOFTWARE\Lormeren Belneza Weldetor\SyvoLor Desktop", "Version")?.ToString();

                    _mainView.IsCheckVersionAppConnect = true;
                    // Both flags are reset before branching so values from an earlier check do not
                    // remain.
                    _mainView.IsExistNewVersionApp = _mainView.IsUpdateAppVersionInInnerDatabase = false;
                    // A null registry value never equals the server code, so a machine with no
                    // recorded version is offered the update.
                    if (!appVersionServer.Data.Code.Equals(appVersionRegistry))
                    {
                        _mainView.IsExistNewVersionApp = true;
                        _mainView.IsUpdateAppVersionInInnerDatabase = false;
                        // Stores the server's version data on the view; DownloadNewVersionApp
                        // reads its DownloadPath later.
                        _mainView.VersionApp = appVersionServer.Data;
                        _mainView.UpdateMessage = "A new version of the software is available\nDo you want to update?" +
                                                  $"\nCurrent version is: {appVersionRegistry}" +
                                                  $"\nNew Version is: {appVersionServer.Data.Code}";
                    }
                    else
                    {
                        var appVersion = await _settingRepository.GetAppVersionAsync("SyvoLor Desktop");
                        // A null database entry also counts as different, so the server's data is
                        // written to the database in that case too.
                        if (appVersion?.Code != appVersionRegistry)
                        {
                            _mainView.IsExistNewVersionApp = false;
                            _mainView.IsUpdateAppVersionInInnerDatabase = true;
                            _mainView.UpdateMessage = "The software update was done successfully." +
                                                      $"\nYou are using version: {appVersionRegistry}";

                            var updateAppInDb = new VersionAppDto()
                            {
                                Id = appVersionServer.Data.Id,
                                Code = appVersionServer.Data.Code,
                                Name = appVersionServer.Data.Name,
                                ReleaseDate = appVersionServer.Data.ReleaseDate,
                                IsUpdateForcible = appVersionServer.Data.IsUpdateForcible,
                                DownloadPath = appVersionServer.Data.DownloadPath
                            };
                            await _settingRepository.UpdateAppVersionAsync(updateAppInDb);
                        }
                    }
                }
                catch (PbException pbException)
                {
                    // Only a PbException clears the connect flag; other exceptions are logged and
                    // leave all flags as they were.
                    _mainView.IsCheckVersionAppConnect = false;
                    Logger.Log(LogType.Error, $"Message:{pbException.Message}\n{pbException.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception exception)
                {
                    Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(CheckVersionApp))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            }).GetAwaiter().GetResult();
        }

        #endregion
        #region CheckServiceLimitation

        /// <summary>
        /// For each stored service, fetches its details from the server, updates the local server
        /// list, and writes the new expiration date back. For Backup-type services it also
        /// refreshes the free space. An exception outside the inner try stops the loop, so the
        /// remaining services are not processed.
        /// </summary>
        private void CheckServiceLimitation(object? sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                try
                {
                    Logger.Log(LogType.Info, "LoadJobs expiration date information from MideVio!", "2af89901-1ce9-41d1-8c3d-f683a757a3e6");

                    var settings = await _settingRepository.GetAllServicesAsync();
                    foreach (var setting in settings)
                    {
                        var result = await _mainModel.GetServiceInfoFromServerByServiceId(setting.Id);
                        if (result != null && result.Data != null)
                        {
                            var isSupport = result.Data.Type == "Support";
                            // Failures while syncing servers are logged here and do not stop the
                            // expiration update below.
                            try
                            {
                                if (result.Data.ServerList != null)
                                {
                                    // One ServerDto is reused across the loop; its IpAddress and
                                    // NameAddress are overwritten before each repository call.
                                    var serverDto = new ServerDto() { };
                                    foreach (var item in result?.Data.ServerList)
                                    {
                                        serverDto.IpAddress = item.IpAddress;
                                        serverDto.NameAddress = item.NameAddress;
                                        // Servers are matched by NameAddress: an existing name is
                                        // updated and a new name is added.
                                        if (await _serverRepository.ServerListExists(serverDto.NameAddress))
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
                            catch (Exception exception)
                            {
                                Logger.Log(LogType.Error, $@"Message:{exception.Message}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                            }

                            var updateLimitationServiceDto = new UpdateLimitationServiceDto()
                            {
                                ServiceId = result.Data.Id.ToString()
                            };
                            // Only the exact type "Support" uses the Support keys; every other
                            // type uses the Backup keys.
                            var serviceTypeKeys = !isSupport
                                ? CryptoData.ServiceTypeKeys.Backup
                                : CryptoData.ServiceTypeKeys.Support;
                            // The date is written as text in the current culture, and
                            // LoadServiceFromDb reads it back with DateTime.Parse, which also uses
                            // the current culture, so both sides must run under the same culture.
                            await updateLimitationServiceDto.SetExpirationDate(serviceTypeKeys, result.Data.ExpirationDate.ToString(CultureInfo.CurrentCulture));
                            await _settingRepository.UpdateLimitationServiceAsync(updateLimitationServiceDto);
                            // This handler does not update _mainView.ExpirationDate, so the
                            // comparison uses the value LoadServiceFromDb set earlier. IsExpire is
                            // only ever set to true here.
                            if (_mainView.ExpirationDate < DateTime.Now.Date)
                            {
                                _mainView.IsExpire = true;
                            }

                            // This test uses StartsWith("Backup") while isSupport uses equality,
                            // so a type that is neither gets the Backup keys but no free-space
                            // refresh.
                            if (result.Data.Type.StartsWith("Backup"))
                            {
                                var ftpDestination = await _destinationRepository.GetFtpDestinationAsync();

                                // A null FTP destination throws NullReferenceException here, which
                                // the outer catch logs, ending the loop.
                                _mainView.FreeSpace = await _mainModel.GetFreeSpace(DestinationType.WeldetorCloud, Convert.ToInt64(await ftpDestination.GetMaximumUploadSpace()), null, ftpDestination.DestinationId, "");
                            }
                        }
                    }
                }
                catch (PbException pbException)
                {
                    Logger.Log(LogType.Error, $"Message:{pbException.Message}\n{pbException.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception exception)
                {
                    Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(CheckServiceLimitation))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            }).GetAwaiter().GetResult();
        }

        #endregion

        #region LoadService

        /// <summary>
        /// IsSuccessLoadService starts false and becomes true only when a default service is
        /// processed; with no default row it stays false and no message is shown.
        /// </summary>
        private void LoadServiceFromDb(object? sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                _mainView.IsSuccessLoadService = false;
                try
                {
                    // The installed version is read from the current user's registry; a missing
                    // value gives null.
                    _mainView.CurrentVersionApp = _mainModel.GetValueOnCurrentUserRegistry(@"SOFTWARE\Lormeren Belneza Weldetor\SyvoLor Desktop", "Version")?.ToString(); 
                    var settings = await _settingRepository.GetAllServicesAsync();
                    foreach (var service in settings)
                    {
                        if (service.IsDefault)
                        {
                            _mainView.ServiceTypeIsBackup = service.Type != "Support";
                        }

                        // Each non-Support row overwrites the Backup keys and phone number, and
                        // each Support row overwrites the Support keys, so with several rows of
                        // one type the last one wins.
                        if (service.Type != "Support")
                        {
                            CryptoData.BackupPublicKeyString = service.GetPbSpu();
                            CryptoData.BackupPrivateKeyString = service.GetPbSpr();
                            UtilsDesktopApp.ClientPhoneNumber = service.ClientPhoneNumber;
                        }
                        else
                        {
                            CryptoData.SupportPublicKeyString = service.GetPbSpu();
                            CryptoData.SupportPrivateKeyString = service.GetPbSpr();
                        }

                        if (service.IsDefault)
                        {
                            var serviceTypeKeys = service.Type == "Support" ? CryptoData.ServiceTypeKeys.Support : CryptoData.ServiceTypeKeys.Backup;
                            // The stored expiration text is parsed in the current culture; text
                            // that cannot be parsed throws FormatException, which the generic
                            // catch turns into a message and a false flag.
                            _mainView.ExpirationDate = DateTime.Parse(await service.GetExpirationDate(serviceTypeKeys));
                            // Only dates before today's midnight count as expired. For example,
                            // yesterday sets IsExpire with a message, while today's date does not.
                            if (_mainView.ExpirationDate < DateTime.Now.Date)
                            {
                                _mainView.IsExpire = true;
                                _mainView.Message = "The service has expired!";
                            }
                            _mainView.EmailProfile = service.Title ?? "No Title";
                            _mainView.IsSuccessLoadService = true;
                        }
                    }
                }
                catch (PbException pbException)
                {
                    _mainView.Message = pbException.Message;
                    Logger.Log(LogType.Error, $"Message:{pbException.Message}\n{pbException.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _mainView.IsSuccessLoadService = false;

                }
                catch (Exception exception)
                {
                    _mainView.Message = exception.Message;
                    Logger.Log(LogType.Error, $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(LoadServiceFromDb))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                    _mainView.IsSuccessLoadService = false;
                }
            }).GetAwaiter().GetResult();
        }

        #endregion
        #region CheckHasService

        /// <summary>
        /// There is no try/catch here, so a repository exception is rethrown by GetResult to
        /// whoever raised the event, and a failure in the first call leaves HasSupportService
        /// unchanged.
        /// </summary>
        private void CheckHasService(object? sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                UtilsDesktopApp.HasBackupService = await _settingRepository.HasBackupServiceAsync();
                UtilsDesktopApp.HasSupportService = await _settingRepository.HasSupportServiceAsync();
            }).GetAwaiter().GetResult();
        }

        #endregion
    }
}
