using System.ComponentModel;
using MideVio.Models.DTO.Email;
using MideVio.Presenters.Common;
using MideVio.Views.Main;

namespace MideVio.Views.SendLogToEmail;

/// <summary>
/// MDI child listing the log e-mail recipients and the kinds of log each one receives. The ticks
/// are edited in the grid; Save sends the changed rows, Delete removes the focused row.
/// </summary>
public partial class SendLogToEmailView : Form, ISendLogToEmailView
{
    private static SendLogToEmailView? _instance;

    private readonly BackgroundWorker _bwLoad;
    private readonly BackgroundWorker _bwUpdate;
    private readonly BackgroundWorker _bwDelete;

    /// <summary>
    /// The rows as loaded, kept apart from the bound list so that GetChangesEmailPermission can
    /// tell which rows the user edited.
    /// </summary>
    private List<GetEmailPermissionDto> _loadedEmailPermissionList = new();

    public bool IsSuccessLoadEmailPermission { get; set; }
    public string Message { get; set; }
    public bool IsSuccessOperation { get; set; }
    public List<GetEmailPermissionDto> EmailPermissionList { get; set; } = new();

    public event EventHandler LoadEmailPermission;
    public event EventHandler UpdateEmailPermission;
    public event EventHandler DeleteEmailPermission;

    private short _selectedEmailId;

    private SendLogToEmailView()
    {
        _bwLoad = new BackgroundWorker();
        _bwUpdate = new BackgroundWorker();
        _bwDelete = new BackgroundWorker();
        InitializeComponent();
        InitializeEventHandlers();
    }

    private void InitializeEventHandlers()
    {
        Closed += (_, _) =>
        {
            _bwLoad.Dispose();
            _bwUpdate.Dispose();
            _bwDelete.Dispose();
        };

        _bwLoad.DoWork += (_, _) => LoadEmailPermission?.Invoke(this, EventArgs.Empty);
        _bwLoad.RunWorkerCompleted += LoadCompleted;
        _bwUpdate.DoWork += (_, _) => UpdateEmailPermission?.Invoke(this, EventArgs.Empty);
        _bwUpdate.RunWorkerCompleted += OperationCompleted;
        _bwDelete.DoWork += (_, _) => DeleteEmailPermission?.Invoke(this, EventArgs.Empty);
        _bwDelete.RunWorkerCompleted += OperationCompleted;

        Load += (_, _) =>
        {
            progressPanelPb.Visible = true;
            _bwLoad.RunWorkerAsync();
        };

        btnSave.Click += (_, _) =>
        {
            if (_bwUpdate.IsBusy) return;
            progressPanelPb.Visible = true;
            _bwUpdate.RunWorkerAsync();
        };

        btnDelete.Click += (_, _) =>
        {
            if (_bwDelete.IsBusy || gridEmailView.FocusedRowHandle < 0) return;
            var email = gridEmailView.GetRowCellValue(gridEmailView.FocusedRowHandle, nameof(GetEmailPermissionDto.Email))?.ToString();
            if (UtilsDesktopApp.ShowMessage($"Are you sure you want to delete {email}?", "SyvoLor Desktop",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Read on the UI thread; the presenter asks for it from the worker.
            _selectedEmailId = Convert.ToInt16(gridEmailView.GetRowCellValue(gridEmailView.FocusedRowHandle,
                nameof(GetEmailPermissionDto.Id)));
            progressPanelPb.Visible = true;
            _bwDelete.RunWorkerAsync();
        };
    }

    private void LoadCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb.Visible = false;
        IsSuccessLoadEmailPermission = e.Error == null;
        if (!IsSuccessLoadEmailPermission)
        {
            UtilsDesktopApp.ShowMessage(e.Error!.Message, "SyvoLor Desktop", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return;
        }

        BindEmailPermissionList();
    }

    private void OperationCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb.Visible = false;
        UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", MessageBoxButtons.OK,
            IsSuccessOperation ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        if (IsSuccessOperation)
            BindEmailPermissionList();
    }

    private void BindEmailPermissionList()
    {
        _loadedEmailPermissionList = EmailPermissionList.Select(p => new GetEmailPermissionDto
        {
            Id = p.Id,
            Email = p.Email,
            Warning = p.Warning,
            Error = p.Error,
            Information = p.Information,
            Active = p.Active
        }).ToList();
        gridEmailControl.DataSource = EmailPermissionList;
        gridEmailView.RefreshData();
    }

    public List<GetEmailPermissionDto> GetChangesEmailPermission()
    {
        return EmailPermissionList.Where(row => _loadedEmailPermissionList.Any(loaded =>
            loaded.Id == row.Id &&
            (loaded.Warning != row.Warning || loaded.Error != row.Error ||
             loaded.Information != row.Information || loaded.Active != row.Active))).ToList();
    }

    public short GetSelectedEmailId()
    {
        return _selectedEmailId;
    }

    public static SendLogToEmailView GetInstance(MainView parentContainer)
    {
        if (_instance == null || _instance.IsDisposed)
        {
            _instance = new SendLogToEmailView();
            _instance.MdiParent = parentContainer;
            _instance.FormBorderStyle = FormBorderStyle.None;
            _instance.Dock = DockStyle.Fill;
        }
        else
        {
            if (_instance.WindowState == FormWindowState.Minimized)
            {
                _instance.WindowState = FormWindowState.Normal;
            }

            _instance.BringToFront();
        }

        return _instance;
    }

    void ISendLogToEmailView.Show()
    {
        Show();
    }
}
