/*
 * Provides a form for entering an agent address, with two actions that run the same health check
 * off the UI thread. Each button validates the address, locks both buttons, shows the progress
 * panel and starts its own BackgroundWorker. That worker blocks on the async check and stores the
 * outcome in a shared field, which its completion handler reads to choose what to show before
 * unlocking the buttons. Test Connection shows a success panel or the error message. Install shows
 * a notice when the service already answers; otherwise it builds an InstallAgentPresenter for the
 * entered address.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using System.ComponentModel;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Common;
using MideVio.Views.InstallAgent;
using MideVio.Models.InstallAgent;
using MideVio.Models.Main;
using MideVio.Models.Destination;
using MideVio.Models.Agent;
using MideVio.Presenters;
using MideVio.Repository;

namespace MideVio.Views.UserControls.Source.Agent
{
    public partial class UcSourceAgent : UserControl
    {
        private readonly IJobModel _jobModel;
        /// <summary>
        /// Each action has its own worker so each can have its own completion handler.
        /// </summary>
        private readonly BackgroundWorker _bwTestShareConnection;
        private readonly BackgroundWorker _bwTestShareInstalled;
        /// <summary>
        /// Written on the worker thread and read only after RunWorkerCompleted, so the read sees
        /// the finished check.
        /// </summary>
        private bool _isShareConnectionSucceed;
        private bool _isShareInstalled;
        /// <summary>
        /// Shared by both workers and set only when a check throws, so it holds the message of the
        /// latest failure from either one.
        /// </summary>
        private string _message;

        public UcSourceAgent(IJobModel jobModel)
        {
            _jobModel = jobModel;
            _bwTestShareConnection = new BackgroundWorker();
            _bwTestShareInstalled = new BackgroundWorker();
            // Must come before SetRequiredLabel and the event wiring, because the controls are
            // created here.
            InitializeComponent();
            lblAddress.SetRequiredLabel(true);
            InitializeEventHandler();
        }

        private void InitializeEventHandler()
        {
            _bwTestShareInstalled.DoWork += TestInstalled;
            _bwTestShareConnection.DoWork += TestConnection;
            _bwTestShareConnection.RunWorkerCompleted += TestConnectionCompleted;
            _bwTestShareInstalled.RunWorkerCompleted += TestInstallationCompleted;
            btnTestShareConnection.Click += (_, _) =>
            {
                // An address that is empty or only whitespace stops here, so no worker starts.
                if (txtAddress.Text.Trim() == string.Empty)
                {
                    UtilsDesktopApp.ShowMessage("Address is required!", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtAddress.Focus();
                    return;
                }

                progressPanelPb.Visible = true;
                btnTestShareConnection.Enabled = false;
                btnShowInstall.Enabled = false;
                pnlConnectionIsSuccessfully.Visible = false;
                // If a run is already in progress, no new one starts; that run's completion
                // handler still re-enables the buttons.
                if (_bwTestShareConnection.IsBusy != true)
                {
                    _bwTestShareConnection.RunWorkerAsync(txtAddress.Text.Trim());
                }
            };

            pnlConnectionIsSuccessfully.Resize += (_, _) =>
            {
                // Centers the label in the panel; for example, a 925-wide panel and a 271-wide
                // label give Left = (925 - 271) / 2 = 327.
                lblConnectionSuccessfully.Left = (pnlConnectionIsSuccessfully.Width - lblConnectionSuccessfully.Width) / 2;
                lblConnectionSuccessfully.Top = (pnlConnectionIsSuccessfully.Height - lblConnectionSuccessfully.Height) / 2;
            };

            btnShowInstall.Click += (_, _) =>
            {
                if (txtAddress.Text.Trim() == string.Empty)
                {
                    UtilsDesktopApp.ShowMessage("Address is required!", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtAddress.Focus();
                    return;
                }

                progressPanelPb.Visible = true;
                btnShowInstall.Enabled = false;
                btnTestShareConnection.Enabled = false;
                pnlConnectionIsSuccessfully.Visible = false;
                if (_bwTestShareInstalled.IsBusy != true)
                {
                    _bwTestShareInstalled.RunWorkerAsync(txtAddress.Text.Trim());
                }
            };
            Resize += (_, _) =>
            {
                // Keeps the password box as wide as the username box and 3 pixels taller.
                ucPassword.Size = new Size(txtUsername.Width, txtUsername.Height + 3);
            };
        }

        /// <summary>
        /// Task.Run with GetResult blocks the worker thread until the async check ends, so the flag
        /// is set before RunWorkerCompleted fires. Exceptions are caught inside, so the worker
        /// never reports an error of its own.
        /// </summary>
        private void TestConnection(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                // Reset first so a success from an earlier run does not carry over.
                _isShareConnectionSucceed = false;
                try
                {
                    // Counts as success only if the returned text contains "Service is running".
                    _isShareConnectionSucceed = (await _jobModel.HealthCheckPbAgentAsync((string)e.Argument)).Contains("Service is running");
                }
                catch (Exception exception)
                {
                    _message = exception.Message;
                }
            }).GetAwaiter().GetResult();
        }

        private void TestConnectionCompleted(object sender, EventArgs e)
        {
            // Hides the progress panel whatever the outcome.
            progressPanelPb.Visible = false;
            if (_isShareConnectionSucceed)
            {
                pnlConnectionIsSuccessfully.Visible = true;
            }
            else
            {
                UtilsDesktopApp.ShowMessage(_message, "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            
            btnShowInstall.Enabled = true;
            btnTestShareConnection.Enabled = true;
        }

        /// <summary>
        /// Runs the same check as TestConnection but writes a separate flag, so the two actions do
        /// not overwrite each other's result.
        /// </summary>
        private void TestInstalled(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                _isShareInstalled = false;
                try
                {
                    _isShareInstalled = (await _jobModel.HealthCheckPbAgentAsync((string)e.Argument)).Contains("Service is running");
                }
                catch (Exception exception)
                {
                    _message = exception.Message;
                }
            }).GetAwaiter().GetResult();
        }

        private void TestInstallationCompleted(object sender, EventArgs e)
        {
            progressPanelPb.Visible = false;
            if (_isShareInstalled)
            {
                UtilsDesktopApp.ShowMessage("PbAgent has been installed on the client system", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The check failed or did not report a running service. This builds a fresh set of
                // models that share one transfer, crypto and common model, then creates the
                // presenter for the entered address in PbAgent mode. The presenter instance is not
                // kept.
                var baseTransferModel = new BaseTransferModel();
                var baseCryptoModel = new BaseCryptoModel();
                var baseCommonModel = new BaseCommonModel();
                IInstallAgentView view = new InstallAgentView();
                IInstallAgentModel model = new InstallAgentModel(baseTransferModel, baseCryptoModel, baseCommonModel);
                IJobModel jobModel = new JobModel(baseTransferModel, baseCryptoModel, baseCommonModel);
                IMainModel mainModel = new MainModel(baseTransferModel, baseCryptoModel, baseCommonModel);
                IDestinationRepository destinationRepository = new DestinationRepository();
                IAgentInfoRepository agentInfoRepository = new AgentInfoRepository();
                _ = new InstallAgentPresenter(view, model, jobModel, mainModel, destinationRepository, txtAddress.Text, InstallAgentPresenter.CheckConnectionService.PbAgent, new SettingRepository(), agentInfoRepository);
            }

            // Both buttons are re-enabled on every outcome, restoring what the click handlers
            // disabled.
            btnShowInstall.Enabled = true;
            btnTestShareConnection.Enabled = true;
        }
    }
}
