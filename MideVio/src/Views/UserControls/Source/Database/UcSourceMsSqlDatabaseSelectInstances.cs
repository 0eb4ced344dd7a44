/*
 * Lets the user enter a SQL Server address and fill a single-column list of instance cards, either
 * discovered from that server, added as one blank card, or rebuilt from saved source rows. The
 * Discover, Add New and agent-check actions each run on their own BackgroundWorker; the worker
 * writes into shared fields (_instancesNameList, _message, _isShareInstalled) and the matching
 * RunWorkerCompleted handler reads them on the UI thread to build cards or show a message. Callers
 * that reload saved data should call SetEditMode before LoadFromSourceDtoAsync, because loading
 * reads _isEditMode.
 */
#region

using System.ComponentModel;
using DevExpress.XtraEditors;
using MideVio.Models.Agent;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Source;
using MideVio.Models.InstallAgent;
using MideVio.Models.Job;
using MideVio.Models.Main;
using MideVio.Presenters;
using MideVio.Presenters.Common;
using MideVio.Repository;
using MideVio.Views.InstallAgent;

#endregion

namespace MideVio.Views.UserControls.Source.Database;

public partial class UcSourceMsSqlDatabaseSelectInstances : UserControl
{
    /// <summary>
    /// Every card currently shown, kept in the same order as the rows of _tableLayoutPanel; cleared
    /// and refilled by LoadFromSourceDtoAsync and appended to by InitializeCardView.
    /// </summary>
    public List<UcSourceMsSqlInstancCard> Cards = [];
    private readonly IJobModel _jobModel;
    /// <summary>
    /// Filled by a worker, consumed and then emptied by InitializeCardView on the UI thread, so a
    /// name becomes a card at most once.
    /// </summary>
    private List<string> _instancesNameList = [];
    private string _message;
    private bool _isShareInstalled;
    /// <summary>
    /// Set after the first discovery that finds an instance; from then on the Discover button stays
    /// disabled and the address box read-only.
    /// </summary>
    private bool _isDiscover;
    private bool _isEditMode;
    private readonly BackgroundWorker _bwTestShareInstalled;
    private readonly BackgroundWorker _bwDiscover;
    private readonly BackgroundWorker _bwAddNew;
    private readonly TableLayoutPanel _tableLayoutPanel;

    public UcSourceMsSqlDatabaseSelectInstances(IJobModel jobModel)
    {
        InitializeComponent();
        _bwDiscover = new BackgroundWorker();
        _bwTestShareInstalled = new BackgroundWorker();
        _bwAddNew = new BackgroundWorker();
        // One column with no fixed rows, so each added card becomes a new row and the panel grows
        // or shrinks with them.
        _tableLayoutPanel = new TableLayoutPanel
        {
            Dock = DockStyle.Fill,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            ColumnCount = 1,
            RowCount = 0,
            Padding = new Padding()
        };
        _tableLayoutPanel.AutoScroll = true;
        // Added to sidePanel1, which already holds progressPanelPb1, so the cards and the progress
        // indicator share that panel.
        sidePanel1.Controls.Add(_tableLayoutPanel);
        _jobModel = jobModel;
        InitializeEventHandler();
        // Uses the "RemoteMsSql" description text if one exists, otherwise the generic not-found
        // message.
        pictureEdit3.ToolTip = UtilsDesktopApp.DescriptionApp.GetValueOrDefault("RemoteMsSql", UtilsDesktopApp.MessageNotFoundDescription);
    }

    private void InitializeEventHandler()
    {
        _bwDiscover.DoWork += LoadInstance;
        _bwDiscover.RunWorkerCompleted += LoadInstanceCompleted;
        // Both buttons are disabled before the worker starts and re-enabled only by the completion
        // handler, so a second run cannot start while one is in flight. This check does not trim,
        // so an address of only spaces passes.
        bPbDiscover.Click += (_, _) =>
        {
            if (txtServerAddress.Text.Equals(string.Empty))
            {
                UtilsDesktopApp.ShowMessage("Address is required!");
                return;
            }

            bPbAddNew.Enabled = false;
            bPbDiscover.Enabled = false;
            _bwDiscover.RunWorkerAsync();
        };
        _bwAddNew.DoWork += AddNewInstance;
        _bwAddNew.RunWorkerCompleted += AddNewInstanceCompleted;

        bPbAddNew.Click += (_, _) =>
        {
            if (txtServerAddress.Text.Equals(string.Empty))
            {
                UtilsDesktopApp.ShowMessage("Address is required!");
                return;
            }

            bPbAddNew.Enabled = false;
            bPbDiscover.Enabled = false;
            _bwAddNew.RunWorkerAsync();
        };

        _bwTestShareInstalled.DoWork += TestInstalled;
        _bwTestShareInstalled.RunWorkerCompleted += TestInstallationCompleted;

        // Runs only when the click leaves the box checked; an empty or whitespace address unchecks
        // it again and returns focus to the address box.
        chbMsSql.Click += (_, _) =>
        {
            if (!chbMsSql.Checked)
                return;
            if (txtServerAddress.Text.Trim() == string.Empty)
            {
                UtilsDesktopApp.ShowMessage("Address is required!");
                txtServerAddress.Focus();
                chbMsSql.Checked = false;
                return;
            }

            // Ignores the click while an earlier check is still running instead of starting a
            // second one.
            if (_bwTestShareInstalled.IsBusy)
                return;
            progressPanelPb1.Visible = true;
            _bwTestShareInstalled.RunWorkerAsync();
        };
    }

    /// <summary>
    /// Produces one entry with an empty instance name, which InitializeCardView turns into a single
    /// blank card.
    /// </summary>
    private void AddNewInstance(object? sender, DoWorkEventArgs e)
    {
        // Blocking on the task keeps the worker thread busy until the list is set, so
        // RunWorkerCompleted never sees a half-finished result.
        Task.Run(() =>
        {
            try
            {
                _instancesNameList = [string.Empty];
            }
            catch (Exception ex)
            {
                _message = ex.Message;
            }
        }).GetAwaiter().GetResult();
    }

    private void AddNewInstanceCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb1.Visible = true;
        sidePanel1.Visible = false;
        if (_instancesNameList is { Count: > 0 })
            InitializeCardView();
        else
            UtilsDesktopApp.ShowMessage(_message);
        progressPanelPb1.Visible = false;
        sidePanel1.Visible = true;
        bPbAddNew.Enabled = true;
        if (!_isDiscover)
            bPbDiscover.Enabled = true;
    }

    private void LoadInstance(object? sender, DoWorkEventArgs e)
    {
        // The boxes are read on the UI thread; the test itself runs on the worker.
        var address = string.Empty;
        // Invoke runs the delegate on the UI thread and waits, so address holds the box text
        // before the task starts.
        Invoke((MethodInvoker)delegate
        {
            address = txtServerAddress.Text;
        });
        Task.Run(() =>
        {
            try
            {
                // Found names are appended to the existing list; if discovery throws, the whole
                // list is replaced with an empty one, so names gathered before the error are
                // dropped and the error text is shown instead.
                foreach (var instance in _jobModel.DiscoverSqlInstances(address))
                    _instancesNameList?.Add(instance);
            }
            catch (Exception ex)
            {
                _instancesNameList = [];
                _message = ex.Message;
            }
        }).GetAwaiter().GetResult();
    }

    /// <summary>
    /// The cards are built while sidePanel1 is hidden, then the panel is shown again.
    /// </summary>
    private void LoadInstanceCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb1.Visible = true;
        sidePanel1.Visible = false;
        if (_instancesNameList is { Count: > 0 })
        {
            InitializeCardView();
            _isDiscover = true;
        }
        else
        {
            UtilsDesktopApp.ShowMessage(_message);
        }

        progressPanelPb1.Visible = false;
        sidePanel1.Visible = true;
        bPbAddNew.Enabled = true;
        // After a discovery that found instances the address is locked, since the cards were
        // created with that server name.
        txtServerAddress.ReadOnly = _isDiscover;
        if (!_isDiscover)
        {
            bPbDiscover.Enabled = true;
        }
    }

    private void TestInstalled(object? sender, DoWorkEventArgs e)
    {
        // The boxes are read on the UI thread; the test itself runs on the worker.
        var address = string.Empty;
        Invoke((MethodInvoker)delegate
        {
            address = txtServerAddress.Text.Trim();
        });
        // The flag is reset before the call, so a thrown exception leaves it false and leads to
        // the install prompt.
        Task.Run(async () =>
        {
            _isShareInstalled = false;
            try
            {
                // The agent counts as installed only when the health-check reply contains the text
                // "Service is running".
                _isShareInstalled =
                    (await _jobModel.HealthCheckSqlAgentAsync(address)).Contains(
                        "Service is running");
            }
            catch (Exception ex)
            {
                _message = ex.Message;
            }
        }).GetAwaiter().GetResult();
    }

    private void TestInstallationCompleted(object? sender, EventArgs e)
    {
        if (_isShareInstalled)
        {
            UtilsDesktopApp.ShowMessage("SqlAgent has been installed on the client system", icon: MessageBoxIcon.Information);
        }
        else
        {
            // On Yes, a full install presenter is built from fresh models that share one transfer,
            // crypto and common model, and it is given the current address and the SqlAgent
            // service check. On No, the checkbox is cleared so it reflects that no agent is
            // present.
            if (ShowInstall())
            {
                BaseTransferModel baseTransferModel = new();
                BaseCryptoModel baseCryptoModel = new();
                BaseCommonModel baseCommonModel = new();
                IInstallAgentView installAgentView = new InstallAgentView();
                IInstallAgentModel installAgentModel =
                    new InstallAgentModel(baseTransferModel, baseCryptoModel, baseCommonModel);
                IJobModel jobModel = new JobModel(baseTransferModel, baseCryptoModel, baseCommonModel);
                IMainModel mainModel = new MainModel(baseTransferModel, baseCryptoModel, baseCommonModel);
                IDestinationRepository destinationRepository = new DestinationRepository();
                SettingRepository settingRepository = new();
                IAgentInfoRepository agentInfoRepository = new AgentInfoRepository();
                _ = new InstallAgentPresenter(installAgentView, installAgentModel,jobModel, mainModel, destinationRepository,
                    txtServerAddress.Text, InstallAgentPresenter.CheckConnectionService.SqlAgent,settingRepository,agentInfoRepository);
            }
            else
            {
                chbMsSql.Checked = false;
            }
        }

        // Hidden on every path, including after the install presenter is created.
        progressPanelPb1.Visible = false;
    }

    private void InitializeCardView()
    {
        if (_instancesNameList != null)
        {
            foreach (var instance in _instancesNameList)
            {
                // Each card gets the current address as its server name and starts unselected.
                var card = new UcSourceMsSqlInstancCard(instance, null, _jobModel, txtServerAddress.Text);
                card.Select(false);
                _tableLayoutPanel.Controls.Add(card);
                Cards?.Add(card);
            }

            _instancesNameList.Clear();
        }

        if (Cards == null) return;
        
        // Copy to All copies the username and password of the clicked card into every card in
        // Cards at the time of the click. The handler is attached to every card in the list,
        // including cards added by earlier calls.
        foreach (var card in Cards)
        {
            card.bPbCopyToAll.Click += (_, _) =>
            {
                foreach (var t in Cards)
                {
                    t.txtUsername.Text = card.txtUsername.Text;
                    t.ucPassword.txtPassword.Text = card.ucPassword.txtPassword.Text;
                }
            };
        }
    }

    private static bool ShowInstall()
    {
        return UtilsDesktopApp.ShowMessage("Do you want install Agent on your client system ?", icon: MessageBoxIcon.Question, defaultButton: MessageBoxDefaultButton.Button1, buttons:MessageBoxButtons.YesNo) == DialogResult.Yes;
    }

    /// <summary>
    /// Examples: "srv01\SQLEXPRESS" gives server "srv01" and instance "SQLEXPRESS"; "srv01\" and
    /// "srv01" both give instance "MSSQLSERVER", the SQL Server default instance name; a null or
    /// blank address gives an empty server.
    /// </summary>
    private static void SplitAddressIntoServerAndInstance(
        string address, out string server, out string instance)
    {
        server = string.Empty;
        instance = "MSSQLSERVER";

        if (string.IsNullOrWhiteSpace(address))
            return;

        var backslashIndex = address.IndexOf('\\');
        if (backslashIndex >= 0)
        {
            server = address[..backslashIndex].Trim();
            instance = address.Length > backslashIndex + 1
                ? address[(backslashIndex + 1)..].Trim()
                : "MSSQLSERVER";
            if (string.IsNullOrEmpty(instance))
                instance = "MSSQLSERVER";
        }
        else
        {
            server = address.Trim();
        }
    }

    public async Task LoadFromSourceDtoAsync(SourceDto dto, IEnumerable<SourceDto>? perInstanceRows = null)
    {
        try
        {
            _tableLayoutPanel.Controls.Clear();
            Cards?.Clear();

            // Outside edit mode, a call with no per-instance rows only clears the list and shows
            // nothing.
            if (!_isEditMode && (perInstanceRows == null || !perInstanceRows.Any()))
                return;

            // With per-instance rows there is one card per row and the dto itself is ignored;
            // otherwise a single card is built from the dto.
            if (perInstanceRows != null && perInstanceRows.Any())
            {
                foreach (var x in perInstanceRows)
                {
                    SplitAddressIntoServerAndInstance(x.Address ?? string.Empty, out var serverName, out var instanceName);
                    var card = new UcSourceMsSqlInstancCard(instanceName, null, _jobModel, serverName)
                    {
                        txtUsername = { Text = x.Username ?? string.Empty },
                        ucPassword = { txtPassword = { Text = x.Password is not null
                            ? await x.GetPassword()
                            : string.Empty } }
                    };
                    // A stored username selects SQL Server authentication; an empty one selects
                    // Windows authentication.
                    card.rbSqlServerAuthentication.Checked = !string.IsNullOrEmpty(card.txtUsername.Text);
                    card.rbWindowsAuthentication.Checked = string.IsNullOrEmpty(card.txtUsername.Text);
                    card.Select(_isEditMode);
                    _tableLayoutPanel.Controls.Add(card);
                    Cards?.Add(card);
                }
            }
            else
            {
                SplitAddressIntoServerAndInstance(dto.Address, out var serverName, out var instanceName);
                var card = new UcSourceMsSqlInstancCard(instanceName, null, _jobModel, serverName)
                {
                    txtUsername = { Text = dto.Username ?? string.Empty },
                    ucPassword = { txtPassword = { Text = dto.Password is not null
                        ? await dto.GetPassword()
                        : string.Empty } }
                };
                card.rbSqlServerAuthentication.Checked = !string.IsNullOrEmpty(card.txtUsername.Text);
                card.rbWindowsAuthentication.Checked = string.IsNullOrEmpty(card.txtUsername.Text);
                card.Select(_isEditMode);
                // In edit mode Copy to All is hidden on this single card; cards built from
                // per-instance rows keep it visible.
                card.bPbCopyToAll.Visible = !_isEditMode;
                _tableLayoutPanel.Controls.Add(card);
                Cards?.Add(card);
            }
        }
        catch (Exception ex)
        {
            // A failure, such as one thrown while reading a stored password, leaves the cards
            // built so far in place; the message is stored but not shown here.
            _message = ex.Message;
        }
    }

    public void SetEditMode(bool isEdit)
    {
        try
        {
            // Stored for later calls to LoadFromSourceDtoAsync; hiding Discover and Add New and
            // locking the address keeps the loaded cards tied to the saved server.
            _isEditMode = isEdit;
            bPbDiscover.Visible = !isEdit;
            bPbAddNew.Visible = !isEdit;
            txtServerAddress.ReadOnly = isEdit;
        }
        catch
        {
        }
    }
}
