namespace MideVio.Views.UserControls.Source.Docker
{
    partial class UcSourceDocker
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSourceDocker));
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            txtWindowsIp = new PB_Components.TextBoxPb(components);
            lblWindowsIP = new PB_Components.LabelPb(components);
            txtLinuxUsername = new PB_Components.TextBoxPb(components);
            lblPbLinuxUsername = new PB_Components.LabelPb(components);
            lblLinuxPassword = new PB_Components.LabelPb(components);
            btnTestDockerConnection = new PB_Components.ButtonPb(components);
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            btnCheckInstallAgent = new PB_Components.ButtonPb(components);
            ucLinuxPassword = new UcPasswordTextBox();
            pnlConnectionIsSuccessfully = new PB_Components.PanelPb(components);
            lblConnectionSuccessfully = new PB_Components.LabelPb(components);
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            chbPbConnectToRemotDocker = new PB_Components.CheckBoxPb(components);
            txtLinuxIp = new PB_Components.TextBoxPb(components);
            lblPbLinux = new PB_Components.LabelPb(components);
            rbPbWindows = new PB_Components.RadioButtonPb(components);
            rbPbLinux = new PB_Components.RadioButtonPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtWindowsIp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLinuxUsername.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            pnlConnectionIsSuccessfully.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLinuxIp.Properties).BeginInit();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer1.Location = new System.Drawing.Point(8, 237);
            splitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(txtWindowsIp);
            splitContainer1.Panel1.Controls.Add(lblWindowsIP);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(txtLinuxUsername);
            splitContainer1.Panel2.Controls.Add(lblPbLinuxUsername);
            splitContainer1.Size = new System.Drawing.Size(1142, 149);
            splitContainer1.SplitterDistance = 550;
            splitContainer1.SplitterWidth = 3;
            splitContainer1.TabIndex = 16;
            // 
            // txtWindowsIp
            // 
            txtWindowsIp.Enabled = false;
            txtWindowsIp.IsNumeric = false;
            txtWindowsIp.Location = new System.Drawing.Point(26, 62);
            txtWindowsIp.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
            txtWindowsIp.Name = "txtWindowsIp";
            txtWindowsIp.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtWindowsIp.Properties.Appearance.Options.UseFont = true;
            txtWindowsIp.Size = new System.Drawing.Size(491, 68);
            txtWindowsIp.TabIndex = 13;
            // 
            // lblWindowsIP
            // 
            lblWindowsIP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblWindowsIP.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5f);
            lblWindowsIP.Appearance.Options.UseFont = true;
            lblWindowsIP.Location = new System.Drawing.Point(29, 17);
            lblWindowsIP.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
            lblWindowsIP.Name = "lblWindowsIP";
            lblWindowsIP.Size = new System.Drawing.Size(119, 33);
            lblWindowsIP.TabIndex = 12;
            lblWindowsIP.Text = "Ip Address ";
            // 
            // txtLinuxUsername
            // 
            txtLinuxUsername.Enabled = false;
            txtLinuxUsername.IsNumeric = false;
            txtLinuxUsername.Location = new System.Drawing.Point(47, 62);
            txtLinuxUsername.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            txtLinuxUsername.Name = "txtLinuxUsername";
            txtLinuxUsername.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtLinuxUsername.Properties.Appearance.Options.UseFont = true;
            txtLinuxUsername.Size = new System.Drawing.Size(474, 68);
            txtLinuxUsername.TabIndex = 15;
            // 
            // lblPbLinuxUsername
            // 
            lblPbLinuxUsername.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblPbLinuxUsername.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5f);
            lblPbLinuxUsername.Appearance.Options.UseFont = true;
            lblPbLinuxUsername.Location = new System.Drawing.Point(54, 16);
            lblPbLinuxUsername.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            lblPbLinuxUsername.Name = "lblPbLinuxUsername";
            lblPbLinuxUsername.Size = new System.Drawing.Size(111, 33);
            lblPbLinuxUsername.TabIndex = 32;
            lblPbLinuxUsername.Text = "Username";
            // 
            // lblLinuxPassword
            // 
            lblLinuxPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblLinuxPassword.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5f);
            lblLinuxPassword.Appearance.Options.UseFont = true;
            lblLinuxPassword.Location = new System.Drawing.Point(42, 7);
            lblLinuxPassword.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
            lblLinuxPassword.Name = "lblLinuxPassword";
            lblLinuxPassword.Size = new System.Drawing.Size(104, 33);
            lblLinuxPassword.TabIndex = 14;
            lblLinuxPassword.Text = "Password";
            // 
            // btnTestDockerConnection
            // 
            btnTestDockerConnection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnTestDockerConnection.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            btnTestDockerConnection.Appearance.Options.UseBackColor = true;
            btnTestDockerConnection.Location = new System.Drawing.Point(8, 555);
            btnTestDockerConnection.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
            btnTestDockerConnection.Name = "btnTestDockerConnection";
            btnTestDockerConnection.Size = new System.Drawing.Size(1142, 53);
            btnTestDockerConnection.TabIndex = 15;
            btnTestDockerConnection.Text = "Test Connection";
            // 
            // splitContainer2
            // 
            splitContainer2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer2.Location = new System.Drawing.Point(5, 392);
            splitContainer2.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(btnCheckInstallAgent);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(ucLinuxPassword);
            splitContainer2.Panel2.Controls.Add(lblLinuxPassword);
            splitContainer2.Size = new System.Drawing.Size(1144, 122);
            splitContainer2.SplitterDistance = 559;
            splitContainer2.SplitterWidth = 8;
            splitContainer2.TabIndex = 19;
            // 
            // btnCheckInstallAgent
            // 
            btnCheckInstallAgent.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            btnCheckInstallAgent.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5f);
            btnCheckInstallAgent.Appearance.Options.UseBackColor = true;
            btnCheckInstallAgent.Appearance.Options.UseFont = true;
            btnCheckInstallAgent.Location = new System.Drawing.Point(29, 45);
            btnCheckInstallAgent.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            btnCheckInstallAgent.Name = "btnCheckInstallAgent";
            btnCheckInstallAgent.Size = new System.Drawing.Size(504, 59);
            btnCheckInstallAgent.TabIndex = 4;
            btnCheckInstallAgent.Text = " Install agent";
            // 
            // ucLinuxPassword
            // 
            ucLinuxPassword.Location = new System.Drawing.Point(36, 48);
            ucLinuxPassword.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            ucLinuxPassword.Name = "ucLinuxPassword";
            ucLinuxPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ucLinuxPassword.Size = new System.Drawing.Size(476, 66);
            ucLinuxPassword.TabIndex = 15;
            // 
            // pnlConnectionIsSuccessfully
            // 
            pnlConnectionIsSuccessfully.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlConnectionIsSuccessfully.BackColor = System.Drawing.Color.FromArgb(249, 239, 249);
            pnlConnectionIsSuccessfully.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            pnlConnectionIsSuccessfully.BorderColorBlue = 147;
            pnlConnectionIsSuccessfully.BorderColorGreen = 151;
            pnlConnectionIsSuccessfully.BorderColorRed = 93;
            pnlConnectionIsSuccessfully.Controls.Add(lblConnectionSuccessfully);
            pnlConnectionIsSuccessfully.Location = new System.Drawing.Point(8, 616);
            pnlConnectionIsSuccessfully.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pnlConnectionIsSuccessfully.Name = "pnlConnectionIsSuccessfully";
            pnlConnectionIsSuccessfully.Size = new System.Drawing.Size(1142, 58);
            pnlConnectionIsSuccessfully.TabIndex = 21;
            pnlConnectionIsSuccessfully.Visible = false;
            // 
            // lblConnectionSuccessfully
            // 
            lblConnectionSuccessfully.Appearance.Font = new System.Drawing.Font("Open Sans", 8f, System.Drawing.FontStyle.Bold);
            lblConnectionSuccessfully.Appearance.ForeColor = System.Drawing.Color.FromArgb(148, 54, 155);
            lblConnectionSuccessfully.Appearance.Options.UseFont = true;
            lblConnectionSuccessfully.Appearance.Options.UseForeColor = true;
            lblConnectionSuccessfully.Location = new System.Drawing.Point(427, 8);
            lblConnectionSuccessfully.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblConnectionSuccessfully.Name = "lblConnectionSuccessfully";
            lblConnectionSuccessfully.Size = new System.Drawing.Size(271, 31);
            lblConnectionSuccessfully.TabIndex = 0;
            lblConnectionSuccessfully.Text = "Connection is Successfully";
            // 
            // splitContainer3
            // 
            splitContainer3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer3.Location = new System.Drawing.Point(8, 98);
            splitContainer3.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
            splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(pictureEdit3);
            splitContainer3.Panel1.Controls.Add(chbPbConnectToRemotDocker);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(txtLinuxIp);
            splitContainer3.Panel2.Controls.Add(lblPbLinux);
            splitContainer3.Size = new System.Drawing.Size(1144, 133);
            splitContainer3.SplitterDistance = 550;
            splitContainer3.SplitterWidth = 8;
            splitContainer3.TabIndex = 22;
            // 
            // pictureEdit3
            // 
            pictureEdit3.EditValue = MideVio.Properties.Resources.black_info;
            pictureEdit3.Location = new System.Drawing.Point(406, 56);
            pictureEdit3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            pictureEdit3.Name = "pictureEdit3";
            pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            pictureEdit3.Size = new System.Drawing.Size(49, 46);
            pictureEdit3.TabIndex = 21;
            pictureEdit3.ToolTip = resources.GetString("pictureEdit3.ToolTip");
            pictureEdit3.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            pictureEdit3.ToolTipTitle = "RemoteDocker";
            // 
            // chbPbConnectToRemotDocker
            // 
            chbPbConnectToRemotDocker.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            chbPbConnectToRemotDocker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chbPbConnectToRemotDocker.Font = new System.Drawing.Font("Open Sans", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chbPbConnectToRemotDocker.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            chbPbConnectToRemotDocker.Location = new System.Drawing.Point(29, 29);
            chbPbConnectToRemotDocker.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            chbPbConnectToRemotDocker.Name = "chbPbConnectToRemotDocker";
            chbPbConnectToRemotDocker.Padding = new System.Windows.Forms.Padding(16, 18, 16, 18);
            chbPbConnectToRemotDocker.Size = new System.Drawing.Size(372, 88);
            chbPbConnectToRemotDocker.TabIndex = 0;
            chbPbConnectToRemotDocker.Text = "Connect to Remote Docker";
            chbPbConnectToRemotDocker.UseVisualStyleBackColor = false;
            // 
            // txtLinuxIp
            // 
            txtLinuxIp.Enabled = false;
            txtLinuxIp.IsNumeric = false;
            txtLinuxIp.Location = new System.Drawing.Point(41, 50);
            txtLinuxIp.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            txtLinuxIp.Name = "txtLinuxIp";
            txtLinuxIp.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtLinuxIp.Properties.Appearance.Options.UseFont = true;
            txtLinuxIp.Size = new System.Drawing.Size(476, 68);
            txtLinuxIp.TabIndex = 14;
            // 
            // lblPbLinux
            // 
            lblPbLinux.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblPbLinux.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5f);
            lblPbLinux.Appearance.Options.UseFont = true;
            lblPbLinux.Location = new System.Drawing.Point(55, 7);
            lblPbLinux.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            lblPbLinux.Name = "lblPbLinux";
            lblPbLinux.Size = new System.Drawing.Size(113, 33);
            lblPbLinux.TabIndex = 0;
            lblPbLinux.Text = "Ip Address";
            // 
            // rbPbWindows
            // 
            rbPbWindows.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            rbPbWindows.AutoSize = true;
            rbPbWindows.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbWindows.Checked = true;
            rbPbWindows.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rbPbWindows.Font = new System.Drawing.Font("Open Sans", 8.5f);
            rbPbWindows.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbWindows.Location = new System.Drawing.Point(34, 13);
            rbPbWindows.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            rbPbWindows.Name = "rbPbWindows";
            rbPbWindows.Padding = new System.Windows.Forms.Padding(16, 18, 16, 18);
            rbPbWindows.Size = new System.Drawing.Size(174, 73);
            rbPbWindows.TabIndex = 1;
            rbPbWindows.TabStop = true;
            rbPbWindows.Text = "Windows";
            rbPbWindows.UseVisualStyleBackColor = false;
            // 
            // rbPbLinux
            // 
            rbPbLinux.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            rbPbLinux.AutoSize = true;
            rbPbLinux.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            rbPbLinux.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rbPbLinux.Font = new System.Drawing.Font("Open Sans", 8.5f);
            rbPbLinux.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            rbPbLinux.Location = new System.Drawing.Point(613, 13);
            rbPbLinux.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            rbPbLinux.Name = "rbPbLinux";
            rbPbLinux.Padding = new System.Windows.Forms.Padding(16, 18, 16, 18);
            rbPbLinux.Size = new System.Drawing.Size(134, 73);
            rbPbLinux.TabIndex = 2;
            rbPbLinux.TabStop = true;
            rbPbLinux.Text = "Linux";
            rbPbLinux.UseVisualStyleBackColor = false;
            // 
            // progressPanelPb
            // 
            progressPanelPb.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font("Open Sans", 8f);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font("Open Sans", 7.5f);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = System.Windows.Forms.DockStyle.Bottom;
            progressPanelPb.Location = new System.Drawing.Point(0, 718);
            progressPanelPb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new System.Drawing.Size(1155, 68);
            progressPanelPb.TabIndex = 31;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // UcSourceDocker
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13f, 32f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(progressPanelPb);
            Controls.Add(rbPbLinux);
            Controls.Add(rbPbWindows);
            Controls.Add(splitContainer3);
            Controls.Add(pnlConnectionIsSuccessfully);
            Controls.Add(splitContainer2);
            Controls.Add(splitContainer1);
            Controls.Add(btnTestDockerConnection);
            Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
            Name = "UcSourceDocker";
            Size = new System.Drawing.Size(1155, 786);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtWindowsIp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLinuxUsername.Properties).EndInit();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            pnlConnectionIsSuccessfully.ResumeLayout(false);
            pnlConnectionIsSuccessfully.PerformLayout();
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLinuxIp.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PB_Components.ComboBoxPb comboBoxPb1;
        public PB_Components.LabelPb lblConnectionIsSuccessfully;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public PB_Components.TextBoxPb txtWindowsIp;
        private PB_Components.LabelPb lblWindowsIP;
        private PB_Components.LabelPb lblLinuxPassword;
        public PB_Components.ButtonPb btnTestDockerConnection;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private PB_Components.PanelPb pnlConnectionIsSuccessfully;
        private PB_Components.LabelPb lblConnectionSuccessfully;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private PB_Components.ProgressPanelPb progressPanelPb;
        private PB_Components.LabelPb lblPbLinux;
        public PB_Components.ButtonPb btnCheckInstallAgent;
        private PB_Components.LabelPb lblPbLinuxUsername;
        public PB_Components.TextBoxPb txtLinuxIp;
        public PB_Components.TextBoxPb txtLinuxUsername;
        public PB_Components.RadioButtonPb rbPbLinux;
        public PB_Components.CheckBoxPb chbPbConnectToRemotDocker;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        public PB_Components.RadioButtonPb rbPbWindows;
        public UcPasswordTextBox ucLinuxPassword;
    }
}
