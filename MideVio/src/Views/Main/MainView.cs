/*
 * Main window of the desktop client. It builds a left menu of buttons and a top bar with profile,
 * free-space and expiry boxes, and opens the other screens with their presenters. Long jobs run on
 * BackgroundWorkers whose DoWork only raises one of this form's events. Each worker's completion
 * handler then reads the public properties, which the event's handlers set during the work, and
 * updates the UI or starts the next worker. Startup runs as a chain: Load starts database
 * recovery, then getting ready, then the service load. A successful service load starts the menu
 * enabling, the limitation check and the version check.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using Newtonsoft.Json;
using PB_Components;
using MideVio.Models.AccountInfo;
using MideVio.Models.Agent;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.BackupRestore;
using MideVio.Models.CreateKey;
using MideVio.Models.Destination;
using MideVio.Models.InstallAgent;
using MideVio.Models.Job;
using MideVio.Models.Main;
using MideVio.Models.MainServiceInfo;
using MideVio.Models.RemoteSetting;
using MideVio.Models.Server;
using MideVio.Models.Settings;
using MideVio.Models.Source;
using MideVio.Models.SupportDiagnostics;
using MideVio.Models.Ticketing;
using MideVio.Presenters;
using MideVio.Presenters.Common;
using MideVio.Properties;
using MideVio.Repository;
using MideVio.Views.AccountInfo;
using MideVio.Views.Agent;
using MideVio.Views.BackupRestore;
using MideVio.Views.CreateKeyWizard;
using MideVio.Views.Destination;
using MideVio.Views.Job;
using MideVio.Views.Login;
using MideVio.Views.MainServiceInfo;
using MideVio.Views.RemoteSetting;
using MideVio.Views.SendLogToEmail;
using MideVio.Views.Service;
using MideVio.Views.Source;
using MideVio.Views.SupportDiagnostics;
using MideVio.Views.Ticketing;
using MideVio.Views.UserControls;
using MideVio.Views.UserControls.CreateKey;
using MideVio.Views.UserControls.Main;
using EltaZa.Domain;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MideVio.Views.Main
{
    /// <summary>
    /// The form is the IMainView. Its public properties carry data between the events it raises and
    /// the completion handlers that read them after each worker finishes.
    /// </summary>
    public class MainView : Form, IMainView
    {
        #region Properties
        /// <summary>
        /// -1 is shown as "Failed" by SetLimitationEffect. Any other value is passed to
        /// UtilsDesktopApp.FormatFreeSpace.
        /// </summary>
        public long FreeSpace { get; set; }
        /// <summary>
        /// Shown as MM/dd/yyyy in the expiry box, for example 03/07/2025.
        /// </summary>
        public DateTime ExpirationDate { get; set; }
        public string EmailProfile { get; set; }
        /// <summary>
        /// When true, the expiry date is drawn in red, and the profile panel is toggled after each
        /// service load.
        /// </summary>
        public bool IsExpire { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Read in LoadServiceFromDbCompleted. False shows "No service!" and opens the login dialog
        /// instead of continuing startup.
        /// </summary>
        public bool IsSuccessLoadService { get; set; }
        /// <summary>
        /// When true, CheckVersionCompleted asks the user, with UpdateMessage, whether to download.
        /// </summary>
        public bool IsExistNewVersionApp { get; set; }
        /// <summary>
        /// False makes CheckVersionCompleted show "Connection Failed" and stop before any other
        /// version flag is looked at.
        /// </summary>
        public bool IsCheckVersionAppConnect { get; set; }
        /// <summary>
        /// Checked only when no new version exists. When true, UpdateMessage is shown and the
        /// leftover update zip and extraction folder next to the assembly are deleted.
        /// </summary>
        public bool IsUpdateAppVersionInInnerDatabase { get; set; }
        /// <summary>
        /// Only IsUpdateForcible is read here. It must be set whenever IsExistNewVersionApp is
        /// true, because answering No dereferences it.
        /// </summary>
        public VersionApp VersionApp { get; set; }
        /// <summary>
        /// Gates DownloadNewVersionAppCompleted. When false, nothing is extracted and no install
        /// starts.
        /// </summary>
        public bool IsDownloadSuccessfully { get; set; }
        /// <summary>
        /// Text of both version dialogs: the download question and the inner-database notice.
        /// </summary>
        public string UpdateMessage { get; set; }
        /// <summary>
        /// Chooses the wizard's button caption: "Regenerate" when true, "Generate" otherwise.
        /// </summary>
        public bool IsGenerateCrypto { get; set; }
        /// <summary>
        /// Written into the "App Version:" label at the start of every LoadServiceFromDbCompleted,
        /// whether the load succeeded or not.
        /// </summary>
        public string CurrentVersionApp { get; set; }
        public bool IsSuccessRecoveryInnerDatabase { get; set; }
        /// <summary>
        /// Used once, on the first successful load, to open the Job screen (true) or the Service
        /// screen (false).
        /// </summary>
        public bool ServiceTypeIsBackup { get; set; }
        /// <summary>
        /// Shown in lblRemoteId after a successful service load. The designer text "Remote ID
        /// Loading..." stays until then.
        /// </summary>
        public string RemoteId { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because InitializeMenuButtons adds hosts to leftMenu
        /// and sizes them from the form's Size. The form is maximized only at the end, so those
        /// sizes use the designer size, not the screen.
        /// </summary>
        public MainView()
        {
            InitializeComponent();
            InitializeMenuButtons();
            InitializeEventHandlers();
            Text = Project.Project_Name;
            notifyIconMain.Text = Project.Project_Name;
            // The tray icon is shown only while the form is minimized and hidden; the Resize and
            // double-click handlers switch it.
            notifyIconMain.Visible = false;
            WindowState = FormWindowState.Maximized;
        }

        #endregion

        #region Members

        /// <summary>
        /// Raises LoadServiceFromDb. Its completion runs the full post-load flow: view choice, menu
        /// enabling, limitation and version checks.
        /// </summary>
        private readonly BackgroundWorker _bwLoadServiceFromDb = new BackgroundWorker();
        /// <summary>
        /// Raises the same LoadServiceFromDb event as _bwLoadServiceFromDb. Its completion only
        /// refreshes the limitation and profile text. It is started through LoadNewDefaultService.
        /// </summary>
        private readonly BackgroundWorker _bwLoadNewDefaultServiceFromDb = new BackgroundWorker();
        /// <summary>
        /// Its DoWork is an endless loop, so it has no completion handler.
        /// </summary>
        private readonly BackgroundWorker _bwCheckServiceLimitation = new BackgroundWorker();
        /// <summary>
        /// One-shot limitation check. It is started by the refresh icons and after each service
        /// load, always behind an IsBusy check.
        /// </summary>
        private readonly BackgroundWorker _bwCheckServiceLimitationManually = new BackgroundWorker();
        private readonly BackgroundWorker _bwCheckVersionApp = new BackgroundWorker();
        private readonly BackgroundWorker _bwDownloadNewVersionApp = new BackgroundWorker();
        private readonly BackgroundWorker _bwInstallNewVersionApp = new BackgroundWorker();
        private readonly BackgroundWorker _bwCreateKey = new BackgroundWorker();
        private readonly BackgroundWorker _bwGettingReadyToStart = new BackgroundWorker();
        private readonly BackgroundWorker _bwRecoveryInnerDatabase = new BackgroundWorker();
        /// <summary>
        /// Its completion enables the menu buttons and the settings control, which are created
        /// disabled.
        /// </summary>
        private readonly BackgroundWorker _bwCheckHasService = new BackgroundWorker();
        private readonly ButtonPb _btnJob = new ButtonPb();
        private readonly ButtonPb _btnService = new ButtonPb();
        private readonly UcSettingItems _ucSettingItems = new UcSettingItems();
        private readonly ButtonPb _btnSource = new ButtonPb();
        private readonly ButtonPb _btnAgent = new ButtonPb();
        private readonly ButtonPb _btnDestination = new ButtonPb();
        private readonly ButtonPb _btnTicketing = new ButtonPb();
        private readonly ButtonPb _btnLogout = new ButtonPb();
        private readonly LabelPb _lblAppVersion = new LabelPb();
        private readonly LabelPb _lblAppDownload = new LabelPb();
        private readonly UcProfile _ucProfile = new UcProfile();
        /// <summary>
        /// True while the profile panel is expanded. Every ShowProfileMenu call flips it, so
        /// callers toggle rather than set.
        /// </summary>
        private bool _isShowUcProfile;
        /// <summary>
        /// Set only by clicking the version label. The "latest version" message therefore appears
        /// for a user-started check, and the automatic check after loading stays silent.
        /// </summary>
        private bool _isClickedCheckAppVersion;
        /// <summary>
        /// Holds the last Yes/No answer of Exit(). The Closing handler skips its own question once
        /// this is true.
        /// </summary>
        private bool _isExiting;
        /// <summary>
        /// Set true just before the first service load and cleared when it succeeds. The initial
        /// screen is therefore chosen once, not on every reload.
        /// </summary>
        private bool IsFirstLoad { get; set; }

        /// <summary>
        /// The screens kept as one instance (GetInstance) that already have their presenter. A
        /// second presenter on the same screen would run each of its actions once more.
        /// </summary>
        private readonly HashSet<object> _viewsWithPresenter = new HashSet<object>();

        #endregion

        #region Events

        /// <summary>
        /// Except LoadRustDeskId, these are raised inside worker DoWork, so their handlers run off
        /// the UI thread. They are invoked without a null check, so a handler must be attached
        /// before the matching worker is started.
        /// </summary>
        public event EventHandler CreateKey;
        public event EventHandler LoadServiceFromDb;
        public event EventHandler CheckServiceLimitation;
        public event EventHandler CheckVersionApp;
        public event EventHandler DownloadNewVersionApp;
        public event EventHandler InstallNewVersionApp;
        public event EventHandler GettingReadyToStart;
        public event EventHandler RecoveryInnerDatabase;
        public event EventHandler CheckHasService;
        /// <summary>
        /// Raised directly on the UI thread from Load, not through a worker.
        /// </summary>
        public event EventHandler LoadRustDeskId;

        /// <summary>
        /// Builds the left menu in order: logo, Service, Job, Source, Agent, Destination,
        /// Ticketing, Settings, Logout, version label, download label. Widths are fractions of the
        /// form's Size at construction time; for example, a form 1216 pixels wide gives every
        /// button a width of 243.
        /// </summary>
        private void InitializeMenuButtons()
        {
            #region Logo

            // The logo takes 7% of the form's width and 10% of its height.
            var pictureBoxLogo = new PictureBox
            {
                Image = Resources.Logo_PSR,
                SizeMode = PictureBoxSizeMode.StretchImage,
                Size = new Size((int)(Size.Width * 0.07), (int)(Size.Height * 0.1))
            };

            #endregion

            #region Service

            _btnService.Text = @"Service";
            _btnService.Width = (int)(Size.Width * 0.2);
            _btnService.Appearance.BackColor = Color.Transparent;
            // The icon is scaled to a square as tall as the button's current height, so it stays
            // inside the button at MiddleLeft.
            _btnService.Image = new Bitmap(Resources.Service, new Size(_btnService.Size.Height, _btnService.Size.Height));
            _btnService.ImageLocation = ImageLocation.MiddleLeft;
            _btnService.MouseEnter += toolStrip_MouseEnter;
            _btnService.MouseLeave += toolStrip_MouseLeave;
            _btnService.Click += toolStrip_Click;
            _btnService.Click += ShowServiceViewEvent;

            #endregion

            #region setting

            _ucSettingItems.btnSetting.Text = @"Settings";
            _ucSettingItems.Width = (int)(Size.Width * 0.2);
            _ucSettingItems.btnSetting.Width = (int)(Size.Width * 0.15);
            // The collapsed settings control is one menu button tall. ShowPopupSettingItems resets
            // it to the same height before deciding whether to expand it.
            _ucSettingItems.Height = _btnJob.Height;
            _ucSettingItems.btnSetting.Height = _btnService.Height;
            _ucSettingItems.panelMain.BackColor = Color.White;

            // Handlers run in subscription order, so toolStrip_Click resets the menu highlight
            // before ShowPopupEvent expands the settings list.
            _ucSettingItems.btnSetting.Click += toolStrip_Click;
            _ucSettingItems.btnSetting.Click += ShowPopupEvent;

            #endregion

            #region Job

            _btnJob.Text = @"Job";
            _btnJob.Width = (int)(Size.Width * 0.2);
            _btnJob.Appearance.BackColor = Color.Transparent;
            _btnJob.Image = new Bitmap(Resources.Job, new Size(_btnJob.Size.Height, _btnJob.Size.Height));
            _btnJob.ImageLocation = ImageLocation.MiddleLeft;
            _btnJob.MouseEnter += toolStrip_MouseEnter;
            _btnJob.MouseLeave += toolStrip_MouseLeave;
            _btnJob.Click += toolStrip_Click;
            _btnJob.Click += ShowJobViewEvent;

            #endregion

            #region Source

            _btnSource.Text = @"Source";
            _btnSource.Width = (int)(Size.Width * 0.2);
            _btnSource.Appearance.BackColor = Color.Transparent;
            _btnSource.Image = new Bitmap(Resources.Source, new Size(_btnSource.Size.Height, _btnSource.Size.Height));
            _btnSource.ImageLocation = ImageLocation.MiddleLeft;
            _btnSource.MouseEnter += toolStrip_MouseEnter;
            _btnSource.MouseLeave += toolStrip_MouseLeave;
            _btnSource.Click += toolStrip_Click;
            _btnSource.Click += ShowSourceViewEvent;

            #endregion

            #region Agent

            _btnAgent.Text = @"Agent";
            _btnAgent.Width = (int)(Size.Width * 0.2);
            _btnAgent.Appearance.BackColor = Color.Transparent;
            _btnAgent.Image = new Bitmap(Resources.AgentConnection, new Size(_btnAgent.Size.Height, _btnAgent.Size.Height));
            _btnAgent.ImageLocation = ImageLocation.MiddleLeft;
            _btnAgent.MouseEnter += toolStrip_MouseEnter;
            _btnAgent.MouseLeave += toolStrip_MouseLeave;
            _btnAgent.Click += toolStrip_Click;
            _btnAgent.Click += ShowAgentViewEvent;

            #endregion

            #region Destination

            _btnDestination.Text = @"Destination";
            _btnDestination.Width = (int)(Size.Width * 0.2);
            _btnDestination.Appearance.BackColor = Color.Transparent;
            _btnDestination.Image = new Bitmap(Resources.Destination, new Size(_btnDestination.Size.Height, _btnDestination.Size.Height));
            _btnDestination.ImageLocation = ImageLocation.MiddleLeft;
            _btnDestination.MouseEnter += toolStrip_MouseEnter;
            _btnDestination.MouseLeave += toolStrip_MouseLeave;
            _btnDestination.Click += toolStrip_Click;
            _btnDestination.Click += ShowDestinationViewEvent;

            #endregion

            #region Ticketing

            _btnTicketing.Text = @"Ticketing";
            _btnTicketing.Width = (int)(Size.Width * 0.2);
            _btnTicketing.Appearance.BackColor = Color.Transparent;
            _btnTicketing.Image = new Bitmap(Resources.Tickting, new Size(_btnTicketing.Size.Height, _btnTicketing.Size.Height));
            _btnTicketing.ImageLocation = ImageLocation.MiddleLeft;
            _btnTicketing.MouseEnter += toolStrip_MouseEnter;
            _btnTicketing.MouseLeave += toolStrip_MouseLeave;
            _btnTicketing.Click += toolStrip_Click;
            _btnTicketing.Click += ShowTicketingViewEvent;

            #endregion

            #region Logout

            _btnLogout.Text = @"Logout";
            _btnLogout.Width = (int)(Size.Width * 0.2);
            _btnLogout.Appearance.BackColor = Color.Transparent;
            _btnLogout.Image = new Bitmap(Resources.logout, new Size(_btnLogout.Size.Height, _btnLogout.Size.Height));
            _btnLogout.ImageLocation = ImageLocation.MiddleLeft;
            _btnLogout.MouseEnter += toolStrip_MouseEnter;
            _btnLogout.MouseLeave += toolStrip_MouseLeave;
            // Logout has no toolStrip_Click handler, so clicking it leaves the current highlight.
            // It only asks to exit.
            _btnLogout.Click += Logout;

            #endregion

            #region App Version

            _lblAppVersion.Text = @"App Version";
            _lblAppVersion.Appearance.BackColor = Color.Transparent;
            _lblAppVersion.Appearance.ForeColor = Color.FromArgb(157, 158, 163);
            // A hand cursor because clicking this label starts a version check.
            _lblAppVersion.Cursor = Cursors.Hand;

            #endregion

            #region Download New Version

            // Stays empty until the user accepts a download, when it shows "Downloading App...".
            _lblAppDownload.Text = @"";
            _lblAppDownload.Appearance.BackColor = Color.Transparent;
            _lblAppDownload.Appearance.ForeColor = Color.FromArgb(157, 158, 163);
            _lblAppDownload.Cursor = Cursors.Default;

            #endregion

            #region Add Buttons

            var logoHost = new ToolStripControlHost(pictureBoxLogo)
            {
                AutoSize = false,
                Margin = new Padding(20, 0, 20, 0)
            };

            leftMenu.Items.Add(logoHost);

            // Every menu host starts disabled. CheckHasServiceCompleted enables the hosted
            // controls after a service has loaded. Vertical margins are fractions of leftMenu's
            // height, so spacing scales with the menu.
            var btnServiceHost = new ToolStripControlHost(_btnService)
            {
                AutoSize = false,
                Margin = new Padding(30, (int)(leftMenu.Height * 0.05), 30, (int)(leftMenu.Height * 0.03)),
                Enabled = false
            };

            leftMenu.Items.Add(btnServiceHost);

            var btnJobHost = new ToolStripControlHost(_btnJob)
            {
                AutoSize = false,
                Margin = new Padding(30, 0, 30, (int)(leftMenu.Height * 0.03)),
                Enabled = false
            };

            leftMenu.Items.Add(btnJobHost);

            var btnSourceHost = new ToolStripControlHost(_btnSource)
            {
                AutoSize = false,
                Margin = new Padding(30, 0, 30, (int)(leftMenu.Height * 0.03)),
                Enabled = false
            };

            leftMenu.Items.Add(btnSourceHost);

            var btnAgentHost = new ToolStripControlHost(_btnAgent)
            {
                AutoSize = false,
                Margin = new Padding(30, 0, 30, (int)(leftMenu.Height * 0.03)),
                Enabled = false
            };

            leftMenu.Items.Add(btnAgentHost);

            var btnDestinationHost = new ToolStripControlHost(_btnDestination)
            {
                AutoSize = false,
                Margin = new Padding(30, 0, 30, (int)(leftMenu.Height * 0.03)),
                Enabled = false
            };

            leftMenu.Items.Add(btnDestinationHost);

            var btnTicketingHost = new ToolStripControlHost(_btnTicketing)
            {
                AutoSize = false,
                Margin = new Padding(30, 0, 30, (int)(leftMenu.Height * 0.03)),
                Enabled = false
            };

            leftMenu.Items.Add(btnTicketingHost);

            // The 45% bottom margin pushes Logout and the version labels well below the other
            // entries.
            var btnUcSettingHost = new ToolStripControlHost(_ucSettingItems)
            {
                AutoSize = false,
                Margin = new Padding(30, 0, 30, (int)(leftMenu.Height * 0.45)),
                Enabled = false
            };

            leftMenu.Items.Add(btnUcSettingHost);

            var btnLogoutHost = new ToolStripControlHost(_btnLogout)
            {
                AutoSize = false,
                Margin = new Padding(30, 0, 30, (int)(leftMenu.Height * 0.03)),
                Enabled = false
            };

            leftMenu.Items.Add(btnLogoutHost);

            // AutoSize lets these hosts follow their label text, which changes after loading and
            // when a download starts.
            var hostAppVersion = new ToolStripControlHost(_lblAppVersion)
            {
                AutoSize = true,
                Margin = new Padding(10, 0, 10, 0)
            };

            leftMenu.Items.Add(hostAppVersion);

            var hostAppDownload = new ToolStripControlHost(_lblAppDownload)
            {
                AutoSize = true,
                Margin = new Padding(10, 0, 10, 0)
            };

            leftMenu.Items.Add(hostAppDownload);

            #endregion

            #region  adjust top profile size

            _ucProfile.Dock = DockStyle.Fill;
            _ucProfile.Margin = new Padding(0, 0, 5, 0);

            sidePanelProfile.Controls.Add(_ucProfile);

            // The padding is 5 pixels at 96 DPI and scales with DpiX; at 144 DPI it is 7.5, cut to
            // 7. The top panel is the profile's upper strip plus that padding, which is also the
            // collapsed height used by ShowProfileMenu.
            using var graphic = _ucProfile.sidePanelUp.CreateGraphics();
            var result = graphic.DpiX / 96f * 5d;
            _ucProfile.Height = _ucProfile.sidePanelUp.Height;
            sidePanelUp.Height = _ucProfile.sidePanelUp.Height + (int)result;

            #endregion
        }

        /// <summary>
        /// Wires every UI event and worker. Each worker's DoWork raises one event, and its
        /// RunWorkerCompleted, which runs back on the UI thread, reads the resulting properties.
        /// </summary>
        private void InitializeEventHandlers()
        {
            // Closed disposes the listed workers when the form goes away.
            Closed += (_, _) =>
            {
                _bwLoadServiceFromDb.Dispose();
                _bwCheckServiceLimitation.Dispose();
                _bwCheckServiceLimitationManually.Dispose();
                _bwCheckVersionApp.Dispose();
                _bwDownloadNewVersionApp.Dispose();
                _bwInstallNewVersionApp.Dispose();
                _bwCreateKey.Dispose();
                _bwGettingReadyToStart.Dispose();
                _bwRecoveryInnerDatabase.Dispose();
            };

            #region ucInfo

            // Both top info boxes use their picture as a refresh button. The picture leads to the
            // same confirmed manual limitation check.
            ucInfoExpirationDate.picBoxUpdateLServiceLimitation.Click += UpdateServiceLimitationManually;
            ucInfoExpirationDate.picBoxUpdateLServiceLimitation.Image = Resources.date;
            ucInfoFreeSpace.picBoxUpdateLServiceLimitation.Click += UpdateServiceLimitationManually;
            ucInfoFreeSpace.picBoxUpdateLServiceLimitation.Image = Resources.Destination;

            #endregion

            #region Create Key

            // Key creation runs its event in the background. The wizard is built in
            // CreateKeyCompleted, on the UI thread.
            _bwCreateKey.DoWork += (_, _) => CreateKey.Invoke(this, EventArgs.Empty);
            _bwCreateKey.RunWorkerCompleted += CreateKeyCompleted;

            _ucSettingItems.lblCreateKey.Click += (_, _) =>
            {
                if (UtilsDesktopApp.HasBackupService)
                {
                    // RunWorkerAsync throws on a busy worker, so a second click during creation is
                    // ignored. The label stays disabled until CreateKeyCompleted re-enables it.
                    if (_bwCreateKey.IsBusy) return;
                    progressPanelPbTop.Visible = true;
                    _ucSettingItems.lblCreateKey.Enabled = false;
                    _bwCreateKey.RunWorkerAsync();
                }
                else
                {
                    UtilsDesktopApp.ShowMessage("Your package does not include a backup service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };

            #endregion

            #region Backup Restore App Database

            _ucSettingItems.lblBackupRestoreAppDatabase.Click += (c, d) =>
            {
                if (UtilsDesktopApp.HasBackupService)
                {
                    // GetInstance returns one screen per owner. HashSet.Add returns false for a
                    // view already seen, so only the first click creates a presenter. The model
                    // and repository built on later clicks are simply dropped.
                    var view = BackupRestoreView.GetInstance(this);

                    IBackupRestoreModel model = new BackupRestoreModel(
                        new BaseTransferModel(),
                        new BaseCryptoModel(),
                        new BaseCommonModel());

                    IDestinationRepository repo = new DestinationRepository();
                    if (_viewsWithPresenter.Add(view))
                        new BackupRestorePresenter(view, model, repo);
                }
                else
                {
                    UtilsDesktopApp.ShowMessage("Your package does not include a backup service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };

            #endregion

            #region Log Email Sending

            _ucSettingItems.lblLogEmailSending.Click += (c, d) =>
            {
                if (UtilsDesktopApp.HasBackupService)
                {
                    var view = SendLogToEmailView.GetInstance(this);
                    ISettingRepository repo = new SettingRepository();
                    if (_viewsWithPresenter.Add(view))
                        new SendLogToEmailPresenter(view, repo);
                }
                else
                {
                    UtilsDesktopApp.ShowMessage("Your package does not include a backup service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };

            #endregion

            #region Diagnostics

            _ucSettingItems.lblDiagnostics.Click += (c, d) =>
            {
                // Diagnostics, remote settings and agent info get a fresh view and presenter on
                // every click, so they are not tracked in _viewsWithPresenter.
                var view = new SupportDiagnosticsView();

                ISupportDiagnosticsModel model = new SupportDiagnosticsModel();

                new SupportDiagnosticsPresenter(view, model);
            };

            #endregion

            #region Remote

            _ucSettingItems.lblRemote.Click += (c, d) =>
            {
                var view = new RemoteSettingView();

                IRemoteSettingModel model = new RemoteSettingModel();

                IRemoteSettingRepository repo = new RemoteSettingRepository();

                new RemoteSettingPresenter(view, model, repo);
            };


            #endregion

            #region Info Agent

            _ucSettingItems.lblAgent.Click += (c, d) =>
            {
                var view = new MainServiceInfoView();

                IMainServiceInfoRepository repo = new MainServiceInfoRepository();

                new MainServiceInfoPresenter(view, repo);
            };

            #endregion

            #region Change Account

            _ucProfile.lblAccountInfo.Click += (c, d) =>
            {
                if (UtilsDesktopApp.HasBackupService)
                {
                    var view = AccountInfoView.GetInstance(this);

                    IAccountInfoModel model = new AccountInfoModel(
                        new BaseTransferModel(),
                        new BaseCryptoModel(),
                        new BaseCommonModel());

                    ISettingRepository repo = new SettingRepository();
                    IDestinationRepository repo2 = new DestinationRepository();
                    if (_viewsWithPresenter.Add(view))
                        new AccountInfoPresenter(view, model, repo, repo2);
                    // Toggles the profile panel after opening account info.
                    ShowProfileMenu();
                }
                else
                {
                    UtilsDesktopApp.ShowMessage("Your package does not include a backup service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };

            #endregion

            #region Reload Service

            // Opens the login dialog in LoadService mode. IsLoadService is read right after the
            // presenter is built. When it is true, only the limitation labels are refreshed from
            // the current properties; no load worker is started here.
            _ucProfile.lblLoadService.Click += (c, d) =>
            {
                ShowProfileMenu();
                var view = new LoginView(LoginView.ActiveButton.LoadService);
                IMainModel model = new MainModel(
                    new BaseTransferModel(),
                    new BaseCryptoModel(),
                    new BaseCommonModel());

                ISettingRepository repo = new SettingRepository();
                IDestinationRepository repo2 = new DestinationRepository();
                IRemoteSettingModel remoteSettingModel = new RemoteSettingModel();
                ISupportDiagnosticsModel supportDiagnosticModel = new SupportDiagnosticsModel();
                IServerRepository serverRepository = new ServerRepository();
                var presenter = new LoginPresenter(view, model, repo, repo2, remoteSettingModel, supportDiagnosticModel, serverRepository);

                if (presenter.IsLoadService)
                    SetLimitationEffect();
            };

            #endregion

            #region Recover Service

            // Same dialog in RecoveryService mode, gated on the backup service. A reported
            // recovery ends the application.
            _ucProfile.lblRecoverySerrvice.Click += (c, d) =>
            {
                if (UtilsDesktopApp.HasBackupService)
                {
                    ShowProfileMenu();
                    var view = new LoginView(LoginView.ActiveButton.RecoveryService);
                    IMainModel model = new MainModel(
                        new BaseTransferModel(),
                        new BaseCryptoModel(),
                        new BaseCommonModel());

                    ISettingRepository repo = new SettingRepository();
                    IDestinationRepository repo2 = new DestinationRepository();
                    IRemoteSettingModel remoteSettingModel = new RemoteSettingModel();
                    ISupportDiagnosticsModel supportDiagnosticModel = new SupportDiagnosticsModel();
                    IServerRepository serverRepository = new ServerRepository();

                    var presenter = new LoginPresenter(view, model, repo, repo2, remoteSettingModel, supportDiagnosticModel, serverRepository);

                    if (presenter.IsRecoverService)
                        System.Windows.Forms.Application.Exit();
                }
                else
                {
                    UtilsDesktopApp.ShowMessage("Your package does not include a backup service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };

            #endregion

            #region  Underline setting labels on hover

            // The six settings entries underline while the mouse is over them.
            _ucSettingItems.lblLogEmailSending.MouseEnter += MouseEnterEvent;
            _ucSettingItems.lblLogEmailSending.MouseLeave += MouseLeaveEvent;
            _ucSettingItems.lblBackupRestoreAppDatabase.MouseEnter += MouseEnterEvent;
            _ucSettingItems.lblBackupRestoreAppDatabase.MouseLeave += MouseLeaveEvent;
            _ucSettingItems.lblCreateKey.MouseEnter += MouseEnterEvent;
            _ucSettingItems.lblCreateKey.MouseLeave += MouseLeaveEvent;
            _ucSettingItems.lblRemote.MouseEnter += MouseEnterEvent;
            _ucSettingItems.lblRemote.MouseLeave += MouseLeaveEvent;
            _ucSettingItems.lblDiagnostics.MouseEnter += MouseEnterEvent;
            _ucSettingItems.lblDiagnostics.MouseLeave += MouseLeaveEvent;
            _ucSettingItems.lblAgent.MouseEnter += MouseEnterEvent;
            _ucSettingItems.lblAgent.MouseLeave += MouseLeaveEvent;

            #endregion

            #region Profile

            // Clicking the profile name or its panel toggles the profile dropdown.
            _ucProfile.lblProfile.Click += (_, _) =>
            {
                ShowProfileMenu();
            };

            _ucProfile.panelMain.Click += (_, _) =>
            {
                ShowProfileMenu();
            };

            // Exit() stores the answer in _isExiting, so the Closing raised by Application.Exit
            // does not ask again. On No, the dropdown is toggled shut.
            _ucProfile.lblLogout.Click += (_, _) =>
            {
                if (Exit())
                    System.Windows.Forms.Application.Exit();
                else
                    ShowProfileMenu();
            };

            #endregion

            #region Notify And Exit And Resize Form

            Closing += (_, e) =>
            {
                // Application.Exit raises Closing once more (under Mono even while it runs, which
                // asked again without end): the answer given is kept.
                if (_isExiting) return;
                if (Exit())
                {
                    // Set before Application.Exit so the Closing it raises returns at once.
                    _isExiting = true;
                    System.Windows.Forms.Application.Exit();
                }
                else
                    e.Cancel = true;
            };

            // Exit from the tray icon's context menu.
            cmsitemExit.Click += (_, _) =>
            {
                if (Exit())
                    System.Windows.Forms.Application.Exit();
            };

            Resize += (_, _) =>
            {
                // Minimizing hides the form from the taskbar and shows the tray icon.
                // Double-clicking the icon restores the form maximized.
                if (WindowState != FormWindowState.Minimized) return;
                Hide();
                notifyIconMain.Visible = true;
            };

            notifyIconMain.MouseDoubleClick += (_, _) =>
            {
                Show();
                WindowState = FormWindowState.Maximized;
                notifyIconMain.Visible = false;
            };

            #endregion

            #region Load Service

            // Both load workers raise LoadServiceFromDb. They differ only in which completion
            // handler follows.
            _bwLoadServiceFromDb.DoWork += (_, _) => LoadServiceFromDb.Invoke(this, EventArgs.Empty);
            _bwLoadServiceFromDb.RunWorkerCompleted += LoadServiceFromDbCompleted;
            _bwLoadNewDefaultServiceFromDb.DoWork += (_, _) => LoadServiceFromDb.Invoke(this, EventArgs.Empty);
            _bwLoadNewDefaultServiceFromDb.RunWorkerCompleted += LoadNewDefaultServiceFromDbCompleted;
            _bwCheckHasService.DoWork += (_, _) => CheckHasService.Invoke(this, EventArgs.Empty);
            _bwCheckHasService.RunWorkerCompleted += CheckHasServiceCompleted;
            // Startup chain: recovery, then GettingReadyToStart, then LoadServiceFromDb, each
            // started from the previous one's completion. The main progress panel covers the form
            // until LoadServiceFromDbCompleted hides it.
            Load += (_, _) =>
            {
                if (!_bwRecoveryInnerDatabase.IsBusy)
                    _bwRecoveryInnerDatabase.RunWorkerAsync();

                progressPanelPbMain.Visible = true;
                // Raised synchronously here. The label is filled later from RemoteId in
                // LoadServiceFromDbCompleted.
                LoadRustDeskId.Invoke(this, EventArgs.Empty);
            };

            #endregion

            #region Check Limitation

            // Sleeps 12 hours before each check, then raises the event and redraws the limitation
            // boxes. The loop never ends, so the worker stays busy once started.
            _bwCheckServiceLimitation.DoWork += (_, _) =>
            {
                while (true)
                {
                    Thread.Sleep(TimeSpan.FromHours(12));
                    CheckServiceLimitation.Invoke(this, EventArgs.Empty);
                    SetLimitationEffect();
                }
            };

            // One-shot variant of the same check. Its completion redraws the boxes on the UI
            // thread.
            _bwCheckServiceLimitationManually.DoWork += (_, _) => CheckServiceLimitation.Invoke(this, EventArgs.Empty);
            _bwCheckServiceLimitationManually.RunWorkerCompleted += CheckServiceLimitationCompleted;

            #endregion

            #region Check Version App

            // Update chain: check, then download (if the user says Yes), then extract, then
            // install, then exit. Each step is started from the previous step's completion
            // handler.
            _bwCheckVersionApp.DoWork += (_, _) => CheckVersionApp.Invoke(this, EventArgs.Empty);
            _bwCheckVersionApp.RunWorkerCompleted += CheckVersionCompleted;
            _bwDownloadNewVersionApp.DoWork += (_, _) => DownloadNewVersionApp.Invoke(this, EventArgs.Empty);
            _bwDownloadNewVersionApp.RunWorkerCompleted += DownloadNewVersionAppCompleted;
            _bwInstallNewVersionApp.DoWork += (_, _) => InstallNewVersionApp.Invoke(this, EventArgs.Empty);
            _bwInstallNewVersionApp.RunWorkerCompleted += InstallNewVersionAppCompleted;

            #endregion

            #region GettingReadyToStart

            _bwGettingReadyToStart.DoWork += (_, _) => GettingReadyToStart.Invoke(this, EventArgs.Empty);
            _bwGettingReadyToStart.RunWorkerCompleted += GettingReadyToStartCompleted;
            _bwRecoveryInnerDatabase.DoWork += (_, _) => RecoveryInnerDatabase.Invoke(this, EventArgs.Empty);
            _bwRecoveryInnerDatabase.RunWorkerCompleted += RecoveryInnerDatabaseCompleted;

            #endregion

            #region Start Version and Download

            _lblAppVersion.Click += (c, d) =>
            {
                if (_bwCheckVersionApp.IsBusy) return;
                progressPanelPbTop.Visible = true;
                // Marks this check as user-started, so "You are using the latest version" may be
                // shown.
                _isClickedCheckAppVersion = true;
                _bwCheckVersionApp.RunWorkerAsync();
            };

            #endregion

            #region Remote ID

            // The Remote ID label opens the same remote settings screen as the settings entry.
            lblRemoteId.Click += (_, _) =>
            {
                var view = new RemoteSettingView();
                IRemoteSettingModel model = new RemoteSettingModel();
                IRemoteSettingRepository repo = new RemoteSettingRepository();
                new RemoteSettingPresenter(view, model, repo);
            };

            #endregion
        }

        /// <summary>
        /// Starts GettingReadyToStart once recovery has finished. Completion only sequences the
        /// steps; the next step does not depend on the recovery's outcome.
        /// </summary>
        private void RecoveryInnerDatabaseCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _bwGettingReadyToStart.RunWorkerAsync();
        }

        /// <summary>
        /// IsFirstLoad must be set before the load starts, because LoadServiceFromDbCompleted reads
        /// it to pick the initial screen.
        /// </summary>
        private void GettingReadyToStartCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsFirstLoad = true;
            _bwLoadServiceFromDb.RunWorkerAsync();
        }

        /// <summary>
        /// Asks first. When the user confirms but a check is already running, nothing changes.
        /// Otherwise both boxes show "Updating..." until CheckServiceLimitationCompleted rewrites
        /// them.
        /// </summary>
        private void UpdateServiceLimitationManually(object sender, EventArgs e)
        {
            if (UtilsDesktopApp.ShowMessage("Are you sure to update?", Project.Project_Name, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes) return;
            if (_bwCheckServiceLimitationManually.IsBusy) return;
            ucInfoExpirationDate.lblValue.Text = @"Updating...";
            ucInfoFreeSpace.lblValue.Text = @"Updating...";
            _bwCheckServiceLimitationManually.RunWorkerAsync();
        }

        private void CheckServiceLimitationCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetLimitationEffect();
        }

        /// <summary>
        /// Re-enables the Create Key entry, then opens a one-page wizard with the UcCreateKey
        /// control filling the page. IsGenerateCrypto, set during the CreateKey event, picks the
        /// button caption.
        /// </summary>
        private void CreateKeyCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPbTop.Visible = false;
            _ucSettingItems.lblCreateKey.Enabled = true;

            var pageUcCreateKey = new WizardPagePb
            {
                Title = @"Create PrivateKeyString",
                Description = @"To generate the encryption key, you must use the options below"
            };

            pageUcCreateKey.Controls.Add(new UcCreateKey { Dock = DockStyle.Fill });
            var view = new CreateKeyWizardView(new List<WizardPagePb> { pageUcCreateKey }, IsGenerateCrypto ? "Regenerate" : "Generate");
            ICreateKeyModel model = new CreateKeyModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel());
            ISettingRepository settingRepository = new SettingRepository();
            IDestinationRepository destinationRepository = new DestinationRepository();

            new CreateKeyWizardPresenter(view, model, settingRepository, destinationRepository);
        }

        /// <summary>
        /// Expanding sets the top panel height so the profile control shows down to its logout
        /// label. Collapsing restores the DPI-padded height from InitializeMenuButtons; at 120 DPI
        /// that is the strip height plus 6, from 6.25 cut to an integer.
        /// </summary>
        private void ShowProfileMenu()
        {
            _isShowUcProfile = !_isShowUcProfile;

            if (_isShowUcProfile)
            {
                sidePanelUp.Height = _ucProfile.lblLogout.Location.Y + _ucProfile.sidePanelUp.Height;
            }
            else
            {
                using var graphic = _ucProfile.sidePanelUp.CreateGraphics();
                var result = graphic.DpiX / 96 * 5;
                sidePanelUp.Height = _ucProfile.sidePanelUp.Height + (int)result;
            }
        }

        /// <summary>
        /// Once the install work has returned, the application quits so the new files can take
        /// over.
        /// </summary>
        private void InstallNewVersionAppCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Static: these touch only the sender. A sender that is not a LabelPb is ignored.
        /// </summary>
        private static void MouseEnterEvent(object sender, EventArgs e)
        {
            if (sender is not LabelPb lblPb) return;
            lblPb.Appearance.FontStyleDelta = FontStyle.Underline;
        }

        private static void MouseLeaveEvent(object sender, EventArgs e)
        {
            if (sender is not LabelPb lblPb) return;
            lblPb.Appearance.FontStyleDelta = FontStyle.Regular;
        }

        /// <summary>
        /// Shared first Click handler of every menu button except Logout.
        /// </summary>
        private void toolStrip_Click(object sender, EventArgs e)
        {
            ChangeMenuButtonView(sender);
        }

        /// <summary>
        /// Resets every hosted ButtonPb to transparent with a 7.8 font and the settings control to
        /// white. It then highlights the sender, when it is a ButtonPb, in bold 9 and collapses the
        /// settings list. LoadServiceFromDbCompleted also calls it directly to highlight the first
        /// screen's button.
        /// </summary>
        private void ChangeMenuButtonView(object sender)
        {
            foreach (ToolStripItem item in leftMenu.Items)
            {
                // The logo and the version labels are hosted too, but their controls match neither
                // case and are left as they are.
                if (item is not ToolStripControlHost hostControl) continue;
                switch (hostControl.Control)
                {
                    case ButtonPb btnPb:
                        btnPb.Appearance.BackColor = Color.Transparent;
                        btnPb.Appearance.Font = new Font(Project.Project_Font, (float)7.8);
                        break;

                    case UcSettingItems btnPb:
                        btnPb.panelMain.BackColor = Color.White;
                        btnPb.btnSetting.Appearance.BackColor = Color.White;
                        btnPb.btnSetting.Font = new Font(Project.Project_Font, (float)7.8);
                        break;
                }
            }

            if (sender is ButtonPb btn)
            {
                btn.Appearance.BackColor = Color.FromArgb(241, 249, 249);
                btn.Appearance.Font = new Font(Project.Project_Font, 9, FontStyle.Bold);
                ShowPopupSettingItems(false);
            }
        }

        private void toolStrip_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void toolStrip_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs only after a successful download. The user is told first, then the zip beside the
        /// running assembly is extracted, overwriting files, into a folder of the same base name.
        /// The install worker starts only if that folder exists.
        /// </summary>
        private void DownloadNewVersionAppCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!IsDownloadSuccessfully) return;

            UtilsDesktopApp.ShowMessage("The program will close, please run the program again after the installation is complete.", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            var downloadedFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PbDesktopApp.zip";
            var extractedFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PbDesktopApp";
            ZipFile.ExtractToDirectory(downloadedFileName, extractedFileName, true);
            if (!Directory.Exists(extractedFileName)) return;
            _bwInstallNewVersionApp.RunWorkerAsync();
        }

        /// <summary>
        /// Outcomes, in order: connection failure, then a new version (offer a download), then an
        /// inner-database update (notice and cleanup), then nothing new (message only for a
        /// user-started check).
        /// </summary>
        private void CheckVersionCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPbTop.Visible = false;
            if (!IsCheckVersionAppConnect)
            {
              UtilsDesktopApp.ShowMessage("Connection Failed", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
              return;
            }

            if (IsExistNewVersionApp)
            {
                var result = UtilsDesktopApp.ShowMessage(UpdateMessage, Project.Project_Name, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information);

                switch (result)
                {
                    case DialogResult.Yes:
                        // The download starts before the label changes. The label only reports
                        // that a download is under way.
                        _bwDownloadNewVersionApp.RunWorkerAsync();
                        _lblAppDownload.Text = @"Downloading App...";
                        break;
                    case DialogResult.No:
                    {
                        // Declining a forcible update closes the application. Declining a normal
                        // one just returns.
                        if (VersionApp.IsUpdateForcible)
                            System.Windows.Forms.Application.Exit();
                        break;
                    }
                }
            }
            else if (IsUpdateAppVersionInInnerDatabase)
            {
                UtilsDesktopApp.ShowMessage(UpdateMessage, Project.Project_Name, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                // Removes the update zip and the extracted folder left from an earlier download,
                // when they exist.
                var downloadedFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PbDesktopApp.zip";

                if (File.Exists(downloadedFileName))
                    File.Delete(downloadedFileName);

                var extractedFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\PbDesktopApp";

                if (Directory.Exists(extractedFileName))
                    Directory.Delete(extractedFileName, true);
            }
            else
            {
                // The automatic check after loading shows nothing when no update exists. The flag
                // is cleared only after the message has been shown.
                if (!_isClickedCheckAppVersion) return;
                UtilsDesktopApp.ShowMessage("You are using the latest version", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _isClickedCheckAppVersion = false;
            }
        }

        /// <summary>
        /// Runs after every full load. The version label is updated first, whatever the result.
        /// </summary>
        private void LoadServiceFromDbCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _lblAppVersion.Text = @"App Version: " + CurrentVersionApp;
            progressPanelPbMain.Visible = false;

            // Failure shows "No service!" and opens the login dialog. When the user loads a
            // service there, the same worker runs again, and this handler runs once more.
            // Otherwise the application exits. This repeats until a load succeeds or the user
            // gives up.
            if (!IsSuccessLoadService)
            {
                ucInfoExpirationDate.lblValue.Text = @"No service!";
                ucInfoFreeSpace.lblValue.Text = @"No service!";
                var view = new LoginView(LoginView.ActiveButton.LoadService);
                IMainModel model = new MainModel(
                    new BaseTransferModel(),
                    new BaseCryptoModel(),
                    new BaseCommonModel());

                ISettingRepository repo = new SettingRepository();
                IDestinationRepository repo2 = new DestinationRepository();
                IRemoteSettingModel remoteSettingModel = new RemoteSettingModel();
                ISupportDiagnosticsModel supportDiagnosticModel = new SupportDiagnosticsModel();
                IServerRepository serverRepository = new ServerRepository();
                var presenter = new LoginPresenter(view, model, repo, repo2, remoteSettingModel, supportDiagnosticModel, serverRepository);
                if (!presenter.IsLoadService)
                {
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                else
                {
                    _bwLoadServiceFromDb.RunWorkerAsync();
                    return;
                }
            }

            // The menu is enabled only on a successful load, by CheckHasServiceCompleted.
            _bwCheckHasService.RunWorkerAsync();

            if (IsFirstLoad)
            {
                IsFirstLoad = false;

                // On the first load only, the Job screen opens for a backup-type service and the
                // Service screen otherwise, with the matching menu button highlighted.
                if (ServiceTypeIsBackup)
                {
                    ShowJobView();
                    ChangeMenuButtonView(_btnJob);
                }
                else
                {
                    ShowServiceView();
                    ChangeMenuButtonView(_btnService);
                }
            }

            // Limitation and version checks start after every successful load, skipped when the
            // same worker is still running.
            if (!_bwCheckServiceLimitationManually.IsBusy)
                _bwCheckServiceLimitationManually.RunWorkerAsync();
            if (!_bwCheckVersionApp.IsBusy)
                _bwCheckVersionApp.RunWorkerAsync();

            _ucProfile.lblProfile.Text = EmailProfile;
            lblRemoteId.Text = $@"Remote ID: {RemoteId}";
            // An expired service toggles the profile panel, which holds the account and service
            // entries.
            if (IsExpire) ShowProfileMenu();
        }

        /// <summary>
        /// Completion for LoadNewDefaultService. It refreshes the limitation boxes and profile text
        /// only; it does not choose a screen, enable the menu or check versions.
        /// </summary>
        private void LoadNewDefaultServiceFromDbCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!_bwCheckServiceLimitationManually.IsBusy)
                _bwCheckServiceLimitationManually.RunWorkerAsync();
            _ucProfile.lblProfile.Text = EmailProfile;

            if (IsExpire)
                ShowProfileMenu();
        }

        /// <summary>
        /// Enables each hosted ButtonPb and the settings control. The free-space box is shown only
        /// when the package includes the backup service.
        /// </summary>
        private void CheckHasServiceCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (ToolStripItem item in leftMenu.Items)
            {
                if (item is not ToolStripControlHost hostControl) continue;
                switch (hostControl.Control)
                {
                    case ButtonPb btnPb:
                        btnPb.Enabled = true;
                        break;

                    case UcSettingItems btnPb:
                        btnPb.Enabled = true;
                        break;
                }
            }

            ucInfoFreeSpace.Visible = UtilsDesktopApp.HasBackupService;
        }

        /// <summary>
        /// Worked cases: FreeSpace -1 gives "Failed", and an expiry of 5 March 2025 gives
        /// "03/05/2025". The red colour is applied when IsExpire is true; no branch here sets it
        /// back.
        /// </summary>
        private void SetLimitationEffect()
        {
            ucInfoFreeSpace.lblValue.Text = FreeSpace == -1
                ? @"Failed"
                : UtilsDesktopApp.FormatFreeSpace(FreeSpace);

            ucInfoExpirationDate.lblValue.Text = $@"{ExpirationDate:MM/dd/yyyy}";
            if (IsExpire) ucInfoExpirationDate.lblValue.ForeColor = Color.FromArgb(169, 62, 57);
        }

        private bool Exit()
        {
            // The default button is No, so pressing Enter does not close the app. The answer is
            // kept, so the Closing that Application.Exit raises after a Logout does not ask again.
            return _isExiting = UtilsDesktopApp.ShowMessage("Are you sure to exit the app?", Project.Project_Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>
        /// Runs after toolStrip_Click on the settings button, so the list is expanded after the
        /// reset collapsed it.
        /// </summary>
        private void ShowPopupEvent(object sender, EventArgs e)
        {
            ShowPopupSettingItems(true);
        }

        /// <summary>
        /// Collapses to one button height, then, when showing, stretches down to lblAgent's top
        /// plus one button height. The entries above the agent label become visible.
        /// </summary>
        private void ShowPopupSettingItems(bool isShow)
        {
            _ucSettingItems.Height = _btnJob.Height;
            _ucSettingItems.btnSetting.Height = _btnJob.Height;

            if (isShow)
                _ucSettingItems.Height = _ucSettingItems.lblAgent.Location.Y + _ucSettingItems.btnSetting.Height;
        }

        /// <summary>
        /// Click handler of the Logout menu button. Exit() stores the answer, so the Closing that
        /// follows does not ask again.
        /// </summary>
        private void Logout(object sender, EventArgs e)
        {
            if (Exit())
                System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Destination, Agent, Source and Job are gated on the backup service. Each is one screen
        /// per owner and gets its presenter once through _viewsWithPresenter.
        /// </summary>
        private void ShowDestinationViewEvent(object sender, EventArgs e)
        {
            if (UtilsDesktopApp.HasBackupService)
            {
                var view = DestinationView.GetInstance(this);
                IDestinationModel model = new DestinationModel(
                    new BaseTransferModel(),
                    new BaseCryptoModel(),
                    new BaseCommonModel());

                IDestinationRepository repo = new DestinationRepository();
                if (_viewsWithPresenter.Add(view))
                    new DestinationPresenter(view, model, repo);
            }
            else
            {
                UtilsDesktopApp.ShowMessage("Your package does not include a backup service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ShowAgentViewEvent(object sender, EventArgs e)
        {
            if (UtilsDesktopApp.HasBackupService)
            {
                var view = AgentView.GetInstance(this);
                IAgentInfoRepository repo = new AgentInfoRepository();
                IInstallAgentModel model = new InstallAgentModel(
                    new BaseTransferModel(),
                    new BaseCryptoModel(),
                    new BaseCommonModel());

                if (_viewsWithPresenter.Add(view))
                    new AgentPresenter(view, repo, model);
            }
            else
            {
                UtilsDesktopApp.ShowMessage("Your package does not include a backup service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ShowSourceViewEvent(object sender, EventArgs e)
        {
            if (UtilsDesktopApp.HasBackupService)
            {
                var view = SourceView.GetInstance(this);
                ISourceRepository repo = new SourceRepository();
                if (_viewsWithPresenter.Add(view))
                    new SourcePresenter(view, repo);
            }
            else
            {
                UtilsDesktopApp.ShowMessage("Your package does not include a backup service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only the menu click is gated here. The first-load path calls ShowJobView directly.
        /// </summary>
        private void ShowJobViewEvent(object sender, EventArgs e)
        {
            if (UtilsDesktopApp.HasBackupService)
            {
                ShowJobView();
            }
            else
            {
                UtilsDesktopApp.ShowMessage("Your package does not include a backup service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The Service screen is not gated on any package feature.
        /// </summary>
        private void ShowServiceViewEvent(object sender, EventArgs e)
        {
            ShowServiceView();
        }

        /// <summary>
        /// Ticketing is gated on the support service, not the backup service.
        /// </summary>
        private void ShowTicketingViewEvent(object sender, EventArgs e)
        {
            if (UtilsDesktopApp.HasSupportService)
            {
                ShowTicketingView();
            }
            else
            {
                UtilsDesktopApp.ShowMessage("Your package does not include a support service!", Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds the model and repositories on every call. They reach a presenter only the first
        /// time this view instance is added to _viewsWithPresenter.
        /// </summary>
        private void ShowJobView()
        {
            var view = JobView.GetInstance(this);
            IJobModel model = new JobModel(
              new BaseTransferModel(),
              new BaseCryptoModel(),
              new BaseCommonModel());

            IJobRepository jobRepository = new JobRepository();
            IDestinationRepository destinationRepository = new DestinationRepository();
            if (_viewsWithPresenter.Add(view))
                new JobPresenter(view, model, jobRepository, destinationRepository);
        }

        private void ShowServiceView()
        {
            var view = ServiceView.GetInstance(this);
            ISettingRepository repo = new SettingRepository();
            if (_viewsWithPresenter.Add(view))
                new ServicePresenter(view, repo);
        }

        private void ShowTicketingView()
        {
            // Typed as the interface. The HashSet compares the underlying object, so the
            // one-presenter rule still holds.
            ITicketingView view = TicketingView.GetInstance(this);
            var settingRepository = new SettingRepository();
            ITicketingModel model = new TicketingModel();
            if (_viewsWithPresenter.Add(view))
                new TicketingPresenter(settingRepository, model, view);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Public entry point to reload the default service. A request made while a reload is
        /// running is dropped, not queued.
        /// </summary>
        public void LoadNewDefaultService()
        {
            if (!_bwLoadNewDefaultServiceFromDb.IsBusy)
                _bwLoadNewDefaultServiceFromDb.RunWorkerAsync();
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private NotifyIcon notifyIconMain;
        private ContextMenuStripPb cmsMain;
        private ToolStripMenuItem cmsitemExit;
        private MenuStrip leftMenu;
        private SidePanel sidePanelUp;
        private ProgressPanelPb progressPanelPbMain;
        private UcInfo ucInfoFreeSpace;
        private UcInfo ucInfoExpirationDate;
        private SidePanel sidePanel5;
        private SidePanel sidePanel4;
        private SidePanel sidePanelProfile;
        private ProgressPanelPb progressPanelPbTop;
        private LabelPb lblRemoteId;

        /// <summary>
        /// Disposes the designer container, which holds the tray icon, its menu, lblRemoteId and
        /// both progress panels, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 1200×443 client area with a fixed dialog border. Controls are added
        /// fill first, then top, then left, so WinForms docks the left menu and the top bar before
        /// the main progress panel fills the rest. The form is an MDI container, and the screens
        /// above are obtained by passing this form to GetInstance.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(MainView));
            notifyIconMain = new NotifyIcon(components);
            cmsMain = new ContextMenuStripPb(components);
            cmsitemExit = new ToolStripMenuItem();
            leftMenu = new MenuStrip();
            sidePanelUp = new SidePanel();
            lblRemoteId = new LabelPb(components);
            progressPanelPbTop = new ProgressPanelPb(components);
            sidePanel5 = new SidePanel();
            ucInfoFreeSpace = new UcInfo();
            sidePanel4 = new SidePanel();
            ucInfoExpirationDate = new UcInfo();
            sidePanelProfile = new SidePanel();
            progressPanelPbMain = new ProgressPanelPb(components);
            cmsMain.SuspendLayout();
            sidePanelUp.SuspendLayout();
            sidePanel5.SuspendLayout();
            sidePanel4.SuspendLayout();
            SuspendLayout();
            // 
            // notifyIconMain
            // 
            notifyIconMain.ContextMenuStrip = cmsMain;
            notifyIconMain.Icon = (Icon)resources.GetObject("notifyIconMain.Icon");
            // 
            // cmsMain
            // 
            cmsMain.Font = new Font(Project.Project_Font, 8.5f);
            cmsMain.ImageScalingSize = new Size(32, 32);
            cmsMain.Items.AddRange(new ToolStripItem[] { cmsitemExit });
            cmsMain.Name = "cmsMain";
            cmsMain.Size = new Size(96, 30);
            // 
            // cmsitemExit
            // 
            cmsitemExit.Font = new Font(Project.Project_Font, 8.25f);
            cmsitemExit.Image = (Image)resources.GetObject("cmsitemExit.Image");
            cmsitemExit.ImageScaling = ToolStripItemImageScaling.None;
            cmsitemExit.Name = "cmsitemExit";
            cmsitemExit.Size = new Size(95, 26);
            cmsitemExit.Text = "Exit";
            // 
            // leftMenu
            // 
            leftMenu.BackColor = Color.FromArgb(250, 250, 252);
            leftMenu.Dock = DockStyle.Left;
            leftMenu.ImageScalingSize = new Size(32, 32);
            leftMenu.Location = new Point(0, 0);
            leftMenu.Name = "leftMenu";
            leftMenu.Padding = new Padding(3, 1, 0, 1);
            leftMenu.Size = new Size(27, 443);
            leftMenu.TabIndex = 18;
            leftMenu.Text = "menuStrip1";
            // 
            // sidePanelUp
            // 
            sidePanelUp.AllowResize = false;
            sidePanelUp.Appearance.BackColor = Color.FromArgb(250, 250, 252);
            sidePanelUp.Appearance.Options.UseBackColor = true;
            sidePanelUp.BorderThickness = 0;
            sidePanelUp.Controls.Add(lblRemoteId);
            sidePanelUp.Controls.Add(progressPanelPbTop);
            sidePanelUp.Controls.Add(sidePanel5);
            sidePanelUp.Controls.Add(sidePanel4);
            sidePanelUp.Controls.Add(sidePanelProfile);
            sidePanelUp.Dock = DockStyle.Top;
            sidePanelUp.Location = new Point(27, 0);
            sidePanelUp.Margin = new Padding(1);
            sidePanelUp.Name = "sidePanelUp";
            sidePanelUp.Size = new Size(1173, 35);
            sidePanelUp.TabIndex = 23;
            sidePanelUp.Text = "sidePanel2";
            // 
            // lblRemoteId
            // 
            lblRemoteId.Appearance.Font = new Font(Project.Project_Font, 10f, FontStyle.Bold);
            lblRemoteId.Appearance.ForeColor = Color.FromArgb(133, 62, 150);
            lblRemoteId.Appearance.Options.UseFont = true;
            lblRemoteId.Appearance.Options.UseForeColor = true;
            lblRemoteId.Cursor = Cursors.Hand;
            lblRemoteId.Location = new Point(10, 7);
            lblRemoteId.Name = "lblRemoteId";
            lblRemoteId.Size = new Size(145, 16);
            lblRemoteId.TabIndex = 34;
            lblRemoteId.Text = "Remote ID Loading...";
            // 
            // progressPanelPbTop
            // 
            progressPanelPbTop.Appearance.BackColor = Color.Transparent;
            progressPanelPbTop.Appearance.Options.UseBackColor = true;
            progressPanelPbTop.AppearanceCaption.Font = new Font(Project.Project_Font, 8f);
            progressPanelPbTop.AppearanceCaption.Options.UseFont = true;
            progressPanelPbTop.AppearanceDescription.Font = new Font(Project.Project_Font, 7f);
            progressPanelPbTop.AppearanceDescription.Options.UseFont = true;
            progressPanelPbTop.AutoHeight = true;
            progressPanelPbTop.AutoWidth = true;
            progressPanelPbTop.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPbTop.Dock = DockStyle.Right;
            progressPanelPbTop.Location = new Point(397, 0);
            progressPanelPbTop.Margin = new Padding(1);
            progressPanelPbTop.Name = "progressPanelPbTop";
            progressPanelPbTop.Size = new Size(100, 35);
            progressPanelPbTop.TabIndex = 33;
            progressPanelPbTop.Text = "progressPanelPb1";
            progressPanelPbTop.Visible = false;
            // 
            // sidePanel5
            // 
            sidePanel5.AllowResize = false;
            sidePanel5.Appearance.BackColor = Color.Transparent;
            sidePanel5.Appearance.Options.UseBackColor = true;
            sidePanel5.BorderThickness = 0;
            sidePanel5.Controls.Add(ucInfoFreeSpace);
            sidePanel5.Dock = DockStyle.Right;
            sidePanel5.Location = new Point(497, 0);
            sidePanel5.Margin = new Padding(2, 1, 2, 1);
            sidePanel5.Name = "sidePanel5";
            sidePanel5.Size = new Size(228, 35);
            sidePanel5.TabIndex = 32;
            sidePanel5.Text = "sidePanel5";
            // 
            // ucInfoFreeSpace
            // 
            ucInfoFreeSpace.AutoSize = true;
            ucInfoFreeSpace.Dock = DockStyle.Fill;
            ucInfoFreeSpace.Location = new Point(0, 0);
            ucInfoFreeSpace.Margin = new Padding(1);
            ucInfoFreeSpace.Name = "ucInfoFreeSpace";
            ucInfoFreeSpace.PicBox = null;
            ucInfoFreeSpace.RightToLeft = RightToLeft.No;
            ucInfoFreeSpace.Size = new Size(228, 35);
            ucInfoFreeSpace.TabIndex = 27;
            ucInfoFreeSpace.TitleText = "Weldetor Free Space:";
            ucInfoFreeSpace.ValueText = "Updating...";
            // 
            // sidePanel4
            // 
            sidePanel4.AllowResize = false;
            sidePanel4.Appearance.BackColor = Color.Transparent;
            sidePanel4.Appearance.Options.UseBackColor = true;
            sidePanel4.BorderThickness = 0;
            sidePanel4.Controls.Add(ucInfoExpirationDate);
            sidePanel4.Dock = DockStyle.Right;
            sidePanel4.Location = new Point(725, 0);
            sidePanel4.Margin = new Padding(2, 1, 2, 1);
            sidePanel4.Name = "sidePanel4";
            sidePanel4.Size = new Size(201, 35);
            sidePanel4.TabIndex = 31;
            sidePanel4.Text = "sidePanel4";
            // 
            // ucInfoExpirationDate
            // 
            ucInfoExpirationDate.AutoSize = true;
            ucInfoExpirationDate.Dock = DockStyle.Fill;
            ucInfoExpirationDate.Location = new Point(0, 0);
            ucInfoExpirationDate.Margin = new Padding(1);
            ucInfoExpirationDate.Name = "ucInfoExpirationDate";
            ucInfoExpirationDate.PicBox = null;
            ucInfoExpirationDate.RightToLeft = RightToLeft.No;
            ucInfoExpirationDate.Size = new Size(201, 35);
            ucInfoExpirationDate.TabIndex = 2;
            ucInfoExpirationDate.TitleText = "Expiration Date:";
            ucInfoExpirationDate.ValueText = "Updating...";
            // 
            // sidePanelProfile
            // 
            sidePanelProfile.AllowResize = false;
            sidePanelProfile.Appearance.BackColor = Color.Transparent;
            sidePanelProfile.Appearance.Options.UseBackColor = true;
            sidePanelProfile.BorderThickness = 0;
            sidePanelProfile.Dock = DockStyle.Right;
            sidePanelProfile.Location = new Point(926, 0);
            sidePanelProfile.Margin = new Padding(2, 1, 2, 1);
            sidePanelProfile.Name = "sidePanelProfile";
            sidePanelProfile.Size = new Size(247, 35);
            sidePanelProfile.TabIndex = 30;
            sidePanelProfile.Text = "sidePanelProfile";
            // 
            // progressPanelPbMain
            // 
            progressPanelPbMain.Appearance.BackColor = Color.White;
            progressPanelPbMain.Appearance.Options.UseBackColor = true;
            progressPanelPbMain.AppearanceCaption.Font = new Font(Project.Project_Font, 8f);
            progressPanelPbMain.AppearanceCaption.Options.UseFont = true;
            progressPanelPbMain.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5f);
            progressPanelPbMain.AppearanceDescription.Options.UseFont = true;
            progressPanelPbMain.AutoHeight = true;
            progressPanelPbMain.AutoWidth = true;
            progressPanelPbMain.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPbMain.Dock = DockStyle.Fill;
            progressPanelPbMain.Location = new Point(27, 35);
            progressPanelPbMain.Margin = new Padding(1);
            progressPanelPbMain.Name = "progressPanelPbMain";
            progressPanelPbMain.Size = new Size(1173, 408);
            progressPanelPbMain.TabIndex = 25;
            progressPanelPbMain.Text = "progressPanelPb1";
            progressPanelPbMain.Visible = false;
            // 
            // MainView
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1200, 443);
            Controls.Add(progressPanelPbMain);
            Controls.Add(sidePanelUp);
            Controls.Add(leftMenu);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            IsMdiContainer = true;
            Margin = new Padding(3, 1, 3, 1);
            Name = "MainView";
            cmsMain.ResumeLayout(false);
            sidePanelUp.ResumeLayout(false);
            sidePanelUp.PerformLayout();
            sidePanel5.ResumeLayout(false);
            sidePanel5.PerformLayout();
            sidePanel4.ResumeLayout(false);
            sidePanel4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
