using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWaitForm;
using MideVio.Models.DTO.Job;
using MideVio.Models.DTO.Source;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using MideVio.Properties;
using MideVio.Views.WizardViews;
using EltaZa.Backup.Ippbx;
using SelbeRio.Backup.Enums;
using SelbeRio.Exceptions;
using ButtonPb = PB_Components.ButtonPb;
using ComboBoxPb = PB_Components.ComboBoxPb;
using LabelPb = PB_Components.LabelPb;
using PanelPb = PB_Components.PanelPb;
using ProgressPanelPb = PB_Components.ProgressPanelPb;
using SplitContainer = System.Windows.Forms.SplitContainer;
using TextBoxPb = PB_Components.TextBoxPb;

namespace MideVio.Views.UserControls.Source.Ippbx;

public class UcSourceIppbx : UserControl
{
    private readonly IJobModel _jobModel;
    private readonly IIppbx _ippbx;
    private readonly BackgroundWorker _bwTestIppbxConnection;

    private IContainer components;
    private SplitContainer splitContainer1;
    private LabelPb lblAddress;
    private LabelPb lblBrand;
    private SplitContainer splitContainer2;
    private SplitContainer splitContainer3;
    private LabelPb lblUserName;
    private LabelPb lblPassword;
    private LabelPb lblPort;
    public TextBoxPb txtAddress;
    public ComboBoxPb cmbBrand;
    public TextBoxPb txtUsername;
    public TextBoxPb txtPort;
    public ButtonPb btnTestIppbxConnection;
    private PanelPb pnlConnectionIsSuccessfully;
    private LabelPb lblConnectionSuccessfully;
    private ProgressPanelPb progressPanelPb1;
    public LabelPb lblDbPassword;
    public UcPasswordTextBox ucPassword;
    public UcPasswordTextBox ucDbPassword;
    private PictureEdit infoIconUsername;
    private PictureEdit infoIconPort;

    public bool IsIppbxConnectionSucceed { get; set; }

    public UcSourceIppbx(IJobModel jobModel, IIppbx ippbx)
    {
        _jobModel = jobModel;
        _ippbx = ippbx;
        _bwTestIppbxConnection = new BackgroundWorker();
        InitializeComponent();
        lblAddress.SetRequiredLabel(true);
        lblBrand.SetRequiredLabel(true);
        lblUserName.SetRequiredLabel(true);
        lblPassword.SetRequiredLabel(true);
        lblDbPassword.SetRequiredLabel(true);
        InitializeEventHandler();
        AddItemsBrand();

        // Replaces the designer tooltip; a missing key shows the not-found message.
        infoIconUsername.ToolTip =
            UtilsDesktopApp.DescriptionApp.GetValueOrDefault("SshUsername",
                UtilsDesktopApp.MessageNotFoundDescription);
        infoIconPort.ToolTip =
            UtilsDesktopApp.DescriptionApp.GetValueOrDefault("IppbxPort",
                UtilsDesktopApp.MessageNotFoundDescription);
    }

    private void InitializeEventHandler()
    {
        _bwTestIppbxConnection.DoWork += TestIppbxConnection;
        _bwTestIppbxConnection.RunWorkerCompleted += TestIppbxConnectionCompleted;

        btnTestIppbxConnection.Click += (_, _) =>
        {
            // RunWorkerAsync throws if the worker is already running, so repeated clicks are
            // ignored.
            if (_bwTestIppbxConnection.IsBusy) return;

            progressPanelPb1.Visible = true;
            // Re-enabled only in TestIppbxConnectionCompleted.
            btnTestIppbxConnection.Enabled = false;
            pnlConnectionIsSuccessfully.Visible = false;
            _bwTestIppbxConnection.RunWorkerAsync();
        };

        pnlConnectionIsSuccessfully.Resize += (_, _) =>
        {
            // Centers the label; a 925-wide panel and a 271-wide label give Left = 327.
            lblConnectionSuccessfully.Left =
                (pnlConnectionIsSuccessfully.Width - lblConnectionSuccessfully.Width) / 2;
            lblConnectionSuccessfully.Top =
                (pnlConnectionIsSuccessfully.Height - lblConnectionSuccessfully.Height) / 2;
        };

        Resize += (_, _) =>
        {
            // Keeps the combo and password boxes as wide as the address box and 3 px taller.
            cmbBrand.Size = new Size(txtAddress.Width, txtAddress.Height + 3);
            ucPassword.Size = new Size(txtAddress.Width, txtAddress.Height + 3);
            ucDbPassword.Size = new Size(txtAddress.Width, txtAddress.Height + 3);
        };
    }

    private void TestIppbxConnection(object sender, DoWorkEventArgs e)
    {
        // The boxes are read on the UI thread; the test itself runs on the worker.
        string brand = string.Empty, address = string.Empty, port = string.Empty, username = string.Empty, password = string.Empty, dbPassword = string.Empty;
        Invoke((MethodInvoker)delegate
        {
            brand = cmbBrand.Text.Trim();
            address = txtAddress.Text.Trim();
            port = txtPort.Text.Trim();
            username = txtUsername.Text.Trim();
            password = ucPassword.txtPassword.Text.Trim();
            dbPassword = ucDbPassword.txtPassword.Text.Trim();
        });
        // Reset before every run so an earlier success is never shown for new input.
        IsIppbxConnectionSucceed = false;
        // Blocks the worker thread until the async test finishes, so RunWorkerCompleted always
        // reads the final value of IsIppbxConnectionSucceed rather than one set after completion.
        Task.Run(async () =>
        {
            try
            {
                // The test runs only for the Issabel brand with both passwords filled in; any other
                // case leaves the result false and skips the call.
                if (brand.Equals(IppbxType.Issabel.ToString()) &&
                    !string.IsNullOrEmpty(password) &&
                    !string.IsNullOrEmpty(dbPassword))
                {
                    // A port that is not an integer falls back to 22, so "abc" or an empty box
                    // tests port 22 while "5038" tests 5038.
                    IsIppbxConnectionSucceed =
                        await _jobModel.TestConnectionIppbx(_ippbx, address,
                            int.TryParse(port, out var portNumber) ? portNumber : 22, username,
                            password, dbPassword, CancellationToken.None);
                }
            }
            catch (PbException exception)
            {
                IsIppbxConnectionSucceed = false;
                UtilsDesktopApp.ShowMessage("An Error occurred : " + exception.Message, "SyvoLor Desktop",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }).GetAwaiter().GetResult();
    }

    private void TestIppbxConnectionCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // The placeholder item maps to a null Brand so validation reports the brand as missing.
        var dto = new SourceDto
        {
            Address = txtAddress.Text.Trim(),
            Brand = cmbBrand.Text == PB_Components.Project.Combobox_SelectItem ? null : cmbBrand.Text,
            Username = txtUsername.Text.Trim(),
            Password = ucPassword.txtPassword.Text,
            DbPassword = ucDbPassword.txtPassword.Text
        };

        var isNextButtonEnabled = false;

        if (FindForm() is BaseWizardView { } host)
        {
            var validationResult = ModelDataValidation.Validate(dto,
                [nameof(dto.Address), nameof(dto.Brand), nameof(dto.Username), nameof(dto.DbPassword), nameof(
                    dto.Password)]);
            if (host.InvokeRequired)
                host.BeginInvoke(new Action(() => { host.ErrorMessage = validationResult; }));
            else
                host.ErrorMessage = validationResult;

            // When the host shows a validation message, the generic connection error box below is
            // suppressed.
            if (host.ErrorMessage != null) isNextButtonEnabled = true;
        }

        progressPanelPb1.Visible = false;
        btnTestIppbxConnection.Enabled = true;

        if (IsIppbxConnectionSucceed)
        {
            pnlConnectionIsSuccessfully.Visible = true;
            return;
        }

        if (!isNextButtonEnabled)
            UtilsDesktopApp.ShowMessage("Error connecting to Ippbx!", "SyvoLor Desktop",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private void AddItemsBrand()
    {
        // Items are the enum names, which the Maria check compares against by text.
        foreach (var type in Enum.GetNames(typeof(IppbxType)))
            cmbBrand.Properties.Items.Add(type);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(UcSourceIppbx));
        txtUsername = new TextBoxPb(components);
        txtAddress = new TextBoxPb(components);
        splitContainer1 = new SplitContainer();
        lblAddress = new LabelPb(components);
        cmbBrand = new ComboBoxPb(components);
        lblBrand = new LabelPb(components);
        splitContainer2 = new SplitContainer();
        txtPort = new TextBoxPb(components);
        lblPort = new LabelPb(components);
        ucDbPassword = new UcPasswordTextBox();
        lblDbPassword = new LabelPb(components);
        splitContainer3 = new SplitContainer();
        lblUserName = new LabelPb(components);
        ucPassword = new UcPasswordTextBox();
        lblPassword = new LabelPb(components);
        btnTestIppbxConnection = new ButtonPb(components);
        pnlConnectionIsSuccessfully = new PanelPb(components);
        lblConnectionSuccessfully = new LabelPb(components);
        progressPanelPb1 = new ProgressPanelPb(components);
        infoIconUsername = new PictureEdit();
        infoIconPort = new PictureEdit();
        ((ISupportInitialize)txtUsername.Properties).BeginInit();
        ((ISupportInitialize)txtAddress.Properties).BeginInit();
        ((ISupportInitialize)splitContainer1).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        ((ISupportInitialize)cmbBrand.Properties).BeginInit();
        ((ISupportInitialize)splitContainer2).BeginInit();
        splitContainer2.Panel1.SuspendLayout();
        splitContainer2.Panel2.SuspendLayout();
        splitContainer2.SuspendLayout();
        ((ISupportInitialize)txtPort.Properties).BeginInit();
        ((ISupportInitialize)splitContainer3).BeginInit();
        splitContainer3.Panel1.SuspendLayout();
        splitContainer3.Panel2.SuspendLayout();
        splitContainer3.SuspendLayout();
        pnlConnectionIsSuccessfully.SuspendLayout();
        ((ISupportInitialize)infoIconUsername.Properties).BeginInit();
        ((ISupportInitialize)infoIconPort.Properties).BeginInit();
        SuspendLayout();
        // 
        // txtUsername
        // 
        txtUsername.IsNumeric = false;
        txtUsername.Location = new Point(20, 53);
        txtUsername.Margin = new Padding(6);
        txtUsername.Name = "txtUsername";
        txtUsername.Properties.Appearance.Font = new Font("Open Sans", 14.25F, FontStyle.Regular,
            GraphicsUnit.Point, 0);
        txtUsername.Properties.Appearance.Options.UseFont = true;
        txtUsername.Size = new Size(365, 70);
        txtUsername.TabIndex = 0;
        // 
        // txtAddress
        // 
        txtAddress.IsNumeric = false;
        txtAddress.Location = new Point(20, 45);
        txtAddress.Margin = new Padding(6);
        txtAddress.Name = "txtAddress";
        txtAddress.Properties.Appearance.Font = new Font("Open Sans", 12F);
        txtAddress.Properties.Appearance.Options.UseFont = true;
        txtAddress.Size = new Size(433, 60);
        txtAddress.TabIndex = 1;
        // 
        // splitContainer1
        // 
        splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        splitContainer1.Location = new Point(6, 6);
        splitContainer1.Margin = new Padding(6);
        splitContainer1.Name = "splitContainer1";
        // 
        // splitContainer1.Panel1
        // 
        splitContainer1.Panel1.Controls.Add(lblAddress);
        splitContainer1.Panel1.Controls.Add(txtAddress);
        // 
        // splitContainer1.Panel2
        // 
        splitContainer1.Panel2.Controls.Add(cmbBrand);
        splitContainer1.Panel2.Controls.Add(lblBrand);
        splitContainer1.Size = new Size(968, 111);
        splitContainer1.SplitterDistance = 458;
        splitContainer1.SplitterWidth = 7;
        splitContainer1.TabIndex = 2;
        // 
        // lblAddress
        // 
        lblAddress.Appearance.Font = new Font("Open Sans", 8.5F);
        lblAddress.Appearance.Options.UseFont = true;
        lblAddress.Location = new Point(32, 3);
        lblAddress.Margin = new Padding(6);
        lblAddress.Name = "lblAddress";
        lblAddress.Size = new Size(87, 33);
        lblAddress.TabIndex = 3;
        lblAddress.Text = "Address";
        // 
        // cmbBrand
        // 
        cmbBrand.EditValue = "Select item";
        cmbBrand.Location = new Point(19, 47);
        cmbBrand.Margin = new Padding(6);
        cmbBrand.Name = "cmbBrand";
        cmbBrand.Properties.Appearance.Font = new Font("Open Sans", 12F);
        cmbBrand.Properties.Appearance.Options.UseFont = true;
        cmbBrand.Properties.AppearanceItemSelected.Font = new Font("Open Sans", 10F, FontStyle.Bold);
        cmbBrand.Properties.AppearanceItemSelected.Options.UseBackColor = true;
        cmbBrand.Properties.AppearanceItemSelected.Options.UseFont = true;
        cmbBrand.Properties.BorderStyle = BorderStyles.NoBorder;
        cmbBrand.Properties.Buttons.AddRange(new EditorButton[] { new(ButtonPredefines.Combo) });
        cmbBrand.Properties.ItemPadding = new Padding(0, 5, 0, 0);
        cmbBrand.Properties.PopupBorderStyle = PopupBorderStyles.NoBorder;
        cmbBrand.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        cmbBrand.Size = new Size(457, 56);
        cmbBrand.TabIndex = 3;
        // 
        // lblBrand
        // 
        lblBrand.Appearance.Font = new Font("Open Sans", 8.5F);
        lblBrand.Appearance.Options.UseFont = true;
        lblBrand.Location = new Point(28, 3);
        lblBrand.Margin = new Padding(6);
        lblBrand.Name = "lblBrand";
        lblBrand.Size = new Size(65, 33);
        lblBrand.TabIndex = 4;
        lblBrand.Text = "Brand";
        // 
        // splitContainer2
        // 
        splitContainer2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        splitContainer2.Location = new Point(6, 260);
        splitContainer2.Margin = new Padding(6);
        splitContainer2.Name = "splitContainer2";
        // 
        // splitContainer2.Panel1
        // 
        splitContainer2.Panel1.Controls.Add(txtPort);
        splitContainer2.Panel1.Controls.Add(lblPort);
        // 
        // splitContainer2.Panel2
        // 
        splitContainer2.Panel2.Controls.Add(ucDbPassword);
        splitContainer2.Panel2.Controls.Add(lblDbPassword);
        splitContainer2.Size = new Size(968, 132);
        splitContainer2.SplitterDistance = 453;
        splitContainer2.SplitterWidth = 7;
        splitContainer2.TabIndex = 3;
        // 
        // txtPort
        // 
        txtPort.IsNumeric = false;
        txtPort.Location = new Point(20, 54);
        txtPort.Margin = new Padding(6);
        txtPort.Name = "txtPort";
        txtPort.Properties.Appearance.Font = new Font("Open Sans", 14.25F, FontStyle.Regular,
            GraphicsUnit.Point, 0);
        txtPort.Properties.Appearance.Options.UseFont = true;
        txtPort.Size = new Size(365, 70);
        txtPort.TabIndex = 5;
        // 
        // lblPort
        // 
        lblPort.Appearance.Font = new Font("Open Sans", 8.5F);
        lblPort.Appearance.Options.UseFont = true;
        lblPort.Location = new Point(30, 13);
        lblPort.Margin = new Padding(6);
        lblPort.Name = "lblPort";
        lblPort.Size = new Size(45, 33);
        lblPort.TabIndex = 5;
        lblPort.Text = "Port";
        // 
        // ucDbPassword
        // 
        ucDbPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        ucDbPassword.Location = new Point(24, 58);
        ucDbPassword.Margin = new Padding(11, 13, 11, 13);
        ucDbPassword.Name = "ucDbPassword";
        ucDbPassword.RightToLeft = RightToLeft.No;
        ucDbPassword.Size = new Size(458, 68);
        ucDbPassword.TabIndex = 8;
        // 
        // lblDbPassword
        // 
        lblDbPassword.Appearance.Font = new Font("Open Sans", 8.5F);
        lblDbPassword.Appearance.Options.UseFont = true;
        lblDbPassword.Location = new Point(33, 11);
        lblDbPassword.Margin = new Padding(6);
        lblDbPassword.Name = "lblDbPassword";
        lblDbPassword.Size = new Size(217, 33);
        lblDbPassword.TabIndex = 7;
        lblDbPassword.Text = "DbPassword (Maria)";
        // 
        // splitContainer3
        // 
        splitContainer3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        splitContainer3.Location = new Point(6, 122);
        splitContainer3.Margin = new Padding(6);
        splitContainer3.Name = "splitContainer3";
        // 
        // splitContainer3.Panel1
        // 
        splitContainer3.Panel1.Controls.Add(lblUserName);
        splitContainer3.Panel1.Controls.Add(txtUsername);
        // 
        // splitContainer3.Panel2
        // 
        splitContainer3.Panel2.Controls.Add(ucPassword);
        splitContainer3.Panel2.Controls.Add(lblPassword);
        splitContainer3.Panel2.RightToLeft = RightToLeft.No;
        splitContainer3.Size = new Size(968, 130);
        splitContainer3.SplitterDistance = 453;
        splitContainer3.SplitterWidth = 7;
        splitContainer3.TabIndex = 3;
        // 
        // lblUserName
        // 
        lblUserName.Appearance.Font = new Font("Open Sans", 8.5F);
        lblUserName.Appearance.Options.UseFont = true;
        lblUserName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        lblUserName.Location = new Point(26, 11);
        lblUserName.Margin = new Padding(6);
        lblUserName.Name = "lblUserName";
        lblUserName.Size = new Size(114, 33);
        lblUserName.TabIndex = 4;
        lblUserName.Text = "UserName";
        // 
        // ucPassword
        // 
        ucPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        ucPassword.Location = new Point(22, 51);
        ucPassword.Margin = new Padding(11, 13, 11, 13);
        ucPassword.Name = "ucPassword";
        ucPassword.RightToLeft = RightToLeft.No;
        ucPassword.Size = new Size(460, 68);
        ucPassword.TabIndex = 6;
        // 
        // lblPassword
        // 
        lblPassword.Appearance.Font = new Font("Open Sans", 8.5F);
        lblPassword.Appearance.Options.UseFont = true;
        lblPassword.Location = new Point(32, 8);
        lblPassword.Margin = new Padding(6);
        lblPassword.Name = "lblPassword";
        lblPassword.Size = new Size(104, 33);
        lblPassword.TabIndex = 5;
        lblPassword.Text = "Password";
        // 
        // btnTestIppbxConnection
        // 
        btnTestIppbxConnection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        btnTestIppbxConnection.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        btnTestIppbxConnection.Appearance.Options.UseBackColor = true;
        btnTestIppbxConnection.Location = new Point(20, 416);
        btnTestIppbxConnection.Margin = new Padding(6);
        btnTestIppbxConnection.Name = "btnTestIppbxConnection";
        btnTestIppbxConnection.Size = new Size(925, 53);
        btnTestIppbxConnection.TabIndex = 16;
        btnTestIppbxConnection.Text = "Test Connection";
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
        pnlConnectionIsSuccessfully.Location = new Point(20, 480);
        pnlConnectionIsSuccessfully.Margin = new Padding(4, 2, 4, 2);
        pnlConnectionIsSuccessfully.Name = "pnlConnectionIsSuccessfully";
        pnlConnectionIsSuccessfully.Size = new Size(925, 58);
        pnlConnectionIsSuccessfully.TabIndex = 22;
        pnlConnectionIsSuccessfully.Visible = false;
        // 
        // lblConnectionSuccessfully
        // 
        lblConnectionSuccessfully.Appearance.Font = new Font("Open Sans", 8F, FontStyle.Bold);
        lblConnectionSuccessfully.Appearance.ForeColor = Color.FromArgb(148, 54, 155);
        lblConnectionSuccessfully.Appearance.Options.UseFont = true;
        lblConnectionSuccessfully.Appearance.Options.UseForeColor = true;
        lblConnectionSuccessfully.Location = new Point(332, 15);
        lblConnectionSuccessfully.Margin = new Padding(4, 2, 4, 2);
        lblConnectionSuccessfully.Name = "lblConnectionSuccessfully";
        lblConnectionSuccessfully.Size = new Size(271, 31);
        lblConnectionSuccessfully.TabIndex = 0;
        lblConnectionSuccessfully.Text = "Connection is Successfully";
        // 
        // progressPanelPb1
        // 
        progressPanelPb1.Appearance.BackColor = Color.Transparent;
        progressPanelPb1.Appearance.Options.UseBackColor = true;
        progressPanelPb1.AutoHeight = true;
        progressPanelPb1.AutoWidth = true;
        progressPanelPb1.ContentAlignment = ContentAlignment.MiddleCenter;
        progressPanelPb1.Dock = DockStyle.Bottom;
        progressPanelPb1.Location = new Point(0, 649);
        progressPanelPb1.Margin = new Padding(6);
        progressPanelPb1.Name = "progressPanelPb1";
        progressPanelPb1.Size = new Size(979, 68);
        progressPanelPb1.TabIndex = 23;
        progressPanelPb1.Text = "progressPanelPb1";
        progressPanelPb1.Visible = false;
        // 
        // infoIconUsername
        // 
        infoIconUsername.EditValue = Resources.black_info;
        infoIconUsername.Location = new Point(401, 190);
        infoIconUsername.Margin = new Padding(4);
        infoIconUsername.Name = "infoIconUsername";
        infoIconUsername.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        infoIconUsername.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        infoIconUsername.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
        infoIconUsername.Size = new Size(48, 47);
        infoIconUsername.TabIndex = 24;
        infoIconUsername.ToolTip = resources.GetString("infoIconUsername.ToolTip");
        infoIconUsername.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        infoIconUsername.ToolTipTitle = "SshUsername";
        // 
        // infoIconPort
        // 
        infoIconPort.EditValue = Resources.black_info;
        infoIconPort.Location = new Point(401, 331);
        infoIconPort.Margin = new Padding(4);
        infoIconPort.Name = "infoIconPort";
        infoIconPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        infoIconPort.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        infoIconPort.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
        infoIconPort.Size = new Size(48, 47);
        infoIconPort.TabIndex = 25;
        infoIconPort.ToolTip = resources.GetString("infoIconPort.ToolTip");
        infoIconPort.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
        infoIconPort.ToolTipTitle = "IppbxPort";
        // 
        // UcSourceIppbx
        // 
        AutoScaleDimensions = new SizeF(13F, 32F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        Controls.Add(infoIconPort);
        Controls.Add(infoIconUsername);
        Controls.Add(progressPanelPb1);
        Controls.Add(pnlConnectionIsSuccessfully);
        Controls.Add(btnTestIppbxConnection);
        Controls.Add(splitContainer2);
        Controls.Add(splitContainer3);
        Controls.Add(splitContainer1);
        Margin = new Padding(6);
        Name = "UcSourceIppbx";
        Size = new Size(979, 717);
        ((ISupportInitialize)txtUsername.Properties).EndInit();
        ((ISupportInitialize)txtAddress.Properties).EndInit();
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel1.PerformLayout();
        splitContainer1.Panel2.ResumeLayout(false);
        splitContainer1.Panel2.PerformLayout();
        ((ISupportInitialize)splitContainer1).EndInit();
        splitContainer1.ResumeLayout(false);
        ((ISupportInitialize)cmbBrand.Properties).EndInit();
        splitContainer2.Panel1.ResumeLayout(false);
        splitContainer2.Panel1.PerformLayout();
        splitContainer2.Panel2.ResumeLayout(false);
        splitContainer2.Panel2.PerformLayout();
        ((ISupportInitialize)splitContainer2).EndInit();
        splitContainer2.ResumeLayout(false);
        ((ISupportInitialize)txtPort.Properties).EndInit();
        splitContainer3.Panel1.ResumeLayout(false);
        splitContainer3.Panel1.PerformLayout();
        splitContainer3.Panel2.ResumeLayout(false);
        splitContainer3.Panel2.PerformLayout();
        ((ISupportInitialize)splitContainer3).EndInit();
        splitContainer3.ResumeLayout(false);
        pnlConnectionIsSuccessfully.ResumeLayout(false);
        pnlConnectionIsSuccessfully.PerformLayout();
        ((ISupportInitialize)infoIconUsername.Properties).EndInit();
        ((ISupportInitialize)infoIconPort.Properties).EndInit();
        ResumeLayout(false);
    }
}
