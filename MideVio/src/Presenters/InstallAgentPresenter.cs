/*
 * Drives a modal dialog that installs an agent on a remote machine, given an address and the
 * credentials entered in the view. The constructor attaches four view events to handlers and then
 * shows the dialog, so every handler runs while the dialog is open. The OS check sets the view's
 * AgentVersion, and the download and copy steps use that value to choose between the "New" and
 * "Old" package, so the check has to run before them. The download extracts a zip into a folder
 * beside the executing assembly, and the copy step reads its files from that same folder. Each
 * handler runs its work through Task.Run, blocks until it completes and reports failures through
 * the view's Message.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using MideVio.Models.Destination;
using MideVio.Models.InstallAgent;
using MideVio.Models.Job;
using MideVio.Models.Main;
using MideVio.Presenters.Common;
using EltaZa.Logging.Enums;
using EltaZa.Service.Applications;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.VersionApp;
using MideVio.Models.Settings;
using MideVio.Views.InstallAgent;
using EltaZa.Transfer;
using System.IO.Compression;
using MideVio.Models.Agent;

namespace MideVio.Presenters
{
    public class InstallAgentPresenter
    {
        private readonly IInstallAgentView _installAgentView;
        private readonly IInstallAgentModel _installAgentModel;
        private readonly IDestinationRepository _destinationRepository;
        private readonly IJobModel _jobModel;
        private readonly IMainModel _mainModel;
        /// <summary>
        /// Within this class the value is used only to name the service in the Info log lines of
        /// the download and copy steps.
        /// </summary>
        private readonly CheckConnectionService _checkConnectionService;
        private readonly ISettingRepository _settingRepository;
        private readonly IAgentInfoRepository _agentRepository;
        public enum CheckConnectionService
        {
            PbAgent,
            SqlAgent,
            Docker
        }

        public byte Counter;
        public bool FirstTestDotnet = true;

        public InstallAgentPresenter(
            IInstallAgentView installAgentView,
            IInstallAgentModel installAgentModel,
            IJobModel jobModel,
            IMainModel mainModel,
            IDestinationRepository destinationRepository,
            string ipAddress,
            CheckConnectionService checkConnectionService,
            ISettingRepository settingRepository,
            IAgentInfoRepository agentRepository
        )
        {
            _installAgentView = installAgentView;
            _installAgentModel = installAgentModel;
            _jobModel = jobModel;
            _mainModel = mainModel;
            _destinationRepository = destinationRepository;
            // The address goes into the view, and the handlers read it back from there along with
            // the username and password the user types.
            _installAgentView.IpAddress = ipAddress;
            _checkConnectionService = checkConnectionService;
            _settingRepository = settingRepository;
            _agentRepository = agentRepository;
            _installAgentView.TestInstallAgent += TestInstalled;
            _installAgentView.CheckOS += CheckOs;
            _installAgentView.DownloadNewVersionApp += DownloadNewVersionApp;
            _installAgentView.CopyAndInstallFilesToClient += CopyAndInstallFilesToClient;
            // ShowDialog comes last so that every handler is attached before the view can raise an
            // event; the constructor returns only after the dialog closes.
            _installAgentView.ShowDialog();
        }

        private void CheckOs(object? sender, EventArgs e)
        {
            // Item1 of the model's result becomes the view's AgentVersion, and Item2 is the OS
            // description that is tested for an old Windows release.
            Task.Run(() =>
            {
                try
                {
                    (string, string) checkOsResult = _installAgentModel.CheckOS(_installAgentView.IpAddress,
                        _installAgentView.Username, _installAgentView.Password);

                    _installAgentView.AgentVersion = checkOsResult.Item1;
                    // An empty Item1 leaves AgentVersion empty and skips the update check without
                    // showing any message.
                    if (checkOsResult.Item1.Equals(string.Empty))
                    {
                        return;
                    }

                    // Only an old Windows release needs the extra update check; when that check
                    // fails, the message is shown but AgentVersion keeps its value.
                    if (_installAgentModel.IsOldWindows(checkOsResult.Item2))
                    {
                        if (!_installAgentModel.CheckOldOSUpdate(_installAgentView.IpAddress,
                            _installAgentView.Username, _installAgentView.Password))
                        {
                            _installAgentView.Message =
                                "Cannot install the agent. Required update KB4474419 is missing.";
                        }
                    }
                }
                catch (Exception exception)
                {
                    // An exception from any model call becomes the view's message instead of
                    // reaching the code that raised the event.
                    _installAgentView.Message = exception.Message;
                }
            }).GetAwaiter().GetResult();
        }

        private void TestInstalled(object? sender, EventArgs e)
        {
            // The agent at the trimmed address is health-checked, and the view is marked as having
            // an agent when the reply text contains "Service is running". The returned agent info
            // is then stored, updating the record that matches its PcName or adding a new one.
            Task.Run((async () =>
            {
                // The flag is reset first, so a failed check leaves the view saying that no agent
                // exists.
                _installAgentView.IsExistAgent = false;
                try
                {
                    string versionInfo = string.Empty;

                    var fileInfo = _installAgentModel
                        .HealthCheckAsync(_installAgentView.IpAddress.Trim()).GetAwaiter().GetResult();

                    versionInfo = fileInfo.Item2;

                    _installAgentView.IsExistAgent = versionInfo.Contains("Service is running");
                    // The record is saved whether or not the reply says the service is running.
                    if (await _agentRepository.AgenteExists(fileInfo.Item1.PcName))
                    {
                        await _agentRepository.UpdateAgentAsync(fileInfo.Item1);
                        return;
                    }

                    await _agentRepository.AddAsync(fileInfo.Item1);
                }
                catch (Exception)
                {
                    // Every failure, including a repository error, shows this fixed text, and the
                    // exception detail is dropped.
                    _installAgentView.Message = "Can't install Agent !";
                }
            })).GetAwaiter().GetResult();
        }

        private void DownloadNewVersionApp(object? sender, EventArgs e)
        {
            Task.Run((async () =>
                {
                    try
                    {
                        Logger.Log(LogType.Info,
                            $"Download the latest version of the {_checkConnectionService}.");
                        // "New Version OS" selects the new agent name, and any other AgentVersion,
                        // including an empty one, selects the old agent name.
                        ApplicationVersionResponse? appVersionServer =
                            await _mainModel.GetAppVersionFromServer(_installAgentView.AgentVersion.Equals(
                                "New Version OS")
                                ? "SyvoLor Agent New"
                                : "SyvoLor Agent Old");
                        // If the server returns no version data, or no FTP destination is
                        // configured, the handler ends with IsDownloadSuccessfully false and shows
                        // no message.
                        if (appVersionServer is null || appVersionServer.Data is null)
                        {
                            _installAgentView.IsDownloadSuccessfully = false;
                            return;
                        }
                        GetFtpDestinationDto? destinationFtp = await _destinationRepository.GetFtpDestinationAsync();
                        if (destinationFtp is null)
                        {
                            _installAgentView.IsDownloadSuccessfully = false;
                            return;
                        }

                        // The same test as above picks the file names, so the names match the
                        // version requested. For example, "New Version OS" gives PbAgentNew.zip,
                        // which is extracted into a PbAgentNew folder beside the assembly, and
                        // CopyAndInstallFilesToClient later reads that folder.
                        var zipFileName = _installAgentView.AgentVersion.Equals("New Version OS")
                            ? "PbAgentNew.zip"
                            : "PbAgentOld.zip";
                        var unzipFile = _installAgentView.AgentVersion.Equals("New Version OS")
                            ? "PbAgentNew"
                            : "PbAgentOld";

                        var localZipFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                               "\\" + zipFileName;
                        var destinationDirectoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                                       "\\" + unzipFile;

                        // The transfer uses the stored FTP destination's address and credentials,
                        // with the cloud destination type.
                        ITransferFacade transfer = FileTransfer.FileTransferMethod(
                            new FileTransferOptions
                            {
                                DestinationType = DestinationType.WeldetorCloud,
                                Address = destinationFtp.Address,
                                Username = destinationFtp.Username,
                                Password = destinationFtp.Password
                            });

                        if (await _installAgentModel.DownloadFile(transfer, localZipFilePath,
                                appVersionServer.Data.DownloadPath ?? throw new Exception("")) ==
                            ExecutionStatus.Success)
                        {
                            _installAgentView.IsDownloadSuccessfully = true;
                            // With overwrite set to true, files left from an earlier download are
                            // replaced.
                            ZipFile.ExtractToDirectory(localZipFilePath, destinationDirectoryPath, true);
                        }
                        else
                        {
                            _installAgentView.IsDownloadSuccessfully = false;
                            return;
                        }

                        // The version record in settings is written only after the download and
                        // the extraction have both succeeded.
                        UpdateAppVersionAsync(appVersionServer).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        // The log line holds the message together with the class and method names,
                        // and the view shows only the message.
                        Logger.Log(LogType.Error,
                            $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                        _installAgentView.Message = ex.Message;
                    }
                }))
                .GetAwaiter().GetResult();
        }

        private void CopyAndInstallFilesToClient(object? sender, EventArgs e)
        {
            // Each file in the extracted folder is copied to the remote machine in turn, stopping
            // at the first failure. The last returned path that contains "exe" is kept as the
            // installer, the c$ share connection is dropped, and the install runs only if the copy
            // succeeded and an installer was found.
            Task.Run((async () =>
            {
                try
                {
                    Logger.Log(LogType.Info,
                        $"Copy and install the latest version of the {_checkConnectionService}.");
                    string messageError = string.Empty;
                    string msiDestinationFilePath = string.Empty;
                    // The folder name matches the extraction folder from DownloadNewVersionApp; if
                    // that folder is missing, Directory.GetFiles throws and the catch shows the
                    // message.
                    string folerName = _installAgentView.AgentVersion.Equals("New Version OS")
                        ? "PbAgentNew"
                        : "PbAgentOld";
                    string folderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + folerName;
                    string[] filesPathFromFolder = Directory.GetFiles(folderPath);

                    foreach (string file in filesPathFromFolder)
                    {
                        (bool success, string? errorOrPathSetupFile) = await _installAgentModel.CopySetupFiles(
                            _installAgentView.IpAddress,
                            _installAgentView.Username,
                            _installAgentView.Password, _installAgentView.AgentVersion, file);
                        // On success the second value is the copied file's remote path, and on
                        // failure it is the error text.
                        if (!success)
                        {
                            messageError = errorOrPathSetupFile;
                            _installAgentView.Message = messageError;
                            break;
                        }

                        // Any path containing "exe" replaces the earlier choice. For example,
                        // copying setup.exe and then readme.txt keeps the path of setup.exe.
                        msiDestinationFilePath = errorOrPathSetupFile.Contains("exe")
                            ? errorOrPathSetupFile
                            : msiDestinationFilePath;
                    }


                    // The share-delete command joins the address into its text, so it runs only
                    // when the address contains nothing but letters, digits, dots and hyphens. It
                    // runs whether or not the copy succeeded.
                    if (Regex.IsMatch(_installAgentView.IpAddress ?? string.Empty, @"^[A-Za-z0-9.\-]+$"))
                    {
                        _installAgentModel.ExecuteCommand("net use \\\\" + _installAgentView.IpAddress + "\\c$ /delete ");
                    }
                    // Installing requires both no copy error and an installer path that was found.
                    if (messageError.Equals(string.Empty) && !msiDestinationFilePath.Equals(string.Empty))
                    {
                        var (isSuccessInstall, errorMessageInstall) = _installAgentModel
                            .InstallAgent(_installAgentView.IpAddress, _installAgentView.Username,
                                _installAgentView.Password, msiDestinationFilePath, _installAgentView.AgentVersion);
                        if (!isSuccessInstall)
                        {
                            _installAgentView.Message = errorMessageInstall;
                            return;
                        }
                    }
                    else
                    {
                        // When no installer path was found, the generic text replaces any copy
                        // error. For example, a failure on the first file leaves the path empty
                        // and shows "Copy install files not completed!".
                        _installAgentView.Message = msiDestinationFilePath.Equals(string.Empty)
                            ? "Copy install files not completed!"
                            : messageError;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LogType.Error,
                        $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                    _installAgentView.Message = ex.Message;
                }
            })).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The server's version data is copied field by field into a settings DTO, and the
        /// repository's result is returned; the only caller has already checked that Data is not
        /// null.
        /// </summary>
        private async Task<bool> UpdateAppVersionAsync(
            ApplicationVersionResponse versionResponse)
        {
            var versionApp = new VersionAppDto
            {
                Id = versionResponse.Data.Id,
                Code = versionResponse.Data.Code,
                Name = versionResponse.Data.Name,
                ReleaseDate = versionResponse.Data.ReleaseDate,
                IsUpdateForcible = versionResponse.Data.IsUpdateForcible,
                DownloadPath = versionResponse.Data.DownloadPath
            };
            return await _settingRepository.UpdateAppVersionAsync(versionApp);
        }
    }
}
