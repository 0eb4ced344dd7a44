namespace MideVio.Views.RemoteSetting
{
    partial class RemoteSettingView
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
            this.components = new System.ComponentModel.Container();
            this.pnlMainContainer = new PB_Components.PanelPb(this.components);
            this.btnSetServerAddress = new PB_Components.ButtonPb(this.components);
            this.txtServerAddress = new PB_Components.TextBoxPb(this.components);
            this.labelPb1 = new PB_Components.LabelPb(this.components);
            this.ucRemotePassword = new MideVio.Views.UserControls.UcPasswordTextBox();
            this.txtPassword = new PB_Components.TextBoxPb(this.components);
            this.progressPanelPb1 = new PB_Components.ProgressPanelPb(this.components);
            this.btnSave = new PB_Components.ButtonPb(this.components);
            this.lblPasswordTitle = new PB_Components.LabelPb(this.components);
            this.txtRemoteId = new PB_Components.TextBoxPb(this.components);
            this.lblRemoteIdTitle = new PB_Components.LabelPb(this.components);
            this.pnlMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAddress.Properties)).BeginInit();
            this.ucRemotePassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.pnlMainContainer.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.pnlMainContainer.BorderColorBlue = 147;
            this.pnlMainContainer.BorderColorGreen = 151;
            this.pnlMainContainer.BorderColorRed = 93;
            this.pnlMainContainer.Controls.Add(this.btnSetServerAddress);
            this.pnlMainContainer.Controls.Add(this.txtServerAddress);
            this.pnlMainContainer.Controls.Add(this.labelPb1);
            this.pnlMainContainer.Controls.Add(this.ucRemotePassword);
            this.pnlMainContainer.Controls.Add(this.progressPanelPb1);
            this.pnlMainContainer.Controls.Add(this.btnSave);
            this.pnlMainContainer.Controls.Add(this.lblPasswordTitle);
            this.pnlMainContainer.Controls.Add(this.txtRemoteId);
            this.pnlMainContainer.Controls.Add(this.lblRemoteIdTitle);
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlMainContainer.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Size = new System.Drawing.Size(756, 646);
            this.pnlMainContainer.TabIndex = 0;
            // 
            // btnSetServerAddress
            // 
            this.btnSetServerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetServerAddress.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.btnSetServerAddress.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7.8F);
            this.btnSetServerAddress.Appearance.Options.UseBackColor = true;
            this.btnSetServerAddress.Appearance.Options.UseFont = true;
            this.btnSetServerAddress.Location = new System.Drawing.Point(24, 425);
            this.btnSetServerAddress.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSetServerAddress.Name = "btnSetServerAddress";
            this.btnSetServerAddress.Size = new System.Drawing.Size(711, 64);
            this.btnSetServerAddress.TabIndex = 15;
            this.btnSetServerAddress.Text = "Set Server Address";
            // 
            // txtServerAddress
            // 
            this.txtServerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServerAddress.IsNumeric = false;
            this.txtServerAddress.Location = new System.Drawing.Point(22, 352);
            this.txtServerAddress.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtServerAddress.Name = "txtServerAddress";
            this.txtServerAddress.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtServerAddress.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12F);
            this.txtServerAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtServerAddress.Properties.Appearance.Options.UseFont = true;
            this.txtServerAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtServerAddress.Size = new System.Drawing.Size(711, 52);
            this.txtServerAddress.TabIndex = 14;
            // 
            // labelPb1
            // 
            this.labelPb1.Location = new System.Drawing.Point(41, 316);
            this.labelPb1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.labelPb1.Name = "labelPb1";
            this.labelPb1.Size = new System.Drawing.Size(141, 25);
            this.labelPb1.TabIndex = 13;
            this.labelPb1.Text = "Server Address";
            // 
            // ucRemotePassword
            // 
            this.ucRemotePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucRemotePassword.Controls.Add(this.txtPassword);
            this.ucRemotePassword.Location = new System.Drawing.Point(26, 154);
            this.ucRemotePassword.Margin = new System.Windows.Forms.Padding(9, 11, 9, 11);
            this.ucRemotePassword.Name = "ucRemotePassword";
            this.ucRemotePassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ucRemotePassword.Size = new System.Drawing.Size(711, 64);
            this.ucRemotePassword.TabIndex = 12;
            // 
            // txtPassword
            // 
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPassword.IsNumeric = false;
            this.txtPassword.Location = new System.Drawing.Point(0, 0);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(5);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12F);
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Size = new System.Drawing.Size(711, 52);
            this.txtPassword.TabIndex = 13;
            // 
            // progressPanelPb1
            // 
            this.progressPanelPb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressPanelPb1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanelPb1.Appearance.Options.UseBackColor = true;
            this.progressPanelPb1.AutoHeight = true;
            this.progressPanelPb1.AutoWidth = true;
            this.progressPanelPb1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanelPb1.Location = new System.Drawing.Point(245, 548);
            this.progressPanelPb1.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.progressPanelPb1.Name = "progressPanelPb1";
            this.progressPanelPb1.Size = new System.Drawing.Size(249, 68);
            this.progressPanelPb1.TabIndex = 11;
            this.progressPanelPb1.Text = "progressPanelPb1";
            this.progressPanelPb1.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.btnSave.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7.8F);
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(22, 233);
            this.btnSave.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(711, 64);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save Password";
            // 
            // lblPasswordTitle
            // 
            this.lblPasswordTitle.Location = new System.Drawing.Point(41, 115);
            this.lblPasswordTitle.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblPasswordTitle.Name = "lblPasswordTitle";
            this.lblPasswordTitle.Size = new System.Drawing.Size(88, 25);
            this.lblPasswordTitle.TabIndex = 9;
            this.lblPasswordTitle.Text = "Password";
            // 
            // txtRemoteId
            // 
            this.txtRemoteId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemoteId.IsNumeric = false;
            this.txtRemoteId.Location = new System.Drawing.Point(24, 47);
            this.txtRemoteId.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txtRemoteId.Name = "txtRemoteId";
            this.txtRemoteId.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12F);
            this.txtRemoteId.Properties.Appearance.Options.UseFont = true;
            this.txtRemoteId.Properties.ReadOnly = true;
            this.txtRemoteId.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRemoteId.Size = new System.Drawing.Size(711, 52);
            this.txtRemoteId.TabIndex = 0;
            // 
            // lblRemoteIdTitle
            // 
            this.lblRemoteIdTitle.Location = new System.Drawing.Point(37, 11);
            this.lblRemoteIdTitle.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblRemoteIdTitle.Name = "lblRemoteIdTitle";
            this.lblRemoteIdTitle.Size = new System.Drawing.Size(100, 25);
            this.lblRemoteIdTitle.TabIndex = 7;
            this.lblRemoteIdTitle.Text = "Remote ID";
            // 
            // RemoteSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(756, 646);
            this.Controls.Add(this.pnlMainContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoteSettingView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remote Settings";
            this.pnlMainContainer.ResumeLayout(false);
            this.pnlMainContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerAddress.Properties)).EndInit();
            this.ucRemotePassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteId.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PB_Components.PanelPb pnlMainContainer;
        public PB_Components.ButtonPb btnSave;
        private PB_Components.LabelPb lblPasswordTitle;
        public PB_Components.TextBoxPb txtRemoteId;
        private PB_Components.LabelPb lblRemoteIdTitle;
        private PB_Components.ProgressPanelPb progressPanelPb1;
        public MideVio.Views.UserControls.UcPasswordTextBox ucRemotePassword;
        private PB_Components.TextBoxPb txtPassword;
        public PB_Components.TextBoxPb textBoxPb1;
        private PB_Components.LabelPb labelPb1;
        public PB_Components.TextBoxPb txtServerAddress;
        public PB_Components.ButtonPb btnSetServerAddress;
    }
}
