/*
 * Loads the virtual machines of a host on a background worker and lists each one as a card in a
 * single-column table. VMRootInfo stores the host address and credentials, resets the card and VM
 * lists, shows the progress panel and starts the worker. LoadVM connects through the job model and
 * fills VMInfoList, setting it to null and showing a warning when connecting or listing fails. On
 * completion the cards are rebuilt from VMInfoList, unless VMRootInfo was called again meanwhile,
 * in which case the worker runs once more first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PB_Components;
using MideVio.Presenters.Common;
using MideVio.Views.UserControls.Source.VMAgent;
using EltaZa.Backup.Esxi;

namespace MideVio.Views.UserControls.Source.Agent
{
    public partial class UcSourceSelectVMAgent : UserControl
    {
        private readonly Models.Job.IJobModel _jobModel;
        private readonly TableLayoutPanel _tableLayoutPanel;
        /// <summary>
        /// Written on the worker thread by LoadVM and read on completion; null means the last load
        /// failed.
        /// </summary>
        public List<VMInfo> VMInfoList;
        /// <summary>
        /// Replaced by VMRootInfo and read at click time by the copy handlers.
        /// </summary>
        public List<UcSourceVMAgentCard> Cards = new List<UcSourceVMAgentCard>();

        private readonly System.ComponentModel.BackgroundWorker _bwLoadVM;

        /// <summary>
        /// Read by LoadVM; VMRootInfo sets them before each load starts.
        /// </summary>
        private string _VMIp;
        private string _VMUsername;
        private string _VMPassword;
        /// <summary>
        /// Set when VMRootInfo is called while a load is running, so LoadVMCompleted starts one
        /// more load instead of showing the older result.
        /// </summary>
        private bool _reloadPending;

        public UcSourceSelectVMAgent(Models.Job.IJobModel jobModel)
        {
            _jobModel = jobModel;

            _bwLoadVM = new System.ComponentModel.BackgroundWorker();
            
            InitializeComponent();

            // Rows are appended as cards are added; the table fills the side panel and scrolls
            // when the cards overflow.
            _tableLayoutPanel = new TableLayoutPanel()
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                RowCount = 0,
                Padding = new Padding(0),
            };
            sidePanel1.Controls.Add(_tableLayoutPanel);
        }

        public void VMRootInfo(string ip, string username, string password)
        {
            Cards = new List<UcSourceVMAgentCard>();
            VMInfoList = new List<VMInfo>();

            // The progress panel stays up until LoadVMCompleted shows the results.
            progressPanelPb1.Visible = true;
            sidePanel1.Visible = false;

            _VMIp = ip;
            _VMUsername = username;
            _VMPassword = password;

            InitializeEventHandlers();

        }

        private void InitializeEventHandlers()
        {
            // This runs on every VMRootInfo call; removing before adding keeps one subscription
            // per handler, otherwise LoadVM would run once per earlier call on each load.
            _bwLoadVM.DoWork -= LoadVM;
            _bwLoadVM.RunWorkerCompleted -= LoadVMCompleted;
            _bwLoadVM.DoWork += LoadVM;
            _bwLoadVM.RunWorkerCompleted += LoadVMCompleted;

            // RunWorkerAsync throws while the worker is busy, so a call during a load is started
            // again once that load completes.
            if (!_bwLoadVM.IsBusy)
            {
                _bwLoadVM.RunWorkerAsync();
            }
            else
            {
                _reloadPending = true;
            }
        }

        private void LoadVMCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressPanelPb1.Visible = true;
            sidePanel1.Visible = false;

            // The result of this load is discarded and the worker restarts with the settings from
            // the latest VMRootInfo call, keeping the progress panel shown.
            if (_reloadPending)
            {
                _reloadPending = false;
                _bwLoadVM.RunWorkerAsync();
                return;
            }

            if (VMInfoList != null)
            {
                InitializeCardView();
            }
            progressPanelPb1.Visible = false;
            sidePanel1.Visible = true;
        }

        private void LoadVM(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The DoWork handler waits for the task, so the worker completes only after VMInfoList
            // is set.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    var vimClient = _jobModel.ConnectToVM(_VMIp, _VMUsername, _VMPassword);

                    VMInfoList = _jobModel.VMinfoList(vimClient);
                }
                catch (System.Exception exception)
                {
                    // Null makes LoadVMCompleted skip building cards.
                    VMInfoList = null;
                    UtilsDesktopApp.ShowMessage(exception.Message, "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }).GetAwaiter().GetResult();
        }

        private async void InitializeCardView()
        {
            // Cards was already replaced by VMRootInfo, so after this loop the table and Cards
            // hold the same cards.
            _tableLayoutPanel.Controls.Clear();

            foreach (var item in VMInfoList)
            {
                var card = new UcSourceVMAgentCard(item.VMIp, item.VMName, item.VMOsIsWidowse);
                card.Select(false);

                _tableLayoutPanel.Controls.Add(card);

                Cards.Add(card);
            }

            foreach (var card in Cards)
            {
                // The handler reads the Cards field when clicked, so it copies the clicked card's
                // username and password into every card of the current list, including itself.
                card.bPbCopyToAll.Click += (_, _) =>
                {
                    foreach (var cardItem in Cards)
                    {
                        cardItem.txtUsername.Text = card.txtUsername.Text;
                        cardItem.ucPassword.txtPassword.Text = card.ucPassword.txtPassword.Text;
                    }
                };
            }
        }


    }
}
