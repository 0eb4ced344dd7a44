using System.Drawing;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.CreateKey
{
    partial class UcCreateKey
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private PB_Components.LabelPb lblEmailAddress;
        private PB_Components.LabelPb lblSystemLocalPath;
        private PB_Components.ButtonPb btnBrowse;
        public PB_Components.CheckBoxPb chkSendToEmail;
        public PB_Components.CheckBoxPb chkSaveToAppDatabase;
        public PB_Components.CheckBoxPb chkSaveToSystem;
        public PB_Components.TextBoxPb txtEmailAddress;
        public PB_Components.TextBoxPb txtSystemLocalPath;
        public PB_Components.ProgressPanelPb progressPanelPb;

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
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            lblSystemLocalPath = new PB_Components.LabelPb(components);
            btnBrowse = new PB_Components.ButtonPb(components);
            txtSystemLocalPath = new PB_Components.TextBoxPb(components);
            lblEmailAddress = new PB_Components.LabelPb(components);
            txtEmailAddress = new PB_Components.TextBoxPb(components);
            chkSaveToAppDatabase = new PB_Components.CheckBoxPb(components);
            chkSaveToSystem = new PB_Components.CheckBoxPb(components);
            chkSendToEmail = new PB_Components.CheckBoxPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtSystemLocalPath.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmailAddress.Properties).BeginInit();
            SuspendLayout();
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.Appearance.BackColor = Color.White;
            sidePanel1.Appearance.Options.UseBackColor = true;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(lblSystemLocalPath);
            sidePanel1.Controls.Add(btnBrowse);
            sidePanel1.Controls.Add(txtSystemLocalPath);
            sidePanel1.Controls.Add(lblEmailAddress);
            sidePanel1.Controls.Add(txtEmailAddress);
            sidePanel1.Controls.Add(chkSaveToAppDatabase);
            sidePanel1.Controls.Add(chkSaveToSystem);
            sidePanel1.Controls.Add(chkSendToEmail);
            sidePanel1.Dock = DockStyle.Top;
            sidePanel1.Location = new Point(0, 0);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(1119, 362);
            sidePanel1.TabIndex = 0;
            sidePanel1.Text = "sidePanel1";
            // 
            // lblSystemLocalPath
            // 
            lblSystemLocalPath.Enabled = false;
            lblSystemLocalPath.Location = new Point(43, 243);
            lblSystemLocalPath.Name = "lblSystemLocalPath";
            lblSystemLocalPath.Size = new Size(170, 25);
            lblSystemLocalPath.TabIndex = 11;
            lblSystemLocalPath.Text = "System Local Path";
            // 
            // btnBrowse
            // 
            btnBrowse.Appearance.BackColor = Color.FromArgb(241, 249, 249);
            btnBrowse.Appearance.Options.UseBackColor = true;
            btnBrowse.Enabled = false;
            btnBrowse.Location = new Point(855, 273);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(238, 62);
            btnBrowse.TabIndex = 10;
            btnBrowse.Text = "Browse";
            // 
            // txtSystemLocalPath
            // 
            txtSystemLocalPath.Enabled = false;
            txtSystemLocalPath.IsNumeric = false;
            txtSystemLocalPath.Location = new Point(26, 278);
            txtSystemLocalPath.Name = "txtSystemLocalPath";
            txtSystemLocalPath.Properties.Appearance.Font = new Font(Project.Project_Font, 12f);
            txtSystemLocalPath.Properties.Appearance.Options.UseFont = true;
            txtSystemLocalPath.Size = new Size(812, 52);
            txtSystemLocalPath.TabIndex = 9;
            // 
            // lblEmailAddress
            // 
            lblEmailAddress.AllowHtmlString = true;
            lblEmailAddress.Location = new Point(43, 130);
            lblEmailAddress.Name = "lblEmailAddress";
            lblEmailAddress.Size = new Size(132, 25);
            lblEmailAddress.TabIndex = 8;
            lblEmailAddress.Text = "Email Address";
            // 
            // txtEmailAddress
            // 
            txtEmailAddress.IsNumeric = false;
            txtEmailAddress.Location = new Point(26, 165);
            txtEmailAddress.Name = "txtEmailAddress";
            txtEmailAddress.Properties.Appearance.Font = new Font(Project.Project_Font, 12f);
            txtEmailAddress.Properties.Appearance.Options.UseFont = true;
            txtEmailAddress.Size = new Size(812, 52);
            txtEmailAddress.TabIndex = 7;
            // 
            // chkSaveToAppDatabase
            // 
            chkSaveToAppDatabase.AutoSize = true;
            chkSaveToAppDatabase.BackColor = Color.FromArgb(242, 243, 247);
            chkSaveToAppDatabase.FlatStyle = FlatStyle.Flat;
            chkSaveToAppDatabase.Font = new Font(Project.Project_Font, 8.5f);
            chkSaveToAppDatabase.ForeColor = Color.FromArgb(60, 98, 95);
            chkSaveToAppDatabase.Location = new Point(618, 12);
            chkSaveToAppDatabase.Name = "chkSaveToAppDatabase";
            chkSaveToAppDatabase.Padding = new Padding(10, 20, 10, 20);
            chkSaveToAppDatabase.Size = new Size(297, 73);
            chkSaveToAppDatabase.TabIndex = 0;
            chkSaveToAppDatabase.Text = "Save to App Database";
            chkSaveToAppDatabase.UseVisualStyleBackColor = false;
            // 
            // chkSaveToSystem
            // 
            chkSaveToSystem.AutoSize = true;
            chkSaveToSystem.BackColor = Color.FromArgb(242, 243, 247);
            chkSaveToSystem.FlatStyle = FlatStyle.Flat;
            chkSaveToSystem.Font = new Font(Project.Project_Font, 8.5f);
            chkSaveToSystem.ForeColor = Color.FromArgb(60, 98, 95);
            chkSaveToSystem.Location = new Point(278, 12);
            chkSaveToSystem.Name = "chkSaveToSystem";
            chkSaveToSystem.Padding = new Padding(10, 20, 10, 20);
            chkSaveToSystem.Size = new Size(299, 73);
            chkSaveToSystem.TabIndex = 0;
            chkSaveToSystem.Text = "Save To System Local";
            chkSaveToSystem.UseVisualStyleBackColor = false;
            // 
            // chkSendToEmail
            // 
            chkSendToEmail.AutoSize = true;
            chkSendToEmail.BackColor = Color.FromArgb(242, 243, 247);
            chkSendToEmail.Checked = true;
            chkSendToEmail.CheckState = CheckState.Checked;
            chkSendToEmail.Enabled = false;
            chkSendToEmail.FlatStyle = FlatStyle.Flat;
            chkSendToEmail.Font = new Font(Project.Project_Font, 8.5f);
            chkSendToEmail.ForeColor = Color.FromArgb(60, 98, 95);
            chkSendToEmail.Location = new Point(36, 12);
            chkSendToEmail.Name = "chkSendToEmail";
            chkSendToEmail.Padding = new Padding(10, 20, 10, 20);
            chkSendToEmail.Size = new Size(210, 73);
            chkSendToEmail.TabIndex = 0;
            chkSendToEmail.Text = "Send to Email";
            chkSendToEmail.UseVisualStyleBackColor = false;
            // 
            // progressPanelPb
            // 
            progressPanelPb.Appearance.BackColor = Color.White;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8f);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5f);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = DockStyle.Top;
            progressPanelPb.Location = new Point(0, 362);
            progressPanelPb.Margin = new Padding(2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(1119, 68);
            progressPanelPb.TabIndex = 27;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // UcCreateKey
            // 
            AutoScaleDimensions = new SizeF(13f, 32f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(progressPanelPb);
            Controls.Add(sidePanel1);
            Name = "UcCreateKey";
            Size = new Size(1119, 453);
            sidePanel1.ResumeLayout(false);
            sidePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtSystemLocalPath.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEmailAddress.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
