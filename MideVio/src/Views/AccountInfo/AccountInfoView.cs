/*
 * Shows the transfer destination, mail server and service account details in labels, and lets the
 * user send a test email. Loading and sending each run on a BackgroundWorker whose DoWork only
 * raises a view event (LoadDataInfo or SendTestEmail). Whoever handles that event must set the DTO
 * properties, success flags and Message before it returns, because the RunWorkerCompleted handlers
 * read them afterwards on the UI thread. Data loads once per Load, and the progress panel stays
 * visible while either worker runs. GetInstance keeps at most one live form per process.
 */
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.Email;
using MideVio.Models.DTO.Service;
using MideVio.Presenters.Common;
using static MideVio.Presenters.Common.CryptoData;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MideVio.Views.AccountInfo
{
    public partial class AccountInfoView : Form, IAccountInfoView
    {
        #region Fields

        /// <summary>
        /// Raises LoadDataInfo off the UI thread; LoadDataInfoCompleted then copies the results
        /// into the labels.
        /// </summary>
        private readonly BackgroundWorker _bwLoadDataInfo;
        /// <summary>
        /// Raises SendTestEmail off the UI thread; SendTestEmailCompleted then reports Message.
        /// </summary>
        private readonly BackgroundWorker _bwSendTestEmail;
        /// <summary>
        /// Shared by GetInstance and replaced only after the previous form has been disposed.
        /// </summary>
        private static AccountInfoView? _instance;

        #endregion

        #region Properties

        /// <summary>
        /// Each flag gates one block in LoadDataInfoCompleted, so one source failing still lets the
        /// other two be shown.
        /// </summary>
        public bool IsSuccessLoadEmailInfo { get; set; }
        public bool IsSuccessLoadServiceInfo { get; set; }
        public bool IsSuccessLoadFtpDestinationInfo { get; set; }

        /// <summary>
        /// Set by the SendTestEmail handler; the text is shown with an information icon when
        /// IsSuccessOperation is true, otherwise with an error icon.
        /// </summary>
        public string? Message { get; set; }
        public bool IsSuccessOperation { get; set; }

        /// <summary>
        /// Read only when the matching IsSuccessLoad flag is true.
        /// </summary>
        public GetEmailInfoDto GetEmailInfoDto { get; set; }
        public GetServiceInfoDto GetServiceInfoDto { get; set; }
        public GetFtpDestinationDto GetFtpDestinationDto { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised on a worker thread, so handlers must not touch controls directly.
        /// </summary>
        public event EventHandler LoadDataInfo;
        public event EventHandler SendTestEmail;

        #endregion

        #region Constructor

        public AccountInfoView()
        {
            // Both workers are created before InitializeEventHandlers, which subscribes to their
            // events.
            _bwLoadDataInfo = new BackgroundWorker();
            _bwSendTestEmail = new BackgroundWorker();

            InitializeComponent();

            InitializeEventHandlers();

            #region Set Fonts

            lblServerAddress.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblUsername.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblPassword.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblUploadLimitation.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblAccessExpirationDate.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblServiceTitle.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblSMTPServer.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblPort.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblEnableSSL.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblUseCredential.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblMailUsername.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblMailPassword.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblMailPassword.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);
            lblReceiveEmailTest.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8, System.Drawing.FontStyle.Bold);

            #endregion

        }

        #endregion

        #region Methods

        private void InitializeEventHandlers()
        {
            // The workers live as long as the form and are disposed when it closes.
            Closed += (_, _) =>
            {
                _bwLoadDataInfo.Dispose();
                _bwSendTestEmail.Dispose();
            };

            _bwLoadDataInfo.DoWork += (_, _) =>
                LoadDataInfo?.Invoke(this, EventArgs.Empty);
            _bwLoadDataInfo.RunWorkerCompleted += LoadDataInfoCompleted;

            Load += (_, _) =>
            {
                // RunWorkerAsync throws InvalidOperationException on a busy worker, hence the
                // guard.
                if (_bwLoadDataInfo.IsBusy)
                    return;

                progressPanelPb.Visible = true;

                _bwLoadDataInfo.RunWorkerAsync();
            };

            _bwSendTestEmail.DoWork += (_, _) =>
                SendTestEmail?.Invoke(this, EventArgs.Empty);
            _bwSendTestEmail.RunWorkerCompleted += SendTestEmailCompleted;

            lblSendTestEmail.Click += (_, _) =>
            {
                if (_bwSendTestEmail.IsBusy)
                    return;

                // The recipient label stays empty until email info has loaded, so a send is
                // refused before then.
                if (lblReceiveEmailTest.Text == string.Empty)
                {
                    UtilsDesktopApp.ShowMessage(
                        message: "There is no email to send.",
                        caption: "SyvoLor Desktop",
                        buttons: MessageBoxButtons.OK,
                        icon: MessageBoxIcon.Error,
                        defaultButton: MessageBoxDefaultButton.Button1);

                    return;
                }

                var dialogResult = UtilsDesktopApp.ShowMessage(
                        message: "Are you sure to send a test email?",
                        caption: "SyvoLor Desktop",
                        buttons: MessageBoxButtons.YesNo,
                        icon: MessageBoxIcon.Question,
                        defaultButton: MessageBoxDefaultButton.Button1);

                if (dialogResult != DialogResult.Yes)
                    return;

                progressPanelPb.Visible = true;
                // The link stays disabled until SendTestEmailCompleted re-enables it, which blocks
                // repeated sends.
                lblSendTestEmail.Enabled = false;

                _bwSendTestEmail.RunWorkerAsync();
            };
        }

        private void SendTestEmailCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;

            if (IsSuccessOperation)
            {
                UtilsDesktopApp.ShowMessage(
                    message: Message,
                    caption: "SyvoLor Desktop",
                    buttons: MessageBoxButtons.OK,
                    icon: MessageBoxIcon.Information,
                    defaultButton: MessageBoxDefaultButton.Button1);
            }
            else
            {
                UtilsDesktopApp.ShowMessage(
                    message: Message,
                    caption: "SyvoLor Desktop",
                    buttons: MessageBoxButtons.OK,
                    icon: MessageBoxIcon.Error,
                    defaultButton: MessageBoxDefaultButton.Button1);
            }

            lblSendTestEmail.Enabled = true;
        }

        /// <summary>
        /// The email labels are filled synchronously; the later awaits resume on the UI thread, so
        /// setting the destination and service labels after them stays on the control's thread.
        /// </summary>
        private async void LoadDataInfoCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;

            if (IsSuccessLoadEmailInfo)
            {
                lblSMTPServer.Text = GetEmailInfoDto.SmtpServerAddress;
                lblPort.Text = GetEmailInfoDto.PortNumber.ToString();
                lblEnableSSL.Text = GetEmailInfoDto.EnableSsl.ToString();
                lblUseCredential.Text = GetEmailInfoDto.UseCredential.ToString();
                lblMailUsername.Text = GetEmailInfoDto.UserName;
                // A fixed run of 25 asterisks is shown, so the label reveals neither the password
                // nor its length.
                lblMailPassword.Text = new string('*', 25);
                // Only the first entry of the semicolon-separated list is shown; "a@x;b@y" gives
                // "a@x", and a string with no semicolon is shown whole.
                lblReceiveEmailTest.Text = GetEmailInfoDto.EmailRecipients.Split(';').First();
            }

            if (IsSuccessLoadFtpDestinationInfo)
            {
                lblServerAddress.Text = GetFtpDestinationDto.Address;
                lblUsername.Text = GetFtpDestinationDto.Username;
                lblPassword.Text = new string('*', 25);
                // The value is converted to Int64 before FormatFreeSpace turns it into display
                // text.
                var space = Convert.ToInt64(await GetFtpDestinationDto.GetMaximumUploadSpace());
                lblUploadLimitation.Text = UtilsDesktopApp.FormatFreeSpace(space);
            }

            if (IsSuccessLoadServiceInfo)
            {
                // The string is parsed with the current culture and rewritten in month/day/year
                // form; text that cannot be parsed makes DateTime.Parse throw.
                lblAccessExpirationDate.Text = string.Format("{0:MM/dd/yyyy}",
                    DateTime.Parse(await GetServiceInfoDto.GetExpirationDate(ServiceTypeKeys.Backup)));
                lblServiceTitle.Text = GetServiceInfoDto.Title ?? "[No Title]";
            }
        }

        /// <summary>
        /// The first call, or any call after the form is disposed, builds a borderless MDI child
        /// that fills the parent. Later calls restore a minimized form and bring it to the front.
        /// This method does not call Show.
        /// </summary>
        public static AccountInfoView GetInstance(Form parentContainer)
        {
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new AccountInfoView();

                _instance.MdiParent = parentContainer;
                _instance.FormBorderStyle = FormBorderStyle.None;
                _instance.Dock = DockStyle.Fill;
            }
            else
            {
                if (_instance.WindowState == FormWindowState.Minimized)
                    _instance.WindowState = FormWindowState.Normal;

                _instance.BringToFront();
            }

            return _instance;
        }

        #endregion

    }
}
