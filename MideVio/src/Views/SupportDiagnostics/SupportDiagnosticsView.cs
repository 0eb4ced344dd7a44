/*
 * Shows network diagnostics in a form whose data comes from subscribers to its events, each event
 * raised on a BackgroundWorker thread. When the form loads, eight workers start at once; each
 * worker's DoWork raises one load event, whose handler is expected to fill the matching string
 * properties. The matching RunWorkerCompleted handler then copies those properties into a memo box
 * or label and hides that panel's progress indicator. Three buttons, shown only once their status
 * has loaded, run further workers that raise the remote, firewall and proxy action events and then
 * refresh the same label. The properties are the only channel from handlers to controls, and
 * controls are touched only in completed and click handlers, which run on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MideVio.Views.SupportDiagnostics
{
    public partial class SupportDiagnosticsView : Form, ISupportDiagnosticsView
    {
        #region Fields

        /// <summary>
        /// One worker per operation, because a BackgroundWorker cannot be started again while it is
        /// busy; separate workers let all eight status loads run in parallel.
        /// </summary>
        private readonly BackgroundWorker _bwLoadIpConfigStatus;
        private readonly BackgroundWorker _bwLoadPingGoogleStatus;
        private readonly BackgroundWorker _bwLoadPingGatewayStatus;
        private readonly BackgroundWorker _bwLoadPingDnsStatus;
        private readonly BackgroundWorker _bwLoadRemoteStatus;
        private readonly BackgroundWorker _bwLoadProxyStatus;
        private readonly BackgroundWorker _bwLoadFireWallStatus;

        /// <summary>
        /// Action workers, each started by one button; the button stays disabled until its worker
        /// completes, so RunWorkerAsync is never called on a busy worker from that button.
        /// </summary>
        private readonly BackgroundWorker _bwOnRemote;
        private readonly BackgroundWorker _bwOffFireWall;
        private readonly BackgroundWorker _bwOffProxy;
        private readonly BackgroundWorker _bwLoadAdapterStatus;

        #endregion

        #region Properties

        /// <summary>
        /// Written by event handlers on worker threads and read by the completed handlers on the UI
        /// thread after the worker finishes; each must be set before its completed handler runs.
        /// </summary>
        public string Ipconfig { get; set; }
        public string IpconfigAll { get; set; }
        public string PingGoogle { get; set; }
        public string PingGateway { get; set; }
        public string PingDns { get; set; }
        public string Proxy { get; set; }
        public string RemoteStatus { get; set; }
        public string DomainFirewallStatus { get; set; }
        public string PrivateFirewallStatus { get; set; }
        public string PublicFirewallStatus { get; set; }
        public string AdapterStatus { get; set; }
        public string AccountName { get; set; }
        public string PcName { get; set; }

        #endregion

        #region Events

        public event EventHandler AdapterStatusLoad;
        public event EventHandler IpConfigLoad;
        public event EventHandler PingGoogleLoad;
        public event EventHandler PingDnsLoad;
        public event EventHandler PingGatewayLoad;
        public event EventHandler FireWallStatusLoad;
        public event EventHandler RemoteStatusLoad;
        public event EventHandler ProxyStatusLoad;
        public event EventHandler OnRemote;
        public event EventHandler OffFireWall;
        public event EventHandler OffProxy;

        #endregion

        /// <summary>
        /// The controls must exist before InitializeEventHandler runs, because it subscribes to the
        /// button Click events.
        /// </summary>
        public SupportDiagnosticsView()
        {
            InitializeComponent();
            _bwLoadAdapterStatus = new BackgroundWorker();
            _bwLoadIpConfigStatus = new BackgroundWorker();
            _bwLoadPingGoogleStatus = new BackgroundWorker();
            _bwLoadPingDnsStatus = new BackgroundWorker();
            _bwLoadPingGatewayStatus = new BackgroundWorker();
            _bwLoadFireWallStatus = new BackgroundWorker();
            _bwLoadProxyStatus = new BackgroundWorker();
            _bwLoadRemoteStatus = new BackgroundWorker();

            _bwOnRemote = new BackgroundWorker();
            _bwOffFireWall = new BackgroundWorker();
            _bwOffProxy = new BackgroundWorker();

            InitializeEventHandler();
        }

        #region FormTheme

        /// <summary>
        /// Runs from Shown, so the halves use the final, maximized sizes rather than the designer
        /// sizes. Integer division rounds down; for example, a width of 2091 gives 1045. Fixing the
        /// splitters afterwards keeps the user from dragging them.
        /// </summary>
        private void InitializeComponentSpilit()
        {
            splitContainerControl1.SplitterPosition = splitContainerControl1.Width / 2;
            splitContainerControl2.SplitterPosition = splitContainerControl2.Height / 2;
            splitContainerControl3.SplitterPosition = splitContainerControl3.Height / 2;
            splitContainerControl4.SplitterPosition = splitContainerControl4.Width / 2;
            splitContainerControl5.SplitterPosition = splitContainerControl5.Width / 2;
            splitContainerControl6.SplitterPosition = splitContainerControl6.Width / 2;
            splitContainerControl7.SplitterPosition = splitContainerControl7.Width / 2;

            splitContainerControl1.IsSplitterFixed = true;
            splitContainerControl2.IsSplitterFixed = true;
            splitContainerControl3.IsSplitterFixed = true;
            splitContainerControl4.IsSplitterFixed = true;
            splitContainerControl5.IsSplitterFixed = true;
            splitContainerControl6.IsSplitterFixed = true;
            splitContainerControl7.IsSplitterFixed = true;
        }

        #endregion

        #region EventHandler

        private void InitializeEventHandler()
        {
            //LodeStatus
            _bwLoadIpConfigStatus.DoWork += (_, _) => IpConfigLoad(this, EventArgs.Empty);
            // RunWorkerCompleted is raised on the UI thread because the worker is started from the
            // Load handler, so the completed method may set control properties directly.
            _bwLoadIpConfigStatus.RunWorkerCompleted += LoadIpConfigCompleted;

            _bwLoadPingGoogleStatus.DoWork += (_, _) => PingGoogleLoad(this, EventArgs.Empty);
            _bwLoadPingGoogleStatus.RunWorkerCompleted += LoadPingGoogleCompleted;

            _bwLoadPingGatewayStatus.DoWork += (_, _) => PingGatewayLoad(this, EventArgs.Empty);
            _bwLoadPingGatewayStatus.RunWorkerCompleted += LoadPingGatewayCompleted;

            _bwLoadPingDnsStatus.DoWork += (_, _) => PingDnsLoad(this, EventArgs.Empty);
            _bwLoadPingDnsStatus.RunWorkerCompleted += LoadPingDnsCompleted;

            _bwLoadProxyStatus.DoWork += (_, _) => ProxyStatusLoad(this, EventArgs.Empty);
            _bwLoadProxyStatus.RunWorkerCompleted += LoadProxyStatusCompleted;

            _bwLoadFireWallStatus.DoWork += (_, _) => FireWallStatusLoad(this, EventArgs.Empty);
            _bwLoadFireWallStatus.RunWorkerCompleted += LoadFirewallStatusCompleted;

            _bwLoadRemoteStatus.DoWork += (_, _) => RemoteStatusLoad(this, EventArgs.Empty);
            _bwLoadRemoteStatus.RunWorkerCompleted += LoadRemoteCompleted;

            _bwLoadAdapterStatus.DoWork += (_, _) => AdapterStatusLoad(this, EventArgs.Empty);
            _bwLoadAdapterStatus.RunWorkerCompleted += LoadAdapterStatusCompleted;

            //ClickStatus
            _bwOffFireWall.DoWork += (_, _) => OffFireWall(this, EventArgs.Empty);
            _bwOffFireWall.RunWorkerCompleted += OffFireWallCompleted;

            _bwOffProxy.DoWork += (_, _) => OffProxy(this, EventArgs.Empty);
            _bwOffProxy.RunWorkerCompleted += OffProxyCompleted;

            _bwOnRemote.DoWork += (_, _) => OnRemote(this, EventArgs.Empty);
            _bwOnRemote.RunWorkerCompleted += OnRemoteCompleted;

            // All eight loads start together and finish in no fixed order; each completed handler
            // updates only its own panel, so the order does not matter.
            Load += (_, _) =>
            {
                _bwLoadIpConfigStatus.RunWorkerAsync();
                _bwLoadPingGoogleStatus.RunWorkerAsync();
                _bwLoadPingGatewayStatus.RunWorkerAsync();
                _bwLoadPingDnsStatus.RunWorkerAsync();
                _bwLoadRemoteStatus.RunWorkerAsync();
                _bwLoadProxyStatus.RunWorkerAsync();
                _bwLoadFireWallStatus.RunWorkerAsync();
                _bwLoadAdapterStatus.RunWorkerAsync();
            };

            // Focus moves to the label before the button is disabled, so focus is not left on a
            // disabled control. The progress panel is shown again here because the load-completed
            // handler hid it.
            bpRemoteOn.Click += (_,_) =>
            {
                _bwOnRemote.RunWorkerAsync();
                lblRemot.Focus();
                bpRemoteOn.Enabled = false;
                pbRemot.Visible = true;
            };

            // Same pattern as the remote button: the button is disabled while the worker runs and
            // re-enabled in OffProxyCompleted.
            bpProxy.Click += (_, _) =>
            {
                _bwOffProxy.RunWorkerAsync();
                lblProxy.Focus();
                bpProxy.Enabled = false;
                pbProxy.Visible = true;
            };

            bpOffFirewall.Click += (_, _) =>
            {
                _bwOffFireWall.RunWorkerAsync();
                lblFirewall.Focus();
                bpOffFirewall.Enabled = false;
                pbFirewall.Visible = true;
            };
        }

        /// <summary>
        /// Without RegexOptions.Multiline, the ^ anchor matches only at the start of the string, so
        /// only one leading CRLF is removed. For example, "\r\n\r\nWindows IP" becomes "\r\nWindows
        /// IP". The full output goes into the tooltip, and the shorter Ipconfig text fills the memo
        /// box.
        /// </summary>
        private void LoadIpConfigCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tBMIpConfig.Text = Regex.Replace(Ipconfig, @"^\r\n", "");
            tBMIpConfig.ToolTip = Regex.Replace(IpconfigAll, @"^\r\n", "");
            pbIpconfig.Visible = false;
        }

        private void LoadPingGoogleCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tBMPingGoogle.Text = Regex.Replace(PingGoogle, @"^\r\n", "");
            pbPingGoogle.Visible = false;
        }

        private void LoadPingGatewayCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tBMPingGateWay.Text = Regex.Replace(PingGateway, @"^\r\n", "");
            pbPingGateWay.Visible = false;
        }

        private void LoadPingDnsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tBMPingDNS.Text = Regex.Replace(PingDns, @"^\r\n", "");
            pbPingDNS.Visible = false;
        }

        /// <summary>
        /// The verbatim interpolated string keeps its literal line breaks, so the label shows three
        /// lines: the status, the user name and the computer name.
        /// </summary>
        private void LoadRemoteCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblRemot.Text = $@"{RemoteStatus}
Username : {AccountName}
Computer name : {PcName}";
            lblRemot.Visible = true;
            // The action button becomes visible only here, so it cannot be clicked before the
            // first remote status has loaded.
            bpRemoteOn.Visible = true;
            pbRemot.Visible = false;
        }

        private void LoadProxyStatusCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblProxy.Text = Proxy;
            lblProxy.Visible = true;
            bpProxy.Visible = true;
            pbProxy.Visible = false;
        }

        /// <summary>
        /// Lines appear in the order private, public, domain, whatever order the properties were
        /// set in.
        /// </summary>
        private void LoadFirewallStatusCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblFirewall.Text = $@"{PrivateFirewallStatus}
{PublicFirewallStatus}
{DomainFirewallStatus}";
            lblFirewall.Visible = true;
            bpOffFirewall.Visible = true;
            pbFirewall.Visible = false;
        }

        /// <summary>
        /// Unlike the other memo boxes, the adapter text is assigned unchanged, with no leading
        /// CRLF stripped.
        /// </summary>
        private void LoadAdapterStatusCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tBMAdapterStatus.Text = AdapterStatus;
            pBAdapterStatus.Visible = false;
        }

        /// <summary>
        /// Rebuilds the label from the same properties as LoadRemoteCompleted, so the action
        /// handler is expected to refresh RemoteStatus, AccountName and PcName. Re-enabling the
        /// button allows another run.
        /// </summary>
        private void OnRemoteCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblRemot.Text = $@"{RemoteStatus}
Username : {AccountName}
Computer name : {PcName}";
            pbRemot.Visible = false;
            bpRemoteOn.Enabled = true;
        }

        /// <summary>
        /// Re-reads all three firewall properties, so the label shows whatever the OffFireWall
        /// handler left in them.
        /// </summary>
        private void OffFireWallCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblFirewall.Text = $@"{PrivateFirewallStatus}
{PublicFirewallStatus}
{DomainFirewallStatus}";
            pbFirewall.Visible = false;
            bpOffFirewall.Enabled = true;
        }

        private void OffProxyCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblProxy.Text = Proxy;
            pbProxy.Visible = false;
            bpProxy.Enabled = true;
        }

        #endregion

        /// <summary>
        /// Wired to Shown in the designer; Shown runs after Load, so the status workers are already
        /// running when the splitters are resized.
        /// </summary>
        private void SupportDiagnosticsView_Shown(object? sender, EventArgs e)
        {
            InitializeComponentSpilit();
            gBIpconfig.Focus();
        }

        #region Interface Implementation

        /// <summary>
        /// The interface method forwards to Form.Show, so the form opens without blocking the
        /// caller.
        /// </summary>
        void ISupportDiagnosticsView.Show()
        {
            Show();
        }

        #endregion
    }
}
