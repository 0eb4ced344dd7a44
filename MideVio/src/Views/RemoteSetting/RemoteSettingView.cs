/*
 * Shows the remote ID, lets the user change the remote password and set a server address, and
 * hands each request to a presenter through events. Each action raises its presenter event on its
 * own BackgroundWorker. The presenter reads inputs from the shared properties and writes its
 * results back into them. The matching completion handler then copies those results into the
 * controls and reports the outcome. Loading starts from the form's Load event, while saving and
 * setting the address start from button clicks after an empty-value check.
 */
using MideVio.Presenters.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MideVio.Views.RemoteSetting
{
    public partial class RemoteSettingView : Form, IRemoteSettingView
    {
        /// <summary>
        /// Caption used for every message box this form shows.
        /// </summary>
        private const string MessageBoxTitle = "SyvoLor Desktop";

        /// <summary>
        /// One worker per action so each runs independently; all three are disposed when the form
        /// closes.
        /// </summary>
        private readonly BackgroundWorker _bwLoad = new BackgroundWorker();
        private readonly BackgroundWorker _bwSavePassword = new BackgroundWorker();
        private readonly BackgroundWorker _bwSetServerAddress = new BackgroundWorker();

        #region [ Properties ]
        /// <summary>
        /// The view fills inputs before starting a worker, the presenter fills results during
        /// DoWork, and the completion handlers read them afterwards.
        /// </summary>
        public string Message { get; set; }
        public bool IsSuccess { get; set; }
        public string RemoteId { get; set; }
        public string RemotePassword { get; set; }
        public string ServerAddress { get; set; }

        #endregion

        #region [ Events For Presenter ]
        public event EventHandler LoadRemoteSetting;
        public event EventHandler SavePassword;
        public event EventHandler SetServerAddress;
        #endregion

        public RemoteSettingView()
        {
            InitializeComponent();
            InitializeEventHandler();
            // Set before Load, which copies this default into the server address text box.
            ServerAddress = StringExtension.ReplaceIpAddressWithNameAddress("rd.example");
        }

        #region [ Initial Event ]
        private void InitializeEventHandler()
        {
            // Form events
            this.Closed += (_, _) => {
                _bwLoad.Dispose();
                _bwSavePassword.Dispose();
                _bwSetServerAddress.Dispose();
            };
            // backgroundworker Background request to call the Presenter function
            _bwLoad.DoWork += (_, _) => LoadRemoteSetting.Invoke(this, EventArgs.Empty);
            // RunWorkerCompleted is raised through the synchronization context captured by
            // RunWorkerAsync, here the UI thread, so the completion handlers may update controls
            // directly.
            _bwLoad.RunWorkerCompleted += LoadRemoteSettingCompleted;

            Load += (_, _) =>
            {
                progressPanelPb1.Visible = true;
                txtServerAddress.Text = ServerAddress;
                _bwLoad.RunWorkerAsync();
            };

            btnSave.Click += (_, _) =>
            {
                // Copied on the UI thread, like ServerAddress below: the presenter reads it from
                // the worker thread.
                RemotePassword = ucRemotePassword.txtPassword.Text;
                if (string.IsNullOrEmpty(RemotePassword))
                {
                    UtilsDesktopApp.ShowMessage("Password cannot be empty!",
                        MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                progressPanelPb1.Visible = true;
                // The button stays disabled until SavePasswordCompleted re-enables it, so repeated
                // clicks cannot start overlapping saves.
                btnSave.Enabled = false;

                if (!_bwSavePassword.IsBusy)
                {
                    _bwSavePassword.RunWorkerAsync();
                }
            };
            _bwSavePassword.DoWork += (_, _) => SavePassword.Invoke(this, EventArgs.Empty);
            _bwSavePassword.RunWorkerCompleted += SavePasswordCompleted;

            btnSetServerAddress.Click += (_, _) =>
            {
                // Replaces the constructor default with whatever the user typed.
                ServerAddress = txtServerAddress.Text;
                if (string.IsNullOrEmpty(ServerAddress))
                {
                    UtilsDesktopApp.ShowMessage("ServerAddress cannot be empty!",
                        MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                progressPanelPb1.Visible = true;
                btnSetServerAddress.Enabled = false;

                if (!_bwSetServerAddress.IsBusy)
                {
                    _bwSetServerAddress.RunWorkerAsync();
                }
            };
            _bwSetServerAddress.DoWork += (_, _) => SetServerAddress.Invoke(this, EventArgs.Empty);
            _bwSetServerAddress.RunWorkerCompleted += SetServerAddressCompleted;
        }

        private void SetServerAddressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb1.Visible = false;
            btnSetServerAddress.Enabled = true;
            // An empty Message counts as success; any text the presenter left in Message is shown
            // as an error.
            if (string.IsNullOrEmpty(Message))
            {
                UtilsDesktopApp.ShowMessage("Set Server Address is done!",
                    MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                UtilsDesktopApp.ShowMessage(Message,
                MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadRemoteSettingCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb1.Visible = false;
            txtRemoteId.Text = RemoteId;
            // Fills the password box with whatever RemotePassword the presenter set during
            // loading.
            ucRemotePassword.txtPassword.Text = RemotePassword;
        }

        private void SavePasswordCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb1.Visible = false;
            btnSave.Enabled = true;

            // On success the presenter's Message is shown as information and the dialog closes; on
            // failure a blank Message is replaced by a default error text before being shown.
            if (IsSuccess)
            {
                UtilsDesktopApp.ShowMessage(Message,
                    MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                if (string.IsNullOrWhiteSpace(Message))
                {
                    Message = "The operation cannot be performed because the Rust Desk ID was not recognized.";
                }

                UtilsDesktopApp.ShowMessage(Message,
                    MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region [ Methods ]
        /// <summary>
        /// Explicit interface implementation lets the presenter open the form modally through
        /// IRemoteSettingView; the DialogResult from base.ShowDialog is discarded.
        /// </summary>
        void IRemoteSettingView.ShowDialog()
        {
            base.ShowDialog();
        }
        #endregion

    }
}
