namespace MideVio.Views.UserControls.Source.Device
{
    partial class UcSourceDevice
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSourceDevice));
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            txtUsername = new PB_Components.TextBoxPb(components);
            labelPb2 = new PB_Components.LabelPb(components);
            ucPassword = new UcPasswordTextBox();
            labelPb3 = new PB_Components.LabelPb(components);
            btnTestDeviceConnection = new PB_Components.ButtonPb(components);
            cmbProtocol = new PB_Components.ComboBoxPb(components);
            lblProtocol = new PB_Components.LabelPb(components);
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            ucPasswordEnable = new UcPasswordTextBox();
            lblEnablePassword = new PB_Components.LabelPb(components);
            infoIconProtocol = new DevExpress.XtraEditors.PictureEdit();
            pnlConnectionIsSuccessfully = new PB_Components.PanelPb(components);
            lblConnectionSuccessfully = new PB_Components.LabelPb(components);
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            txtAddress = new PB_Components.TextBoxPb(components);
            lblAddress = new PB_Components.LabelPb(components);
            lblBrand = new PB_Components.LabelPb(components);
            cmbBrand = new PB_Components.ComboBoxPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            txtLocalIp = new PB_Components.TextBoxPb(components);
            labelPb1 = new PB_Components.LabelPb(components);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbProtocol.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)infoIconProtocol.Properties).BeginInit();
            pnlConnectionIsSuccessfully.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtAddress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbBrand.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLocalIp.Properties).BeginInit();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer1.Location = new System.Drawing.Point(7, 115);
            splitContainer1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(txtUsername);
            splitContainer1.Panel1.Controls.Add(labelPb2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(ucPassword);
            splitContainer1.Panel2.Controls.Add(labelPb3);
            splitContainer1.Size = new System.Drawing.Size(1005, 149);
            splitContainer1.SplitterDistance = 493;
            splitContainer1.TabIndex = 16;
            // 
            // txtUsername
            // 
            txtUsername.IsNumeric = false;
            txtUsername.Location = new System.Drawing.Point(15, 66);
            txtUsername.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            txtUsername.Name = "txtUsername";
            txtUsername.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            txtUsername.Properties.Appearance.Options.UseFont = true;
            txtUsername.Size = new System.Drawing.Size(435, 60);
            txtUsername.TabIndex = 13;
            // 
            // labelPb2
            // 
            labelPb2.Location = new System.Drawing.Point(26, 29);
            labelPb2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            labelPb2.Name = "labelPb2";
            labelPb2.Size = new System.Drawing.Size(96, 25);
            labelPb2.TabIndex = 12;
            labelPb2.Text = "UserName";
            // 
            // ucPassword
            // 
            ucPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ucPassword.Location = new System.Drawing.Point(11, 62);
            ucPassword.Margin = new System.Windows.Forms.Padding(11, 13, 11, 13);
            ucPassword.Name = "ucPassword";
            ucPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ucPassword.Size = new System.Drawing.Size(463, 68);
            ucPassword.TabIndex = 15;
            // 
            // labelPb3
            // 
            labelPb3.Location = new System.Drawing.Point(13, 25);
            labelPb3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            labelPb3.Name = "labelPb3";
            labelPb3.Size = new System.Drawing.Size(88, 25);
            labelPb3.TabIndex = 14;
            labelPb3.Text = "Password";
            // 
            // btnTestDeviceConnection
            // 
            btnTestDeviceConnection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnTestDeviceConnection.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            btnTestDeviceConnection.Appearance.Options.UseBackColor = true;
            btnTestDeviceConnection.Location = new System.Drawing.Point(20, 572);
            btnTestDeviceConnection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            btnTestDeviceConnection.Name = "btnTestDeviceConnection";
            btnTestDeviceConnection.Size = new System.Drawing.Size(951, 53);
            btnTestDeviceConnection.TabIndex = 15;
            btnTestDeviceConnection.Text = "Test Connection";
            // 
            // cmbProtocol
            // 
            cmbProtocol.EditValue = "";
            cmbProtocol.Enabled = false;
            cmbProtocol.Location = new System.Drawing.Point(9, 68);
            cmbProtocol.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            cmbProtocol.Name = "cmbProtocol";
            cmbProtocol.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            cmbProtocol.Properties.Appearance.Options.UseFont = true;
            cmbProtocol.Properties.AppearanceItemSelected.Font = new System.Drawing.Font("Open Sans", 10F, System.Drawing.FontStyle.Bold);
            cmbProtocol.Properties.AppearanceItemSelected.Options.UseBackColor = true;
            cmbProtocol.Properties.AppearanceItemSelected.Options.UseFont = true;
            cmbProtocol.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            cmbProtocol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbProtocol.Properties.ItemPadding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            cmbProtocol.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
            cmbProtocol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbProtocol.Size = new System.Drawing.Size(386, 56);
            cmbProtocol.TabIndex = 14;
            cmbProtocol.SelectedIndexChanged += cmbProtocol_SelectedIndexChanged_1;
            // 
            // lblProtocol
            // 
            lblProtocol.Location = new System.Drawing.Point(19, 30);
            lblProtocol.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            lblProtocol.Name = "lblProtocol";
            lblProtocol.Size = new System.Drawing.Size(75, 25);
            lblProtocol.TabIndex = 13;
            lblProtocol.Text = "Protocol";
            // 
            // splitContainer2
            // 
            splitContainer2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer2.Location = new System.Drawing.Point(7, 267);
            splitContainer2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(ucPasswordEnable);
            splitContainer2.Panel1.Controls.Add(lblEnablePassword);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(infoIconProtocol);
            splitContainer2.Panel2.Controls.Add(lblProtocol);
            splitContainer2.Panel2.Controls.Add(cmbProtocol);
            splitContainer2.Size = new System.Drawing.Size(1005, 149);
            splitContainer2.SplitterDistance = 493;
            splitContainer2.SplitterWidth = 7;
            splitContainer2.TabIndex = 19;
            // 
            // ucPasswordEnable
            // 
            ucPasswordEnable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ucPasswordEnable.Enabled = false;
            ucPasswordEnable.Location = new System.Drawing.Point(15, 66);
            ucPasswordEnable.Margin = new System.Windows.Forms.Padding(11, 13, 11, 13);
            ucPasswordEnable.Name = "ucPasswordEnable";
            ucPasswordEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ucPasswordEnable.Size = new System.Drawing.Size(434, 68);
            ucPasswordEnable.TabIndex = 1;
            // 
            // lblEnablePassword
            // 
            lblEnablePassword.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            lblEnablePassword.Appearance.Options.UseFont = true;
            lblEnablePassword.Location = new System.Drawing.Point(24, 21);
            lblEnablePassword.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            lblEnablePassword.Name = "lblEnablePassword";
            lblEnablePassword.Size = new System.Drawing.Size(183, 33);
            lblEnablePassword.TabIndex = 0;
            lblEnablePassword.Text = "Enable Password";
            // 
            // infoIconProtocol
            // 
            infoIconProtocol.EditValue = Properties.Resources.black_info;
            infoIconProtocol.Location = new System.Drawing.Point(440, 68);
            infoIconProtocol.Margin = new System.Windows.Forms.Padding(4);
            infoIconProtocol.Name = "infoIconProtocol";
            infoIconProtocol.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            infoIconProtocol.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            infoIconProtocol.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            infoIconProtocol.Size = new System.Drawing.Size(48, 47);
            infoIconProtocol.TabIndex = 34;
            infoIconProtocol.ToolTip = resources.GetString("infoIconProtocol.ToolTip");
            infoIconProtocol.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            infoIconProtocol.ToolTipTitle = "ApiMikrotik";
            infoIconProtocol.Visible = false;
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
            pnlConnectionIsSuccessfully.Location = new System.Drawing.Point(20, 631);
            pnlConnectionIsSuccessfully.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            pnlConnectionIsSuccessfully.Name = "pnlConnectionIsSuccessfully";
            pnlConnectionIsSuccessfully.Size = new System.Drawing.Size(951, 58);
            pnlConnectionIsSuccessfully.TabIndex = 21;
            pnlConnectionIsSuccessfully.Visible = false;
            // 
            // lblConnectionSuccessfully
            // 
            lblConnectionSuccessfully.Appearance.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Bold);
            lblConnectionSuccessfully.Appearance.ForeColor = System.Drawing.Color.FromArgb(148, 54, 155);
            lblConnectionSuccessfully.Appearance.Options.UseFont = true;
            lblConnectionSuccessfully.Appearance.Options.UseForeColor = true;
            lblConnectionSuccessfully.Location = new System.Drawing.Point(331, 15);
            lblConnectionSuccessfully.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            lblConnectionSuccessfully.Name = "lblConnectionSuccessfully";
            lblConnectionSuccessfully.Size = new System.Drawing.Size(271, 31);
            lblConnectionSuccessfully.TabIndex = 0;
            lblConnectionSuccessfully.Text = "Connection is Successfully";
            // 
            // splitContainer3
            // 
            splitContainer3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer3.Location = new System.Drawing.Point(7, 0);
            splitContainer3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(txtAddress);
            splitContainer3.Panel1.Controls.Add(lblAddress);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(lblBrand);
            splitContainer3.Panel2.Controls.Add(cmbBrand);
            splitContainer3.Size = new System.Drawing.Size(1005, 107);
            splitContainer3.SplitterDistance = 492;
            splitContainer3.SplitterWidth = 7;
            splitContainer3.TabIndex = 22;
            // 
            // txtAddress
            // 
            txtAddress.IsNumeric = false;
            txtAddress.Location = new System.Drawing.Point(19, 45);
            txtAddress.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            txtAddress.Name = "txtAddress";
            txtAddress.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            txtAddress.Properties.Appearance.Options.UseFont = true;
            txtAddress.Size = new System.Drawing.Size(431, 60);
            txtAddress.TabIndex = 14;
            // 
            // lblAddress
            // 
            lblAddress.Location = new System.Drawing.Point(32, 9);
            lblAddress.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(74, 25);
            lblAddress.TabIndex = 13;
            lblAddress.Text = "Address";
            // 
            // lblBrand
            // 
            lblBrand.Location = new System.Drawing.Point(20, 10);
            lblBrand.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            lblBrand.Name = "lblBrand";
            lblBrand.Size = new System.Drawing.Size(56, 25);
            lblBrand.TabIndex = 3;
            lblBrand.Text = "Brand";
            // 
            // cmbBrand
            // 
            cmbBrand.EditValue = "";
            cmbBrand.Location = new System.Drawing.Point(11, 47);
            cmbBrand.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            cmbBrand.Name = "cmbBrand";
            cmbBrand.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            cmbBrand.Properties.Appearance.Options.UseFont = true;
            cmbBrand.Properties.AppearanceItemSelected.Font = new System.Drawing.Font("Open Sans", 10F, System.Drawing.FontStyle.Bold);
            cmbBrand.Properties.AppearanceItemSelected.Options.UseBackColor = true;
            cmbBrand.Properties.AppearanceItemSelected.Options.UseFont = true;
            cmbBrand.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            cmbBrand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbBrand.Properties.ItemPadding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            cmbBrand.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
            cmbBrand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbBrand.Size = new System.Drawing.Size(446, 56);
            cmbBrand.TabIndex = 2;
            cmbBrand.SelectedIndexChanged += cmbBrand_SelectedIndexChanged_1;
            // 
            // progressPanelPb
            // 
            progressPanelPb.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font("Open Sans", 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font("Open Sans", 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = System.Windows.Forms.DockStyle.Bottom;
            progressPanelPb.Location = new System.Drawing.Point(0, 711);
            progressPanelPb.Margin = new System.Windows.Forms.Padding(2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new System.Drawing.Size(1016, 68);
            progressPanelPb.TabIndex = 31;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // txtLocalIp
            // 
            txtLocalIp.Enabled = false;
            txtLocalIp.IsNumeric = false;
            txtLocalIp.Location = new System.Drawing.Point(20, 466);
            txtLocalIp.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            txtLocalIp.Name = "txtLocalIp";
            txtLocalIp.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            txtLocalIp.Properties.Appearance.Options.UseFont = true;
            txtLocalIp.Size = new System.Drawing.Size(435, 60);
            txtLocalIp.TabIndex = 13;
            // 
            // labelPb1
            // 
            labelPb1.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            labelPb1.Appearance.Options.UseFont = true;
            labelPb1.Location = new System.Drawing.Point(32, 423);
            labelPb1.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            labelPb1.Name = "labelPb1";
            labelPb1.Size = new System.Drawing.Size(82, 33);
            labelPb1.TabIndex = 33;
            labelPb1.Text = "Local Ip";
            // 
            // UcSourceDevice
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(labelPb1);
            Controls.Add(txtLocalIp);
            Controls.Add(progressPanelPb);
            Controls.Add(splitContainer3);
            Controls.Add(pnlConnectionIsSuccessfully);
            Controls.Add(splitContainer2);
            Controls.Add(splitContainer1);
            Controls.Add(btnTestDeviceConnection);
            Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            Name = "UcSourceDevice";
            Size = new System.Drawing.Size(1016, 779);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbProtocol.Properties).EndInit();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel1.PerformLayout();
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)infoIconProtocol.Properties).EndInit();
            pnlConnectionIsSuccessfully.ResumeLayout(false);
            pnlConnectionIsSuccessfully.PerformLayout();
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel1.PerformLayout();
            splitContainer3.Panel2.ResumeLayout(false);
            splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtAddress.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbBrand.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLocalIp.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private PB_Components.ComboBoxPb comboBoxPb1;
        public PB_Components.LabelPb lblConnectionIsSuccessfully;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public PB_Components.TextBoxPb txtUsername;
        private PB_Components.LabelPb labelPb2;
        private PB_Components.LabelPb labelPb3;
        public PB_Components.ButtonPb btnTestDeviceConnection;
        public PB_Components.ComboBoxPb cmbProtocol;
        public PB_Components.LabelPb lblProtocol;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private PB_Components.PanelPb pnlConnectionIsSuccessfully;
        private PB_Components.LabelPb lblConnectionSuccessfully;
        private System.Windows.Forms.SplitContainer splitContainer3;
        public PB_Components.TextBoxPb txtAddress;
        private PB_Components.LabelPb lblAddress;
        private PB_Components.LabelPb lblBrand;
        public PB_Components.ComboBoxPb cmbBrand;
        public PB_Components.LabelPb lblEnablePassword;
        private PB_Components.ProgressPanelPb progressPanelPb;
        private PB_Components.LabelPb labelPb1;
        public PB_Components.TextBoxPb txtLocalIp;
        public UcPasswordTextBox ucPassword;
        public UcPasswordTextBox ucPasswordEnable;
        private DevExpress.XtraEditors.PictureEdit infoIconProtocol;
    }
}
