using PB_Components;

namespace MideVio.Views.UserControls.Source.Database
{
    partial class UcMySqlDatabase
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
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            lblServerAddress = new PB_Components.LabelPb(components);
            txtServerAddress = new PB_Components.TextBoxPb(components);
            lblPort = new PB_Components.LabelPb(components);
            txtPort = new PB_Components.TextBoxPb(components);
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            lblUsername = new PB_Components.LabelPb(components);
            txtUsername = new PB_Components.TextBoxPb(components);
            lblPassword = new PB_Components.LabelPb(components);
            ucPassword = new UcPasswordTextBox();
            btnTestConnection = new PB_Components.ButtonPb(components);
            pnlConnectionIsSuccessfully = new PB_Components.PanelPb(components);
            lblConnectionSuccessfully = new PB_Components.LabelPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtServerAddress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPort.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).BeginInit();
            pnlConnectionIsSuccessfully.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer1.Location = new System.Drawing.Point(4, 2);
            splitContainer1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(txtServerAddress);
            splitContainer1.Panel1.Controls.Add(lblServerAddress);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(txtPort);
            splitContainer1.Panel2.Controls.Add(lblPort);
            splitContainer1.Size = new System.Drawing.Size(990, 133);
            splitContainer1.SplitterDistance = 492;
            splitContainer1.TabIndex = 0;
            // 
            // lblServerAddress
            // 
            lblServerAddress.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblServerAddress.Appearance.Options.UseFont = true;
            lblServerAddress.Location = new System.Drawing.Point(47, 16);
            lblServerAddress.Margin = new System.Windows.Forms.Padding(6);
            lblServerAddress.Name = "lblServerAddress";
            lblServerAddress.Size = new System.Drawing.Size(150, 33);
            lblServerAddress.TabIndex = 0;
            lblServerAddress.Text = "Server Address";
            // 
            // txtServerAddress
            // 
            txtServerAddress.IsNumeric = false;
            txtServerAddress.Location = new System.Drawing.Point(30, 62);
            txtServerAddress.Margin = new System.Windows.Forms.Padding(6);
            txtServerAddress.Name = "txtServerAddress";
            txtServerAddress.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12F);
            txtServerAddress.Properties.Appearance.Options.UseFont = true;
            txtServerAddress.Size = new System.Drawing.Size(440, 60);
            txtServerAddress.TabIndex = 1;
            // 
            // lblPort
            // 
            lblPort.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPort.Appearance.Options.UseFont = true;
            lblPort.Location = new System.Drawing.Point(33, 16);
            lblPort.Margin = new System.Windows.Forms.Padding(6);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(50, 33);
            lblPort.TabIndex = 2;
            lblPort.Text = "Port";
            // 
            // txtPort
            // 
            txtPort.IsNumeric = true;
            txtPort.Location = new System.Drawing.Point(22, 62);
            txtPort.Margin = new System.Windows.Forms.Padding(6);
            txtPort.Name = "txtPort";
            txtPort.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12F);
            txtPort.Properties.Appearance.Options.UseFont = true;
            txtPort.Size = new System.Drawing.Size(438, 60);
            txtPort.TabIndex = 3;
            // 
            // splitContainer2
            // 
            splitContainer2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer2.Location = new System.Drawing.Point(4, 139);
            splitContainer2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(txtUsername);
            splitContainer2.Panel1.Controls.Add(lblUsername);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(ucPassword);
            splitContainer2.Panel2.Controls.Add(lblPassword);
            splitContainer2.Size = new System.Drawing.Size(990, 133);
            splitContainer2.SplitterDistance = 492;
            splitContainer2.TabIndex = 1;
            // 
            // lblUsername
            // 
            lblUsername.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblUsername.Appearance.Options.UseFont = true;
            lblUsername.Location = new System.Drawing.Point(47, 16);
            lblUsername.Margin = new System.Windows.Forms.Padding(6);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(114, 33);
            lblUsername.TabIndex = 0;
            lblUsername.Text = "UserName";
            // 
            // txtUsername
            // 
            txtUsername.IsNumeric = false;
            txtUsername.Location = new System.Drawing.Point(30, 62);
            txtUsername.Margin = new System.Windows.Forms.Padding(6);
            txtUsername.Name = "txtUsername";
            txtUsername.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12F);
            txtUsername.Properties.Appearance.Options.UseFont = true;
            txtUsername.Size = new System.Drawing.Size(440, 60);
            txtUsername.TabIndex = 1;
            // 
            // lblPassword
            // 
            lblPassword.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblPassword.Appearance.Options.UseFont = true;
            lblPassword.Location = new System.Drawing.Point(33, 15);
            lblPassword.Margin = new System.Windows.Forms.Padding(6);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(104, 33);
            lblPassword.TabIndex = 2;
            lblPassword.Text = "Password";
            // 
            // ucPassword
            // 
            ucPassword.Location = new System.Drawing.Point(22, 62);
            ucPassword.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            ucPassword.Name = "ucPassword";
            ucPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ucPassword.Size = new System.Drawing.Size(438, 62);
            ucPassword.TabIndex = 3;
            // 
            // btnTestConnection
            // 
            btnTestConnection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnTestConnection.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            btnTestConnection.Appearance.Options.UseBackColor = true;
            btnTestConnection.Location = new System.Drawing.Point(33, 285);
            btnTestConnection.Margin = new System.Windows.Forms.Padding(6);
            btnTestConnection.Name = "btnTestConnection";
            btnTestConnection.Size = new System.Drawing.Size(925, 55);
            btnTestConnection.TabIndex = 2;
            btnTestConnection.Text = "Test Connection";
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
            pnlConnectionIsSuccessfully.Location = new System.Drawing.Point(33, 353);
            pnlConnectionIsSuccessfully.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            pnlConnectionIsSuccessfully.Name = "pnlConnectionIsSuccessfully";
            pnlConnectionIsSuccessfully.Size = new System.Drawing.Size(925, 58);
            pnlConnectionIsSuccessfully.TabIndex = 3;
            pnlConnectionIsSuccessfully.Visible = false;
            // 
            // lblConnectionSuccessfully
            // 
            lblConnectionSuccessfully.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8F, System.Drawing.FontStyle.Bold);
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
            progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font(Project.Project_Font, 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font(Project.Project_Font, 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = System.Windows.Forms.DockStyle.Bottom;
            progressPanelPb.Location = new System.Drawing.Point(0, 504);
            progressPanelPb.Margin = new System.Windows.Forms.Padding(2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new System.Drawing.Size(995, 68);
            progressPanelPb.TabIndex = 30;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // UcMySqlDatabase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(progressPanelPb);
            Controls.Add(pnlConnectionIsSuccessfully);
            Controls.Add(btnTestConnection);
            Controls.Add(splitContainer2);
            Controls.Add(splitContainer1);
            Margin = new System.Windows.Forms.Padding(6);
            Name = "UcMySqlDatabase";
            Size = new System.Drawing.Size(995, 572);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtServerAddress.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPort.Properties).EndInit();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel1.PerformLayout();
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).EndInit();
            pnlConnectionIsSuccessfully.ResumeLayout(false);
            pnlConnectionIsSuccessfully.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private PB_Components.LabelPb lblServerAddress;
        public PB_Components.TextBoxPb txtServerAddress;
        private PB_Components.LabelPb lblPort;
        public PB_Components.TextBoxPb txtPort;
        private PB_Components.LabelPb lblUsername;
        public PB_Components.TextBoxPb txtUsername;
        private PB_Components.LabelPb lblPassword;
        public UcPasswordTextBox ucPassword;
        public PB_Components.ButtonPb btnTestConnection;
        private PB_Components.PanelPb pnlConnectionIsSuccessfully;
        private PB_Components.LabelPb lblConnectionSuccessfully;
        private PB_Components.ProgressPanelPb progressPanelPb;
    }
}
