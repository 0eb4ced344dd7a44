/*
 * Collects a network share address, username and password and checks them through the job model's
 * TestShareConnection away from the UI thread. The test button validates the address, shows the
 * progress panel, disables itself and hides the success banner before starting a BackgroundWorker.
 * The worker leaves its outcome in two shared fields, which the completion handler reads on the UI
 * thread to show either the banner or an error message before re-enabling the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using MideVio.Models.Job;
using MideVio.Presenters.Common;

namespace MideVio.Views.UserControls.Source.NetworkFileShare
{
    public partial class UcSourceNetworkFileShare : UserControl
    {
        private readonly IJobModel _jobModel;
        private readonly BackgroundWorker _bwTestShareConnection;
        /// <summary>
        /// Outcome of the latest test, written on the worker and read by TestConnectionCompleted;
        /// both fields are reset at the start of every run.
        /// </summary>
        private bool _isShareConnectionSucceed;
        private string _message;

        public UcSourceNetworkFileShare(IJobModel jobModel)
        {
            _jobModel = jobModel;
            _bwTestShareConnection = new BackgroundWorker();
            InitializeComponent();
            lblAddress.SetRequiredLabel();
            lblUserName.SetRequiredLabel();
            lblPassword.SetRequiredLabel();
            InitializeEventHandler();
            txtAddress.ToolTip = UtilsDesktopApp.DescriptionApp.GetValueOrDefault("SourceNetworkAddress", UtilsDesktopApp.MessageNotFoundDescription);
        }

        private void InitializeEventHandler()
        {
            _bwTestShareConnection.DoWork += TestConnection;
            _bwTestShareConnection.RunWorkerCompleted += TestConnectionCompleted;
            btnTestShareConnection.Click += (_, _) =>
            {
                if (txtAddress.Text.Trim() == string.Empty)
                {
                    UtilsDesktopApp.ShowMessage("Address is required!", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtAddress.Focus();
                    return;
                }

                progressPanelPb.Visible = true;
                // With the button disabled, a second click cannot call RunWorkerAsync while the
                // worker is busy, which BackgroundWorker refuses.
                btnTestShareConnection.Enabled = false;
                pnlConnectionIsSuccessfully.Visible = false;
                _bwTestShareConnection.RunWorkerAsync();
            };
            pnlConnectionIsSuccessfully.Resize += (_, _) =>
            {
                // Centres the label in the panel: a panel width of 925 and a label width of 271
                // give Left = 327.
                lblConnectionSuccessfully.Left = (pnlConnectionIsSuccessfully.Width - lblConnectionSuccessfully.Width) / 2;
                lblConnectionSuccessfully.Top = (pnlConnectionIsSuccessfully.Height - lblConnectionSuccessfully.Height) / 2;
            };
            txtAddress.TextChanged += (_, _) =>
            {
                // Forces a UNC prefix, so typing "srv" becomes \\srv. Setting Text raises
                // TextChanged again, and that pass stops because the text now starts with a
                // backslash. Clearing the box puts \\ back.
                if (!txtAddress.Text.StartsWith(@"\"))
                {
                    txtAddress.Text = @"\\" + txtAddress.Text;
                    txtAddress.SelectionStart = txtAddress.Text.Length;
                }
            };
            Resize += (_, _) =>
            {
                // Keeps the password control matched to the username box, three pixels taller.
                ucPassword.Size = new Size(txtUsername.Width, txtUsername.Height + 3);
            };
        }

        private void TestConnection(object sender, DoWorkEventArgs e)
        {
            // The boxes are read on the UI thread; the test itself runs on the worker.
            string address = string.Empty, username = string.Empty, password = string.Empty;
            // Invoke blocks until the delegate has run, so the three locals are filled before the
            // test starts.
            Invoke((MethodInvoker)delegate
            {
                address = txtAddress.Text.Trim();
                username = txtUsername.Text.Trim();
                password = ucPassword.txtPassword.Text.Trim();
            });
            Task.Run(() =>
            {
                _isShareConnectionSucceed = false;
                _message = "Could not connect to the network share.";
                try
                {
                    _isShareConnectionSucceed = _jobModel.TestShareConnection(address, username, password);
                }
                catch (Exception exception)
                {
                    // A false result keeps the default message; an exception replaces it with the
                    // exception's own message.
                    _message = exception.Message;
                }
            }).GetAwaiter().GetResult();
        }

        private void TestConnectionCompleted(object sender, EventArgs e)
        {
            progressPanelPb.Visible = false;
            if (_isShareConnectionSucceed)
            {
                pnlConnectionIsSuccessfully.Visible = true;
            }
            else
            {
                UtilsDesktopApp.ShowMessage(_message, "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            btnTestShareConnection.Enabled = true;
        }
    }
}
