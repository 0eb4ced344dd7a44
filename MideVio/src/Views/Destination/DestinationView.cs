/*
 * Shows destinations in a grid and lets the user ask, through a row's action button, for a
 * destination's free space to be calculated. Loading and calculating run on two background
 * workers. Their DoWork handlers raise LoadDestinations and CalculateFreeSpace, so those event
 * handlers exchange data through DestinationList, SelectedDestinationId and CalculatedFreeSpace.
 * The completed handlers then bind or update the grid. Calculation requests made while a run is
 * busy are queued and started one after another. The form is a single shared MDI child obtained
 * through GetInstance.
 */
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PB_Components;
using MideVio.Models.DTO.Destination;
using MideVio.Presenters.Common;

namespace MideVio.Views.Destination;

public class DestinationView : Form, IDestinationView
{
    private readonly BackgroundWorker _bwLoad;
    private readonly BackgroundWorker _bwCalculate;
    private GridColumn _sourceActionsColumn;
    private RepositoryItemButtonEdit _showSourceActionItemsButton;
    /// <summary>
    /// Set after the first load completes, so the action column and column styling are applied only
    /// once. Later loads only rebind the data source.
    /// </summary>
    private bool _isFormLoadCompleted;
    /// <summary>
    /// Destination ids requested while _bwCalculate is busy. Because this is a set, clicking the
    /// same destination twice during one run queues it once.
    /// </summary>
    private readonly HashSet<string> _pendingFreeSpaceIds = new HashSet<string>();
    private static DestinationView _instance;
    private IContainer components;
    private GridControl gridDestinationControl;
    private GridViewPb gridDestinationView;
    private ContextMenuStripPb cmsDestinationActions;
    private ToolStripMenuItem cmsItemCalculateFreeSpace;

    public string Message { get; set; }

    public event EventHandler LoadDestinations;

    public IEnumerable<GetDestinationsDto> DestinationList { get; set; }
    public string SelectedDestinationId { get; set; }
    /// <summary>
    /// Keyed by destination id. A 0 entry is added before each run, and a value of -1 is shown as
    /// Failed. Entries are never removed here, so every completed run rewrites the cells of all ids
    /// calculated so far.
    /// </summary>
    public Dictionary<string, long> CalculatedFreeSpace { get; set; }
    public event EventHandler CalculateFreeSpace;

    private DestinationView()
    {
        _bwLoad = new BackgroundWorker();
        _bwCalculate = new BackgroundWorker();
        CalculatedFreeSpace = new Dictionary<string, long>();
        InitializeComponent();
        InitializeEventHandlers();
    }

    private void InitializeEventHandlers()
    {
        Closed += (_, _) =>
        {
            _bwLoad.Dispose();
            _bwCalculate.Dispose();
        };

        // The LoadDestinations handler runs on a worker thread. LoadCompleted then binds whatever
        // DestinationList holds.
        _bwLoad.DoWork += (_, _) => { LoadDestinations.Invoke(this, EventArgs.Empty); };
        _bwLoad.RunWorkerCompleted += LoadCompleted;

        Load += (_, _) =>
        {
            if (!_bwLoad.IsBusy) _bwLoad.RunWorkerAsync();
        };

        _bwCalculate.DoWork += (_, _) => { CalculateFreeSpace.Invoke(this, EventArgs.Empty); };
        _bwCalculate.RunWorkerCompleted += CalculateFreeSpaceCompleted;

        cmsItemCalculateFreeSpace.Click += (_, _) =>
        {
            var availableRowHandle = gridDestinationView.LocateByValue("DestinationId", SelectedDestinationId);
            // The cell shows Updating... straight away, even when the request is only queued.
            gridDestinationView.SetRowCellValue(availableRowHandle, "FreeSpace", "Updating...");
            // While a run is in progress, the id waits and a further run starts once that run
            // completes.
            if (_bwCalculate.IsBusy)
            {
                _pendingFreeSpaceIds.Add(SelectedDestinationId);
                return;
            }
            // TryAdd keeps any earlier value for this id, such as a previous result or -1.
            CalculatedFreeSpace.TryAdd(SelectedDestinationId, 0);
            _bwCalculate.RunWorkerAsync();
        };
    }

    private void CalculateFreeSpaceCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Every id in the dictionary is redrawn, not only the one just calculated. For example,
        // after runs for A and then B, both the A and B rows are rewritten.
        foreach (var item in CalculatedFreeSpace)
        {
            var availableRowHandle = gridDestinationView.LocateByValue("DestinationId", item.Key);
            gridDestinationView.SetRowCellValue(availableRowHandle, "FreeSpace",
                item.Value == -1 ? "Failed" : UtilsDesktopApp.FormatFreeSpace(item.Value));
        }

        gridDestinationView.RefreshData();

        // The presenter works out the selected id, so each waiting id is selected in turn.
        if (_pendingFreeSpaceIds.Count == 0) return;
        // The worker is no longer busy once its completed event is raised, so the next queued id
        // can start here. This chains the queue until it is empty.
        SelectedDestinationId = _pendingFreeSpaceIds.First();
        _pendingFreeSpaceIds.Remove(SelectedDestinationId);
        CalculatedFreeSpace.TryAdd(SelectedDestinationId, 0);
        _bwCalculate.RunWorkerAsync();
    }

    private void LoadCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        LoadDestinationList();
        if (_isFormLoadCompleted) return;

        AddActionColumn();
        // Columns 4 and 5 are addressed by position, so these lines depend on the column order
        // that binding GetDestinationsDto produces. The action column is appended after those
        // columns.
        gridDestinationView.Columns[4].OptionsColumn.AllowEdit = false;
        gridDestinationView.Columns[5].Width = 215;

        for (var i = 0; i < gridDestinationView.Columns.Count; i++)
        {
            gridDestinationView.Columns[i].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridDestinationView.Columns[i].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridDestinationView.Columns[i].AppearanceHeader.Font = new Font(Project.Project_Font, 8, FontStyle.Bold);
        }

        gridDestinationView.ScrollStyle = ScrollStyleFlags.LiveVertScroll;
        gridDestinationView.VertScrollVisibility = ScrollVisibility.Auto;
        _isFormLoadCompleted = true;
    }

    private void AddActionColumn()
    {
        _sourceActionsColumn = new GridColumn();
        _sourceActionsColumn.Caption = "Actions";
        _sourceActionsColumn.Visible = true;
        _sourceActionsColumn.VisibleIndex = gridDestinationView.Columns.Count;
        // Unbound column with no data field; its cells only host the button editor.
        _sourceActionsColumn.UnboundType = UnboundColumnType.Object;
        gridDestinationView.Columns.Add(_sourceActionsColumn);

        _showSourceActionItemsButton = new RepositoryItemButtonEdit();
        _showSourceActionItemsButton.TextEditStyle = TextEditStyles.HideTextEditor;
        _showSourceActionItemsButton.MouseDown += (_, e) =>
        {
            // Only a left click opens the menu. The destination id is read from the focused row.
            if (e.Button != MouseButtons.Left) return;
            var rowIndex = gridDestinationView.FocusedRowHandle;
            SelectedDestinationId = Convert.ToString(gridDestinationView.GetRowCellValue(rowIndex, "DestinationId"));
            cmsDestinationActions.Show(MousePosition);
        };
        _sourceActionsColumn.ColumnEdit = _showSourceActionItemsButton;
        gridDestinationControl.RepositoryItems.Add(_showSourceActionItemsButton);
    }

    private void LoadDestinationList()
    {
        gridDestinationControl.DataSource = DestinationList;
    }

    public static DestinationView GetInstance(Form parentContainer)
    {
        // Same single-instance rule as the dashboard: a disposed form is replaced, and a live one
        // is restored and brought to front.
        if (_instance == null || _instance.IsDisposed)
        {
            _instance = new DestinationView();
            _instance.MdiParent = parentContainer;
            _instance.FormBorderStyle = FormBorderStyle.None;
            _instance.Dock = DockStyle.Fill;
        }
        else
        {
            if (_instance.WindowState == FormWindowState.Minimized)
                _instance.WindowState = FormWindowState.Normal;
            _instance.BringToFront();
        }

        return _instance;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(DestinationView));
        gridDestinationControl = new GridControl();
        gridDestinationView = new GridViewPb();
        cmsDestinationActions = new ContextMenuStripPb(components);
        cmsItemCalculateFreeSpace = new ToolStripMenuItem();
        ((ISupportInitialize)gridDestinationControl).BeginInit();
        gridDestinationView.BeginInit();
        cmsDestinationActions.SuspendLayout();
        SuspendLayout();
        // 
        // gridDestinationControl
        // 
        gridDestinationControl.Dock = DockStyle.Fill;
        gridDestinationControl.Location = new Point(0, 0);
        gridDestinationControl.MainView = gridDestinationView;
        gridDestinationControl.Name = "gridDestinationControl";
        gridDestinationControl.Size = new Size(1457, 881);
        gridDestinationControl.TabIndex = 21;
        gridDestinationControl.ViewCollection.AddRange(new BaseView[] { gridDestinationView });
        // 
        // gridDestinationView
        // 
        gridDestinationView.GridControl = gridDestinationControl;
        gridDestinationView.Name = "gridDestinationView";
        gridDestinationView.VertScrollVisibility = ScrollVisibility.Never;
        // 
        // cmsDestinationActions
        // 
        cmsDestinationActions.Font = new Font(Project.Project_Font, 8.5F);
        cmsDestinationActions.ImageScalingSize = new Size(32, 32);
        cmsDestinationActions.Items.AddRange(new ToolStripItem[] { cmsItemCalculateFreeSpace });
        cmsDestinationActions.Name = "cmsMain";
        cmsDestinationActions.Size = new Size(343, 40);
        // 
        // cmsItemCalculateFreeSpace
        // 
        cmsItemCalculateFreeSpace.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
        cmsItemCalculateFreeSpace.ForeColor = Color.FromArgb(85, 40, 96);
        cmsItemCalculateFreeSpace.Image = (Image)resources.GetObject("cmsItemCalculateFreeSpace.Image");
        cmsItemCalculateFreeSpace.ImageScaling = ToolStripItemImageScaling.None;
        cmsItemCalculateFreeSpace.Name = "cmsItemCalculateFreeSpace";
        cmsItemCalculateFreeSpace.Size = new Size(342, 36);
        cmsItemCalculateFreeSpace.Text = "Calculate Free Space";
        // 
        // DestinationView
        // 
        AutoScaleDimensions = new SizeF(13F, 32F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1457, 881);
        Controls.Add(gridDestinationControl);
        Name = "DestinationView";
        Text = "DestinationView";
        ((ISupportInitialize)gridDestinationControl).EndInit();
        gridDestinationView.EndInit();
        cmsDestinationActions.ResumeLayout(false);
        ResumeLayout(false);
    }

    void IDestinationView.Show() => this.Show();
}
