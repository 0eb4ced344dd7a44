/*
 * Shows a job's backup status as a pie chart with a list of run dates and a detail grid, with the
 * data supplied by whoever handles the three load events. Each event is raised from a
 * BackgroundWorker's DoWork, so subscribers run off the UI thread and leave their results in the
 * public properties. The matching RunWorkerCompleted handler then moves those results into the
 * controls. Loading dates always chains into loading the chart, and clicking a pie slice loads the
 * details for that status. Every worker start is skipped while that worker is busy, so repeated
 * clicks are dropped rather than queued.
 */
using System.ComponentModel;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PB_Components;
using MideVio.Models.DTO.JobLog;

namespace MideVio.Views.JobDetails;

public class JobDetailsView : Form, IJobDetailsView
{
    /// <summary>
    /// There is one worker per event, and each completion handler reads only the properties its
    /// event's subscriber was expected to fill.
    /// </summary>
    private readonly BackgroundWorker _bwLoadChart;
    private readonly BackgroundWorker _bwLoadDetails;
    private readonly BackgroundWorker _bwLoadDate;
    /// <summary>
    /// A single pie series is reused for every load; its points are cleared and rebuilt in
    /// LoadChartCompleted.
    /// </summary>
    public Series Series;

    private IContainer? components;
    private SplitContainer splitContainer1;
    private GridControl gridJobDetailsControl;
    private GridViewPb gridJobDetailsView;
    private ProgressPanelPb progressPanelPb;
    private SidePanel sidePanelUp;
    private SplitContainer splitContainer2;
    private ButtonPb btnShowFullBackup;
    private ButtonPb btnShowIncrementalBackup;
    private SplitContainer splitContainer3;
    private ChartControl pieChart;
    private Panel pnlListBox;
    private ListBox dateListBox;
    private Panel panel2;
    private LabelPb labelPb1;

    /// <summary>
    /// This is the job id subscribers load for; the two buttons switch it between ParentJobId and
    /// SubsetJobId.
    /// </summary>
    public int CurrentJobId { get; set; }
    public int ParentJobId { get; set; }
    public int? SubsetJobId { get; set; }
    public List<GetStatusJobLogDto> StatusJobLogs { get; set; } = [];
    public List<GetDetailsJobLogDto> DetailsJobLogs { get; set; } = [];
    public List<GetDetailsJobLogDto>? SelectedDetailsJobLogs { get; set; }
    public List<string>? DatesList { get; set; }
    public string? Date { get; set; }
    public string? SelectedStatus { get; set; }

    public event EventHandler? LoadChart;
    public event EventHandler? LoadDetails;
    public event EventHandler? LoadDate;
    /// <summary>
    /// These flags let grid column setup and side-panel visibility run only on the first completed
    /// load.
    /// </summary>
    private bool IsFirstLoadedDetails { get; set; }
    private bool IsFirstLoadedChart { get; set; }

    public JobDetailsView()
    {
        _bwLoadChart = new BackgroundWorker();
        _bwLoadDetails = new BackgroundWorker();
        _bwLoadDate = new BackgroundWorker();
        Series = new Series("JobDetails", ViewType.Pie);

        InitializeComponent();
        InitializeEventHandlers();
        InitializeChartView();
    }

    private void InitializeEventHandlers()
    {
        // The workers are not in the components container, so Dispose(bool) does not release them;
        // they are disposed here on close.
        Closed += (_, _) =>
            {
                _bwLoadChart.Dispose();
                _bwLoadDetails.Dispose();
                _bwLoadDate.Dispose();
            };
        // A LoadChart subscriber must be attached before the worker runs, because the
        // null-forgiving invoke throws inside DoWork when there is none.
        _bwLoadChart.DoWork += (_, _) => LoadChart!(this, EventArgs.Empty);
        _bwLoadChart.RunWorkerCompleted += LoadChartCompleted;
        _bwLoadDate.DoWork += (_, _) => LoadDate!(this, EventArgs.Empty);
        _bwLoadDate.RunWorkerCompleted += LoadDateCompleted;
        // Opening the form starts the chain of loading dates, which then loads the chart.
        Load += (_, _) =>
            {
                if (_bwLoadDate.IsBusy)
                    return;

                progressPanelPb.Visible = true;
                _bwLoadDate.RunWorkerAsync();
            };
        _bwLoadDetails.DoWork += (_, _) => LoadDetails!(this, EventArgs.Empty);
        _bwLoadDetails.RunWorkerCompleted += LoadDetailsCompleted;
        // The hand cursor appears only while the pointer is over a slice.
        pieChart.ObjectHotTracked += (_, e) => pieChart.Cursor = e.HitInfo.InSeriesPoint ?
            Cursors.Hand :
            Cursors.Default;
        pieChart.MouseDown += (_, e) =>
            {
                var hitInfo = pieChart.CalcHitInfo(e.Location);
                // Clicks that do not land on a slice are ignored.
                if (hitInfo.SeriesPoint is not { } seriesPoint)
                    return;

                var clickedData = seriesPoint.Argument;
                // SelectedStatus is set before the busy check, so a click during a details load
                // still changes it but starts no second load.
                SelectedStatus = clickedData;
                if (_bwLoadDetails.IsBusy)
                    return;

                _bwLoadDetails.RunWorkerAsync();
            };
        gridJobDetailsView.CustomUnboundColumnData += (_, e) =>
            {
                // This fills the unbound Row column with the 1-based data-source index, so source
                // row 0 shows 1. The number follows data order, not sorted display order.
                if (e.Column.FieldName == "Row" && e.IsGetData)
                    e.Value = e.ListSourceRowIndex + 1;
            };
        btnShowFullBackup.Click += (_, _) =>
            {
                if (_bwLoadDate.IsBusy)
                    return;

                progressPanelPb.Visible = true;
                // Full Backup points loading at the parent job, bolds and colours itself to mark
                // the active button, and reloads the dates, which also reloads the chart.
                CurrentJobId = ParentJobId;
                btnShowFullBackup.Appearance.Font = new Font(Project.Project_Font, 9, FontStyle.Bold);
                btnShowFullBackup.Appearance.BackColor = Color.FromArgb(93, 151, 147);
                btnShowIncrementalBackup.Appearance.Font = new Font(Project.Project_Font, 8.5f);
                btnShowIncrementalBackup.Appearance.BackColor = Color.Transparent;
                _bwLoadDate.RunWorkerAsync();
            };
        btnShowIncrementalBackup.Click += (_, _) =>
            {
                if (_bwLoadDate.IsBusy)
                    return;

                progressPanelPb.Visible = true;
                // A null SubsetJobId becomes 0 here, but this button's panel is shown only when
                // SubsetJobId has a value.
                CurrentJobId = SubsetJobId.GetValueOrDefault();
                btnShowIncrementalBackup.Appearance.Font = new Font(Project.Project_Font, 9, FontStyle.Bold);
                btnShowIncrementalBackup.Appearance.BackColor = Color.FromArgb(93, 151, 147);
                btnShowFullBackup.Appearance.Font = new Font(Project.Project_Font, 8.5f);
                btnShowFullBackup.Appearance.BackColor = Color.Transparent;
                _bwLoadDate.RunWorkerAsync();
            };
        dateListBox.Click += (_, _) =>
            {
                // Date is null when nothing is selected, and in that case no chart load starts.
                Date = dateListBox.SelectedValue?.ToString();

                if (Date is null)
                    return;
                if (_bwLoadChart.IsBusy)
                    return;

                progressPanelPb.Visible = true;
                _bwLoadChart.RunWorkerAsync();
            };
    }

    private void LoadDetailsCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        // The grid is rebound on every load, but columns are built only once, since AddRowColumn
        // would otherwise add a second "Row" column.
        gridJobDetailsControl.DataSource = SelectedDetailsJobLogs;
        if (IsFirstLoadedDetails)
            return;

        AddRowColumn();
        EditColumns();
        IsFirstLoadedDetails = true;
    }

    /// <summary>
    /// Adds the unbound integer Row column that CustomUnboundColumnData fills, and moves it to the
    /// first visible position.
    /// </summary>
    private void AddRowColumn()
    {
        var c = new GridColumn
        {
            Caption = "Row",
            FieldName = "Row",
            UnboundType = DevExpress.Data.UnboundColumnType.Integer,
            Visible = true,
            OptionsColumn = { AllowEdit = false }
        };
        gridJobDetailsView.Columns.Add(c);
        gridJobDetailsView.Columns["Row"].VisibleIndex = 0;
        gridJobDetailsView.Columns["Row"].Width = 65;
    }

    /// <summary>
    /// The indexes follow collection order, where Row was appended last, so indexes 1 to 5 are the
    /// second through sixth data columns, and at least six columns are needed. Turning off
    /// AutoPopulateColumns keeps these columns when the grid is rebound later.
    /// </summary>
    private void EditColumns()
    {
        gridJobDetailsView.Columns[1].Width = 100;
        gridJobDetailsView.Columns[2].Width = 250;
        gridJobDetailsView.Columns[3].Width = 250;
        gridJobDetailsView.Columns[4].Width = 100;
        gridJobDetailsView.Columns[5].Width = 250;

        for (var i = 0; i < gridJobDetailsView.Columns.Count; i++)
        {
            gridJobDetailsView.Columns[i].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridJobDetailsView.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridJobDetailsView.Columns[i].AppearanceHeader.Font = new Font(Project.Project_Font, 8, FontStyle.Bold);
        }

        gridJobDetailsView.OptionsView.AnimationType = GridAnimationType.AnimateAllContent;
        gridJobDetailsView.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
        gridJobDetailsView.OptionsBehavior.AutoPopulateColumns = false;
        gridJobDetailsView.ScrollStyle = ScrollStyleFlags.LiveVertScroll;
        gridJobDetailsView.VertScrollVisibility = ScrollVisibility.Auto;
    }

    private void LoadChartCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        // The grid is emptied because its rows belonged to the previously selected date or status.
        progressPanelPb.Visible = false;
        dateListBox.Visible = true;
        Series.Points.Clear();
        gridJobDetailsControl.DataSource = null;
        gridJobDetailsControl.RefreshDataSource();

        // i is the index of the point just added, which holds because Points was cleared first; as
        // a byte it counts up to 255.
        byte i = 0;
        foreach (var s in StatusJobLogs)
        {
            // TotalSize travels in Tag to the label drawing in InitializeChartView, which reads it
            // with "as string".
            var seriesPoint = new SeriesPoint(s.Status, s.Count)
            {
                Tag = s.TotalSize
            };
            Series.Points.Add(seriesPoint);
            Series.Points[i].Color = GetStatusColor(s.Status);
            i++;
        }

        if (IsFirstLoadedChart)
            return;

        // The strip holding the two backup buttons is shown only when a subset job exists, and
        // this is decided once, on the first chart load.
        sidePanelUp.Visible = SubsetJobId.HasValue;
        IsFirstLoadedChart = true;
    }

    private void LoadDateCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        // After binding, the list normally selects its first date. If DatesList is empty there is
        // no selection and Date keeps its previous value before the chart reloads.
        dateListBox.DataSource = DatesList;

        if (dateListBox.SelectedValue is not null)
            Date = dateListBox.SelectedValue.ToString();

        if (_bwLoadChart.IsBusy)
            return;

        progressPanelPb.Visible = true;
        _bwLoadChart.RunWorkerAsync();
    }

    private Color GetStatusColor(string status)
    {
        // The match is case-sensitive, and any other status, including a different casing, is
        // drawn gray.
        return status switch
        {
            "Success" => Color.Green,
            "Failed" => Color.Red,
            "Warning" => Color.Orange,
            _ => Color.Gray
        };
    }

    private void InitializeChartView()
    {
        Series.ArgumentDataMember = "Status";
        Series.ValueDataMembers.AddRange("Count");
        pieChart.Series.Add(Series);
        // Builds labels such as "Success: 12 (1.5 GB)" from Argument "Success", value 12 and Tag
        // "1.5 GB".
        pieChart.CustomDrawSeriesPoint += (_, e) =>
        {
            var tag = e.SeriesPoint.Tag as string;
            e.LabelText = $"{e.SeriesPoint.Argument}: {e.SeriesPoint.Values[0]} ({tag})";
        };
        // These label settings apply only when the series label is a pie label.
        if (Series.Label is PieSeriesLabel label)
        {
            label.Position = PieSeriesLabelPosition.Outside;
            label.Font = new Font(Project.Project_Font, 7);
        }

        pieChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        pieChart.Legend.MarkerMode = LegendMarkerMode.Marker;

        var chartTitle = new ChartTitle();
        chartTitle.Text = "Details of the status of the last job backup";
        chartTitle.Font = new Font(Project.Project_Font, 16, FontStyle.Bold);
        pieChart.Titles.Add(chartTitle);
    }

    /// <summary>
    /// Exposes the modal display through the interface, so callers holding only IJobDetailsView can
    /// open the form.
    /// </summary>
    void IJobDetailsView.ShowDialog() => base.ShowDialog();

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the chart and date list above the grid and its progress panel, with the
    /// backup-button strip docked at the top; the date list and the progress panel start hidden.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var gridLevelNode1 = new GridLevelNode();
        splitContainer1 = new SplitContainer();
        splitContainer3 = new SplitContainer();
        pieChart = new ChartControl();
        pnlListBox = new Panel();
        dateListBox = new ListBox();
        panel2 = new Panel();
        labelPb1 = new LabelPb(components);
        sidePanelUp = new SidePanel();
        splitContainer2 = new SplitContainer();
        btnShowFullBackup = new ButtonPb(components);
        btnShowIncrementalBackup = new ButtonPb(components);
        gridJobDetailsControl = new GridControl();
        gridJobDetailsView = new GridViewPb();
        progressPanelPb = new ProgressPanelPb(components);
        ((ISupportInitialize)splitContainer1).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        ((ISupportInitialize)splitContainer3).BeginInit();
        splitContainer3.Panel1.SuspendLayout();
        splitContainer3.Panel2.SuspendLayout();
        splitContainer3.SuspendLayout();
        ((ISupportInitialize)pieChart).BeginInit();
        pnlListBox.SuspendLayout();
        panel2.SuspendLayout();
        sidePanelUp.SuspendLayout();
        ((ISupportInitialize)splitContainer2).BeginInit();
        splitContainer2.Panel1.SuspendLayout();
        splitContainer2.Panel2.SuspendLayout();
        splitContainer2.SuspendLayout();
        ((ISupportInitialize)gridJobDetailsControl).BeginInit();
        gridJobDetailsView.BeginInit();
        SuspendLayout();
        // 
        // splitContainer1
        // 
        splitContainer1.Dock = DockStyle.Fill;
        splitContainer1.Location = new Point(0, 0);
        splitContainer1.Margin = new Padding(2);
        splitContainer1.Name = "splitContainer1";
        splitContainer1.Orientation = Orientation.Horizontal;
        splitContainer1.Panel1.Controls.Add(splitContainer3);
        splitContainer1.Panel1.Controls.Add(sidePanelUp);
        splitContainer1.Panel2.Controls.Add(gridJobDetailsControl);
        splitContainer1.Panel2.Controls.Add(progressPanelPb);
        splitContainer1.Size = new Size(986, 659);
        splitContainer1.SplitterDistance = 362;
        splitContainer1.SplitterWidth = 2;
        splitContainer1.TabIndex = 8;
        // 
        // splitContainer3
        // 
        splitContainer3.Dock = DockStyle.Fill;
        splitContainer3.Location = new Point(0, 44);
        splitContainer3.Name = "splitContainer3";
        splitContainer3.Panel1.Controls.Add(pieChart);
        splitContainer3.Panel2.Controls.Add(pnlListBox);
        splitContainer3.Size = new Size(986, 318);
        splitContainer3.SplitterDistance = 756;
        splitContainer3.TabIndex = 36;
        // 
        // pieChart
        // 
        pieChart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
        pieChart.Dock = DockStyle.Fill;
        pieChart.Legend.LegendID = -1;
        pieChart.Location = new Point(0, 0);
        pieChart.Margin = new Padding(2);
        pieChart.Name = "pieChart";
        pieChart.Size = new Size(756, 318);
        pieChart.TabIndex = 37;
        // 
        // pnlListBox
        // 
        pnlListBox.BackColor = SystemColors.ControlLightLight;
        pnlListBox.Controls.Add(dateListBox);
        pnlListBox.Controls.Add(panel2);
        pnlListBox.Dock = DockStyle.Fill;
        pnlListBox.Location = new Point(0, 0);
        pnlListBox.Name = "pnlListBox";
        pnlListBox.Size = new Size(226, 318);
        pnlListBox.TabIndex = 36;
        // 
        // dateListBox
        // 
        dateListBox.BorderStyle = BorderStyle.None;
        dateListBox.Cursor = Cursors.Hand;
        dateListBox.Dock = DockStyle.Fill;
        dateListBox.Font = new Font("Open Sans", 10.2f, FontStyle.Bold, GraphicsUnit.Point, 0);
        dateListBox.FormattingEnabled = true;
        dateListBox.ItemHeight = 24;
        dateListBox.Location = new Point(0, 31);
        dateListBox.Name = "dateListBox";
        dateListBox.Size = new Size(226, 287);
        dateListBox.TabIndex = 11;
        dateListBox.Visible = false;
        // 
        // panel2
        // 
        panel2.BackColor = SystemColors.ControlLightLight;
        panel2.Controls.Add(labelPb1);
        panel2.Dock = DockStyle.Top;
        panel2.Location = new Point(0, 0);
        panel2.Name = "panel2";
        panel2.Size = new Size(226, 31);
        panel2.TabIndex = 10;
        // 
        // labelPb1
        // 
        labelPb1.Appearance.Font = new Font("Open Sans", 10.2f, FontStyle.Bold, GraphicsUnit.Point, 0);
        labelPb1.Appearance.Options.UseFont = true;
        labelPb1.Dock = DockStyle.Fill;
        labelPb1.Location = new Point(0, 0);
        labelPb1.Name = "labelPb1";
        labelPb1.Size = new Size(176, 24);
        labelPb1.TabIndex = 0;
        labelPb1.Text = "List date of Executed";
        // 
        // sidePanelUp
        // 
        sidePanelUp.AllowResize = false;
        sidePanelUp.BorderThickness = 0;
        sidePanelUp.Controls.Add(splitContainer2);
        sidePanelUp.Dock = DockStyle.Top;
        sidePanelUp.Location = new Point(0, 0);
        sidePanelUp.Margin = new Padding(2);
        sidePanelUp.Name = "sidePanelUp";
        sidePanelUp.Size = new Size(986, 44);
        sidePanelUp.TabIndex = 33;
        sidePanelUp.Text = "sidePanel1";
        // 
        // splitContainer2
        // 
        splitContainer2.Dock = DockStyle.Fill;
        splitContainer2.Location = new Point(0, 0);
        splitContainer2.Margin = new Padding(2);
        splitContainer2.Name = "splitContainer2";
        splitContainer2.Panel1.Controls.Add(btnShowFullBackup);
        splitContainer2.Panel2.Controls.Add(btnShowIncrementalBackup);
        splitContainer2.Size = new Size(986, 44);
        splitContainer2.SplitterDistance = 522;
        splitContainer2.SplitterWidth = 2;
        splitContainer2.TabIndex = 0;
        // 
        // btnShowFullBackup
        // 
        btnShowFullBackup.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        btnShowFullBackup.Appearance.Font = new Font("Open Sans", 9f, FontStyle.Bold);
        btnShowFullBackup.Appearance.Options.UseBackColor = true;
        btnShowFullBackup.Appearance.Options.UseFont = true;
        btnShowFullBackup.Dock = DockStyle.Bottom;
        btnShowFullBackup.Location = new Point(0, 3);
        btnShowFullBackup.Margin = new Padding(2);
        btnShowFullBackup.Name = "btnShowFullBackup";
        btnShowFullBackup.Size = new Size(522, 41);
        btnShowFullBackup.TabIndex = 48;
        btnShowFullBackup.Text = "Full Backup";
        // 
        // btnShowIncrementalBackup
        // 
        btnShowIncrementalBackup.Appearance.BackColor = Color.Transparent;
        btnShowIncrementalBackup.Appearance.Font = new Font("Open Sans", 8.5f);
        btnShowIncrementalBackup.Appearance.Options.UseBackColor = true;
        btnShowIncrementalBackup.Appearance.Options.UseFont = true;
        btnShowIncrementalBackup.Dock = DockStyle.Bottom;
        btnShowIncrementalBackup.Location = new Point(0, 3);
        btnShowIncrementalBackup.Margin = new Padding(2);
        btnShowIncrementalBackup.Name = "btnShowIncrementalBackup";
        btnShowIncrementalBackup.Size = new Size(462, 41);
        btnShowIncrementalBackup.TabIndex = 49;
        btnShowIncrementalBackup.Text = "Incremental Backup";
        // 
        // gridJobDetailsControl
        // 
        gridJobDetailsControl.Dock = DockStyle.Fill;
        gridJobDetailsControl.EmbeddedNavigator.Margin = new Padding(2);
        gridLevelNode1.RelationName = "Level1";
        gridJobDetailsControl.LevelTree.Nodes.AddRange(new[] { gridLevelNode1 });
        gridJobDetailsControl.Location = new Point(0, 43);
        gridJobDetailsControl.MainView = gridJobDetailsView;
        gridJobDetailsControl.Margin = new Padding(2);
        gridJobDetailsControl.Name = "gridJobDetailsControl";
        gridJobDetailsControl.Size = new Size(986, 252);
        gridJobDetailsControl.TabIndex = 35;
        gridJobDetailsControl.ViewCollection.AddRange(new BaseView[] { gridJobDetailsView });
        // 
        // gridJobDetailsView
        // 
        gridJobDetailsView.DetailHeight = 219;
        gridJobDetailsView.GridControl = gridJobDetailsControl;
        gridJobDetailsView.Name = "gridJobDetailsView";
        gridJobDetailsView.OptionsEditForm.PopupEditFormWidth = 492;
        gridJobDetailsView.VertScrollVisibility = ScrollVisibility.Never;
        // 
        // progressPanelPb
        // 
        progressPanelPb.Appearance.BackColor = Color.Transparent;
        progressPanelPb.Appearance.Options.UseBackColor = true;
        progressPanelPb.AppearanceCaption.Font = new Font("Open Sans", 8f);
        progressPanelPb.AppearanceCaption.Options.UseFont = true;
        progressPanelPb.AppearanceDescription.Font = new Font("Open Sans", 7.5f);
        progressPanelPb.AppearanceDescription.Options.UseFont = true;
        progressPanelPb.AutoHeight = true;
        progressPanelPb.AutoWidth = true;
        progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
        progressPanelPb.Dock = DockStyle.Top;
        progressPanelPb.Location = new Point(0, 0);
        progressPanelPb.Margin = new Padding(1);
        progressPanelPb.Name = "progressPanelPb";
        progressPanelPb.Size = new Size(986, 43);
        progressPanelPb.TabIndex = 34;
        progressPanelPb.Text = "progressPanelPb1";
        progressPanelPb.Visible = false;
        // 
        // JobDetailsView
        // 
        AutoScaleDimensions = new SizeF(8f, 20f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(986, 659);
        Controls.Add(splitContainer1);
        Margin = new Padding(2);
        MinimizeBox = false;
        Name = "JobDetailsView";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainer1).EndInit();
        splitContainer1.ResumeLayout(false);
        splitContainer3.Panel1.ResumeLayout(false);
        splitContainer3.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainer3).EndInit();
        splitContainer3.ResumeLayout(false);
        ((ISupportInitialize)pieChart).EndInit();
        pnlListBox.ResumeLayout(false);
        panel2.ResumeLayout(false);
        panel2.PerformLayout();
        sidePanelUp.ResumeLayout(false);
        splitContainer2.Panel1.ResumeLayout(false);
        splitContainer2.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainer2).EndInit();
        splitContainer2.ResumeLayout(false);
        ((ISupportInitialize)gridJobDetailsControl).EndInit();
        gridJobDetailsView.EndInit();
        ResumeLayout(false);
    }
}
