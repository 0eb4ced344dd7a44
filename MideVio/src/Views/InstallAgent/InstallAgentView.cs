using System.ComponentModel;
using MideVio.Presenters.Common;

namespace MideVio.Views.InstallAgent;

/// <summary>
/// Dialog that installs an agent on a Windows client: the user gives the client's administrator
/// login, and Install runs the presenter's steps on a BackgroundWorker in order — test for a
/// running agent, check the OS, download the setup, copy and install it, test again.
/// </summary>
public partial class InstallAgentView : Form, IInstallAgentView
{
    private readonly BackgroundWorker _bwInstall;

    public string Username
    {
        get => txtUsername.Text.Trim();
        set => txtUsername.Text = value;
    }

    public string Password
    {
        get => ucPassword.txtPassword.Text;
        set => ucPassword.txtPassword.Text = value;
    }

    public string IpAddress
    {
        get => txtIpAddress.Text.Trim();
        set => txtIpAddress.Text = value;
    }

    public string Message { get; set; }
    public string AgentVersion { get; set; }
    public bool IsDownloadSuccessfully { get; set; }
    public bool IsExistAgent { get; set; }

    public event EventHandler DownloadNewVersionApp;
    public event EventHandler CheckOS;
    public event EventHandler TestInstallAgent;
    public event EventHandler CopyAndInstallFilesToClient;

    public InstallAgentView()
    {
        _bwInstall = new BackgroundWorker();
        InitializeComponent();
        lblUsername.SetRequiredLabel(true);
        lblPassword.SetRequiredLabel(true);
        InitializeEventHandlers();
    }

    private void InitializeEventHandlers()
    {
        Closed += (_, _) => _bwInstall.Dispose();
        _bwInstall.DoWork += Install;
        _bwInstall.RunWorkerCompleted += InstallCompleted;
        btnInstall.Click += (_, _) =>
        {
            if (Username == string.Empty || Password == string.Empty)
            {
                UtilsDesktopApp.ShowMessage("Username and password are required!", "SyvoLor Desktop",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (_bwInstall.IsBusy) return;

            progressPanelPb.Visible = true;
            btnInstall.Enabled = false;
            _bwInstall.RunWorkerAsync();
        };
    }

    /// <summary>
    /// Runs on the worker thread; each step's handler leaves its outcome in the view's properties,
    /// and the first failing step ends the run with Message set.
    /// </summary>
    private void Install(object sender, DoWorkEventArgs e)
    {
        Message = null;
        IsExistAgent = false;
        TestInstallAgent?.Invoke(this, EventArgs.Empty);
        if (IsExistAgent) return;

        Message = null;
        CheckOS?.Invoke(this, EventArgs.Empty);
        if (!string.IsNullOrEmpty(Message)) return;
        if (string.IsNullOrEmpty(AgentVersion))
        {
            Message = "Can't read the operating system of the client!";
            return;
        }

        IsDownloadSuccessfully = false;
        DownloadNewVersionApp?.Invoke(this, EventArgs.Empty);
        if (!IsDownloadSuccessfully)
        {
            Message = string.IsNullOrEmpty(Message) ? "Downloading the agent setup failed!" : Message;
            return;
        }

        CopyAndInstallFilesToClient?.Invoke(this, EventArgs.Empty);
        if (!string.IsNullOrEmpty(Message)) return;

        TestInstallAgent?.Invoke(this, EventArgs.Empty);
    }

    private void InstallCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb.Visible = false;
        btnInstall.Enabled = true;
        if (IsExistAgent)
        {
            UtilsDesktopApp.ShowMessage("The agent has been installed on the client system", "SyvoLor Desktop",
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            Close();
            return;
        }

        UtilsDesktopApp.ShowMessage(string.IsNullOrEmpty(Message) ? "Can't install Agent !" : Message,
            "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
    }

    void IInstallAgentView.ShowDialog()
    {
        ShowDialog();
    }
}
