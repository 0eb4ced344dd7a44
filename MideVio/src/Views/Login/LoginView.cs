/*
 * Runs a modal form in one of two modes, load service or recovery service, chosen once in the
 * constructor; the same form also requests a verification code and opens the remote-setting and
 * support-diagnostics windows. The three worker-backed actions share one path: a button click
 * validates the fields, shows progressPanelPb and starts that action's own BackgroundWorker. The
 * worker's DoWork raises the matching event for outside handlers, and its completion handler hides
 * the panel and reports through IsSuccess, IsSend, IsExpire and Message. Nothing in this class
 * writes those four properties, so the event handlers must fill them before they return.
 */
using DevExpress.XtraEditors;
using MideVio.Presenters.Common;
using MideVio.Models.RemoteSetting;
using MideVio.Repository;
using MideVio.Views.RemoteSetting;
using MideVio.Models.SupportDiagnostics;
using MideVio.Presenters;
using MideVio.Views.SupportDiagnostics;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Project = MideVio.Presenters.Common.UtilsDesktopApp;
namespace MideVio.Views.Login
{
    public partial class LoginView : Form, ILoginView
    {
        #region Declare

        /// <summary>
        /// There is one worker per action, so each IsBusy guard blocks only repeats of its own
        /// action, while all three workers use the same progress panel and result properties.
        /// </summary>
        BackgroundWorker _bwSendVerificationCode;
        BackgroundWorker _bwLoadService;
        BackgroundWorker _bwRecoveryService;
        /// <summary>
        /// Picks which of the two modes the constructor sets up; the value is kept in _activeButton
        /// for the Enter-key navigation.
        /// </summary>
        public enum ActiveButton
        {
            LoadService = 0,
            RecoveryService = 1
        }
        readonly ActiveButton _activeButton;
        #endregion

        #region Constructor 
        /// <summary>
        /// Initialize must run before the switch, because the switch changes controls that exist
        /// only after InitializeComponent.
        /// </summary>
        public LoginView(ActiveButton activeButton)
        {
            Initialize();

            switch (activeButton)
            {
                case ActiveButton.LoadService:
                    // In load mode only the button font is made bold; the designer already gives
                    // btnLoadService the filled colour and btnRecoveryService a transparent one.
                    btnLoadService.Appearance.Font = new Font(Project.Project_Font, 7.5f, FontStyle.Bold);
                    btnRecoveryService.Enabled=false;
                    Text = "Load Service";
                    break;
                case ActiveButton.RecoveryService:
                    // Recovery mode swaps the colours the designer set, hides the client phone
                    // field that only the load path checks, and fills and locks the registered
                    // number with Project.ClientPhoneNumber so the code is sent to that number.
                    btnRecoveryService.Appearance.Font = new Font(Project.Project_Font, 7.5f, FontStyle.Bold);
                    btnRecoveryService.Appearance.BackColor=Color.FromArgb(93,151,147);
                    btnLoadService.Appearance.BackColor=Color.Transparent;
                    btnLoadService.Enabled = false;
                    lblClientPhoneNumber.Visible = false;
                    txtClientPhoneNumber.Visible = false;
                    txtPhoneNumberRegisterd.Text=Project.ClientPhoneNumber;
                    txtPhoneNumberRegisterd.Enabled=false;
                    lblPhoneNumberRegisterd.Text="Client Phone Number Registered";
                    Text = "Recovery Service";
                    break;
                default:
                    break;
            }

            // Assigned last because a readonly field can be set only in the constructor; nothing
            // reads it before the event handlers run.
            _activeButton = activeButton;

        }

        #endregion

        #region Methods
        /// <summary>
        /// Implemented explicitly because ILoginView's ShowDialog returns nothing while
        /// Form.ShowDialog returns a DialogResult; the result of the modal call is dropped.
        /// </summary>
        void ILoginView.ShowDialog()
        {
            base.ShowDialog();
        }
        private void Initialize()
        {
            // The workers are created before InitializeEventHandlers, which subscribes to their
            // events and the Closed handler that disposes them.
            _bwLoadService = new BackgroundWorker();
            _bwRecoveryService = new BackgroundWorker();
            _bwSendVerificationCode = new BackgroundWorker();

            InitializeComponent();
            // Mono scales a SplitContainer nested in another by its position only: its splitter and
            // the controls in its panels keep their designed place and size. Under Mono the rest of
            // the form's scaling (designed at 13 by 32) is done here.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // The factor is the runtime scale dimensions over the designed 13 by 32; at a 1.5
                // factor the splitter at 401 becomes 601, because the cast drops the half pixel.
                var factor = new SizeF(AutoScaleDimensions.Width / 13F, AutoScaleDimensions.Height / 32F);
                splitContainer2.SplitterDistance = (int)(splitContainer2.SplitterDistance * factor.Width);
                // Only the controls one level inside each panel of splitContainer2 are scaled, for
                // example the two cards and the fields of panelPb1; Control.Scale carries the
                // scaling down to their own children.
                foreach (var panel in new[] { splitContainer2.Panel1, splitContainer2.Panel2 })
                    foreach (Control control in panel.Controls)
                        foreach (Control child in control.Controls)
                            child.Scale(factor);
                // A box anchored left and right was first narrowed with its panel by its designed
                // margins, and Scale then narrows that width: the part of its margins that scaling
                // freed is given back to it, so the boxes and buttons span the panel as designed.
                void Widen(Control parent)
                {
                    // Docked containers such as panelPb1 and the group box are not widened
                    // themselves but searched, so fields inside them grow against their own
                    // parent's width. With a factor of 0.5 and a parent 766 pixels wide, each such
                    // field gains 383 pixels; at a factor of 1 nothing changes.
                    foreach (Control child in parent.Controls)
                        if (child.Dock == DockStyle.None && (child.Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == (AnchorStyles.Left | AnchorStyles.Right))
                            child.Width += (int)(parent.DisplayRectangle.Width * (1 - factor.Width));
                        else
                            Widen(child);
                }
                Widen(splitContainer2);
            }
            lblAccessKey.SetRequiredLabel(true);
            lblSecretKey.SetRequiredLabel(true);
            lblPhoneNumberRegisterd.SetRequiredLabel(true);
            lblVerificationCode.SetRequiredLabel(true);
            lblClientPhoneNumber.SetRequiredLabel(true);

            InitializeEventHandlers();
        }
        private void InitializeEventHandlers()
        {
            // Closed disposes all three workers, so no worker is used again once the form has
            // closed.
            Closed += (c, d) =>
            {
                _bwLoadService.Dispose();
                _bwRecoveryService.Dispose();
                _bwSendVerificationCode.Dispose();
            };

            // DoWork runs on a thread-pool thread, so the LoadServiceFromServer handlers run off
            // the UI thread. The event is invoked directly, so a handler must be attached before
            // the button is clicked.
            _bwLoadService.DoWork += (_, _) => LoadServiceFromServer(this, EventArgs.Empty);
            _bwLoadService.RunWorkerCompleted += LoadServiceFromServerCompleted;
            btnLoadService.Click += (_, _) =>
            {
                #region Validations

                #region Empty Checking

                // RunWorkerAsync throws InvalidOperationException on a busy worker, so a second
                // click while a load is running only shows a warning.
                if (_bwLoadService.IsBusy)
                {
                    Project.ShowMessage("Receiving information, Please wait!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
              MessageBoxDefaultButton.Button1);
                    return;
                }

                // The checks run in field order and stop at the first failure, focusing that
                // field. The access key must parse as a GUID, and the client phone number is
                // checked only here because recovery mode hides it.
                if (AccessKey.Trim() == string.Empty)
                {
                    Project.ShowMessage("AccessKey cannot be empty!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1);
                    txtAccessKey.Focus();
                    return;
                }
                else if (!Guid.TryParse(AccessKey, out _))
                {
                    Project.ShowMessage("The structure of AccessKey is not correct!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                    txtAccessKey.Focus();
                    return;
                }
                if (SecretKey.Trim() == string.Empty)
                {
                    Project.ShowMessage("SecretKey cannot be empty!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1);
                    ucSecretKey.txtPassword.Focus();
                    return;
                }
                if (VerificationCode.Trim() == string.Empty)
                {
                    Project.ShowMessage("VerificationCode cannot be empty!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1);
                    txtVerificationCode.Focus();
                    return;
                }
                if (ClientPhoneNumber.Trim() == string.Empty)
                {
                    Project.ShowMessage("ClientPhoneNumber cannot be empty!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                    txtClientPhoneNumber.Focus();
                    return;
                }
                #endregion

               

                #endregion
                // The panel is shown before the worker starts and is hidden only in the completion
                // handler, whatever the result.
                progressPanelPb.Visible = true;
                _bwLoadService.RunWorkerAsync();
            };

            // Enter moves focus through the fields in form order, so the form can be filled
            // without the mouse.
            txtPhoneNumberRegisterd.KeyDown += (_, e) => { if (e.KeyCode == Keys.Enter) btnSendVerificationCode.Focus(); };
            txtAccessKey.KeyDown += (_, e) => { if (e.KeyCode == Keys.Enter) ucSecretKey.txtPassword.Focus(); };
            ucSecretKey.txtPassword.KeyDown += (_, e) => {if (e.KeyCode == Keys.Enter)txtVerificationCode.Focus();};
            txtVerificationCode.KeyDown += (_, e) =>
            {
                if (e.KeyCode != Keys.Enter)
                    return;

                // In recovery mode the client phone field is hidden, so Enter on the verification
                // code jumps straight to btnRecoveryService.
                if (_activeButton == ActiveButton.LoadService)
                    txtClientPhoneNumber.Focus();
                else
                    btnRecoveryService.Focus();
            };
            txtClientPhoneNumber.KeyDown += (_, e) => { if (e.KeyCode == Keys.Enter) btnLoadService.Focus(); };
            Load += (_, _) =>
              {
                    // LoadRustDeskId is raised on the UI thread as the form loads, and a handler
                    // must be attached before then; a handler can show its result through
                    // RemoteId.
                    txtAccessKey.Focus();
                  LoadRustDeskId(this, EventArgs.Empty);
              };
            #region RecoveryService
            _bwRecoveryService.DoWork +=
                   (_, _) => RecoveryService(this, EventArgs.Empty);
            _bwRecoveryService.RunWorkerCompleted += RecoveryServiceCompleted;
            btnRecoveryService.Click += (_, _) =>
            {
                #region Validations

                #region Empty Checking
                // Recovery checks the same fields as load except the client phone number, then
                // asks for confirmation; answering No returns before the progress panel is shown.
                if (_bwRecoveryService.IsBusy)
                {
                    Project.ShowMessage("Receiving information, Please wait!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
        MessageBoxDefaultButton.Button1);
                    return;
                }

                if (AccessKey.Trim() == string.Empty)
                {
                    Project.ShowMessage("AccessKey cannot be empty!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1);
                    txtAccessKey.Focus();
                    return;
                }
                else if (!Guid.TryParse(AccessKey, out _))
                {
                    Project.ShowMessage("The structure of AccessKey is not correct!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                    txtAccessKey.Focus();
                    return;
                }
                else if (SecretKey.Trim() == string.Empty)
                {
                    Project.ShowMessage("SecretKey cannot be empty!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1);
                    ucSecretKey.txtPassword.Focus();
                    return;
                }
                if (VerificationCode.Trim() == string.Empty)
                {
                    Project.ShowMessage("VerificationCode cannot be empty!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1);
                    txtVerificationCode.Focus();
                    return;
                }
                #endregion
                if (Project.ShowMessage("Do you want to recovery your past service information?",
                   Project.Project_Title,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }

                #endregion
                progressPanelPb.Visible = true;
                _bwRecoveryService.RunWorkerAsync();
            };
            #endregion

            #region Remote Setting
            // Builds the remote-setting view, model and repository and hands them to a new
            // presenter whose reference is not kept, so anything shown after that comes from the
            // presenter's constructor.
            void OpenRemoteSetting(object _, EventArgs _1)
            {
                var remoteSettingView = new RemoteSettingView();
                IRemoteSettingModel remoteSettingModel = new RemoteSettingModel();
                IRemoteSettingRepository remoteSettingRepository = new RemoteSettingRepository();
                _ = new RemoteSettingPresenter(remoteSettingView, remoteSettingModel, remoteSettingRepository);
            }

            // The handler is attached to the card, its icon and its label, because a click on a
            // child control does not raise the parent panel's Click.
            pbRemoteIcon.Click += OpenRemoteSetting;
            pnlRemote.Click += OpenRemoteSetting;
            lblRemoteId.Click += OpenRemoteSetting;
            #endregion

            #region Support Diagnostics
            void OpenSupportDiagnostics(object _, EventArgs _1)
            {
                var supportDiagnosticsView = new SupportDiagnosticsView();
                ISupportDiagnosticsModel supportDiagnosticsModel = new SupportDiagnosticsModel();
                _ = new SupportDiagnosticsPresenter(supportDiagnosticsView, supportDiagnosticsModel);
            }

            pbSupportIcon.Click += OpenSupportDiagnostics;
            lblSupportTitle.Click += OpenSupportDiagnostics;
            pnlSupport.Click += OpenSupportDiagnostics;
            #endregion

            // Keeps the secret-key control as wide as the access-key box and 3 pixels taller,
            // replacing the designed 721 by 68 size at the first resize.
            Resize += (_, _) => { ucSecretKey.Size = new Size(txtAccessKey.Width, txtAccessKey.Height + 3); };

            #region SendVerificationCode
            _bwSendVerificationCode.DoWork +=
                   (_, _) => SendVerificationCode(this, EventArgs.Empty);
            _bwSendVerificationCode.RunWorkerCompleted += SendVerificationCodeCompleted;
            btnSendVerificationCode.Click += (_, _) =>
            {
                if (_bwSendVerificationCode.IsBusy)
                {
                    Project.ShowMessage("Sending code, please wait!", Project.Project_Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                    return;
                }
                #region Empty Checking
                // The trimmed registered number must be exactly 11 characters and parse as a long;
                // for example "12345678901" passes, while the 10-character "1234567890" is
                // rejected.
                if (PhoneNumberRegistered.Trim() == string.Empty)
                {
                    Project.ShowMessage("PhoneNumberRegistered cannot be empty!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1);
                    txtPhoneNumberRegisterd.Focus();
                    return;
                }
                else if (PhoneNumberRegistered.Trim().Length != 11 || !long.TryParse(PhoneNumberRegistered, out _))
                {
                    Project.ShowMessage("The structure of PhoneNumberRegistered is not correct!", Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                    txtPhoneNumberRegisterd.Focus();
                    return;
                }

                #endregion
                progressPanelPb.Visible = true;
                _bwSendVerificationCode.RunWorkerAsync();
            };
            #endregion
        }
        /// <summary>
        /// A failed send falls back to a fixed error text when Message is empty, while a successful
        /// send shows Message as it stands.
        /// </summary>
        private void SendVerificationCodeCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;
            if (IsSend)
            {
                Project.ShowMessage(Message, Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Information,
                  MessageBoxDefaultButton.Button1);

            }
            else
            {
                Project.ShowMessage(Message != string.Empty ? Message : "Failed sending code!", Project.Project_Title, MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                 MessageBoxDefaultButton.Button1);
            }
        }

        private void RecoveryServiceCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;
            // IsExpire is checked first and wins over IsSuccess: an expired result shows Message
            // as an error and leaves the form open without moving focus.
            if (IsExpire)
            {
                Project.ShowMessage(Message, Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                return;
            }
               

            if (IsSuccess)
            {
                Project.ShowMessage(Message, Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Information,
                  MessageBoxDefaultButton.Button1);
                // Success closes the dialog, which returns control to the ShowDialog caller; a
                // failure keeps the form open and puts focus back on the button so the user can
                // retry.
                Close();
            }
            else
            {

                Project.ShowMessage(Message, Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                btnRecoveryService.Focus();
            }
        }

        /// <summary>
        /// Load has no expiry branch. It closes the form on success; on failure it shows Message as
        /// an error and leaves the fields as they were.
        /// </summary>
        private void LoadServiceFromServerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;
            if (IsSuccess)
            {
                Project.ShowMessage(Message, Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Information,
                   MessageBoxDefaultButton.Button1);
                Close();
            }
            else
            {
                Project.ShowMessage(Message, Project.Project_Title, MessageBoxButtons.OK, MessageBoxIcon.Error,
                   MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// These properties read and write control text directly and return it untrimmed; the click
        /// handlers trim it only to test for blanks. If a handler reads them from a worker thread,
        /// it touches the controls from that thread.
        /// </summary>
        public string AccessKey
        {
            get => txtAccessKey.Text;
            set => txtAccessKey.Text = value;
        }
        public string SecretKey
        {
            get => ucSecretKey.txtPassword.Text;
            set => ucSecretKey.txtPassword.Text = value;
        }

        public string PhoneNumberRegistered
        {
            get => txtPhoneNumberRegisterd.Text;
            set => txtPhoneNumberRegisterd.Text = value;
        }

        public string VerificationCode
        {
            get => txtVerificationCode.Text;
            set => txtVerificationCode.Text = value;
        }
        public string ClientPhoneNumber
        {
            get => txtClientPhoneNumber.Text;
            set => txtClientPhoneNumber.Text = value;
        }

        /// <summary>
        /// These four properties are plain auto-properties that only the outside handlers set, and
        /// each completion handler reads them after its worker finishes.
        /// </summary>
        public bool IsSuccess { get; set; }
        public bool IsSend { get; set; }
        public string Message { get; set; }
        public bool IsExpire { get; set; }

        /// <summary>
        /// All four events are declared nullable, and this class raises each one with itself as the
        /// sender and EventArgs.Empty.
        /// </summary>
        public event EventHandler? SendVerificationCode;

        public event EventHandler? LoadServiceFromServer;

        public event EventHandler? RecoveryService;
        public event EventHandler? LoadRustDeskId;

        /// <summary>
        /// Writing RemoteId replaces the designed ":Remote ID" text of the label on the remote
        /// card.
        /// </summary>
        public string RemoteId
        {
            get => lblRemoteId.Text;
            set => lblRemoteId.Text = value;
        }
        #endregion
    }
}
