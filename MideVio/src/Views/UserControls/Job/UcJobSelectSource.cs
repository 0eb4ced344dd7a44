/*
 * Shows the sources of one SourceType as clickable cards in a two-column table and keeps the
 * chosen one in SelectedSource. On Load, a background worker fetches the list from the repository,
 * and its completed handler rebuilds the cards on the UI thread. Checking "Add New Source" opens a
 * source wizard and reloads the list if a save was made. For server sources, each card's test
 * label starts a second worker that asks the job model for a health check and writes the result
 * back to the matching card. The workers share fields with the UI handlers: each field is set
 * before a worker starts and read in its completed handler.
 */
using PB_Components;
using MideVio.Models.DTO.Source;
using MideVio.Models.Job;
using MideVio.Models.Source;
using MideVio.Presenters;
using MideVio.Presenters.Common;
using MideVio.Repository;
using MideVio.Views.SourceWizard;
using MideVio.Views.UserControls.Source;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaZa.Logging.Enums;

namespace MideVio.Views.UserControls.Job
{
    public partial class UcJobSelectSource : UserControl
    {
        /// <summary>
        /// Starts as an empty DTO, so readers never see null. It stays empty until a card is
        /// selected or matches the edit id.
        /// </summary>
        public GetSelectSourceDto SelectedSource { get; set; } = new();
        private readonly ISourceRepository _sourceRepository;
        private readonly IJobModel _jobModel;
        private readonly SourceType _sourceType;
        /// <summary>
        /// When set, the card whose SourceId equals this value is preselected after loading.
        /// </summary>
        private readonly int? _editSourceId;
        private readonly TableLayoutPanel _tableLayoutPanel;
        private List<GetSelectSourceDto> _sources;
        private readonly BackgroundWorker _bwLoadSources;
        private readonly BackgroundWorker _bwTestConnection;
        /// <summary>
        /// Written by the test label's click handler before the test worker starts, and read by
        /// both the worker and its completed handler.
        /// </summary>
        private int _testConnectionSourceId;
        private string _healthCheck;

        public UcJobSelectSource(ISourceRepository sourceRepository, IJobModel jobModel, SourceType sourceType, int? editSourceId = null)
        {
            _sourceRepository = sourceRepository;
            _jobModel = jobModel;
            _sourceType = sourceType;
            _editSourceId = editSourceId;
            _bwLoadSources = new BackgroundWorker();
            _bwTestConnection = new BackgroundWorker();


            InitializeComponent();

            // Built after InitializeComponent because it is added to sidePanelMain. Its two 50%
            // columns put cards two per row, and rows are added as cards arrive.
            _tableLayoutPanel = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                AutoScroll = true,
                ColumnCount = 2,
                RowCount = 0,
                Padding = new Padding(10),
            };
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            sidePanelMain.Controls.Add(_tableLayoutPanel);

            // Local sources cannot be added from this control, so the add checkbox is disabled.
            if (_sourceType == SourceType.Local)
            {
                chkAddNewSource.Enabled = false;
            }

            InitializeEventHandlers();
        }

        /// <summary>
        /// Initialize Events and Event Handlers
        /// </summary>
        private void InitializeEventHandlers()
        {
            _bwLoadSources.DoWork += (_, _) => LoadSources();
            _bwLoadSources.RunWorkerCompleted += LoadSourcesCompleted;
            Load += (_, _) =>
                            {
                                progressPanelPb.Visible = true;
                                _bwLoadSources.RunWorkerAsync();
                            };
            chkAddNewSource.CheckedChanged += (_, _) =>
                {
                    // Resetting Checked to false below raises this event again, and this check
                    // makes that second call do nothing.
                    if (!chkAddNewSource.Checked)
                        return;
                    var pageMain = new WizardPagePb
                    {
                        Title = "Add Source",
                        Description = "In this step, you will go to the next step according to the source type selection"
                    };
                    pageMain.Controls.Add(new UcSourceFirst { Dock = DockStyle.Fill });
                    var pageList = new List<WizardPagePb>();
                    pageList.Add(pageMain);
                    ISourceRepository sourceModel = new SourceRepository();
                    ISourceWizardView sourceWizardView = new SourceWizardView(pageList, "Add Source");
                    var sourceWizardPresenter = new SourceWizardPresenter(sourceModel, sourceWizardView);
                    // IsSaveDone is read right after the presenter is built. The list is reloaded
                    // only when it is true.
                    chkAddNewSource.Checked = false;
                    if (!sourceWizardPresenter.IsSaveDone)
                        return;
                    progressPanelPb.Visible = true;
                    _bwLoadSources.RunWorkerAsync();

                };
            _bwTestConnection.DoWork += (_, _) => TestConnection();
            _bwTestConnection.RunWorkerCompleted += TestConnectionCompleted;
        }

        /// <summary>
        /// Test connection with the PBAgent
        /// </summary>
        private void TestConnection()
        {
            // Runs on the worker thread and blocks it until the async calls finish, so the worker
            // completes only after _healthCheck is set.
            Task.Run(async () =>
            {
                // Stays "Not Running" if either call throws, which the completed handler shows as
                // "Test Failed".
                _healthCheck = "Not Running";
                try
                {
                    var source = await _sourceRepository.GetByValueAsync(_testConnectionSourceId);
                    _healthCheck = await _jobModel.HealthCheckPbAgentAsync(source.Address);
                }
                catch (PbException e)
                {
                    Logger.Log(LogType.Error, $"Message:{e.Message}\n{e.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception e)
                {
                    Logger.Log(LogType.Error, $"Message:{e.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Used to update user controls after the verification process is complete.
        /// </summary>
        private void TestConnectionCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            foreach (Control element in _tableLayoutPanel.Controls)
            {
                // Cards are matched by pnlMain.Text, which holds the SourceId as a string.
                if (element is not UcSourceCardView control || !control.pnlMain.Text.Equals(_testConnectionSourceId.ToString()))
                    continue;
                // Success requires the reply text to contain "Service is running". Any other
                // reply, including the default, counts as failure.
                control.lblTestConnection.Text = _healthCheck.Contains("Service is running") ? "Test Success" : "Test Failed";
                control.lblTestConnection.ForeColor = _healthCheck.Contains("Service is running") ? Color.FromArgb(50, 192, 98) : Color.FromArgb(192, 50, 50);
                return;
            }
        }

        /// <summary>
        /// Used to update user controls after loading the list of source.
        /// </summary>
        private void LoadSourcesCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load clears any old cards and hides the progress panel before the error is
            // shown.
            if (e.Error is not null)
            {
                _tableLayoutPanel.Controls.Clear();
                progressPanelPb.Visible = false;
                UtilsDesktopApp.ShowMessage(e.Error.Message, "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // The table is hidden while its cards are rebuilt and shown again once all are added.
            _tableLayoutPanel.Visible = false;
            InitializeCardView();
            progressPanelPb.Visible = false;
            _tableLayoutPanel.Visible = true;
        }

        /// <summary>
        /// Loading the list of sources
        /// </summary>
        private void LoadSources()
        {
            // Blocks the worker thread on the async call. A thrown exception surfaces as e.Error
            // in LoadSourcesCompleted.
            _sources = _sourceRepository.GetSelectSourceAsync(_sourceType).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Reset and update the list of sources
        /// </summary>
        private void InitializeCardView()
        {

            // Every reload discards the old cards, so a previous selection is lost unless it
            // matches the edit id.
            _tableLayoutPanel.Controls.Clear();
            foreach (var source in _sources)
            {
                var ucSourceCardView = new UcSourceCardView();
                ucSourceCardView.Size = new Size(544, 132);
                // The id stored as text is what the click and test handlers use to find this card.
                // Tag keeps the whole DTO for copying its details.
                ucSourceCardView.pnlMain.Text = source.SourceId.ToString();
                ucSourceCardView.pnlMain.Tag = source;
                ucSourceCardView.lblSourceName.Text = source.Name;
                // Falls back to the source type when there is no description.
                ucSourceCardView.lblSourceDescription.Text = source.Description != null ? source.Description : source.Type;
                ucSourceCardView.pnlMain.Click += UnselectedOtherCardViews;
                // Overrides the height just set, so each card is 544 by 75.
                ucSourceCardView.Height = 75;

                if (_editSourceId is not null && _editSourceId == source.SourceId)
                {
                    ucSourceCardView.Select();
                    SelectedSource = source;
                }

                switch (_sourceType)
                {
                    case SourceType.Local:
                        // Every local card is selected, so SelectedSource ends as the last source.
                        // With three local sources it becomes the third.
                        ucSourceCardView.Select();
                        SelectedSource = source;
                        break;
                    case SourceType.Server:
                        ucSourceCardView.lblTestConnection.Visible = true;
                        // The id travels in the label's Tag so the click handler knows which
                        // source to test. The label is shown only for server sources.
                        ucSourceCardView.lblTestConnection.Tag = source.SourceId;
                        break;
                }

                ucSourceCardView.lblTestConnection.Click += (s, _) =>
                {
                    // Only one test can run at a time because the source id and result are single
                    // shared fields.
                    if (_bwTestConnection.IsBusy)
                    {
                        UtilsDesktopApp.ShowMessage("Checking the service, please wait!", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    if (s is not LabelPb lbl)
                        return;
                    _testConnectionSourceId = Convert.ToInt32(lbl.Tag);
                    lbl.Text = "Test connecting...";
                    lbl.ForeColor = Color.Black;
                    _bwTestConnection.RunWorkerAsync();
                };
                _tableLayoutPanel.Controls.Add(ucSourceCardView);
            }
        }

        /// <summary>
        /// Used to unselect other controls
        /// </summary>
        private void UnselectedOtherCardViews(object sender, EventArgs e)
        {
            foreach (Control element in _tableLayoutPanel.Controls)
            {
                if (element is not UcSourceCardView control)
                    continue;
                // The card's own click handler, attached in its constructor, has already toggled
                // IsSelected, so the values copied here reflect the new state. Deselecting gives
                // SourceId 0 and empty strings.
                if (control.pnlMain.Text.Equals((sender as PanelPb)?.Text))
                {
                    // If SelectedSource is one of the loaded DTOs, it is replaced first so that
                    // the assignments below do not overwrite that list entry.
                    if (_sources.Any(s => ReferenceEquals(s, SelectedSource)))
                        SelectedSource = new GetSelectSourceDto();
                    SelectedSource.SourceId = control.IsSelected ? Convert.ToInt32(control.pnlMain.Text) : 0;
                    SelectedSource.Address = control.IsSelected ? ((GetSelectSourceDto)control.pnlMain.Tag).Address : string.Empty;
                    SelectedSource.Username = control.IsSelected ? ((GetSelectSourceDto)control.pnlMain.Tag).Username : string.Empty;
                    SelectedSource.Password= control.IsSelected ? ((GetSelectSourceDto)control.pnlMain.Tag).Password : string.Empty;
                }
                else
                {
                    // This clears only the other cards' visual selection. SelectedSource is set
                    // solely from the clicked card.
                    control.Select(false);
                }
            }
        }
    }
}
