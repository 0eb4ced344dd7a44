/*
 * Lists sources in a grid and lets the user add, edit or delete them, without touching data
 * itself. Each action raises one of the interface events on its own BackgroundWorker. The event's
 * handlers fill the interface properties (SourceList, Message, IsSuccess, EditSourceDto), and the
 * matching completion handler reads them back on the UI thread. The progress panel is shown before
 * each worker starts and hidden when it completes. SelectedSourceId is set from the row's Actions
 * button before the context menu opens, and GetInstance keeps one form per MDI parent.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using PB_Components;
using MideVio.Models.DTO.Source;
using MideVio.Models.Source;
using MideVio.Presenters;
using MideVio.Presenters.Common;
using MideVio.Properties;
using MideVio.Repository;
using MideVio.Views.SourceWizard;
using MideVio.Views.UserControls.Source;
using SelbeRio.Backup.Enums;

namespace MideVio.Views.Source;

public partial class SourceView : Form, ISourceView
{
    /// <summary>
    /// Each worker serves one event, and every start is guarded by IsBusy because RunWorkerAsync
    /// throws if the worker is already running.
    /// </summary>
    private readonly BackgroundWorker _bwLoad;
    private readonly BackgroundWorker _bwDelete;
    private readonly BackgroundWorker _bwLoadUpdate;
    private GridColumn _sourceActionsColumn;
    private RepositoryItemButtonEdit _showSourceActionItemsButton;
    /// <summary>
    /// Set after the first completed load so that the column setup in LoadCompleted runs once,
    /// while later reloads only rebind the data.
    /// </summary>
    private bool _isFormLoadCompleted;
    /// <summary>
    /// Shared by GetInstance; it is replaced once the previous form is disposed.
    /// </summary>
    private static SourceView _instance;

    #region Interface Methods

    public string Message { get; set; }
    public bool IsSuccess { get; set; }
    public IEnumerable<GetSourceDto> SourceList { get; set; }
    public int SelectedSourceId { get; set; }
    public SourceDto EditSourceDto { get; set; }

    public event EventHandler LoadSources;
    public event EventHandler DeleteSource;
    public event EventHandler LoadUpdateSource;

    #endregion

    public SourceView()
    {
        _bwLoad = new BackgroundWorker();
        _bwDelete = new BackgroundWorker();
        _bwLoadUpdate = new BackgroundWorker();
        
        InitializeComponent();
        InitializeEventHandlers();
    }

    /// <summary>
    /// Disposing the workers on Closed ties their lifetime to the form.
    /// </summary>
    private void InitializeEventHandlers()
    {
        Closed += (_, _) =>
        {
            _bwLoad.Dispose();
            _bwDelete.Dispose();
            _bwLoadUpdate.Dispose();
        };
        
        _bwLoad.DoWork += (_, _) =>
        {
            LoadSources.Invoke(this, EventArgs.Empty);
        };
        _bwLoad.RunWorkerCompleted += LoadCompleted;
        
        // Both Load and Activated start a load. If activation comes while the first load is still
        // running, the IsBusy check skips it, and every later reactivation refreshes the list.
        Load += (_, _) =>
        {
            if (_bwLoad.IsBusy) return;
            
            progressPanelPb.Visible = true;
            _bwLoad.RunWorkerAsync();
        };

        Activated += (_, _) =>
        {
            if (_bwLoad.IsBusy) return;
            
            progressPanelPb.Visible = true;
            _bwLoad.RunWorkerAsync();
        };

        _bwDelete.DoWork += (_, _) =>
        {
            DeleteSource.Invoke(this, EventArgs.Empty);
        };
        _bwDelete.RunWorkerCompleted += DeleteCompleted;
        
        // The Type cell of the focused row is parsed into SourceType, and ActiveDirectory sources
        // are refused before any confirmation is shown.
        cmsItemDelete.Click += (_, _) =>
        {
            if (_bwDelete.IsBusy) return;

            int selectedRow = gridSourceView.FocusedRowHandle;
            
            if ((SourceType)Enum.Parse(typeof(SourceType), gridSourceView.GetRowCellValue(selectedRow, "Type").ToString()) == SourceType.ActiveDirectory)
            {
                UtilsDesktopApp.ShowMessage(
                    "You cannot delete the source file!",
                    "SyvoLor Desktop",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                return;
            }
            
            // Button2 makes "No" the default, so pressing Enter does not delete.
            if (UtilsDesktopApp.ShowMessage(
                    "Are you sure you want to delete the current source?", 
                    "SyvoLor Desktop", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes) 
                return;

            progressPanelPb.Visible = true;
            _bwDelete.RunWorkerAsync();
        };
        
        // With no DTO, ShowSourceWizard uses the add-mode wizard constructor.
        btnAddSource.Click += (_, _) =>
        {
            ShowSourceWizard("Add Source");
        };
        
        _bwLoadUpdate.DoWork += (_, _) =>
        {
            LoadUpdateSource.Invoke(this, EventArgs.Empty);
        };
        _bwLoadUpdate.RunWorkerCompleted += LoadUpdateCompleted;
        
        cmsItemEdit.Click += (_, _) =>
        {
            if (_bwLoadUpdate.IsBusy) return;

            progressPanelPb.Visible = true;
            _bwLoadUpdate.RunWorkerAsync();
        };
    }

    /// <summary>
    /// EditSourceDto was filled by the LoadUpdateSource handler on the worker thread. It is used
    /// here after the worker finishes, so the wizard is built on the UI thread.
    /// </summary>
    private void LoadUpdateCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb.Visible = false;
        
        ShowSourceWizard("Edit Source", EditSourceDto);
    }
    
    /// <summary>
    /// Builds a one-page wizard whose only page holds UcSourceFirst, and passes the DTO only in
    /// edit mode.
    /// </summary>
    private void ShowSourceWizard(string title, SourceDto sourceDto = null)
    {
        var wizardPageView = new WizardPagePb
        {
            Title = title,
            Description = $"In this step, you will go to the next step according to the source type selection"
        };

        wizardPageView.Controls.Add(new UcSourceFirst
        {
            Dock = DockStyle.Fill
        });
        
        var listWizardPageView = new List<WizardPagePb>
        {
            wizardPageView
        };
        
        ISourceRepository repository = new SourceRepository();
        var wizard = sourceDto == null ? new SourceWizardView(listWizardPageView, title) : new SourceWizardView(listWizardPageView, title, sourceDto);
        var presenter = new SourceWizardPresenter(repository, wizard);
        // IsSaveDone is read right after the presenter is constructed. The list is reloaded only
        // when it is true, so cancelling the wizard leaves the grid as it was.
        if (!presenter.IsSaveDone) 
            return;

        if (_bwLoad.IsBusy) return;
            
        progressPanelPb.Visible = true;
        _bwLoad.RunWorkerAsync();
    }

    /// <summary>
    /// LoadSourceList here rebinds whatever SourceList holds at this point; no new load worker is
    /// started.
    /// </summary>
    private void DeleteCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb.Visible = false;
        if (IsSuccess)
        {
            LoadSourceList();
            UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", 
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
        else 
            UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", 
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
    }

    private void LoadCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb.Visible = false;
        LoadSourceList();

        // The code below runs only after the first successful bind, because the grid's columns
        // exist only once a DataSource has been set.
        if (_isFormLoadCompleted) return;
        
        // The Actions column is added before the loop so that it also gets centred text and the
        // bold header font.
        AddActionColumn();
        // Indexes follow the column order after binding, with Actions appended at the end.
        gridSourceView.Columns[0].Width = 120;
        gridSourceView.Columns[7].Width = 215;
        
        for (var i = 0; i < gridSourceView.Columns.Count; i++)
        {
            gridSourceView.Columns[i].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridSourceView.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridSourceView.Columns[i].AppearanceHeader.Font = new Font(Project.Project_Font, 8, FontStyle.Bold);
        }
        
        // The designer sets vertical scrolling to Never; it is enabled only once data and columns
        // are in place.
        gridSourceView.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
        gridSourceView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
        
        _isFormLoadCompleted = true;
    }

    /// <summary>
    /// The Actions column is unbound and is placed last because its VisibleIndex equals the column
    /// count before it is added.
    /// </summary>
    private void AddActionColumn()
    {
        _sourceActionsColumn = new GridColumn
        {
            Caption = "Actions",
            Visible = true,
            VisibleIndex = gridSourceView.Columns.Count,
            UnboundType = DevExpress.Data.UnboundColumnType.Object
        };

        gridSourceView.Columns.Add(_sourceActionsColumn);
        
        _showSourceActionItemsButton = new RepositoryItemButtonEdit();
        // Disabling the text editor leaves only the button active in the cell.
        _showSourceActionItemsButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        _showSourceActionItemsButton.MouseDown += (_, e) =>
        {
            // Only a left click records the row and opens the menu.
            if (e.Button != MouseButtons.Left)
                return;

            var selectedRow = gridSourceView.FocusedRowHandle;

            // The id is stored before the menu opens, so the Edit and Delete handlers can act on
            // it later.
            SelectedSourceId = (int)gridSourceView.GetRowCellValue(selectedRow, "SourceId");

            cmsSourceActions.Show(MousePosition);
        };

        _sourceActionsColumn.ColumnEdit = _showSourceActionItemsButton;
        // The repository item is registered with the grid control so that the column's editor
        // belongs to it.
        gridSourceControl.RepositoryItems.Add(_showSourceActionItemsButton);
    }

    private void LoadSourceList()
    {
        gridSourceControl.DataSource = SourceList;
    }

    /// <summary>
    /// Creates the form when none exists or the last one was disposed by closing, and makes it a
    /// borderless child that fills the parent. Otherwise it restores a minimized form and brings it
    /// to front. It does not show the form itself.
    /// </summary>
    public static SourceView GetInstance(Form parentContainer)
    {
        if (_instance == null || _instance.IsDisposed)
        {
            _instance = new SourceView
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
    /// The explicit interface method lets callers holding only ISourceView show the form.
    /// </summary>
    void ISourceView.Show()
    {
        Show();
    }
}
