/*
 * Fetches two agent packages from a server, then installs an agent on each virtual machine in a
 * list, showing one status card per machine. GetVmList rebuilds the cards and starts BwDownload.
 * Download fetches and unpacks both packages and sets _isDownloadSuccessfully and _message.
 * DownloadComplete then either starts BwInstall or marks every card as failed. InstallEvent runs
 * Install for each VMInfo in parallel and stores each result on that VMInfo, and
 * InstallEventComplete copies those results onto the cards and sets InstallComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PB_Components;
using MideVio.Models.Agent;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Agent;
using MideVio.Models.DTO.VersionApp;
using MideVio.Models.InstallAgent;
using MideVio.Models.Main;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using EltaZa.Backup.Esxi;
using EltaZa.Logging.Enums;
using EltaZa.Service.Applications;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;

namespace MideVio.Views.UserControls.Source.VMAgent;

public partial class UcSourceInstallVMAgent : UserControl
{
    private readonly IInstallAgentModel _installAgentModel;
    private readonly IMainModel _mainModel;
    private readonly IDestinationRepository _destinationRepository;
    private readonly ISettingRepository _settingRepository;
    private readonly IAgentInfoRepository _agentInfoRepository;
    /// <summary>
    /// Written by the download worker and read in DownloadComplete. It is true only when both
    /// package downloads report success.
    /// </summary>
    private bool _isDownloadSuccessfully;
    /// <summary>
    /// Last error text from either download task; concurrent failures overwrite each other, so only
    /// one message survives.
    /// </summary>
    private string? _message;
    private readonly TableLayoutPanel _tableLayoutPanel;
    public readonly BackgroundWorker BwDownload = new BackgroundWorker();
    public readonly BackgroundWorker BwInstall = new BackgroundWorker();
    /// <summary>
    /// Null until a run finishes; both completion handlers set it to true whether or not anything
    /// was installed.
    /// </summary>
    public bool? InstallComplete = null;
    /// <summary>
    /// Cards and VMInfo entries are matched by VM name against the card label, so the name is the
    /// only link between them.
    /// </summary>
    public List<VMInfo> VmInfos = new List<VMInfo>();
    public readonly List<UcSourceVMAgentInstallCard> Cards = new List<UcSourceVMAgentInstallCard>();

    #region Ui
    private System.ComponentModel.IContainer components;
    private SidePanel sidePanel12;
    private ProgressPanelPb progressPanelPb1;

    #endregion

    public UcSourceInstallVMAgent(IInstallAgentModel installAgentModel, IMainModel mainModel, IDestinationRepository destinationRepository, ISettingRepository settingRepository, IAgentInfoRepository agentInfoRepository)
    {
        _installAgentModel = installAgentModel;
        _mainModel = mainModel;
        _destinationRepository = destinationRepository;
        _settingRepository = settingRepository;
        _agentInfoRepository = agentInfoRepository;
        InitializeComponent();
        // Two-column table with no initial rows; cards are added in InitializeCardView and fill
        // cells in order, and AutoScroll lets long lists scroll inside sidePanel12.
        _tableLayoutPanel = new TableLayoutPanel
        {
            Dock = DockStyle.Fill,
            AutoScroll = true,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            ColumnCount = 2,
            RowCount = 0,
            Padding = new Padding(0)
        };
        sidePanel12.Controls.Add(_tableLayoutPanel);


        // Download must finish before install: DownloadComplete is the only place that starts
        // BwInstall.
        BwDownload.DoWork += Download;
        BwDownload.RunWorkerCompleted += DownloadComplete;
        BwDownload.WorkerSupportsCancellation = true;

        BwInstall.DoWork += InstallEvent;
        BwInstall.RunWorkerCompleted += InstallEventComplete;
        BwInstall.WorkerSupportsCancellation = true;
    }


    /// <summary>
    /// Clears and rebuilds the cards from the given list, then starts a download-and-install run.
    /// If a download is already running, the cards are rebuilt but no new run is started.
    /// </summary>
    public void GetVmList(List<VMInfo> vMInfos)
    {
        progressPanelPb1.Visible = true;
        sidePanel12.Visible = false;
        Cards.Clear();
        VmInfos.Clear();
        VmInfos = new List<VMInfo>();
        VmInfos.AddRange(vMInfos);
        InitializeCardView();
        progressPanelPb1.Visible = false;
        sidePanel12.Visible = true;
        if (BwDownload.IsBusy) return;
        InitializeEventHandler();
    }

    private void InitializeEventHandler()
    {
        BwDownload.RunWorkerAsync();
    }

    /// <summary>
    /// RunWorkerCompleted handler that runs after Download returns. Installation is chained here
    /// only when both packages were obtained; otherwise the error is shown and each card is marked
    /// failed and "Done".
    /// </summary>
    private void DownloadComplete(object? sender, EventArgs e)
    {
        if (_isDownloadSuccessfully)
        {
            BwInstall.RunWorkerAsync();
            return;
        }

        UtilsDesktopApp.ShowMessage(_message ?? "Cant download Agent");
        foreach (var card in Cards.Select(card => new
                 {
                     card,
                     vminfo = VmInfos.FirstOrDefault(x => x.VMName.Equals(card.lblVMName.Text))
                 })
                 .Select(cases => cases.card))
        {
            card.Installd(false, "Cant install Agent!");
            card.pbLStatus.Text = "Done";
        }

        // Set even on failure so anything polling InstallComplete stops waiting.
        InstallComplete = true;
    }

    /// <summary>
    /// DoWork handler; it blocks the worker thread on the inner task so that RunWorkerCompleted
    /// fires only after both downloads have finished.
    /// </summary>
    private void Download(object? sender, EventArgs e)
    {
        Task.Run(async () =>
        {
            try
            {
                // These two names are the keys used both for the version lookup and for choosing
                // the zip and folder names in DownloadItemAsync.
                var lstAgent = new List<string> { "SyvoLor Agent New", "SyvoLor Agent Old" };
                _message = null;
                var tasks = new List<Task<bool>>();

                foreach (var item in lstAgent)
                {
                    tasks.Add(Task.Run(() => DownloadItemAsync(item)));
                    // Staggers the starts: the first download begins at once and the second about
                    // 4 seconds later.
                    Thread.Sleep(TimeSpan.FromSeconds(4));
                }

                // Installing goes on only when both packages are in place.
                _isDownloadSuccessfully = (await Task.WhenAll(tasks)).All(downloaded => downloaded);
            }
            catch (Exception exception)
            {
                _message = exception.Message;
            }
        }).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Returns true when the package for item is already current on disk or was downloaded,
    /// unpacked and recorded; returns false on a missing server version, a missing FTP destination,
    /// a failed transfer or any exception.
    /// </summary>
    private async Task<bool> DownloadItemAsync(string item)
    {
        try
        {
            Logger.Log(LogType.Info,
                $"Download the latest version of the VmAgent {item}.", "a8056312-1c74-441f-a7f4-9ba388c5e0e1");

            var appVersionServer = await _mainModel.GetAppVersionFromServer(item);
            if (appVersionServer?.Data == null)
            {
                return false;
            }
            var appVersionLocal =  _settingRepository.GetAppVersionAsync(item).GetAwaiter().GetResult()?.Code;

            var destinationDirectoryName = item.Equals("SyvoLor Agent New") ? "PbAgentNew" : "PbAgentOld";
            // Skip the transfer when the stored version code equals the server's code and the
            // unpacked folder exists; if either check fails, the package is fetched again.
            if (appVersionLocal == appVersionServer.Data.Code &&
                Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "//" + destinationDirectoryName))
            {
                return true;
            }

            var destination = await _destinationRepository.GetFtpDestinationAsync();
            if (destination == null)
            {
                return false;
            }

            var zipFileName = item.Equals("SyvoLor Agent New") ? "PbAgentNew.zip" : "PbAgentOld.zip";
            // The zip and its extracted folder live beside the executing assembly; InstallAgent
            // later reads the same folder path.
            var localZipFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + zipFileName;
            var destinationDirectoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + destinationDirectoryName;


            ITransferFacade transferFacade = FileTransfer.FileTransferMethod(new FileTransferOptions
            {
                DestinationType = DestinationType.WeldetorCloud,
                Address = destination.Address,
                Username = destination.Username,
                Password = destination.Password
            });

            // A null DownloadPath throws here, which lands in the catch below and returns false.
            var res = await _installAgentModel.DownloadFile(transferFacade, localZipFilePath,
                appVersionServer.Data.DownloadPath ?? throw new Exception(""));

            if (res != ExecutionStatus.Success)
            {
                return false;
            }

            // Overwrites existing files. The version is recorded only after extraction succeeds,
            // so a failed extraction leaves the old code in place and forces a fresh download next
            // time.
            ZipFile.ExtractToDirectory(localZipFilePath, destinationDirectoryPath, true);
            await UpdateAppVersionAsync(appVersionServer);
            return true;
        }
        catch (Exception exception)
        {
            Logger.Log(LogType.Error,
                $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            _message = exception.Message;
            return false;
        }
    }

    /// <summary>
    /// Copies the server's version data into a DTO and persists it. The null-forgiving Data is
    /// backed by the caller's earlier null check.
    /// </summary>
    private async Task<bool> UpdateAppVersionAsync(ApplicationVersionResponse versionResponse)
    {
        VersionAppDto dto = new VersionAppDto
        {
            Id = versionResponse.Data!.Id,
            Code = versionResponse.Data.Code,
            Name = versionResponse.Data.Name,
            ReleaseDate = versionResponse.Data.ReleaseDate,
            IsUpdateForcible = versionResponse.Data.IsUpdateForcible,
            DownloadPath = versionResponse.Data.DownloadPath
        };

        return await _settingRepository.UpdateAppVersionAsync(dto);
    }

    /// <summary>
    /// Completion handler for BwInstall. It shows each VM's result on its card; a card with no
    /// matching VMInfo gets a null result and the default failure text.
    /// </summary>
    private void InstallEventComplete(object? sender, EventArgs e)
    {
        foreach (var card in Cards)
        {
            var vmInfo = VmInfos.FirstOrDefault(x => x.VMName.Equals(card.lblVMName.Text));
            card.Installd(vmInfo?.VMAgentInstall, vmInfo?.VMIsntallAgentMessage ?? "Cant install Agent!");
        }
        InstallComplete = true;
    }

    /// <summary>
    /// DoWork handler that blocks until every per-VM install task has finished, so
    /// InstallEventComplete sees final results.
    /// </summary>
    public void InstallEvent(object? sender, EventArgs e)
    {
        Task.Run(async () =>
        {
            var tasks = new List<Task>();
            foreach (var item in VmInfos)
            {
                tasks.Add(Task.Run(() =>
                {
                    item.VMIsntallAgentMessage = Install(item);
                    // Install signals success with an empty string, so any returned text counts as
                    // failure.
                    item.VMAgentInstall = item.VMIsntallAgentMessage == string.Empty;
                }));
                // Staggers VM installs by 5 seconds; with three VMs, the third starts about 10
                // seconds after the first.
                Thread.Sleep(5000);
            }

            await Task.WhenAll(tasks);
        }).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Runs the per-VM pipeline: validate credentials, check the OS, health-check, install if
    /// needed, then re-check. It returns an empty string on success or an error text, and status
    /// updates go to the matching card.
    /// </summary>
    private string Install(VMInfo vMInfo)
    {
        try
        {
            var message = string.Empty;
            if (string.IsNullOrEmpty(vMInfo.VMIp))
            {
                return "Ip is empty";
            }

            if (string.IsNullOrEmpty(vMInfo.VMUsername))
            {
                return "username is empty";
            }

            if (string.IsNullOrEmpty(vMInfo.VMPassword))
            {
                return "password is empty";
            }

            var card = Cards.FirstOrDefault(x => x.lblVMName.Text.Equals(vMInfo.VMName));
            if (card != null)
            {
                // Install runs on a pool thread, so card updates are marshalled to the UI thread
                // with Invoke.
                if (card.InvokeRequired)
                {
                    card.Invoke(new Action(() => { card.pbLStatus.Text = "Test Connection"; }));
                }
                else
                {
                    card.pbLStatus.Text = "Test Connection";
                }
            }

            // An empty version means the OS check failed or a required update is missing; message
            // then carries the reason.
            var version = CheckOs(vMInfo.VMIp, vMInfo.VMUsername, vMInfo.VMPassword, ref message);
            if (version.Equals(string.Empty))
            {
                if (card != null)
                {
                    if (card.InvokeRequired)
                    {
                        card.Invoke(new Action(() => { card.pbLStatus.Text = "Failed"; }));
                    }
                    else
                    {
                        card.pbLStatus.Text = "Failed";
                    }
                }

                return message ?? "";
            }

            var healthCheck = TestConnection(vMInfo.VMIp, ref message);
            // An agent that already answers the health check counts as success. At this point
            // message is still empty, so the VM is reported as installed without reinstalling.
            if (healthCheck)
            {
                if (card != null)
                {
                    if (card.InvokeRequired)
                    {
                        card.Invoke(new Action(() => { card.pbLStatus.Text = "Success"; }));
                    }
                    else
                    {
                        card.pbLStatus.Text = "Success";
                    }
                }

                return message;
            }

            if (card != null)
            {
                if (card.InvokeRequired)
                {
                    card.Invoke(new Action(() => { card.pbLStatus.Text = "installing agent"; }));
                }
                else
                {
                    card.pbLStatus.Text = "installing agent";
                }
            }

            InstallAgent(vMInfo.VMIp, vMInfo.VMUsername, vMInfo.VMPassword, version, ref message);

            // Re-checks the agent up to four times, waiting one minute after each check, so the
            // retries alone take about four minutes.
            byte i = 0;
            while (!healthCheck && i < 4)
            {
                i++;
                message = string.Empty;
                healthCheck = TestConnection(vMInfo.VMIp, ref message);
                Thread.Sleep(TimeSpan.FromMinutes(1));
            }

            if (!(i > 4 && healthCheck)) return message;
            return string.IsNullOrEmpty(message) ? "Cant' install " + version : message;
        }
        catch (Exception exception)
        {
            return exception.Message;
        }
    }

    /// <summary>
    /// Healthy means the reply text contains "Service is running". In that case the returned agent
    /// info is saved, updating an existing entry found by PcName or adding a new one.
    /// </summary>
    private bool TestConnection(string ip, ref string message)
    {
        try
        {
           var result = _installAgentModel.HealthCheckAsync(ip).GetAwaiter().GetResult();

            var status = result.Item2.Contains("Service is running");
            if (status)
            {
                if (_agentInfoRepository.AgenteExists(result.Item1.PcName).GetAwaiter().GetResult())
                {
                    _agentInfoRepository.UpdateAgentAsync(result.Item1).GetAwaiter().GetResult();
                }
                else
                {
                    _agentInfoRepository.AddAsync(result.Item1).GetAwaiter().GetResult();
                }
            }

            return status;
        }
        catch (Exception)
        {
            // Any exception during the check or the save is reported as failure with a generic
            // message.
            message = "Can't install Agent !";
            return false;
        }
    }

    /// <summary>
    /// Returns the OS version label, or an empty string with message set on failure. Older Windows
    /// versions must also pass the update check before a version is returned.
    /// </summary>
    public string CheckOs(string ip, string username, string password, ref string message)
    {
        try
        {
            var res = _installAgentModel.CheckOS(ip, username, password);
            var version = res.Item1;
            if (res.Item1.Equals(string.Empty))
            {
                return version;
            }

            var isOld = _installAgentModel.IsOldWindows(res.Item2);
            if (!isOld)
            {
                return version;
            }

            var isUpdateCheck = _installAgentModel.CheckOldOSUpdate(ip, username, password);
            if (!isUpdateCheck)
            {
                message = "Cannot install the agent. Required update KB4474419 is missing.";
                return string.Empty;
            }

            return version;
        }
        catch (Exception exception)
        {
            message = exception.Message;
            return string.Empty;
        }
    }

    /// <summary>
    /// Copies every file from the matching package folder to the VM, then runs the installer. Any
    /// failure is reported only through message.
    /// </summary>
    private void InstallAgent(string ip, string username, string password, string? version, ref string message)
    {
        try
        {
            Logger.Log(LogType.Info, $"Copy and install the latest version of the {version}.", "ce453e0f-2ee0-465c-8b30-0ef5014ce275");
            var err = string.Empty;
            var res = string.Empty;
            // "New Version OS" selects the PbAgentNew package; every other label selects
            // PbAgentOld, matching the folders unpacked in DownloadItemAsync.
            var directoryName = version.Equals("New Version OS") ? "PbAgentNew" : "PbAgentOld";

            var setUpPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + directoryName;
            var strFiles = Directory.GetFiles(setUpPath);
            foreach (var item in strFiles)
            {
                // Stops at the first failed copy, keeping its error text.
                var r = _installAgentModel.CopySetupFiles(ip, username, password, version, item).GetAwaiter().GetResult();
                if (r.Item1 == false)
                {
                    err = r.Item2;
                    message = err;
                    break;
                }

                // Keeps the latest copy result that mentions "exe"; that value is passed to the
                // remote install as the installer.
                res = r.Item2.Contains("exe") ? r.Item2 : res;
            }

            if (Uri.CheckHostName(ip) != UriHostNameType.Unknown)
            {
                // Removes the c$ share mapping left by the copy step, but only when ip parses as a
                // host name or address.
                _installAgentModel.ExecuteCommand("net use \\\\" + ip + "\\c$ /delete ");
            }
            // Installs only when no copy failed and an installer was reported; otherwise explains
            // which of the two was missing.
            if (err.Equals(string.Empty) && !res.Equals(string.Empty))
            {
                var r = _installAgentModel.InstallAgent(ip, username, password,
                    res, version);

                if (r.Item1 == false)
                {
                    message = r.Item2;
                }
            }
            else
            {
                message = res.Equals(string.Empty) ? "Copy install files not completed!" : err;
            }
        }
        catch (Exception exception)
        {
            Logger.Log(LogType.Error,
                $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            message = exception.Message;
        }
    }

    /// <summary>
    /// Creates one card per VMInfo, in list order and labelled with the VM name, and registers it
    /// in both the table and Cards.
    /// </summary>
    private void InitializeCardView()
    {
        _tableLayoutPanel.Controls.Clear();
        foreach (var card in VmInfos.Select(vmInfo => new UcSourceVMAgentInstallCard(vmInfo.VMName)))
        {
            _tableLayoutPanel.Controls.Add(card);
            Cards.Add(card);
        }
    }
}
