using System.ComponentModel;
using MideVio.Models.Job;
using MideVio.Presenters.Common;

namespace MideVio.Views.UserControls.Source.Database;

/// <summary>
/// Settings page of a MySQL source: server, port and login, with a connection test on a
/// BackgroundWorker.
/// </summary>
public partial class UcMySqlDatabase : UserControl
{
    private readonly IJobModel _jobModel;
    private readonly BackgroundWorker _bwTestConnection;
    private bool _isConnectionSucceed;
    private string _message;

    public UcMySqlDatabase(IJobModel jobModel)
    {
        _jobModel = jobModel;
        _bwTestConnection = new BackgroundWorker();
        InitializeComponent();
        lblServerAddress.SetRequiredLabel(true);
        lblPort.SetRequiredLabel(true);
        lblUsername.SetRequiredLabel(true);
        lblPassword.SetRequiredLabel(true);
        InitializeEventHandler();
    }

    private void InitializeEventHandler()
    {
        _bwTestConnection.DoWork += TestConnection;
        _bwTestConnection.RunWorkerCompleted += TestConnectionCompleted;
        btnTestConnection.Click += (_, _) =>
        {
            if (txtServerAddress.Text.Trim() == string.Empty)
            {
                UtilsDesktopApp.ShowMessage("Address is required!", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (!int.TryParse(txtPort.Text.Trim(), out _))
            {
                UtilsDesktopApp.ShowMessage("Port is required!", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (_bwTestConnection.IsBusy) return;

            progressPanelPb.Visible = true;
            btnTestConnection.Enabled = false;
            pnlConnectionIsSuccessfully.Visible = false;
            _bwTestConnection.RunWorkerAsync();
        };
        Resize += (_, _) =>
        {
            ucPassword.Size = new Size(txtUsername.Width, txtUsername.Height + 3);
        };
    }

    private void TestConnection(object sender, DoWorkEventArgs e)
    {
        // The boxes are read on the UI thread; the test itself runs on the worker.
        string address = string.Empty, port = string.Empty, username = string.Empty, password = string.Empty;
        Invoke((MethodInvoker)delegate
        {
            address = txtServerAddress.Text.Trim();
            port = txtPort.Text.Trim();
            username = txtUsername.Text.Trim();
            password = ucPassword.txtPassword.Text;
        });
        Task.Run(async () =>
        {
            _isConnectionSucceed = false;
            _message = "Error connecting to MySql database!";
            try
            {
                _isConnectionSucceed = await _jobModel.TestMySqlDatabaseConnection(address,
                    int.Parse(port), username, password);
            }
            catch (Exception exception)
            {
                _message = exception.Message;
            }
        }).GetAwaiter().GetResult();
    }

    private void TestConnectionCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb.Visible = false;
        btnTestConnection.Enabled = true;
        if (_isConnectionSucceed)
        {
            pnlConnectionIsSuccessfully.Visible = true;
        }
        else
        {
            UtilsDesktopApp.ShowMessage(_message, "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }
}
