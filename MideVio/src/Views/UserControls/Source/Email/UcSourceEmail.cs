/*
 * Collects a mail server, port, email address and password, and tests the connection away from the
 * UI thread. A click on the test button validates the fields in order, shows the progress panel,
 * disables the button and starts the BackgroundWorker. The worker copies the box values through
 * Invoke, runs the model's test inside Task.WaitAll and stores the outcome in
 * IsEmailConnectionSucceed. The completed handler runs after DoWork returns and reads that flag to
 * show the success banner or an error message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PB_Components;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using MideVio.Properties;

namespace MideVio.Views.UserControls.Source.Email;

/// <summary>
/// Settings panel for a mailbox source: checks the required fields, then tests the connection on a
/// BackgroundWorker.
/// </summary>
public class UcSourceEmail : UserControl
{
    private readonly JobModel _jobModel;
    /// <summary>
    /// One worker is reused for every test; calling RunWorkerAsync while it is busy would throw
    /// InvalidOperationException, which the IsBusy check in the click handler avoids.
    /// </summary>
    private readonly BackgroundWorker _bwTestEmailConnectionn;

    private IContainer components;
    private SplitContainer splitContainer1;
    private LabelPb lblAddress;
    private SplitContainer splitContainer3;
    private LabelPb lblUserName;
    private LabelPb lblPassword;
    private LabelPb lblPort;
    public TextBoxPb txtAddress;
    public TextBoxPb txtEmail;
    public TextBoxPb txtPort;
    public ButtonPb btnTestEmailConnection;
    private PanelPb pnlConnectionIsSuccessfully;
    private LabelPb lblConnectionSuccessfully;
    private ProgressPanelPb progressPanelPb;
    private PictureEdit pictureEdit3;
    public UcPasswordTextBox ucPassword;

    /// <summary>
    /// Written on a thread-pool thread during the test and read in the completed handler; it keeps
    /// the last result until the next test overwrites it.
    /// </summary>
    public bool IsEmailConnectionSucceed { get; set; }

    public UcSourceEmail(JobModel jobModel)
    {
        _jobModel = jobModel;
        _bwTestEmailConnectionn = new BackgroundWorker();
        InitializeComponent();
        // Must follow both InitializeComponent and the worker's creation, since it subscribes to
        // events on the button and the worker, and either field would still be null earlier.
        InitializeEventHandler();

        lblAddress.SetRequiredLabel(true);
        lblUserName.SetRequiredLabel(true);
        lblPort.SetRequiredLabel(true);
        lblPassword.SetRequiredLabel(true);

        // Runs after InitializeComponent so it replaces the tooltip set from resources.
        pictureEdit3.ToolTip = UtilsDesktopApp.DescriptionApp.GetValueOrDefault("EmailPort",
            UtilsDesktopApp.MessageNotFoundDescription);
    }

    private void InitializeEventHandler()
    {
        _bwTestEmailConnectionn.DoWork += TestEmailConnection;
        _bwTestEmailConnectionn.RunWorkerCompleted += TestEmailConnectionCompleted;

        btnTestEmailConnection.Click += (_, _) =>
        {
            // Checks run in field order, so only the first missing value is reported per click.
            if (txtAddress.Text.Equals(string.Empty))
            {
                UtilsDesktopApp.ShowMessage("Imap server is required");
                return;
            }

            if (txtEmail.Text.Equals(string.Empty))
            {
                UtilsDesktopApp.ShowMessage("Email is required");
                return;
            }

            // TryParse also rejects text such as "abc" or a number too large for int, such as
            // "99999999999"; no port range is checked.
            if (txtPort.Text.Equals(string.Empty) || !int.TryParse(txtPort.Text, out _))
            {
                UtilsDesktopApp.ShowMessage("Port is required");
                return;
            }

            if (ucPassword.txtPassword.Text.Equals(string.Empty))
            {
                UtilsDesktopApp.ShowMessage("Password is required");
                return;
            }

            // Extra clicks during a test are ignored; the button is also disabled below.
            if (_bwTestEmailConnectionn.IsBusy)
            {
                return;
            }

            progressPanelPb.Visible = true;
            btnTestEmailConnection.Enabled = false;
            // Hides any earlier success banner so it does not outlive a new test.
            pnlConnectionIsSuccessfully.Visible = false;

            _bwTestEmailConnectionn.RunWorkerAsync();
        };
    }

    private void TestEmailConnection(object sender, DoWorkEventArgs e)
    {
        // The boxes are read on the UI thread; the test itself runs on the worker.
        string portText = string.Empty, address = string.Empty, email = string.Empty, password = string.Empty;
        // Invoke waits until the delegate has run on the UI thread, so the four locals hold the
        // box values before the test starts.
        Invoke((MethodInvoker)delegate
        {
            portText = txtPort.Text.Trim();
            address = txtAddress.Text;
            email = txtEmail.Text;
            password = ucPassword.txtPassword.Text;
        });
        // Blocks the worker until the inner task finishes, so the completed handler reads the
        // final flag.
        Task.WaitAll(Task.Run(async () =>
        {
            try
            {
                int port = Convert.ToInt32(portText);
                // The async lambda has no await, so the whole test runs synchronously on a
                // thread-pool thread while the worker waits.
                IsEmailConnectionSucceed = _jobModel.TestEmailConnection(address, port,
                    email, password);
            }
            catch (Exception exception)
            {
                // The completed handler then shows its own connection error as well.
                IsEmailConnectionSucceed = false;
                UtilsDesktopApp.ShowMessage($"An Error occurred : {exception.Message}", "SyvoLor Desktop",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }));
    }

    private void TestEmailConnectionCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Restores the panel whatever the outcome.
        progressPanelPb.Visible = false;
        btnTestEmailConnection.Enabled = true;
        // The flag alone picks the outcome: true shows the banner that was hidden when this test
        // started, and false shows the error box.
        if (IsEmailConnectionSucceed)
        {
            pnlConnectionIsSuccessfully.Visible = true;
        }
        else
        {
            UtilsDesktopApp.ShowMessage("Error connecting to Email!", "SyvoLor Desktop",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Disposes the designer container, which holds the components constructed with it in
    /// InitializeComponent, then lets the base class dispose the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds two split rows, one for server and port and one for email and password, then the test
    /// button, the hidden success banner and the bottom-docked progress panel. Layout stays
    /// suspended until every property is set.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(UcSourceEmail));
        txtEmail = new TextBoxPb(components);
        txtAddress = new TextBoxPb(components);
        splitContainer1 = new SplitContainer();
        lblAddress = new LabelPb(components);
        pictureEdit3 = new PictureEdit();
        lblPort = new LabelPb(components);
        txtPort = new TextBoxPb(components);
        splitContainer3 = new SplitContainer();
        lblUserName = new LabelPb(components);
        ucPassword = new UcPasswordTextBox();
        lblPassword = new LabelPb(components);
        btnTestEmailConnection = new ButtonPb(components);
        pnlConnectionIsSuccessfully = new PanelPb(components);
        lblConnectionSuccessfully = new LabelPb(components);
        progressPanelPb = new ProgressPanelPb(components);
        ((ISupportInitialize)txtEmail.Properties).BeginInit();
        ((ISupportInitialize)txtAddress.Properties).BeginInit();
        ((ISupportInitialize)splitContainer1).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        ((ISupportInitialize)pictureEdit3.Properties).BeginInit();
        ((ISupportInitialize)txtPort.Properties).BeginInit();
        ((ISupportInitialize)splitContainer3).BeginInit();
        splitContainer3.Panel1.SuspendLayout();
        splitContainer3.Panel2.SuspendLayout();
        splitContainer3.SuspendLayout();
        pnlConnectionIsSuccessfully.SuspendLayout();
        SuspendLayout();
        // 
        // txtEmail
        // 
        txtEmail.IsNumeric = false;
        txtEmail.Location = new Point(15, 46);
        txtEmail.Margin = new Padding(8, 6, 8, 6);
        txtEmail.Name = "txtEmail";
        txtEmail.Properties.Appearance.Font = new Font("Open Sans", 14.25f);
        txtEmail.Properties.Appearance.Options.UseFont = true;
        txtEmail.Size = new Size(431, 70);
        txtEmail.TabIndex = 0;
        // 
        // txtAddress
        // 
        txtAddress.IsNumeric = false;
        txtAddress.Location = new Point(15, 41);
        txtAddress.Margin = new Padding(8, 6, 8, 6);
        txtAddress.Name = "txtAddress";
        txtAddress.Properties.Appearance.Font = new Font("Open Sans", 12f);
        txtAddress.Properties.Appearance.Options.UseFont = true;
        txtAddress.Size = new Size(432, 60);
        txtAddress.TabIndex = 1;
        // 
        // splitContainer1
        // 
        splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        splitContainer1.Location = new Point(8, 6);
        splitContainer1.Margin = new Padding(8, 6, 8, 6);
        splitContainer1.Name = "splitContainer1";
        splitContainer1.Panel1.Controls.Add(lblAddress);
        splitContainer1.Panel1.Controls.Add(txtAddress);
        splitContainer1.Panel2.Controls.Add(pictureEdit3);
        splitContainer1.Panel2.Controls.Add(lblPort);
        splitContainer1.Panel2.Controls.Add(txtPort);
        splitContainer1.Size = new Size(998, 110);
        splitContainer1.SplitterDistance = 471;
        splitContainer1.SplitterWidth = 8;
        splitContainer1.TabIndex = 2;
        // 
        // lblAddress
        // 
        lblAddress.Appearance.Font = new Font("Open Sans", 8.5f);
        lblAddress.Appearance.Options.UseFont = true;
        lblAddress.Location = new Point(15, 2);
        lblAddress.Margin = new Padding(8, 6, 8, 6);
        lblAddress.Name = "lblAddress";
        lblAddress.Size = new Size(128, 33);
        lblAddress.TabIndex = 3;
        lblAddress.Text = "Imap Server";
        // 
        // pictureEdit3
        // 
        pictureEdit3.EditValue = Resources.black_info;
        pictureEdit3.Location = new Point(465, 38);
        pictureEdit3.Margin = new Padding(3, 5, 3, 5);
        pictureEdit3.Name = "pictureEdit3";
        pictureEdit3.Properties.BorderStyle = BorderStyles.NoBorder;
        pictureEdit3.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
        pictureEdit3.Properties.SizeMode = PictureSizeMode.Zoom;
        pictureEdit3.Size = new Size(49, 46);
        pictureEdit3.TabIndex = 21;
        pictureEdit3.ToolTip = resources.GetString("pictureEdit3.ToolTip");
        pictureEdit3.ToolTipIconType = ToolTipIconType.Hand;
        pictureEdit3.ToolTipTitle = "EmailPort";
        // 
        // lblPort
        // 
        lblPort.Appearance.Font = new Font("Open Sans", 8.5f);
        lblPort.Appearance.Options.UseFont = true;
        lblPort.Location = new Point(18, 2);
        lblPort.Margin = new Padding(8, 6, 8, 6);
        lblPort.Name = "lblPort";
        lblPort.Size = new Size(45, 33);
        lblPort.TabIndex = 5;
        lblPort.Text = "Port";
        // 
        // txtPort
        // 
        txtPort.IsNumeric = false;
        txtPort.Location = new Point(18, 42);
        txtPort.Margin = new Padding(8, 6, 8, 6);
        txtPort.Name = "txtPort";
        txtPort.Properties.Appearance.Font = new Font("Open Sans", 12f);
        txtPort.Properties.Appearance.Options.UseFont = true;
        txtPort.Size = new Size(432, 60);
        txtPort.TabIndex = 5;
        // 
        // splitContainer3
        // 
        splitContainer3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        splitContainer3.Location = new Point(8, 122);
        splitContainer3.Margin = new Padding(8, 6, 8, 6);
        splitContainer3.Name = "splitContainer3";
        splitContainer3.Panel1.Controls.Add(lblUserName);
        splitContainer3.Panel1.Controls.Add(txtEmail);
        splitContainer3.Panel2.Controls.Add(ucPassword);
        splitContainer3.Panel2.Controls.Add(lblPassword);
        splitContainer3.Panel2.RightToLeft = RightToLeft.No;
        splitContainer3.Size = new Size(998, 156);
        splitContainer3.SplitterDistance = 464;
        splitContainer3.SplitterWidth = 8;
        splitContainer3.TabIndex = 3;
        // 
        // lblUserName
        // 
        lblUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        lblUserName.Appearance.Font = new Font("Open Sans", 8.5f);
        lblUserName.Appearance.Options.UseFont = true;
        lblUserName.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        lblUserName.Location = new Point(15, 6);
        lblUserName.Margin = new Padding(8, 6, 8, 6);
        lblUserName.Name = "lblUserName";
        lblUserName.Size = new Size(150, 33);
        lblUserName.TabIndex = 4;
        lblUserName.Text = "Email address";
        // 
        // ucPassword
        // 
        ucPassword.Location = new Point(24, 46);
        ucPassword.Margin = new Padding(8, 8, 8, 8);
        ucPassword.Name = "ucPassword";
        ucPassword.RightToLeft = RightToLeft.No;
        ucPassword.Size = new Size(453, 77);
        ucPassword.TabIndex = 6;
        // 
        // lblPassword
        // 
        lblPassword.Appearance.Font = new Font("Open Sans", 8.5f);
        lblPassword.Appearance.Options.UseFont = true;
        lblPassword.Location = new Point(24, 6);
        lblPassword.Margin = new Padding(8, 6, 8, 6);
        lblPassword.Name = "lblPassword";
        lblPassword.Size = new Size(104, 33);
        lblPassword.TabIndex = 5;
        lblPassword.Text = "Password";
        // 
        // btnTestEmailConnection
        // 
        btnTestEmailConnection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        btnTestEmailConnection.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        btnTestEmailConnection.Appearance.Options.UseBackColor = true;
        btnTestEmailConnection.Location = new Point(21, 290);
        btnTestEmailConnection.Margin = new Padding(8, 6, 8, 6);
        btnTestEmailConnection.Name = "btnTestEmailConnection";
        btnTestEmailConnection.Size = new Size(954, 53);
        btnTestEmailConnection.TabIndex = 16;
        btnTestEmailConnection.Text = "Test Connection";
        // 
        // pnlConnectionIsSuccessfully
        // 
        pnlConnectionIsSuccessfully.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        pnlConnectionIsSuccessfully.BackColor = Color.FromArgb(249, 239, 249);
        pnlConnectionIsSuccessfully.BorderColor = Color.FromArgb(93, 151, 147);
        pnlConnectionIsSuccessfully.BorderColorBlue = 147;
        pnlConnectionIsSuccessfully.BorderColorGreen = 151;
        pnlConnectionIsSuccessfully.BorderColorRed = 93;
        pnlConnectionIsSuccessfully.Controls.Add(lblConnectionSuccessfully);
        pnlConnectionIsSuccessfully.Location = new Point(21, 352);
        pnlConnectionIsSuccessfully.Margin = new Padding(5, 5, 5, 5);
        pnlConnectionIsSuccessfully.Name = "pnlConnectionIsSuccessfully";
        pnlConnectionIsSuccessfully.Size = new Size(954, 64);
        pnlConnectionIsSuccessfully.TabIndex = 12;
        pnlConnectionIsSuccessfully.Visible = false;
        // 
        // lblConnectionSuccessfully
        // 
        lblConnectionSuccessfully.Appearance.Font = new Font("Open Sans", 8f, FontStyle.Bold);
        lblConnectionSuccessfully.Appearance.ForeColor = Color.FromArgb(148, 54, 155);
        lblConnectionSuccessfully.Appearance.Options.UseFont = true;
        lblConnectionSuccessfully.Appearance.Options.UseForeColor = true;
        lblConnectionSuccessfully.Location = new Point(346, 14);
        lblConnectionSuccessfully.Margin = new Padding(5, 5, 5, 5);
        lblConnectionSuccessfully.Name = "lblConnectionSuccessfully";
        lblConnectionSuccessfully.Size = new Size(271, 31);
        lblConnectionSuccessfully.TabIndex = 0;
        lblConnectionSuccessfully.Text = "Connection is Successfully";
        // 
        // progressPanelPb
        // 
        progressPanelPb.Appearance.BackColor = Color.Transparent;
        progressPanelPb.Appearance.Options.UseBackColor = true;
        progressPanelPb.AutoHeight = true;
        progressPanelPb.AutoWidth = true;
        progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        progressPanelPb.Dock = DockStyle.Bottom;
        progressPanelPb.Location = new Point(0, 437);
        progressPanelPb.Margin = new Padding(8, 6, 8, 6);
        progressPanelPb.Name = "progressPanelPb";
        progressPanelPb.Size = new Size(1006, 68);
        progressPanelPb.TabIndex = 23;
        progressPanelPb.Text = "progressPanelPb";
        progressPanelPb.Visible = false;
        // 
        // UcSourceEmail
        // 
        AutoScaleDimensions = new SizeF(13f, 32f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        Controls.Add(progressPanelPb);
        Controls.Add(pnlConnectionIsSuccessfully);
        Controls.Add(btnTestEmailConnection);
        Controls.Add(splitContainer3);
        Controls.Add(splitContainer1);
        Margin = new Padding(8, 6, 8, 6);
        Name = "UcSourceEmail";
        Size = new Size(1006, 505);
        ((ISupportInitialize)txtEmail.Properties).EndInit();
        ((ISupportInitialize)txtAddress.Properties).EndInit();
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel1.PerformLayout();
        splitContainer1.Panel2.ResumeLayout(false);
        splitContainer1.Panel2.PerformLayout();
        ((ISupportInitialize)splitContainer1).EndInit();
        splitContainer1.ResumeLayout(false);
        ((ISupportInitialize)pictureEdit3.Properties).EndInit();
        ((ISupportInitialize)txtPort.Properties).EndInit();
        splitContainer3.Panel1.ResumeLayout(false);
        splitContainer3.Panel1.PerformLayout();
        splitContainer3.Panel2.ResumeLayout(false);
        splitContainer3.Panel2.PerformLayout();
        ((ISupportInitialize)splitContainer3).EndInit();
        splitContainer3.ResumeLayout(false);
        pnlConnectionIsSuccessfully.ResumeLayout(false);
        pnlConnectionIsSuccessfully.PerformLayout();
        ResumeLayout(false);
    }
}
