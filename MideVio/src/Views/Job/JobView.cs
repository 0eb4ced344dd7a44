/*
 * Shows the job list in a DevExpress grid hosted as an MDI child, and lets the user add, edit,
 * delete, activate or deactivate, start or stop, restore and inspect jobs. Each slow action has
 * its own BackgroundWorker whose DoWork only raises one of this view's events. Its completion
 * handler then reads back properties such as JobList, IsSuccess, Message, JobResponse and
 * EditJobDto, which are set outside this class, and updates the grid on the UI thread. The first
 * completed load adds two unbound columns, styles the grid and starts a polling loop that re-reads
 * the list every minute. Clicking an Actions cell records the row's job, requests its status, and
 * only then pops up the context menu whose items act on SelectedJobId.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MideVio.Enums;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Job;
using MideVio.Models.Job;
using MideVio.Models.JobLogs;
using MideVio.Models.Job.Email;
using MideVio.Models.Restore;
using MideVio.Models.Settings;
using MideVio.Presenters;
using MideVio.Presenters.Common;
using MideVio.Properties;
using MideVio.Repository;
using MideVio.Views.JobDetails;
using MideVio.Views.JobWizard;
using MideVio.Views.Restore;
using MideVio.Views.UserControls.Job;
using PB_Components;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace MideVio.Views.Job
{
    /// <summary>
    /// Single-instance form reached through GetInstance; the constructor is private.
    /// </summary>
    public class JobView : Form, IJobView
    {
        #region Fields

        /// <summary>
        /// Becomes true after the first LoadCompleted has added the extra columns and started the
        /// polling loop, so later loads skip that one-time setup.
        /// </summary>
        private bool _isFirstLoad;
        /// <summary>
        /// One worker per action; the IsBusy checks in the click handlers use these to ignore a
        /// request while the same action is still running.
        /// </summary>
        private readonly BackgroundWorker _bwLoad;
        private readonly BackgroundWorker _bwDelete;
        private readonly BackgroundWorker _bwInactive;
        private readonly BackgroundWorker _bwShowJobActionItems;
        private readonly BackgroundWorker _bwStart;
        private readonly BackgroundWorker _bwCheckerRunningJobs;
        private readonly BackgroundWorker _bwLoadUpdate;

        /// <summary>
        /// Created at runtime by AddJobProcessStatusColumn and AddActionColumn, not by the designer
        /// code.
        /// </summary>
        private GridColumn _jobProgressStatusColumn;
        private GridColumn _jobActionsColumn;
        private RepositoryItemButtonEdit _showJobActionItemsButton;
        /// <summary>
        /// One progress bar item shared by every running row; CustomRowCellEdit hands it out per
        /// row.
        /// </summary>
        private RepositoryItemMarqueeProgressBar _jobProgressStatusProgressBar;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private ButtonPb btnAddJob;
        private DevExpress.XtraGrid.GridControl gridJobControl;
        private GridViewPb gridJobView;
        private ContextMenuStripPb cmsJobActions;
        private ToolStripMenuItem cmsItemEdit;
        private ToolStripMenuItem cmsItemDelete;
        private ToolStripMenuItem cmsItemInactive;
        private ToolStripMenuItem cmsItemStart;
        private ToolStripMenuItem cmsItemRestore;
        private ProgressPanelPb progressPanelPb;
        private ToolStripMenuItem cmsItemDetails;
        private ButtonPb btnRefresh;

        #endregion

        #region Singleton

        /// <summary>
        /// Held so repeated GetInstance calls reuse the open form until it is disposed.
        /// </summary>
        private static JobView _instance;

        #endregion

        #region Properties

        /// <summary>
        /// These properties carry data between this view and the event handlers. They are written
        /// while a worker's DoWork runs and read in the matching completion handler.
        /// </summary>
        public string Message { get; set; }
        public bool IsSuccess { get; set; }
        public IEnumerable<GetJobDto> JobList { get; set; }
        /// <summary>
        /// Set from the JobId cell when an Actions button is pressed; Delete, Inactive, Start,
        /// Restore and Details all act on this value.
        /// </summary>
        public int SelectedJobId { get; set; }
        public ActiveStatus ActivationStatusJob { get; set; }
        public ExecuteJobRequest JobRequest { get; set; }
        public ExecuteJobResponse JobResponse { get; set; }
        public JobDto EditJobDto { get; set; }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Raised from worker threads inside DoWork. CheckerRunningJobs is also raised on the UI
        /// thread from StartCompleted.
        /// </summary>
        public event EventHandler LoadJobs;
        public event EventHandler DeleteJob;
        public event EventHandler InactiveJob;
        public event EventHandler ShowJobActionItems;
        public event EventHandler StartJob;
        public event EventHandler CheckerRunningJobs;
        public event EventHandler LoadUpdateJob;

        #endregion

        #region Constructor

        /// <summary>
        /// The workers are created before InitializeEventHandlers because that method subscribes to
        /// them.
        /// </summary>
        private JobView()
        {
            _bwLoad = new BackgroundWorker();
            _bwDelete = new BackgroundWorker();
            _bwInactive = new BackgroundWorker();
            _bwShowJobActionItems = new BackgroundWorker();
            _bwStart = new BackgroundWorker();
            _bwCheckerRunningJobs = new BackgroundWorker();
            _bwLoadUpdate = new BackgroundWorker();

            // Lets the form's KeyDown see Ctrl+R even when the grid has focus.
            KeyPreview = true;

            InitializeComponent();
            InitializeEventHandlers();
        }

        #endregion

        #region Methods

        private void InitializeEventHandlers()
        {
            // The polling worker gets CancelAsync so its loop sees CancellationPending and exits
            // after its current sleep or check.
            Closed += (_, _) =>
            {
                _bwLoad.Dispose();
                _bwStart.Dispose();
                _bwDelete.Dispose();
                _bwInactive.Dispose();
                _bwShowJobActionItems.Dispose();
                _bwStart.Dispose();
                _bwCheckerRunningJobs.CancelAsync();
                _bwCheckerRunningJobs.Dispose();
                _bwLoadUpdate.Dispose();
            };

            _bwLoad.DoWork += (_, _) => LoadJobs(this, EventArgs.Empty);
            _bwLoad.RunWorkerCompleted += LoadCompleted;
            // The first load runs when the form loads; LoadCompleted hides the progress panel
            // again.
            Load += (_, _) =>
            {
                if (_bwLoad.IsBusy)
                    return;

                progressPanelPb.Visible = true;
                _bwLoad.RunWorkerAsync();
            };



            _bwDelete.DoWork += (_, _) => DeleteJob(this, EventArgs.Empty);
            _bwDelete.RunWorkerCompleted += DeleteCompleted;
            cmsItemDelete.Click += (_, _) =>
            {
                // Delete is refused while a start or stop request from this view is still in
                // flight.
                if (_bwStart.IsBusy)
                {
                    UtilsDesktopApp.ShowMessage("The job is running, please wait until it finishes!",
                        "SyvoLor Desktop", icon: MessageBoxIcon.Warning);
                    return;
                }

                if (_bwDelete.IsBusy)
                    return;

                // Button2 makes No the default, so pressing Enter does not delete.
                var dialogResult = UtilsDesktopApp.ShowMessage(
                    "Are you sure you want to delete the current job?\n\nAfter confirmation, all files related to this job will be deleted from the server!",
                        "SyvoLor Desktop", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
                    );

                if (dialogResult is not DialogResult.Yes)    
                    return;

                progressPanelPb.Visible = true;
                _bwDelete.RunWorkerAsync();
            };



            _bwInactive.DoWork += (_, _) => InactiveJob(this, EventArgs.Empty);
            _bwInactive.RunWorkerCompleted += InactiveCompleted;
            cmsItemInactive.Click += (_, _) =>
            {
                if (_bwInactive.IsBusy)
                    return;

                // The menu text is either "Active" or "Inactive", set by the Actions button
                // handler to the opposite of the row's current status.
                var dialogResult = UtilsDesktopApp.ShowMessage(
                    $"Are you sure you want to {cmsItemInactive.Text} this?",
                        "SyvoLor Desktop", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1
                    );

                if (dialogResult is not DialogResult.Yes)
                    return;

                progressPanelPb.Visible = true;
                _bwInactive.RunWorkerAsync();
            };



            // No menu item starts this worker; the Actions column button's MouseDown does.
            _bwShowJobActionItems.DoWork += (_, _) => ShowJobActionItems(this, EventArgs.Empty);
            _bwShowJobActionItems.RunWorkerCompleted += ShowJobActionItemsCompleted;



            _bwStart.DoWork += (_, _) => StartJob(this, EventArgs.Empty);
            _bwStart.RunWorkerCompleted += StartCompleted;
            cmsItemStart.Click += (_, _) =>
            {
                if (_bwStart.IsBusy)
                    return;

                // ShowJobActionItemsCompleted sets the text to "Stop" for a running job, so the
                // same menu item sends either request. No progress panel is shown for this action.
                JobRequest = cmsItemStart.Text == "Start" ? ExecuteJobRequest.Start : ExecuteJobRequest.Stop;
                _bwStart.RunWorkerAsync();
            };



            // Picks the editor for each Process Status cell. Rows whose IsRunningJob is true get
            // the shared marquee bar. Other rows get a plain text editor whose NullText shows
            // while the unbound cell has no value.
            gridJobView.CustomRowCellEdit += (_, e) =>
            {
                if (e.Column != _jobProgressStatusColumn)
                    return;

                if (!ShowProgressBar(e.RowHandle))
                    e.RepositoryItem = new RepositoryItemTextEdit { NullText = "The job is not running" };
                else
                    e.RepositoryItem = _jobProgressStatusProgressBar;
            };



            // Waits a minute before each check, so the first periodic refresh comes one minute
            // after the first load. The loop ends once the form closes and is started only from
            // the first LoadCompleted.
            _bwCheckerRunningJobs.WorkerSupportsCancellation = true;
            _bwCheckerRunningJobs.DoWork += (_, _) =>
            {
                while (!_bwCheckerRunningJobs.CancellationPending)
                {
                    Thread.Sleep(TimeSpan.FromMinutes(1));
                    // Checked again after the sleep so a close during that minute doesn't trigger
                    // one more status check.
                    if (_bwCheckerRunningJobs.CancellationPending)
                        break;
                    CheckerRunningJobs(this, EventArgs.Empty);
                    if (_bwCheckerRunningJobs.CancellationPending || IsDisposed)
                        break;
                    // DataSource and the grid may only be touched on the UI thread, so the refresh
                    // is marshalled there; Invoke blocks this worker until it finishes.
                    Invoke((MethodInvoker)(() =>
                    {
                        // The form may have closed between the check above and this delegate
                        // running.
                        if (_bwCheckerRunningJobs.CancellationPending || IsDisposed)
                            return;
                        LoadJobList();
                        gridJobView.RefreshData();
                    }));
                }
            };

            // No DTO is passed, so the wizard opens in add mode.
            btnAddJob.Click += (_, _) =>
                ShowJobWizard("Add Job");

            // Edit first fetches the job on a worker, then LoadUpdateCompleted opens the wizard
            // with EditJobDto.
            _bwLoadUpdate.DoWork += (_, _) => LoadUpdateJob(this, EventArgs.Empty);
            _bwLoadUpdate.RunWorkerCompleted += LoadUpdateCompleted;
            cmsItemEdit.Click += (_, _) =>
            {
                if (_bwLoadUpdate.IsBusy)
                    return;

                progressPanelPb.Visible = true;
                _bwLoadUpdate.RunWorkerAsync();
            };

            // Builds a RestorePresenter with fresh repositories for SelectedJobId; this view does
            // not keep the presenter instance.
            cmsItemRestore.Click += (_, _) =>
            {
                var restoreView = new RestoreView();
                IRestoreModel restoreModel = new RestoreModel();
                IJobLogRepository jobLogRepository = new JobLogRepository();
                IJobRepository jobRepository = new JobRepository();
                ISettingRepository settingRepository = new SettingRepository();
                IEmailJob emailJob = new EmailJob();
                IDestinationRepository destinationRepository = new DestinationRepository();

                new RestorePresenter(
                    restoreView, restoreModel, jobLogRepository, jobRepository, settingRepository,
                    emailJob, destinationRepository, SelectedJobId);
            };

            cmsItemDetails.Click += (_, _) =>
            {
                var jobDetailsView = new JobDetailsView();
                IJobLogRepository jobLogRepository = new JobLogRepository();
                IJobRepository jobRepository = new JobRepository();

                new JobDetailsPresenter(jobDetailsView, jobLogRepository, jobRepository, SelectedJobId);
            };

            // Same path as the initial load. Ctrl+R reaches it through PerformClick in
            // JobView_KeyDownRefresh.
            btnRefresh.Click += (_, _) =>
            {
                if (_bwLoad.IsBusy)
                    return;

                progressPanelPb.Visible = true;
                _bwLoad.RunWorkerAsync();
            };
        }

        /// <summary>
        /// Runs on the UI thread after LoadUpdateJob has had the chance to fill EditJobDto.
        /// </summary>
        private void LoadUpdateCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;
            ShowJobWizard("Edit Job", EditJobDto);
        }

        /// <summary>
        /// Builds a one-page wizard starting with UcJobFirst, in edit mode when jobDto is given.
        /// IsSaveDone is read right after the presenter is constructed. The job list reloads only
        /// when that flag is true and no load is already running.
        /// </summary>
        private void ShowJobWizard(string title, JobDto jobDto = null)
        {
            var pageClient1 = new WizardPagePb
            {
                Title = title,
                Description = "In this step, you will go to the next step according to the source type selection"
            };
            pageClient1.Controls.Add(
                new UcJobFirst { Dock = DockStyle.Fill });

            List<WizardPagePb> lstPages =
            [
                pageClient1
            ];

            var jobRepository = new JobRepository();
            IJobWizardView jobWizardView = jobDto is null
                ? new JobWizardView(lstPages, title)
                : new JobWizardView(lstPages, title, jobDto);
            IJobModel jobModel = new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel());
            IDestinationRepository destinationRepository = new DestinationRepository();

            var jobWizardPresenter = new JobWizardPresenter(jobRepository, jobWizardView, jobModel, destinationRepository);
            if (!jobWizardPresenter.IsSaveDone)
                return;

            if (_bwLoad.IsBusy)
                return;

            progressPanelPb.Visible = true;
            _bwLoad.RunWorkerAsync();
        }

        /// <summary>
        /// Reads the bound IsRunningJob field of the row; the cast expects that field to hold a
        /// bool.
        /// </summary>
        private bool ShowProgressBar(int rowHandle)
        {
            var isEnableProgressBar = (bool)gridJobView.GetRowCellValue(rowHandle, "IsRunningJob");

            return isEnableProgressBar;
        }

        /// <summary>
        /// Raises CheckerRunningJobs synchronously on the UI thread, then rebinds so the progress
        /// column reflects the new running state.
        /// </summary>
        private void StartCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CheckerRunningJobs(this, EventArgs.Empty);
            LoadJobList();
            gridJobView.RefreshData();
        }

        /// <summary>
        /// The list is rebound only on success, but Message is shown either way, with an icon
        /// matching IsSuccess.
        /// </summary>
        private void InactiveCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;

            if (IsSuccess)
            {
                LoadJobList();
                UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", icon: MessageBoxIcon.Information);
            }
            else
                UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", icon: MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same pattern as InactiveCompleted: rebinding only on success, and Message shown in both
        /// cases.
        /// </summary>
        private void DeleteCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;

            if (IsSuccess)
            {
                LoadJobList();
                UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", icon: MessageBoxIcon.Information);
            }
            else
                UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", icon: MessageBoxIcon.Error);
        }

        /// <summary>
        /// Every load rebinds the grid. On the first load the two columns must be added before
        /// EditColumns, which looks up "ProcessStatus" and sets widths by index. The polling worker
        /// is started only here, once, because RunWorkerAsync throws if the worker is already busy.
        /// </summary>
        private void LoadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;

            LoadJobList();

            if (_isFirstLoad)
                return;

            AddJobProcessStatusColumn();
            AddActionColumn();
            EditColumns();
            _bwCheckerRunningJobs.RunWorkerAsync();
            _isFirstLoad = true;
        }

        /// <summary>
        /// The column goes after all existing ones: with 9 bound columns, Columns.Count is 9, so
        /// VisibleIndex is 9. Its FieldName is what EditColumns uses to find it.
        /// </summary>
        private void AddJobProcessStatusColumn()
        {
            _jobProgressStatusColumn = new GridColumn();
            _jobProgressStatusColumn.Caption = "Process Status";
            _jobProgressStatusColumn.FieldName = "ProcessStatus";
            _jobProgressStatusColumn.Visible = true;
            _jobProgressStatusColumn.VisibleIndex = gridJobView.Columns.Count;
            _jobProgressStatusColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            gridJobView.Columns.Add(_jobProgressStatusColumn);
            _jobProgressStatusProgressBar = new RepositoryItemMarqueeProgressBar()
            {
                ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong,
                ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken,
                MaxHeight = 15
            };
            // The default editor; CustomRowCellEdit replaces it per row. Adding it to
            // RepositoryItems registers the item with the grid control.
            _jobProgressStatusColumn.ColumnEdit = _jobProgressStatusProgressBar;
            gridJobControl.RepositoryItems.Add(_jobProgressStatusProgressBar);
        }

        /// <summary>
        /// Has no FieldName; each cell only hosts a button editor with its text hidden.
        /// </summary>
        private void AddActionColumn()
        {
            _jobActionsColumn = new GridColumn();
            _jobActionsColumn.Caption = "Actions";
            _jobActionsColumn.Visible = true;
            _jobActionsColumn.VisibleIndex = gridJobView.Columns.Count;
            _jobActionsColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            gridJobView.Columns.Add(_jobActionsColumn);

            _showJobActionItemsButton = new RepositoryItemButtonEdit()
            {
                TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor
            };

            // On a left click, reads the focused row and prepares the menu state. The Inactive
            // item gets the opposite of the row's ActiveStatus, for example a true status gives
            // "Inactive". The job id is stored, and a Status request goes to the worker before any
            // menu is shown.
            _showJobActionItemsButton.MouseDown += (_, e) =>
            {
                if (e.Button != MouseButtons.Left)
                    return;

                var focusRowHandle = gridJobView.FocusedRowHandle;
                var jobActiveStatus = (bool)gridJobView.GetRowCellValue(focusRowHandle, "ActiveStatus");

                if (jobActiveStatus)
                {
                    cmsItemInactive.Text = ActiveStatus.Inactive.ToString();
                    ActivationStatusJob = ActiveStatus.Inactive;
                }
                else
                {
                    cmsItemInactive.Text = ActiveStatus.Active.ToString();
                    ActivationStatusJob = ActiveStatus.Active;
                }

                SelectedJobId = (int) gridJobView.GetRowCellValue(focusRowHandle, "JobId");
                progressPanelPb.Visible = true;
                JobRequest = ExecuteJobRequest.Status;

                if (_bwShowJobActionItems.IsBusy)
                    return;

                _bwShowJobActionItems.RunWorkerAsync();
            };

            _jobActionsColumn.ColumnEdit = _showJobActionItemsButton;
            gridJobControl.RepositoryItems.Add(_showJobActionItemsButton);

            // Subscribed here, so the Ctrl+R shortcut only works after the first load has
            // finished.
            KeyDown += JobView_KeyDownRefresh;
        }

        private void JobView_KeyDownRefresh(object sender, KeyEventArgs e)

        {
            if (e == null)
                return;

            if (e.Control && e.KeyCode == Keys.R)
            {
                btnRefresh.PerformClick();
            }
        }

        /// <summary>
        /// IsSuccess false means the status request failed, so the menu is not shown. For
        /// JobRunning, Edit is disabled and Start becomes Stop. Any other JobResponse leaves both
        /// items as they were last set. MousePosition is in screen coordinates, which is what Show
        /// expects.
        /// </summary>
        private void ShowJobActionItemsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;

            if (!IsSuccess)
            {
                UtilsDesktopApp.ShowMessage("The software service is stopped, please check it!",
                    "SyvoLor Desktop", icon: MessageBoxIcon.Error);
                return;
            }

            switch (JobResponse)
            {
                case ExecuteJobResponse.JobRunning:
                    cmsItemStart.Text = "Stop";
                    cmsItemEdit.Enabled = false;
                    break;
                case ExecuteJobResponse.JobNotRunning:
                    cmsItemStart.Text = "Start";
                    cmsItemEdit.Enabled = true;
                    break;
            }
            cmsJobActions.Show(MousePosition);
        }
        
        /// <summary>
        /// The width indexes 0 to 10 assume at least 11 columns, the bound ones plus the two added
        /// columns. Making the three status columns read-only stops clicks from opening an editor
        /// in them. AutoPopulateColumns is turned off so later DataSource assignments do not
        /// rebuild the columns. The vertical scrollbar is switched from the Never set in
        /// InitializeComponent to Auto.
        /// </summary>
        private void EditColumns()
        {
            gridJobView.Columns["ActiveStatus"].OptionsColumn.AllowEdit = false;
            gridJobView.Columns["LastExecutionStatus"].OptionsColumn.AllowEdit = false;
            gridJobView.Columns["ProcessStatus"].OptionsColumn.AllowEdit = false;

            gridJobView.CustomDrawCell += GridView_CustomDrawCell;

            gridJobView.Columns[0].Width = 80;
            gridJobView.Columns[1].Width = 225;
            gridJobView.Columns[2].Width = 100;
            gridJobView.Columns[3].Width = 100;
            gridJobView.Columns[4].Width = 100;
            gridJobView.Columns[5].Width = 100;
            gridJobView.Columns[6].Width = 300;
            gridJobView.Columns[7].Width = 100;
            gridJobView.Columns[8].Width = 100;
            gridJobView.Columns[9].Width = 400;
            gridJobView.Columns[10].Width = 80;

            for (int i = 0; i < gridJobView.Columns.Count; i++)
            {
                gridJobView.Columns[i].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gridJobView.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gridJobView.Columns[i].AppearanceHeader.Font = new Font(Project.Project_Font, 8,FontStyle.Bold);
            }

            gridJobView.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            gridJobView.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.False;
            gridJobView.OptionsBehavior.AutoPopulateColumns = false;
            gridJobView.ScrollStyle = ScrollStyleFlags.LiveHorzScroll;
            gridJobView.VertScrollVisibility =DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
        }

        /// <summary>
        /// Replaces the text in the two status columns with an icon drawn at half size and centred.
        /// For example, a 32x32 image in a 100x40 cell at (0,0) draws as 16x16 at x = (100-16)/2 =
        /// 42 and y = (40-16)/2 = 12. Setting Handled stops the grid from also drawing the default
        /// cell content.
        /// </summary>
        private void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "ActiveStatus")
            {
                var imageBool = (bool)e.CellValue ? Resources.check: Resources.uncheck;
                var imageWidth = (int)(imageBool.Width * 0.5);
                var imageHeight = (int)(imageBool.Height * 0.5);
                var xBool = e.Bounds.Left + (e.Bounds.Width - imageWidth) / 2;
                var yBool = e.Bounds.Top + (e.Bounds.Height - imageHeight) / 2;
                var rectBool = new Rectangle(xBool, yBool, imageWidth, imageHeight);

                e.Graphics.DrawImage(imageBool, rectBool);
                e.Handled = true;
            }
            else if (e.Column.FieldName == "LastExecutionStatus")
            {
                // "Warning", "Failed" and "Success" each get their own icon; any other value, null
                // included, falls to the dash icon.
                var lastExecutionStatus = (string)e.CellValue;

                Bitmap MyImg;
                switch (lastExecutionStatus)
                {
                    case "Warning":
                        MyImg = Resources.warning;
                        break;
                    case "Failed":
                        MyImg = Resources.uncheck;
                        break;
                    case "Success":
                        MyImg = Resources.check;
                        break;
                    default:
                        MyImg = Resources.dash;
                        break;
                }

                var image = MyImg;
                var imageWidth = (int)(image.Width * 0.5);
                var imageHeight = (int)(image.Height * 0.5);
                var x = e.Bounds.Left + (e.Bounds.Width - imageWidth) / 2;
                var y = e.Bounds.Top + (e.Bounds.Height - imageHeight) / 2;
                var rect = new Rectangle(x, y, imageWidth, imageHeight);

                e.Graphics.DrawImage(image, rect);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reassigns the DataSource from JobList. Every caller runs on the UI thread, either in a
        /// completion handler or through Invoke.
        /// </summary>
        private void LoadJobList()
        {
            gridJobControl.DataSource = JobList;
        }

        /// <summary>
        /// The components container owns the menu, buttons and progress panel that were created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The progress panel starts hidden, and the menu item texts "Start"
        /// and "Inactive" are the defaults later overwritten by the Actions handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            var resources = new ComponentResourceManager(typeof(JobView));
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            btnRefresh = new ButtonPb(components);
            progressPanelPb = new ProgressPanelPb(components);
            btnAddJob = new ButtonPb(components);
            gridJobControl = new DevExpress.XtraGrid.GridControl();
            gridJobView = new GridViewPb();
            cmsJobActions = new ContextMenuStripPb(components);
            cmsItemEdit = new ToolStripMenuItem();
            cmsItemDelete = new ToolStripMenuItem();
            cmsItemInactive = new ToolStripMenuItem();
            cmsItemStart = new ToolStripMenuItem();
            cmsItemRestore = new ToolStripMenuItem();
            cmsItemDetails = new ToolStripMenuItem();
            sidePanel1.SuspendLayout();
            ((ISupportInitialize)gridJobControl).BeginInit();
            gridJobView.BeginInit();
            cmsJobActions.SuspendLayout();
            SuspendLayout();
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.Appearance.BackColor = Color.White;
            sidePanel1.Appearance.Options.UseBackColor = true;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(btnRefresh);
            sidePanel1.Controls.Add(progressPanelPb);
            sidePanel1.Controls.Add(btnAddJob);
            sidePanel1.Dock = DockStyle.Top;
            sidePanel1.Location = new Point(0, 0);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(1615, 109);
            sidePanel1.TabIndex = 1;
            sidePanel1.Text = "sidePanel1";
            // 
            // btnRefresh
            // 
            btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRefresh.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnRefresh.Appearance.Options.UseBackColor = true;
            btnRefresh.Location = new Point(1051, 14);
            btnRefresh.Margin = new Padding(5, 5, 5, 5);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(244, 74);
            btnRefresh.TabIndex = 30;
            btnRefresh.Text = "Refresh";
            btnRefresh.ToolTip = "Ctrl + R\r\n";
            // 
            // progressPanelPb
            // 
            progressPanelPb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            progressPanelPb.Appearance.BackColor = Color.White;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPb.Location = new Point(806, 19);
            progressPanelPb.Margin = new Padding(2, 2, 2, 2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(199, 68);
            progressPanelPb.TabIndex = 29;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // btnAddJob
            // 
            btnAddJob.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAddJob.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnAddJob.Appearance.Options.UseBackColor = true;
            btnAddJob.Location = new Point(1331, 14);
            btnAddJob.Name = "btnAddJob";
            btnAddJob.Size = new Size(258, 74);
            btnAddJob.TabIndex = 4;
            btnAddJob.Text = "Add Job";
            // 
            // gridJobControl
            // 
            gridJobControl.Dock = DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            gridJobControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            gridJobControl.Location = new Point(0, 109);
            gridJobControl.MainView = gridJobView;
            gridJobControl.Name = "gridJobControl";
            gridJobControl.Size = new Size(1615, 808);
            gridJobControl.TabIndex = 19;
            gridJobControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridJobView });
            // 
            // gridJobView
            // 
            gridJobView.GridControl = gridJobControl;
            gridJobView.Name = "gridJobView";
            gridJobView.OptionsEditForm.PopupEditFormWidth = 799;
            gridJobView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // cmsJobActions
            // 
            cmsJobActions.Font = new Font(Project.Project_Font, 8.5F);
            cmsJobActions.ImageScalingSize = new Size(32, 32);
            cmsJobActions.Items.AddRange(new ToolStripItem[] { cmsItemEdit, cmsItemDelete, cmsItemInactive, cmsItemStart, cmsItemRestore, cmsItemDetails });
            cmsJobActions.Name = "cmsMain";
            cmsJobActions.Size = new Size(183, 200);
            // 
            // cmsItemEdit
            // 
            cmsItemEdit.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
            cmsItemEdit.ForeColor = Color.FromArgb(85, 40, 96);
            cmsItemEdit.Image = (Image)resources.GetObject("cmsItemEdit.Image");
            cmsItemEdit.ImageScaling = ToolStripItemImageScaling.None;
            cmsItemEdit.Name = "cmsItemEdit";
            cmsItemEdit.Padding = new Padding(0);
            cmsItemEdit.Size = new Size(182, 32);
            cmsItemEdit.Text = "Edit";
            // 
            // cmsItemDelete
            // 
            cmsItemDelete.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
            cmsItemDelete.ForeColor = Color.FromArgb(85, 40, 96);
            cmsItemDelete.Image = (Image)resources.GetObject("cmsItemDelete.Image");
            cmsItemDelete.ImageScaling = ToolStripItemImageScaling.None;
            cmsItemDelete.Name = "cmsItemDelete";
            cmsItemDelete.Padding = new Padding(0);
            cmsItemDelete.Size = new Size(182, 32);
            cmsItemDelete.Text = "Delete";
            // 
            // cmsItemInactive
            // 
            cmsItemInactive.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
            cmsItemInactive.ForeColor = Color.FromArgb(85, 40, 96);
            cmsItemInactive.Image = (Image)resources.GetObject("cmsItemInactive.Image");
            cmsItemInactive.ImageScaling = ToolStripItemImageScaling.None;
            cmsItemInactive.Name = "cmsItemInactive";
            cmsItemInactive.Padding = new Padding(0);
            cmsItemInactive.Size = new Size(182, 32);
            cmsItemInactive.Text = "Inactive";
            // 
            // cmsItemStart
            // 
            cmsItemStart.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
            cmsItemStart.ForeColor = Color.FromArgb(85, 40, 96);
            cmsItemStart.Image = (Image)resources.GetObject("cmsItemStart.Image");
            cmsItemStart.ImageScaling = ToolStripItemImageScaling.None;
            cmsItemStart.Name = "cmsItemStart";
            cmsItemStart.Padding = new Padding(0);
            cmsItemStart.Size = new Size(182, 32);
            cmsItemStart.Text = "Start";
            // 
            // cmsItemRestore
            // 
            cmsItemRestore.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
            cmsItemRestore.ForeColor = Color.FromArgb(85, 40, 96);
            cmsItemRestore.Image = (Image)resources.GetObject("cmsItemRestore.Image");
            cmsItemRestore.ImageScaling = ToolStripItemImageScaling.None;
            cmsItemRestore.Name = "cmsItemRestore";
            cmsItemRestore.Padding = new Padding(0);
            cmsItemRestore.Size = new Size(182, 32);
            cmsItemRestore.Text = "Restore";
            // 
            // cmsItemDetails
            // 
            cmsItemDetails.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
            cmsItemDetails.ForeColor = Color.FromArgb(85, 40, 96);
            cmsItemDetails.Image = (Image)resources.GetObject("cmsItemDetails.Image");
            cmsItemDetails.ImageScaling = ToolStripItemImageScaling.None;
            cmsItemDetails.Name = "cmsItemDetails";
            cmsItemDetails.Size = new Size(182, 36);
            cmsItemDetails.Text = "Details";
            // 
            // JobView
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1615, 917);
            Controls.Add(gridJobControl);
            Controls.Add(sidePanel1);
            Name = "JobView";
            Text = "JobView";
            sidePanel1.ResumeLayout(false);
            ((ISupportInitialize)gridJobControl).EndInit();
            gridJobView.EndInit();
            cmsJobActions.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region IJobView Members

        /// <summary>
        /// Returns the live instance after restoring it from minimized and bringing it to front.
        /// Otherwise it creates a new borderless MDI child that fills the parent. It does not show
        /// the form; callers do that through IJobView.Show.
        /// </summary>
        public static JobView GetInstance(Form parentContainer)
        {
            if (_instance is null || _instance.IsDisposed)
            {
                _instance = new JobView
                {
                    MdiParent = parentContainer,
                    FormBorderStyle = FormBorderStyle.None,
                    Dock = DockStyle.Fill
                };
            }
            else
            {
                if (_instance.WindowState == FormWindowState.Minimized)
                    _instance.WindowState = FormWindowState.Normal;

                _instance.BringToFront();
            }

            return _instance;
        }

        /// <summary>
        /// Explicit interface member that forwards to Form.Show.
        /// </summary>
        void IJobView.Show()
        {
            base.Show();
        }

        #endregion
    }
}
