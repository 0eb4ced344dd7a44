/*
 * A selectable card for one SQL Server instance on a given host. Clicking the main panel toggles
 * selection, and selection turns the authentication choices, credential fields and test button on
 * or off. The test button starts one of two background workers. Both run TestDatabaseConnection,
 * which stores its outcome in the shared result and message fields; each worker's completion
 * handler then reads those fields on the UI thread to show a success or error banner.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using MideVio.Models.Job;
using SelbeRio.Exceptions;

namespace MideVio.Views.UserControls.Source.Database;

public partial class UcSourceMsSqlInstancCard : UserControl
{
    /// <summary>
    /// Written on the worker thread and read by the completion handlers. _message is only assigned
    /// in the PbException branch, so otherwise it keeps its earlier value.
    /// </summary>
    private bool _isDatabaseConnectionSucceed;
    private string? _message;
    private readonly IJobModel _jobModel;
    /// <summary>
    /// Both workers share the same DoWork handler and differ only in which completion handler they
    /// raise.
    /// </summary>
    private readonly BackgroundWorker _bwTestDatabaseConnection;
    private readonly BackgroundWorker _bwTestConnectionSqlAuthentication;

    public UcSourceMsSqlInstancCard(string InstanceName, string VMName, IJobModel jobModel, string Ip)
    {
        InitializeComponent();
        _jobModel = jobModel;
        // Host part of the server name built in TestDatabaseConnection.
        _ipServer = Ip;
        _bwTestDatabaseConnection = new BackgroundWorker();
        _bwTestConnectionSqlAuthentication = new BackgroundWorker();
        txtInstanceName.Text = InstanceName;
        // A given instance name is locked against editing. An empty one becomes "MSSQLSERVER",
        // which TestDatabaseConnection maps to the bare host.
        if (InstanceName != string.Empty)
        {
            txtInstanceName.ReadOnly = true;
        }
        else
        {
            txtInstanceName.Text = "MSSQLSERVER";
        }
        InitializeEventHandler();
    }
    
    public bool IsSelected;

    private string _ipServer;
    
    private void InitializeEventHandler()
    {
      
        pnlMain.Click += SelectEvent;
        
        _bwTestDatabaseConnection.DoWork += TestDatabaseConnection;
        _bwTestDatabaseConnection.RunWorkerCompleted += TestDatabaseConnectionCompleted;
        
        _bwTestConnectionSqlAuthentication.DoWork += TestDatabaseConnection;
        _bwTestConnectionSqlAuthentication.RunWorkerCompleted += TestConnectionSqlAuthenticationCompleted;
                

        PbpTestConnection.Click += delegate
        {
            // Ignores clicks while either test runs, so at most one test is in flight and the
            // shared result fields are not overwritten mid-run.
            if (_bwTestDatabaseConnection.IsBusy || _bwTestConnectionSqlAuthentication.IsBusy)
            {
                return;
            }

            progressPanelPb1.Visible = true;
            PbpTestConnection.Enabled = false;
            pnlConnectionIsSuccessfully.Visible = false;
            // The worker is picked by the radio state, but DoWork reads that state again itself on
            // the UI thread.
            if (rbWindowsAuthentication.Checked)
            {
                _bwTestDatabaseConnection.RunWorkerAsync();
            }
            else
            {
                _bwTestConnectionSqlAuthentication.RunWorkerAsync();
            }
        };

        // Switching radios raises CheckedChanged on both buttons, so only the newly checked one
        // acts.
        rbWindowsAuthentication.CheckedChanged += delegate
        {
            if (rbWindowsAuthentication.Checked == false) return;
           
            txtUsername.Enabled = false;
            ucPassword.Enabled = false;
        };

        rbSqlServerAuthentication.CheckedChanged += delegate
        {
            if (rbSqlServerAuthentication.Checked == false) return;
            txtUsername.Enabled = true;
            ucPassword.Enabled = true;
        };
    }

    private void SelectEvent(object? sender, EventArgs e)
    {
        IsSelected = !IsSelected;
        SelectingEffect();
    }

    /// <summary>
    /// With no argument this deselects the card.
    /// </summary>
    public void Select(bool select = false)
    {
        IsSelected = select;
        SelectingEffect();
    }

    private void TestDatabaseConnection(object? sender, DoWorkEventArgs e)
    {
        string instanceText = string.Empty, username = string.Empty, password = string.Empty;
        var windowsAuthentication = false;
        // DoWork runs off the UI thread, so the input values are copied through Invoke before the
        // test starts.
        Invoke((MethodInvoker)delegate
        {
            instanceText = txtInstanceName.Text;
            windowsAuthentication = rbWindowsAuthentication.Checked;
            username = txtUsername.Text;
            password = ucPassword.txtPassword.Text;
        });
        // Blocking on the task keeps the worker busy until the async test finishes, so
        // RunWorkerCompleted sees the final result fields.
        Task.Run(async () =>
        {
            try
            {
                // For example, with host "srv01", "MSSQLSERVER" yields "srv01" and "SQLEXPRESS"
                // yields "srv01\SQLEXPRESS".
                var instanceName =
                    instanceText == "MSSQLSERVER" ? _ipServer : _ipServer + "\\" + instanceText;

                // Windows authentication passes empty credentials; the SQL branch passes the
                // trimmed username and password.
                if (windowsAuthentication)
                {
                    _isDatabaseConnectionSucceed =
                        await _jobModel.TestMsSqlDatabaseConnection(instanceName, true, false, string.Empty, string.Empty);
                }
                else
                {
                    _isDatabaseConnectionSucceed = await _jobModel.TestMsSqlDatabaseConnection(instanceName, false,
                        true, username.Trim(), password.Trim());
                }
            }
            catch (PbException exception)
            {
                _isDatabaseConnectionSucceed = false;
                // The checks are plain substring matches tried in order. A message containing both
                // "28" and "26" gets the Error 28 text, and login failures keep the server's own
                // wording.
                if (exception.Message.Contains("28"))
                {
                    _message = "Error 28: Protocol not supported.";
                }
                else if (exception.Message.Contains("26"))
                {
                    _message = "Error 26: Server/instance not found.";
                }
                else if (exception.Message.Contains("Login failed for user"))
                {
                    _message = exception.Message;
                }
                else
                {
                    _message = "Cant, Connect to Server";
                }
            }
        }).GetAwaiter().GetResult();
        
    }
    
    /// <summary>
    /// On success it shows the purple banner, otherwise the red banner with _message. In both cases
    /// it hides the progress panel and re-enables the button.
    /// </summary>
    private void TestDatabaseConnectionCompleted(object? sender, EventArgs e)
    {
        progressPanelPb1.Visible = false;
        if (_isDatabaseConnectionSucceed)
        {
            pnlConnectionIsSuccessfully.Visible = true;
            pnlConnectionIsSuccessfully.BackColor = Color.FromArgb(249, 239, 249);
            lblConnectionSuccessfully.Appearance.ForeColor = Color.FromArgb(148, 54, 155);
            lblConnectionSuccessfully.Text = "Connection is Successfully";
        }
        else
        {
            pnlConnectionIsSuccessfully.Visible = true;
            pnlConnectionIsSuccessfully.BackColor = Color.FromArgb(245, 65, 65);
            lblConnectionSuccessfully.Appearance.ForeColor = Color.FromArgb(250, 250, 250);
            lblConnectionSuccessfully.Text = _message;
        }

        PbpTestConnection.Enabled = true;
    }
    
    /// <summary>
    /// Same display logic as TestDatabaseConnectionCompleted, raised by the SQL-authentication
    /// worker.
    /// </summary>
    private void TestConnectionSqlAuthenticationCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb1.Visible = false;
        if (_isDatabaseConnectionSucceed)
        {
            pnlConnectionIsSuccessfully.Visible = true;
            pnlConnectionIsSuccessfully.BackColor = Color.FromArgb(249, 239, 249);
            lblConnectionSuccessfully.Appearance.ForeColor = Color.FromArgb(148, 54, 155);
            lblConnectionSuccessfully.Text = "Connection is Successfully";
        }
        else
        {
            pnlConnectionIsSuccessfully.Visible = true;
            pnlConnectionIsSuccessfully.BackColor = Color.FromArgb(245, 65, 65);
            lblConnectionSuccessfully.Appearance.ForeColor = Color.FromArgb(250, 250, 250);
            lblConnectionSuccessfully.Text = _message;
        }

        PbpTestConnection.Enabled = true;
    }

    private void SelectingEffect()
    {
        // Deselecting disables every input. Selecting re-enables the credential fields only when
        // SQL authentication is checked, matching the radio handlers.
        picSelected.Visible = IsSelected;
        if (IsSelected)
        {
            pnlMain.BackColor = Color.FromArgb(249, 239, 249);
            bPbCopyToAll.Visible = true;
            rbSqlServerAuthentication.Enabled = true;
            rbWindowsAuthentication.Enabled = true;
            if (rbSqlServerAuthentication.Checked)
            {
                txtUsername.Enabled = true;
                ucPassword.Enabled = true;
            }
            
            PbpTestConnection.Enabled = true;
        }
        else
        {
            pnlMain.BackColor = Color.FromArgb(241, 249, 249);
            txtUsername.Enabled = false;
            ucPassword.Enabled = false;
            bPbCopyToAll.Visible = false;
            rbSqlServerAuthentication.Enabled = false;
            rbWindowsAuthentication.Enabled = false;
            PbpTestConnection.Enabled = false;
        }
    }
}
