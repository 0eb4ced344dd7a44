using PB_Components;
using MideVio.Presenters.Common;

namespace MideVio.Views.BackupRestore
{
    partial class BackupRestoreView
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            btnBackupAppDatabse = new PB_Components.ButtonPb(components);
            labelPb1 = new PB_Components.LabelPb(components);
            sidePanel2 = new DevExpress.XtraEditors.SidePanel();
            groupBoxPb3 = new PB_Components.GroupBoxPb(components);
            lblSystemLocalPath = new PB_Components.LabelPb(components);
            btnDatabaseRestore = new PB_Components.ButtonPb(components);
            btnBrowse = new PB_Components.ButtonPb(components);
            txtDatabaseChosenPath = new PB_Components.TextBoxPb(components);
            labelPb2 = new PB_Components.LabelPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            sidePanel1.SuspendLayout();
            sidePanel2.SuspendLayout();
            ((DevExpress.XtraEditors.PanelControl)groupBoxPb3).BeginInit();
            groupBoxPb3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtDatabaseChosenPath.Properties).BeginInit();
            SuspendLayout();
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.Appearance.BackColor = Color.White;
            sidePanel1.Appearance.Options.UseBackColor = true;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(btnBackupAppDatabse);
            sidePanel1.Controls.Add(labelPb1);
            sidePanel1.Dock = DockStyle.Top;
            sidePanel1.Location = new Point(0, 0);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(1391, 108);
            sidePanel1.TabIndex = 1;
            sidePanel1.Text = "sidePanel1";
            // 
            // btnBackupAppDatabse
            // 
            btnBackupAppDatabse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBackupAppDatabse.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnBackupAppDatabse.Appearance.Options.UseBackColor = true;
            btnBackupAppDatabse.Location = new Point(1041, 15);
            btnBackupAppDatabse.Name = "btnBackupAppDatabse";
            btnBackupAppDatabse.Size = new Size(333, 73);
            btnBackupAppDatabse.TabIndex = 4;
            btnBackupAppDatabse.Text = "Backup App Databse";
            // 
            // labelPb1
            // 
            labelPb1.Appearance.Font = new Font(Project.Project_Font, 11F);
            labelPb1.Appearance.ForeColor = Color.FromArgb(118, 119, 122);
            labelPb1.Appearance.Options.UseFont = true;
            labelPb1.Appearance.Options.UseForeColor = true;
            labelPb1.Location = new Point(47, 53);
            labelPb1.Name = "labelPb1";
            labelPb1.Size = new Size(398, 33);
            labelPb1.TabIndex = 0;
            labelPb1.Text = "Backup/Restore App Database";
            // 
            // sidePanel2
            // 
            sidePanel2.AllowResize = false;
            sidePanel2.Appearance.BackColor = Color.White;
            sidePanel2.Appearance.Options.UseBackColor = true;
            sidePanel2.BorderThickness = 0;
            sidePanel2.Controls.Add(groupBoxPb3);
            sidePanel2.Dock = DockStyle.Top;
            sidePanel2.Location = new Point(0, 108);
            sidePanel2.Name = "sidePanel2";
            sidePanel2.Size = new Size(1391, 228);
            sidePanel2.TabIndex = 11;
            sidePanel2.Text = "sidePanel2";
            // 
            // groupBoxPb3
            // 
            groupBoxPb3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxPb3.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            groupBoxPb3.Appearance.Options.UseBackColor = true;
            groupBoxPb3.AppearanceCaption.BorderColor = Color.FromArgb(250, 250, 252);
            groupBoxPb3.AppearanceCaption.Options.UseBorderColor = true;
            groupBoxPb3.BorderColor = Color.FromArgb(93, 151, 147);
            groupBoxPb3.BorderColorBlue = 147;
            groupBoxPb3.BorderColorGreen = 151;
            groupBoxPb3.BorderColorRed = 93;
            groupBoxPb3.Controls.Add(lblSystemLocalPath);
            groupBoxPb3.Controls.Add(btnDatabaseRestore);
            groupBoxPb3.Controls.Add(btnBrowse);
            groupBoxPb3.Controls.Add(txtDatabaseChosenPath);
            groupBoxPb3.Controls.Add(labelPb2);
            groupBoxPb3.Location = new Point(18, 12);
            groupBoxPb3.Margin = new Padding(10);
            groupBoxPb3.Name = "groupBoxPb3";
            groupBoxPb3.ShowCaption = false;
            groupBoxPb3.Size = new Size(1355, 200);
            groupBoxPb3.TabIndex = 6;
            groupBoxPb3.Text = "groupBoxPb3";
            // 
            // lblSystemLocalPath
            // 
            lblSystemLocalPath.Location = new Point(45, 85);
            lblSystemLocalPath.Name = "lblSystemLocalPath";
            lblSystemLocalPath.Size = new Size(170, 25);
            lblSystemLocalPath.TabIndex = 6;
            lblSystemLocalPath.Text = "System Local Path";
            // 
            // btnDatabaseRestore
            // 
            btnDatabaseRestore.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnDatabaseRestore.Appearance.Options.UseBackColor = true;
            btnDatabaseRestore.Location = new Point(1107, 115);
            btnDatabaseRestore.Name = "btnDatabaseRestore";
            btnDatabaseRestore.Size = new Size(238, 62);
            btnDatabaseRestore.TabIndex = 3;
            btnDatabaseRestore.Text = "Restore";
            // 
            // btnBrowse
            // 
            btnBrowse.Appearance.BackColor = Color.FromArgb(241, 249, 249);
            btnBrowse.Appearance.Options.UseBackColor = true;
            btnBrowse.Location = new Point(857, 115);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(238, 62);
            btnBrowse.TabIndex = 2;
            btnBrowse.Text = "Browse";
            // 
            // txtDatabaseChosenPath
            // 
            txtDatabaseChosenPath.IsNumeric = false;
            txtDatabaseChosenPath.Location = new Point(28, 120);
            txtDatabaseChosenPath.Name = "txtDatabaseChosenPath";
            txtDatabaseChosenPath.Properties.Appearance.Font = new Font(Project.Project_Font, 12F);
            txtDatabaseChosenPath.Properties.Appearance.Options.UseFont = true;
            txtDatabaseChosenPath.Size = new Size(812, 52);
            txtDatabaseChosenPath.TabIndex = 1;
            // 
            // labelPb2
            // 
            labelPb2.Appearance.ForeColor = Color.FromArgb(133, 62, 150);
            labelPb2.Appearance.Options.UseForeColor = true;
            labelPb2.Location = new Point(28, 31);
            labelPb2.Name = "labelPb2";
            labelPb2.Size = new Size(522, 25);
            labelPb2.TabIndex = 0;
            labelPb2.Text = "Use the following to restore the backup in the database";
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
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleRight;
            progressPanelPb.Dock = DockStyle.Top;
            progressPanelPb.Location = new Point(0, 336);
            progressPanelPb.Margin = new Padding(2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(1391, 68);
            progressPanelPb.TabIndex = 27;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // BackupRestoreView
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1391, 701);
            Controls.Add(progressPanelPb);
            Controls.Add(sidePanel2);
            Controls.Add(sidePanel1);
            Name = "BackupRestoreView";
            Text = "BackupRestoreView";
            sidePanel1.ResumeLayout(false);
            sidePanel1.PerformLayout();
            sidePanel2.ResumeLayout(false);
            ((DevExpress.XtraEditors.PanelControl)groupBoxPb3).EndInit();
            groupBoxPb3.ResumeLayout(false);
            groupBoxPb3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtDatabaseChosenPath.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private LabelPb labelPb1;
        private ButtonPb btnBackupAppDatabse;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        private GroupBoxPb groupBoxPb3;
        private ButtonPb btnDatabaseRestore;
        private ButtonPb btnBrowse;
        private TextBoxPb txtDatabaseChosenPath;
        private LabelPb labelPb2;
        private LabelPb lblSystemLocalPath;
        private ProgressPanelPb progressPanelPb;
    }
}
