/*
 * Lets the user choose a Windows or Linux Docker source, enables the matching inputs, and runs
 * connection and agent checks on background workers. The click handlers check the text boxes on
 * the UI thread, disable both buttons, show the progress panel and start a worker. Each DoWork
 * reads the boxes back through Invoke and writes its outcome into the shared fields
 * _isShareInstalled, _isDockerConnection and _message. The matching RunWorkerCompleted handler
 * reads those fields, shows a message or the success panel, and re-enables the buttons.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MideVio.Presenters;
using PB_Components;
using SelbeRio.Backup.Enums;
using MideVio.Presenters.Common;
using System.ComponentModel;
using MideVio.Models.Job;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Common;
using MideVio.Views.InstallAgent;
using MideVio.Models.InstallAgent;
using MideVio.Models.Main;
using MideVio.Models.Destination;
using MideVio.Repository;
using MideVio.Models.Agent;

namespace MideVio.Views.UserControls.Source.Docker
{
    public partial class UcSourceDocker : UserControl
    {
        /// <summary>
        /// Supplies the sudo check, the agent health check and the Docker connection tests that the
        /// handlers below call.
        /// </summary>
        private readonly IJobModel _jobModel;
        /// <summary>
        /// These workers keep blocking network checks off the UI thread; _testAgentInstall and
        /// _testAgentConnect share TestInstalled as DoWork but report through different completed
        /// handlers.
        /// </summary>
        readonly BackgroundWorker _testDockerConnection;
        readonly BackgroundWorker _testAgentInstall;
        readonly BackgroundWorker _testAgentConnect;

		/// <summary>
		/// Set by the Test Connection click just before the worker starts, so TestDocker passes the
		/// OS chosen for that run to CreateDockerClient; it keeps its default value until the first
		/// click.
		/// </summary>
		public DockerType Type;
        /// <summary>
        /// Written by the workers and read by the completed handlers; RunWorkerCompleted is raised
        /// only after DoWork returns, so the handlers see the final values.
        /// </summary>
        private bool _isShareInstalled;
        private bool _isDockerConnection;
        /// <summary>
        /// Text shown by TestDockerCompleted on failure, filled from a caught exception, the
        /// worker's Error, or the Docker test result.
        /// </summary>
        private string _message;

		public UcSourceDocker(IJobModel jobModel)
        {
            _jobModel = jobModel;
            _testAgentInstall = new BackgroundWorker();
            _testDockerConnection = new BackgroundWorker();
            _testAgentConnect = new BackgroundWorker();

            // The controls must exist before InitializeEventHandler attaches handlers to them and
            // before the tooltip below replaces the designer value.
            InitializeComponent();
            InitializeEventHandler();

            // Uses the "RemoteDocker" entry of the app's description table, or the not-found text
            // when that key is absent.
            pictureEdit3.ToolTip = UtilsDesktopApp.DescriptionApp.GetValueOrDefault("RemoteDocker", UtilsDesktopApp.MessageNotFoundDescription);
        }

        private void InitializeEventHandler()
        {
            _testAgentInstall.DoWork += TestInstalled;
            _testAgentInstall.RunWorkerCompleted += TestInstallationCompleted;

            _testDockerConnection.DoWork += TestDocker;
            _testDockerConnection.RunWorkerCompleted += TestDockerCompleted;

            _testAgentConnect.DoWork += TestInstalled;
            _testAgentConnect.RunWorkerCompleted += AgentConnectCompleted;

            // Needs a Windows address, then locks both buttons and shows progress until
            // TestInstallationCompleted restores them; if the worker is already busy, no new run
            // starts.
            btnCheckInstallAgent.Click += (_, _) =>
            {
                if (txtWindowsIp.Text.Trim() == string.Empty)
                {
                    UtilsDesktopApp.ShowMessage(@"Address is required!", @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtWindowsIp.Focus();
                    return;
                }

                progressPanelPb.Visible = true;
                btnCheckInstallAgent.Enabled = false;
                btnTestDockerConnection.Enabled = false;
                pnlConnectionIsSuccessfully.Visible = false;
                if (!_testAgentInstall.IsBusy)
                {
                    _testAgentInstall.RunWorkerAsync();
                }
            };
            // Linux mode disables the remote-Docker checkbox, the Windows address and the install
            // button, and enables the three Linux inputs and marks them required.
            rbPbLinux.CheckedChanged += (_, _) =>
            {
                lblWindowsIP.SetRequiredLabel(false);
                chbPbConnectToRemotDocker.Enabled = false;
                txtWindowsIp.Enabled = false;
                btnCheckInstallAgent.Enabled = false;

                lblPbLinux.SetRequiredLabel(true);
                lblPbLinuxUsername.SetRequiredLabel(true);
                lblLinuxPassword.SetRequiredLabel(true);
                txtLinuxIp.Enabled = true;
                txtLinuxUsername.Enabled = true;
                ucLinuxPassword.Enabled = true;
            };

			// Re-enables the checkbox, but turns on the Windows address and install button only
			// when the box is already ticked, for example when switching back from Linux with it
			// still checked.
			rbPbWindows.CheckedChanged += (_, _) =>
			{
                chbPbConnectToRemotDocker.Enabled = true;
                if (chbPbConnectToRemotDocker.Checked)
                {
                    txtWindowsIp.Enabled = true;
                    lblWindowsIP.SetRequiredLabel(true);
                    btnCheckInstallAgent.Enabled = true;
                }

				lblPbLinux.SetRequiredLabel(false);
				lblPbLinuxUsername.SetRequiredLabel(false);
				lblLinuxPassword.SetRequiredLabel(false);
				txtLinuxIp.Enabled = false;
				txtLinuxUsername.Enabled = false;
				ucLinuxPassword.Enabled = false;
			};

            chbPbConnectToRemotDocker.CheckedChanged += (_, _) =>
            {
	            if (chbPbConnectToRemotDocker.Checked)
	            {
		            btnCheckInstallAgent.Enabled = true;
		            lblWindowsIP.SetRequiredLabel(true);
		            txtWindowsIp.Enabled = true;
	            }
	            else
	            {
		            btnCheckInstallAgent.Enabled = false;
		            lblWindowsIP.SetRequiredLabel(false);
		            txtWindowsIp.Enabled = false;
	            }
            };

			// Linux needs address, username and password plus a sudo check before any worker
			// starts; Windows needs the address only when the remote checkbox is ticked.
			btnTestDockerConnection.Click += (_, _) =>
            {
                if (rbPbLinux.Checked)
                {
                    Type = DockerType.Linux;
                    if (txtLinuxIp.Text.Trim() == string.Empty)
                    {
                        UtilsDesktopApp.ShowMessage(@"Address is required!", @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtLinuxIp.Focus();
                        return;
                    }
                    if (txtLinuxUsername.Text.Trim() == string.Empty)
                    {
                        UtilsDesktopApp.ShowMessage(@"Username is required!", @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtLinuxUsername.Focus();
                        return;
                    }
                    if (ucLinuxPassword.txtPassword.Text.Trim() == string.Empty)
                    {
                        UtilsDesktopApp.ShowMessage(@"Password is required!", @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ucLinuxPassword.txtPassword.Focus();
                        return;
                    }

                    // This check runs on the UI thread, so the form waits for it; on failure the
                    // handler returns before the buttons are disabled.
                    if (!_jobModel.CheckSudoUser(txtLinuxIp.Text.Trim(), txtLinuxUsername.Text.Trim(), ucLinuxPassword.txtPassword.Text.Trim()))
                    {
                        UtilsDesktopApp.ShowMessage(@"You need be in the sudo group to do this!", @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }


                    if (!_testDockerConnection.IsBusy)
                    {
	                    _testDockerConnection.RunWorkerAsync();
                    }
                }
                else if (rbPbWindows.Checked)
                {
	                Type = DockerType.Windows;
                    if (chbPbConnectToRemotDocker.Checked)
                    {
                        if (txtWindowsIp.Text.Trim() == string.Empty)
                        {
	                        UtilsDesktopApp.ShowMessage(@"Address is required!", @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtWindowsIp.Focus();
                            return;
                        }

                        _testDockerConnection.RunWorkerAsync();
                    }
                    else
                    {
						if (!_testDockerConnection.IsBusy)
						{
							_testDockerConnection.RunWorkerAsync();
						}
					}
                }

                // RunWorkerCompleted is raised on the UI thread after this handler returns, so
                // these lines always run before TestDockerCompleted re-enables the buttons.
                progressPanelPb.Visible = true;
                btnCheckInstallAgent.Enabled = false;
                btnTestDockerConnection.Enabled = false;
                pnlConnectionIsSuccessfully.Visible = false;
            };
		}

		private void TestInstalled(object sender, DoWorkEventArgs e)
		{
			// The boxes are read on the UI thread; the test itself runs on the worker.
			var address = string.Empty;
			Invoke((MethodInvoker)delegate
			{
				address = txtWindowsIp.Text.Trim();
			});
			// Runs on the worker thread and blocks until the health check finishes, so the
			// completed handler sees the final value of _isShareInstalled. An exception is stored
			// in _message and leaves the flag false.
			Task.Run(async () =>
			{
				_isShareInstalled = false;
				try
				{
					// The agent counts as installed only when the health-check reply contains the
					// text "Service is running"; any other reply leaves the flag false.
					_isShareInstalled = (await _jobModel.HealthCheckDockerAgentAsync(address)).Contains("Service is running");
				}
				catch (Exception exception)
				{
					_message = exception.Message;
				}
			}).GetAwaiter().GetResult();
		}

		/// <summary>
		/// Confirms an answering agent; otherwise builds a new set of models and repositories and
		/// an InstallAgentPresenter for the typed Windows address with the PbAgent service. Both
		/// buttons are re-enabled in either case.
		/// </summary>
		private void TestInstallationCompleted(object sender, EventArgs e)
		{
			progressPanelPb.Visible = false;

			if (_isShareInstalled)
			{
				UtilsDesktopApp.ShowMessage(@"PbAgent has been installed on the client system", @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				BaseTransferModel baseTransferModel = new();
				BaseCryptoModel baseCryptoModel = new();
				BaseCommonModel baseCommonModel = new();
				IInstallAgentView installAgentView = new InstallAgentView();
				IInstallAgentModel installAgentModel = new InstallAgentModel(baseTransferModel, baseCryptoModel, baseCommonModel);
				IJobModel jobModel = new JobModel(baseTransferModel, baseCryptoModel, baseCommonModel);
				IMainModel mainModel = new MainModel(baseTransferModel, baseCryptoModel, baseCommonModel);
                IDestinationRepository destinationRepo = new DestinationRepository();
                IAgentInfoRepository agentInfoRepo = new AgentInfoRepository();
                new InstallAgentPresenter(installAgentView, installAgentModel, jobModel, mainModel, destinationRepo, txtWindowsIp.Text, InstallAgentPresenter.CheckConnectionService.PbAgent, new SettingRepository(), agentInfoRepo);
            }            
			btnCheckInstallAgent.Enabled = true;
			btnTestDockerConnection.Enabled = true;
		}

		/// <summary>
		/// The missing-agent message takes priority over the Docker failure, and nothing is shown
		/// when both flags are true.
		/// </summary>
		private void AgentConnectCompleted(object sender, EventArgs e)
		{
			progressPanelPb.Visible = false;

			if (!_isShareInstalled)
			{
				UtilsDesktopApp.ShowMessage(@"You need Agent to connect to remot docker", @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (!_isDockerConnection)
			{
				UtilsDesktopApp.ShowMessage(@"can't connect to docker", @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			btnCheckInstallAgent.Enabled = true;
			btnTestDockerConnection.Enabled = true;
		}

		private void TestDocker(object sender, EventArgs e)
		{
			// The boxes are read on the UI thread; the test itself runs on the worker.
			var isRemote = false;
			string windowsIp = string.Empty, linuxIp = string.Empty, linuxUsername = string.Empty, linuxPassword = string.Empty;
			Invoke((MethodInvoker)delegate
			{
				isRemote = chbPbConnectToRemotDocker.Checked;
				windowsIp = txtWindowsIp.Text;
				linuxIp = txtLinuxIp.Text.Trim();
				linuxUsername = txtLinuxUsername.Text.Trim();
				linuxPassword = ucLinuxPassword.txtPassword.Text.Trim();
			});
			// Remote mode asks the agent at the Windows address whether it reaches Docker; a
			// thrown exception becomes a false result with its message kept.
			if (isRemote)
            {
	                try
	                {
		                _isDockerConnection = _jobModel.GetCheckDockerConnectionPbAgentAsync(windowsIp).GetAwaiter().GetResult();
					}
					catch (Exception exception)
					{
						_isDockerConnection = false;
						_message = exception.Message;
					}
            }
            else
            {
                // Builds a client from Type and the Linux fields; for a Windows run the Linux
                // strings are passed as read, possibly empty. An exception here is not caught and
                // reaches TestDockerCompleted through Error.
                var dockerClient = _jobModel.CreateDockerClient(Type, linuxIp, linuxUsername, linuxPassword);
                var resultDocker = _jobModel.DockerTestConnectionAsync(dockerClient).GetAwaiter().GetResult();
                _isDockerConnection = resultDocker.Item1;
                // An empty text from the test is replaced by a default, so a failure dialog is
                // never blank.
                _message = resultDocker.Item2 == string.Empty ? @"Unable connect to docker" : resultDocker.Item2;
            }
		}
        private void TestDockerCompleted(object sender, EventArgs e)
        {
            progressPanelPb.Visible = false;

            // Error is set when DoWork threw, for example from CreateDockerClient, and then
            // overrides whatever flag the worker left.
            if (e is RunWorkerCompletedEventArgs { Error: { } error })
            {
                _isDockerConnection = false;
                _message = error.Message;
            }

            if (!_isDockerConnection)
            {
                // Covers a false result with no text, such as a remote check that returned false
                // without throwing.
                if (string.IsNullOrEmpty(_message))
                {
                    _message = "Can't connect to docker";
                }

				UtilsDesktopApp.ShowMessage(_message, @"SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error);
                pnlConnectionIsSuccessfully.Visible = false;
            }
            else
            {
                pnlConnectionIsSuccessfully.Visible = true;
            }

            btnCheckInstallAgent.Enabled = true;
            btnTestDockerConnection.Enabled = true;
        }
    }
}
