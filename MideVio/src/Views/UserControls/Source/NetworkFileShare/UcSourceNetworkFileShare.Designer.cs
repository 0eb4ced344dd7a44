namespace MideVio.Views.UserControls.Source.NetworkFileShare
{
    partial class UcSourceNetworkFileShare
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblAddress = new PB_Components.LabelPb(components);
            txtAddress = new PB_Components.TextBoxPb(components);
            btnTestShareConnection = new PB_Components.ButtonPb(components);
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            txtUsername = new PB_Components.TextBoxPb(components);
            lblUserName = new PB_Components.LabelPb(components);
            ucPassword = new UcPasswordTextBox();
            lblPassword = new PB_Components.LabelPb(components);
            pnlConnectionIsSuccessfully = new PB_Components.PanelPb(components);
            lblConnectionSuccessfully = new PB_Components.LabelPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            ((System.ComponentModel.ISupportInitialize)txtAddress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).BeginInit();
            pnlConnectionIsSuccessfully.SuspendLayout();
            SuspendLayout();
            // 
            // lblAddress
            // 
            lblAddress.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            lblAddress.Appearance.Options.UseFont = true;
            lblAddress.Location = new System.Drawing.Point(46, 7);
            lblAddress.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(87, 33);
            lblAddress.TabIndex = 0;
            lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            txtAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtAddress.IsNumeric = false;
            txtAddress.Location = new System.Drawing.Point(33, 49);
            txtAddress.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            txtAddress.Name = "txtAddress";
            txtAddress.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            txtAddress.Properties.Appearance.Options.UseFont = true;
            txtAddress.Size = new System.Drawing.Size(919, 60);
            txtAddress.TabIndex = 1;
            txtAddress.ToolTipTitle = "SourceNetworkAddress";
            // 
            // btnTestShareConnection
            // 
            btnTestShareConnection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnTestShareConnection.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            btnTestShareConnection.Appearance.Options.UseBackColor = true;
            btnTestShareConnection.Location = new System.Drawing.Point(33, 260);
            btnTestShareConnection.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            btnTestShareConnection.Name = "btnTestShareConnection";
            btnTestShareConnection.Size = new System.Drawing.Size(925, 55);
            btnTestShareConnection.TabIndex = 8;
            btnTestShareConnection.Text = "Test Connection";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer1.Location = new System.Drawing.Point(4, 119);
            splitContainer1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(txtUsername);
            splitContainer1.Panel1.Controls.Add(lblUserName);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(ucPassword);
            splitContainer1.Panel2.Controls.Add(lblPassword);
            splitContainer1.Size = new System.Drawing.Size(990, 133);
            splitContainer1.SplitterDistance = 492;
            splitContainer1.TabIndex = 9;
            // 
            // txtUsername
            // 
            txtUsername.IsNumeric = false;
            txtUsername.Location = new System.Drawing.Point(30, 62);
            txtUsername.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            txtUsername.Name = "txtUsername";
            txtUsername.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            txtUsername.Properties.Appearance.Options.UseFont = true;
            txtUsername.Size = new System.Drawing.Size(440, 60);
            txtUsername.TabIndex = 13;
            // 
            // lblUserName
            // 
            lblUserName.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            lblUserName.Appearance.Options.UseFont = true;
            lblUserName.Location = new System.Drawing.Point(47, 16);
            lblUserName.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new System.Drawing.Size(114, 33);
            lblUserName.TabIndex = 12;
            lblUserName.Text = "UserName";
            // 
            // ucPassword
            // 
            ucPassword.Location = new System.Drawing.Point(22, 62);
            ucPassword.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            ucPassword.Name = "ucPassword";
            ucPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ucPassword.Size = new System.Drawing.Size(438, 62);
            ucPassword.TabIndex = 15;
            // 
            // lblPassword
            // 
            lblPassword.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            lblPassword.Appearance.Options.UseFont = true;
            lblPassword.Location = new System.Drawing.Point(33, 15);
            lblPassword.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(104, 33);
            lblPassword.TabIndex = 14;
            lblPassword.Text = "Password";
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
            pnlConnectionIsSuccessfully.Location = new System.Drawing.Point(33, 328);
            pnlConnectionIsSuccessfully.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            pnlConnectionIsSuccessfully.Name = "pnlConnectionIsSuccessfully";
            pnlConnectionIsSuccessfully.Size = new System.Drawing.Size(925, 58);
            pnlConnectionIsSuccessfully.TabIndex = 12;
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
            progressPanelPb.Location = new System.Drawing.Point(0, 504);
            progressPanelPb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new System.Drawing.Size(995, 68);
            progressPanelPb.TabIndex = 30;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // UcSourceNetworkFileShare
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(progressPanelPb);
            Controls.Add(pnlConnectionIsSuccessfully);
            Controls.Add(splitContainer1);
            Controls.Add(btnTestShareConnection);
            Controls.Add(txtAddress);
            Controls.Add(lblAddress);
            Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            Name = "UcSourceNetworkFileShare";
            Size = new System.Drawing.Size(995, 572);
            ((System.ComponentModel.ISupportInitialize)txtAddress.Properties).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).EndInit();
            pnlConnectionIsSuccessfully.ResumeLayout(false);
            pnlConnectionIsSuccessfully.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private PB_Components.LabelPb lblAddress;
        public PB_Components.TextBoxPb txtAddress;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public PB_Components.TextBoxPb txtUsername;
        private PB_Components.LabelPb lblUserName;
        private PB_Components.LabelPb lblPassword;
        public PB_Components.ButtonPb btnTestShareConnection;
        private PB_Components.PanelPb pnlConnectionIsSuccessfully;
        private PB_Components.LabelPb lblConnectionSuccessfully;
        private PB_Components.ProgressPanelPb progressPanelPb;
        public UcPasswordTextBox ucPassword;
    }
}
