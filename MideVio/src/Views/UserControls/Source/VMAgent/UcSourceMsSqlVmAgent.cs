/*
 * Lets the user find SQL Server instances on one VM, whose IP fills a read-only address box, and
 * shows one card per instance in a scrolling single-column table. Discover and Add New each start
 * a BackgroundWorker. Its DoWork fills the shared _instancesNameList, and its completion handler
 * on the UI thread turns that list into cards and then clears it. Both buttons stay disabled while
 * a worker runs. Add New is enabled again afterwards. Discover stays off once a discovery has
 * produced cards, until LoadUcSourceMsSqlVmAgent resets that state. Errors are kept in _message
 * and shown when the run completes.
 */
using System.ComponentModel;
using MideVio.Models.Job;
using PB_Components;
using MideVio.Presenters.Common;
using MideVio.Views.UserControls.Source.Database;
using EltaZa.Backup.Esxi;

namespace MideVio.Views.UserControls.Source.VMAgent;

public partial class UcSourceMsSqlVmAgent : UserControl
{
    #region Variables

    #region General

    private readonly IJobModel _jobModel;

    #endregion

    #region ListAndString

    /// <summary>
    /// Written by the worker and read by the completion handler. Both buttons are disabled during a
    /// run, so this control never starts two workers on it at once.
    /// </summary>
    private List<string>? _instancesNameList = new();
    /// <summary>
    /// Holds every card added so far, from both Discover and Add New runs. Copy to All writes into
    /// each of them.
    /// </summary>
    public List<UcSourceMsSqlInstancCard>? Cards = [];
    private string? _message;

    #endregion

    #region Bool

    /// <summary>
    /// Set only when a discovery has produced cards. While it is true, completion handlers leave
    /// Discover disabled.
    /// </summary>
    private bool _isDiscover;

    #endregion

    #region BackgroundWorker

    private readonly BackgroundWorker _bwDiscover;
    private readonly BackgroundWorker _bwAddNew;
    private readonly TableLayoutPanel _tableLayoutPanel;

    #endregion

    #endregion

    public UcSourceMsSqlVmAgent(IJobModel jobModel, VMInfo vMInfo)
    {
        InitializeComponent();
        lblVMName.Text = vMInfo.VMName ?? "";
        lblVMName.ToolTip = vMInfo.VMName;
        txtServerAddress.Text = vMInfo.VMIp;
        txtServerAddress.ReadOnly = true;
        _bwDiscover = new BackgroundWorker();
        _bwAddNew = new BackgroundWorker();
        _tableLayoutPanel = new TableLayoutPanel
        {
            Dock = DockStyle.Fill,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            AutoScroll = true,
            ColumnCount = 1,
            RowCount = 0,
            Padding = new Padding()
        };
        sidePanel1.Controls.Add(_tableLayoutPanel);
        _jobModel = jobModel;

        InitializeEventHandler();
    }

    private void InitializeEventHandler()
    {
        //BackgroundWorker
        _bwDiscover.DoWork += LoadInstance;
        _bwDiscover.RunWorkerCompleted += LoadInstanceCompleted;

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

        //BackgroundWorker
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
    }

    public void LoadUcSourceMsSqlVmAgent()
    {
        _instancesNameList?.Clear();
        bPbDiscover.Enabled = true;
        _isDiscover = false;
    }

    /// <summary>
    /// Puts a single empty name in the list, so the completion handler builds exactly one blank
    /// card. GetResult blocks the worker until the task ends, and the catch stops exceptions from
    /// reaching the worker.
    /// </summary>
    private void AddNewInstance(object? sender, DoWorkEventArgs e)
    {
        Task.Run(() =>
        {
            try
            {
                _instancesNameList?.Clear();
                _instancesNameList?.Add(string.Empty);
            }
            catch (Exception exception)
            {
                _message = exception.Message;
            }
        }).GetAwaiter().GetResult();
    }

    private void AddNewInstanceCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb1.Visible = true;
        sidePanel1.Visible = false;
        // For example, Add New leaves one entry, so one card is built. A failed discovery leaves
        // zero entries, so the stored message is shown instead.
        if (_instancesNameList != null && _instancesNameList?.Count > 0)
        {
            InitializeCardView();
        }
        else
        {
            UtilsDesktopApp.ShowMessage(_message);
        }

        progressPanelPb1.Visible = false;
        sidePanel1.Visible = true;
        bPbAddNew.Enabled = true;
        if (!_isDiscover)
        {
            bPbDiscover.Enabled = true;
        }
    }

    private void LoadInstance(object? sender, DoWorkEventArgs e)
    {
        // The boxes are read on the UI thread; the test itself runs on the worker.
        var address = string.Empty;
        Invoke((MethodInvoker)delegate
        {
            address = txtServerAddress.Text;
        });
        Task.Run(() =>
        {
            try
            {
                // Names are appended to whatever the list holds. It is emptied by
                // InitializeCardView or by LoadUcSourceMsSqlVmAgent.
                var des = _jobModel.DiscoverSqlInstances(address);
                foreach (var instanceName in des)
                {
                    _instancesNameList?.Add(instanceName);
                }
            }
            catch (Exception exception)
            {
                // Replacing the list drops names added before the failure, so the completion
                // handler shows the error instead of a partial set of cards.
                _instancesNameList = new List<string>();
                _message = exception.Message;
            }
        }).GetAwaiter().GetResult();
    }

    private void LoadInstanceCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb1.Visible = true;
        sidePanel1.Visible = false;
        if (_instancesNameList != null && _instancesNameList?.Count > 0)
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
        if (!_isDiscover)
        {
            bPbDiscover.Enabled = true;
        }
    }

    private void InitializeCardView()
    {
        if (_instancesNameList != null)
        {
            // Each name becomes an unselected card bound to the current address. Clearing the list
            // afterwards means the next run builds only the new names.
            foreach (var card in _instancesNameList
                         .Select(s => new UcSourceMsSqlInstancCard(s, null, _jobModel, txtServerAddress.Text)))
            {
                card.Select(false);
                _tableLayoutPanel.Controls.Add(card);
                Cards?.Add(card);
            }

            _instancesNameList.Clear();
        }

        if (Cards == null)
        {
            return;
        }

        foreach (var card in Cards)
        {
            // The click reads Cards when it fires, so the username and password are copied into
            // every card present at that moment, including cards added by later runs.
            card.bPbCopyToAll.Click += (_, _) =>
            {
                foreach (var cardAll in Cards)
                {
                    cardAll.txtUsername.Text = card.txtUsername.Text;
                    cardAll.ucPassword.txtPassword.Text = card.ucPassword.txtPassword.Text;
                }
            };
        }
    }
}
