using System.Drawing;
using System.Windows.Forms;
using Project = MideVio.Presenters.Common.UtilsDesktopApp;
namespace MideVio.Views.Login
{
    partial class LoginView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginView));
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            pnlRightCards = new Panel();
            pnlSupport = new PB_Components.PanelPb(components);
            lblSupportTitle = new PB_Components.LabelPb(components);
            pbSupportIcon = new PictureBox();
            pnlRemote = new PB_Components.PanelPb(components);
            lblRemoteId = new PB_Components.LabelPb(components);
            pbRemoteIcon = new PictureBox();
            panelPb1 = new PB_Components.PanelPb(components);
            lblClientPhoneNumber = new PB_Components.LabelPb(components);
            txtClientPhoneNumber = new PB_Components.TextBoxPb(components);
            lblVerificationCode = new PB_Components.LabelPb(components);
            txtVerificationCode = new PB_Components.TextBoxPb(components);
            grbSendVerificationCode = new PB_Components.GroupBoxPb(components);
            btnSendVerificationCode = new PB_Components.ButtonPb(components);
            lblPhoneNumberRegisterd = new PB_Components.LabelPb(components);
            txtPhoneNumberRegisterd = new PB_Components.TextBoxPb(components);
            ucSecretKey = new MideVio.Views.UserControls.UcPasswordTextBox();
            btnRecoveryService = new PB_Components.ButtonPb(components);
            btnLoadService = new PB_Components.ButtonPb(components);
            lblSecretKey = new PB_Components.LabelPb(components);
            lblAccessKey = new PB_Components.LabelPb(components);
            txtAccessKey = new PB_Components.TextBoxPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            pnlRightCards.SuspendLayout();
            pnlSupport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbSupportIcon).BeginInit();
            pnlRemote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbRemoteIcon).BeginInit();
            panelPb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtClientPhoneNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVerificationCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grbSendVerificationCode).BeginInit();
            grbSendVerificationCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtPhoneNumberRegisterd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAccessKey.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Margin = new Padding(4, 2, 4, 2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.BackColor = Color.Transparent;
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(progressPanelPb);
            splitContainer1.Panel2.Controls.Add(pictureBox1);
            splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            splitContainer1.RightToLeft = RightToLeft.Yes;
            splitContainer1.Size = new Size(1584, 802);
            splitContainer1.SplitterDistance = 1171;
            splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Margin = new Padding(6);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(pnlRightCards);
            splitContainer2.Panel1.RightToLeft = RightToLeft.Yes;
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(panelPb1);
            splitContainer2.Panel2.RightToLeft = RightToLeft.Yes;
            splitContainer2.RightToLeft = RightToLeft.Yes;
            splitContainer2.Size = new Size(1171, 802);
            splitContainer2.SplitterDistance = 401;
            splitContainer2.TabIndex = 1;
            // 
            // pnlRightCards
            // 
            pnlRightCards.Controls.Add(pnlSupport);
            pnlRightCards.Controls.Add(pnlRemote);
            pnlRightCards.Dock = DockStyle.Fill;
            pnlRightCards.Location = new Point(0, 0);
            pnlRightCards.Margin = new Padding(6);
            pnlRightCards.Name = "pnlRightCards";
            pnlRightCards.Size = new Size(401, 802);
            pnlRightCards.TabIndex = 0;
            // 
            // pnlSupport
            // 
            pnlSupport.BackColor = Color.FromArgb(250, 250, 250);
            pnlSupport.BorderColor = Color.Gray;
            pnlSupport.BorderColorBlue = 128;
            pnlSupport.BorderColorGreen = 128;
            pnlSupport.BorderColorRed = 128;
            pnlSupport.Controls.Add(lblSupportTitle);
            pnlSupport.Controls.Add(pbSupportIcon);
            pnlSupport.Cursor = Cursors.Hand;
            pnlSupport.Dock = DockStyle.Bottom;
            pnlSupport.Location = new Point(0, 463);
            pnlSupport.Margin = new Padding(6, 21, 6, 6);
            pnlSupport.Name = "pnlSupport";
            pnlSupport.Size = new Size(401, 339);
            pnlSupport.TabIndex = 1;
            // 
            // lblSupportTitle
            // 
            lblSupportTitle.Appearance.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
            lblSupportTitle.Appearance.ForeColor = Color.DimGray;
            lblSupportTitle.Appearance.Options.UseFont = true;
            lblSupportTitle.Appearance.Options.UseForeColor = true;
            lblSupportTitle.Location = new Point(13, 36);
            lblSupportTitle.Margin = new Padding(6);
            lblSupportTitle.Name = "lblSupportTitle";
            lblSupportTitle.Size = new Size(240, 29);
            lblSupportTitle.TabIndex = 0;
            lblSupportTitle.Text = "Support Diagnostics";
            // 
            // pbSupportIcon
            // 
            pbSupportIcon.Image = Properties.Resources.diagnostics;
            pbSupportIcon.Location = new Point(7, 119);
            pbSupportIcon.Margin = new Padding(4);
            pbSupportIcon.Name = "pbSupportIcon";
            pbSupportIcon.Size = new Size(388, 209);
            pbSupportIcon.SizeMode = PictureBoxSizeMode.Zoom;
            pbSupportIcon.TabIndex = 1;
            pbSupportIcon.TabStop = false;
            // 
            // pnlRemote
            // 
            pnlRemote.BackColor = Color.FromArgb(250, 250, 250);
            pnlRemote.BorderColor = Color.FromArgb(93, 151, 147);
            pnlRemote.BorderColorBlue = 147;
            pnlRemote.BorderColorGreen = 151;
            pnlRemote.BorderColorRed = 93;
            pnlRemote.Controls.Add(lblRemoteId);
            pnlRemote.Controls.Add(pbRemoteIcon);
            pnlRemote.Cursor = Cursors.Hand;
            pnlRemote.Dock = DockStyle.Top;
            pnlRemote.Location = new Point(0, 0);
            pnlRemote.Margin = new Padding(6);
            pnlRemote.Name = "pnlRemote";
            pnlRemote.Size = new Size(401, 346);
            pnlRemote.TabIndex = 0;
            // 
            // lblRemoteId
            // 
            lblRemoteId.Appearance.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
            lblRemoteId.Appearance.ForeColor = Color.DimGray;
            lblRemoteId.Appearance.Options.UseFont = true;
            lblRemoteId.Appearance.Options.UseForeColor = true;
            lblRemoteId.Location = new Point(13, 32);
            lblRemoteId.Margin = new Padding(6);
            lblRemoteId.Name = "lblRemoteId";
            lblRemoteId.Size = new Size(139, 29);
            lblRemoteId.TabIndex = 0;
            lblRemoteId.Text = ":Remote ID";
            // 
            // pbRemoteIcon
            // 
            pbRemoteIcon.Cursor = Cursors.Hand;
            pbRemoteIcon.Image = Properties.Resources.remote;
            pbRemoteIcon.Location = new Point(7, 111);
            pbRemoteIcon.Margin = new Padding(6);
            pbRemoteIcon.Name = "pbRemoteIcon";
            pbRemoteIcon.Size = new Size(388, 228);
            pbRemoteIcon.SizeMode = PictureBoxSizeMode.Zoom;
            pbRemoteIcon.TabIndex = 1;
            pbRemoteIcon.TabStop = false;
            // 
            // panelPb1
            // 
            panelPb1.BackColor = Color.FromArgb(250, 250, 250);
            panelPb1.BorderColor = Color.FromArgb(93, 151, 147);
            panelPb1.BorderColorBlue = 147;
            panelPb1.BorderColorGreen = 151;
            panelPb1.BorderColorRed = 93;
            panelPb1.Controls.Add(lblClientPhoneNumber);
            panelPb1.Controls.Add(txtClientPhoneNumber);
            panelPb1.Controls.Add(lblVerificationCode);
            panelPb1.Controls.Add(txtVerificationCode);
            panelPb1.Controls.Add(grbSendVerificationCode);
            panelPb1.Controls.Add(ucSecretKey);
            panelPb1.Controls.Add(btnRecoveryService);
            panelPb1.Controls.Add(btnLoadService);
            panelPb1.Controls.Add(lblSecretKey);
            panelPb1.Controls.Add(lblAccessKey);
            panelPb1.Controls.Add(txtAccessKey);
            panelPb1.Dock = DockStyle.Fill;
            panelPb1.Location = new Point(0, 0);
            panelPb1.Margin = new Padding(4, 2, 4, 2);
            panelPb1.Name = "panelPb1";
            panelPb1.Size = new Size(766, 802);
            panelPb1.TabIndex = 22;
            // 
            // lblClientPhoneNumber
            // 
            lblClientPhoneNumber.Location = new Point(35, 497);
            lblClientPhoneNumber.Margin = new Padding(6);
            lblClientPhoneNumber.Name = "lblClientPhoneNumber";
            lblClientPhoneNumber.Size = new Size(200, 25);
            lblClientPhoneNumber.TabIndex = 15;
            lblClientPhoneNumber.Text = "Client Phone Number";
            // 
            // txtClientPhoneNumber
            // 
            txtClientPhoneNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtClientPhoneNumber.IsNumeric = true;
            txtClientPhoneNumber.Location = new Point(22, 533);
            txtClientPhoneNumber.Margin = new Padding(4, 2, 4, 2);
            txtClientPhoneNumber.Name = "txtClientPhoneNumber";
            txtClientPhoneNumber.Properties.Appearance.Font = new Font(Project.Project_Font, 12F);
            txtClientPhoneNumber.Properties.Appearance.Options.UseFont = true;
            txtClientPhoneNumber.Properties.MaxLength = 500;
            txtClientPhoneNumber.RightToLeft = RightToLeft.No;
            txtClientPhoneNumber.Size = new Size(721, 52);
            txtClientPhoneNumber.TabIndex = 14;
            // 
            // lblVerificationCode
            // 
            lblVerificationCode.Location = new Point(35, 393);
            lblVerificationCode.Margin = new Padding(6);
            lblVerificationCode.Name = "lblVerificationCode";
            lblVerificationCode.Size = new Size(159, 25);
            lblVerificationCode.TabIndex = 13;
            lblVerificationCode.Text = "Verification Code";
            // 
            // txtVerificationCode
            // 
            txtVerificationCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtVerificationCode.IsNumeric = true;
            txtVerificationCode.Location = new Point(22, 429);
            txtVerificationCode.Margin = new Padding(4, 2, 4, 2);
            txtVerificationCode.Name = "txtVerificationCode";
            txtVerificationCode.Properties.Appearance.Font = new Font(Project.Project_Font, 12F);
            txtVerificationCode.Properties.Appearance.Options.UseFont = true;
            txtVerificationCode.Properties.MaxLength = 500;
            txtVerificationCode.RightToLeft = RightToLeft.No;
            txtVerificationCode.Size = new Size(721, 52);
            txtVerificationCode.TabIndex = 12;
            // 
            // grbSendVerificationCode
            // 
            grbSendVerificationCode.AppearanceCaption.BorderColor = Color.FromArgb(241, 249, 249);
            grbSendVerificationCode.AppearanceCaption.Options.UseBorderColor = true;
            grbSendVerificationCode.BorderColor = Color.FromArgb(93, 151, 147);
            grbSendVerificationCode.BorderColorBlue = 147;
            grbSendVerificationCode.BorderColorGreen = 151;
            grbSendVerificationCode.BorderColorRed = 93;
            grbSendVerificationCode.Controls.Add(btnSendVerificationCode);
            grbSendVerificationCode.Controls.Add(lblPhoneNumberRegisterd);
            grbSendVerificationCode.Controls.Add(txtPhoneNumberRegisterd);
            grbSendVerificationCode.Dock = DockStyle.Top;
            grbSendVerificationCode.Location = new Point(0, 0);
            grbSendVerificationCode.Margin = new Padding(6);
            grbSendVerificationCode.Name = "grbSendVerificationCode";
            grbSendVerificationCode.RightToLeft = RightToLeft.No;
            grbSendVerificationCode.Size = new Size(766, 164);
            grbSendVerificationCode.TabIndex = 11;
            grbSendVerificationCode.Text = "Send Verification Code";
            // 
            // btnSendVerificationCode
            // 
            btnSendVerificationCode.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnSendVerificationCode.Appearance.Font = new Font(Project.Project_Font, 7.8F);
            btnSendVerificationCode.Appearance.Options.UseBackColor = true;
            btnSendVerificationCode.Appearance.Options.UseFont = true;
            btnSendVerificationCode.Location = new Point(546, 79);
            btnSendVerificationCode.Margin = new Padding(6);
            btnSendVerificationCode.Name = "btnSendVerificationCode";
            btnSendVerificationCode.RightToLeft = RightToLeft.No;
            btnSendVerificationCode.Size = new Size(202, 64);
            btnSendVerificationCode.TabIndex = 10;
            btnSendVerificationCode.Text = "Send";
            // 
            // lblPhoneNumberRegisterd
            // 
            lblPhoneNumberRegisterd.Location = new Point(35, 51);
            lblPhoneNumberRegisterd.Margin = new Padding(6);
            lblPhoneNumberRegisterd.Name = "lblPhoneNumberRegisterd";
            lblPhoneNumberRegisterd.Size = new Size(246, 25);
            lblPhoneNumberRegisterd.TabIndex = 9;
            lblPhoneNumberRegisterd.Text = "Phone Number Registered";
            // 
            // txtPhoneNumberRegisterd
            // 
            txtPhoneNumberRegisterd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPhoneNumberRegisterd.IsNumeric = true;
            txtPhoneNumberRegisterd.Location = new Point(22, 87);
            txtPhoneNumberRegisterd.Margin = new Padding(4, 2, 4, 2);
            txtPhoneNumberRegisterd.Name = "txtPhoneNumberRegisterd";
            txtPhoneNumberRegisterd.Properties.Appearance.Font = new Font(Project.Project_Font, 12F);
            txtPhoneNumberRegisterd.Properties.Appearance.Options.UseFont = true;
            txtPhoneNumberRegisterd.Properties.MaxLength = 500;
            txtPhoneNumberRegisterd.RightToLeft = RightToLeft.No;
            txtPhoneNumberRegisterd.Size = new Size(512, 52);
            txtPhoneNumberRegisterd.TabIndex = 8;
            // 
            // ucSecretKey
            // 
            ucSecretKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ucSecretKey.Location = new Point(22, 320);
            ucSecretKey.Margin = new Padding(9, 11, 9, 11);
            ucSecretKey.Name = "ucSecretKey";
            ucSecretKey.RightToLeft = RightToLeft.No;
            ucSecretKey.Size = new Size(721, 68);
            ucSecretKey.TabIndex = 10;
            // 
            // btnRecoveryService
            // 
            btnRecoveryService.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnRecoveryService.Appearance.BackColor = Color.Transparent;
            btnRecoveryService.Appearance.Font = new Font(Project.Project_Font, 7.8F);
            btnRecoveryService.Appearance.Options.UseBackColor = true;
            btnRecoveryService.Appearance.Options.UseFont = true;
            btnRecoveryService.Location = new Point(22, 721);
            btnRecoveryService.Margin = new Padding(6);
            btnRecoveryService.Name = "btnRecoveryService";
            btnRecoveryService.RightToLeft = RightToLeft.No;
            btnRecoveryService.Size = new Size(721, 64);
            btnRecoveryService.TabIndex = 3;
            btnRecoveryService.Text = "Recovery Service";
            // 
            // btnLoadService
            // 
            btnLoadService.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnLoadService.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnLoadService.Appearance.Font = new Font(Project.Project_Font, 7.8F);
            btnLoadService.Appearance.Options.UseBackColor = true;
            btnLoadService.Appearance.Options.UseFont = true;
            btnLoadService.Location = new Point(22, 638);
            btnLoadService.Margin = new Padding(6);
            btnLoadService.Name = "btnLoadService";
            btnLoadService.RightToLeft = RightToLeft.No;
            btnLoadService.Size = new Size(721, 64);
            btnLoadService.TabIndex = 2;
            btnLoadService.Text = "Load Service";
            // 
            // lblSecretKey
            // 
            lblSecretKey.Location = new Point(39, 279);
            lblSecretKey.Margin = new Padding(6);
            lblSecretKey.Name = "lblSecretKey";
            lblSecretKey.Size = new Size(99, 25);
            lblSecretKey.TabIndex = 9;
            lblSecretKey.Text = "Secret Key";
            // 
            // lblAccessKey
            // 
            lblAccessKey.Location = new Point(35, 171);
            lblAccessKey.Margin = new Padding(6);
            lblAccessKey.Name = "lblAccessKey";
            lblAccessKey.Size = new Size(102, 25);
            lblAccessKey.TabIndex = 7;
            lblAccessKey.Text = "Access Key";
            // 
            // txtAccessKey
            // 
            txtAccessKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtAccessKey.IsNumeric = false;
            txtAccessKey.Location = new Point(22, 207);
            txtAccessKey.Margin = new Padding(4, 2, 4, 2);
            txtAccessKey.Name = "txtAccessKey";
            txtAccessKey.Properties.Appearance.Font = new Font(Project.Project_Font, 12F);
            txtAccessKey.Properties.Appearance.Options.UseFont = true;
            txtAccessKey.Properties.MaxLength = 500;
            txtAccessKey.RightToLeft = RightToLeft.No;
            txtAccessKey.Size = new Size(721, 52);
            txtAccessKey.TabIndex = 0;
            // 
            // progressPanelPb
            // 
            progressPanelPb.Appearance.BackColor = Color.White;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = DockStyle.Top;
            progressPanelPb.Location = new Point(0, 0);
            progressPanelPb.Margin = new Padding(2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(409, 68);
            progressPanelPb.TabIndex = 29;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Margin = new Padding(4, 2, 4, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(409, 802);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // LoginView
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1584, 802);
            Controls.Add(splitContainer1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4, 2, 4, 2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginView";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            pnlRightCards.ResumeLayout(false);
            pnlSupport.ResumeLayout(false);
            pnlSupport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbSupportIcon).EndInit();
            pnlRemote.ResumeLayout(false);
            pnlRemote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbRemoteIcon).EndInit();
            panelPb1.ResumeLayout(false);
            panelPb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtClientPhoneNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVerificationCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grbSendVerificationCode).EndInit();
            grbSendVerificationCode.ResumeLayout(false);
            grbSendVerificationCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtPhoneNumberRegisterd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAccessKey.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private SplitContainer splitContainer1;
        private PB_Components.PanelPb panelPb1;
        public PB_Components.ButtonPb btnRecoveryService;
        public PB_Components.ButtonPb btnLoadService;
        private PB_Components.LabelPb lblSecretKey;
        private PB_Components.LabelPb lblAccessKey;
        public PB_Components.TextBoxPb txtAccessKey;
        private PictureBox pictureBox1;
        public MideVio.Views.UserControls.UcPasswordTextBox ucSecretKey;
        private SplitContainer splitContainer2;
        private Panel pnlRightCards;
        public PB_Components.PanelPb pnlRemote;
        private PB_Components.LabelPb lblRemoteTitle;
        public PB_Components.PanelPb pnlSupport;
        private PB_Components.LabelPb lblSupportTitle;
        private PictureBox pbRemoteIcon;
        private PictureBox pbSupportIcon;
        private PB_Components.GroupBoxPb gBAdapterStatus;
        private PB_Components.GroupBoxPb grbSendVerificationCode;
        private PB_Components.LabelPb labelPb1;
        public PB_Components.ButtonPb buttonPb1;
        public PB_Components.TextBoxPb txtPhoneNumberRegisterd;
        private PB_Components.LabelPb labelPb2;
        private PB_Components.LabelPb labelPb3;
        public PB_Components.TextBoxPb textBoxPb1;
        public PB_Components.TextBoxPb txtVerificationCode;
        public PB_Components.TextBoxPb txtClientPhoneNumber;
        public PB_Components.ButtonPb btnSendVerificationCode;
        private PB_Components.LabelPb lblPhoneNumberRegisterd;
        private PB_Components.LabelPb lblVerificationCode;
        private PB_Components.LabelPb lblClientPhoneNumber;
        private PB_Components.ProgressPanelPb progressPanelPb;
        private PB_Components.LabelPb lblRemoteId;
    }
}
