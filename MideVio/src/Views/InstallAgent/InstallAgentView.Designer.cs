using PB_Components;
using MideVio.Views.UserControls;

namespace MideVio.Views.InstallAgent
{
    partial class InstallAgentView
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
            lblIpAddress = new PB_Components.LabelPb(components);
            txtIpAddress = new PB_Components.TextBoxPb(components);
            lblUsername = new PB_Components.LabelPb(components);
            txtUsername = new PB_Components.TextBoxPb(components);
            lblPassword = new PB_Components.LabelPb(components);
            ucPassword = new UcPasswordTextBox();
            btnInstall = new PB_Components.ButtonPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            ((System.ComponentModel.ISupportInitialize)txtIpAddress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).BeginInit();
            SuspendLayout();
            // 
            // lblIpAddress
            // 
            lblIpAddress.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            lblIpAddress.Appearance.Options.UseFont = true;
            lblIpAddress.Location = new Point(30, 20);
            lblIpAddress.Margin = new Padding(4);
            lblIpAddress.Name = "lblIpAddress";
            lblIpAddress.Size = new Size(80, 22);
            lblIpAddress.TabIndex = 0;
            lblIpAddress.Text = "Ip Address";
            // 
            // txtIpAddress
            // 
            txtIpAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtIpAddress.IsNumeric = false;
            txtIpAddress.Location = new Point(30, 48);
            txtIpAddress.Margin = new Padding(4);
            txtIpAddress.Name = "txtIpAddress";
            txtIpAddress.Properties.Appearance.Font = new Font(Project.Project_Font, 10F);
            txtIpAddress.Properties.Appearance.Options.UseFont = true;
            txtIpAddress.Properties.ReadOnly = true;
            txtIpAddress.Size = new Size(440, 40);
            txtIpAddress.TabIndex = 1;
            // 
            // lblUsername
            // 
            lblUsername.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            lblUsername.Appearance.Options.UseFont = true;
            lblUsername.Location = new Point(30, 100);
            lblUsername.Margin = new Padding(4);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(80, 22);
            lblUsername.TabIndex = 2;
            lblUsername.Text = "UserName";
            // 
            // txtUsername
            // 
            txtUsername.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtUsername.IsNumeric = false;
            txtUsername.Location = new Point(30, 128);
            txtUsername.Margin = new Padding(4);
            txtUsername.Name = "txtUsername";
            txtUsername.Properties.Appearance.Font = new Font(Project.Project_Font, 10F);
            txtUsername.Properties.Appearance.Options.UseFont = true;
            txtUsername.Size = new Size(440, 40);
            txtUsername.TabIndex = 3;
            // 
            // lblPassword
            // 
            lblPassword.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            lblPassword.Appearance.Options.UseFont = true;
            lblPassword.Location = new Point(30, 180);
            lblPassword.Margin = new Padding(4);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(80, 22);
            lblPassword.TabIndex = 4;
            lblPassword.Text = "Password";
            // 
            // ucPassword
            // 
            ucPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ucPassword.Location = new Point(30, 208);
            ucPassword.Margin = new Padding(4);
            ucPassword.Name = "ucPassword";
            ucPassword.RightToLeft = RightToLeft.No;
            ucPassword.Size = new Size(440, 42);
            ucPassword.TabIndex = 5;
            // 
            // btnInstall
            // 
            btnInstall.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnInstall.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnInstall.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            btnInstall.Appearance.Options.UseBackColor = true;
            btnInstall.Appearance.Options.UseFont = true;
            btnInstall.Cursor = Cursors.Hand;
            btnInstall.Location = new Point(30, 270);
            btnInstall.Margin = new Padding(4);
            btnInstall.Name = "btnInstall";
            btnInstall.Size = new Size(440, 45);
            btnInstall.TabIndex = 6;
            btnInstall.Text = "Install Agent";
            // 
            // progressPanelPb
            // 
            progressPanelPb.Appearance.BackColor = Color.Transparent;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = DockStyle.Bottom;
            progressPanelPb.Location = new Point(0, 332);
            progressPanelPb.Margin = new Padding(2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(500, 68);
            progressPanelPb.TabIndex = 7;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // InstallAgentView
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(500, 400);
            Controls.Add(progressPanelPb);
            Controls.Add(btnInstall);
            Controls.Add(ucPassword);
            Controls.Add(lblPassword);
            Controls.Add(txtUsername);
            Controls.Add(lblUsername);
            Controls.Add(txtIpAddress);
            Controls.Add(lblIpAddress);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InstallAgentView";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Install Agent";
            ((System.ComponentModel.ISupportInitialize)txtIpAddress.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).EndInit();
            ResumeLayout(false);
        }

        private PB_Components.LabelPb lblIpAddress;
        private PB_Components.TextBoxPb txtIpAddress;
        private PB_Components.LabelPb lblUsername;
        private PB_Components.TextBoxPb txtUsername;
        private PB_Components.LabelPb lblPassword;
        private UcPasswordTextBox ucPassword;
        private PB_Components.ButtonPb btnInstall;
        private PB_Components.ProgressPanelPb progressPanelPb;
    }
}
