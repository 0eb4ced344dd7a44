/*
 * Loads the main service IP address and saves an edited one through two background workers, which
 * raise LoadMainServiceInfo and SaveMainServiceIpAddress on worker threads so their handlers can
 * fill MainIpAddress and IsSave. Loading starts when the form loads, and its completion copies
 * MainIpAddress into the text box. Saving first checks the typed text as IPv4, then disables the
 * button until the worker finishes, reports the IsSave result and closes the form on success.
 */
namespace MideVio.Views.MainServiceInfo;

using System.ComponentModel;

using MideVio.Presenters.Common;

using static MideVio.Presenters.Common.UtilsDesktopApp;

public partial class MainServiceInfoView : Form, IMainServiceInfoView
{
    private readonly BackgroundWorker _bwLoad;
    private readonly BackgroundWorker _bwSave;

    /// <summary>
    /// Shared with the event handlers: written before a save starts and shown after a load
    /// completes.
    /// </summary>
    public string MainIpAddress { get; set; }
    public bool IsSave { get; set; }

    public event EventHandler? LoadMainServiceInfo;
    public event EventHandler? SaveMainServiceIpAddress;

    public MainServiceInfoView()
    {
        _bwLoad = new BackgroundWorker();
        _bwSave = new BackgroundWorker();

        InitializeComponent();

        InitializeEventHandler();

        txtPbIpAddress.KeyPress += (_, e) =>
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        };

        Load += (_, _) =>
        {
            _bwLoad.RunWorkerAsync();
        };

        bPbSaveIpAddress.Click += (_, _) =>
        {
            MainIpAddress = txtPbIpAddress.Text;

            var isIpValid = IsValidIPv4(MainIpAddress);

            if (!isIpValid)
            {
                ShowMessage("Invalid IP address.", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // RunWorkerAsync throws if the worker is still busy, so a repeated click during a save
            // does nothing.
            if (_bwSave.IsBusy)
            {
                return;
            }

            // Re-enabled in SaveMainServiceInfoCompleted, whatever the save's outcome.
            bPbSaveIpAddress.Enabled = false;

            _bwSave.RunWorkerAsync();
        };
    }

    private void InitializeEventHandler()
    {
        // These handlers run on a worker thread, so they must not touch controls directly.
        _bwLoad.DoWork += (_, _) =>
        {
            LoadMainServiceInfo?.Invoke(this, EventArgs.Empty);
        };

        _bwLoad.RunWorkerCompleted += LoadMainServiceInfoCompleted;

        _bwSave.DoWork += (_, _) =>
        {
            SaveMainServiceIpAddress?.Invoke(this, EventArgs.Empty);
        };

        _bwSave.RunWorkerCompleted += SaveMainServiceInfoCompleted;
    }

    private void LoadMainServiceInfoCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Error != null)
            ShowMessage(e.Error.Message, "SyvoLor Desktop", MessageBoxButtons.OK,
                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        // Runs even after an error, showing whatever MainIpAddress holds at that point.
        txtPbIpAddress.Text = MainIpAddress;
    }

    private void SaveMainServiceInfoCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        bPbSaveIpAddress.Enabled = true;

        try
        {
            // IsSave is read as the SaveMainServiceIpAddress handlers left it.
            if (IsSave)
            {
                ShowMessage("The IP address has been saved successfully.", "SyvoLor Desktop",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                Close();
            }
            else
            {
                ShowMessage("Can,t Save IpAddress !", "SyvoLor Desktop",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        catch (Exception exception)
        {
            ShowMessage(exception.Message, "SyvoLor Desktop",
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }

    /// <summary>
    /// Explicit interface member, so callers holding IMainServiceInfoView open the form modally;
    /// the dialog result is discarded.
    /// </summary>
    void IMainServiceInfoView.ShowDialog()
    {
        base.ShowDialog();
    }
}
