namespace MideVio.Views.UserControls.Main
{
    public partial class UcSettingItems
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCreateKey = new PB_Components.LabelPb(this.components);
            this.lblBackupRestoreAppDatabase = new PB_Components.LabelPb(this.components);
            this.lblLogEmailSending = new PB_Components.LabelPb(this.components);
            this.panelMain = new PB_Components.PanelPb(this.components);
            this.lblAgent = new PB_Components.LabelPb(this.components);
            this.lblDiagnostics = new PB_Components.LabelPb(this.components);
            this.lblRemote = new PB_Components.LabelPb(this.components);
            this.btnSetting = new PB_Components.ButtonPb(this.components);
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCreateKey
            // 
            this.lblCreateKey.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7F, System.Drawing.FontStyle.Bold);
            this.lblCreateKey.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.lblCreateKey.Appearance.Options.UseFont = true;
            this.lblCreateKey.Appearance.Options.UseForeColor = true;
            this.lblCreateKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCreateKey.Location = new System.Drawing.Point(11, 139);
            this.lblCreateKey.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblCreateKey.Name = "lblCreateKey";
            this.lblCreateKey.Size = new System.Drawing.Size(103, 24);
            this.lblCreateKey.TabIndex = 12;
            this.lblCreateKey.Text = "Create Key";
            // 
            // lblBackupRestoreAppDatabase
            // 
            this.lblBackupRestoreAppDatabase.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7F, System.Drawing.FontStyle.Bold);
            this.lblBackupRestoreAppDatabase.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.lblBackupRestoreAppDatabase.Appearance.Options.UseFont = true;
            this.lblBackupRestoreAppDatabase.Appearance.Options.UseForeColor = true;
            this.lblBackupRestoreAppDatabase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBackupRestoreAppDatabase.Location = new System.Drawing.Point(11, 102);
            this.lblBackupRestoreAppDatabase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblBackupRestoreAppDatabase.Name = "lblBackupRestoreAppDatabase";
            this.lblBackupRestoreAppDatabase.Size = new System.Drawing.Size(147, 24);
            this.lblBackupRestoreAppDatabase.TabIndex = 11;
            this.lblBackupRestoreAppDatabase.Text = "Backup/Restore";
            // 
            // lblLogEmailSending
            // 
            this.lblLogEmailSending.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7F, System.Drawing.FontStyle.Bold);
            this.lblLogEmailSending.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.lblLogEmailSending.Appearance.Options.UseFont = true;
            this.lblLogEmailSending.Appearance.Options.UseForeColor = true;
            this.lblLogEmailSending.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLogEmailSending.Location = new System.Drawing.Point(11, 66);
            this.lblLogEmailSending.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblLogEmailSending.Name = "lblLogEmailSending";
            this.lblLogEmailSending.Size = new System.Drawing.Size(177, 24);
            this.lblLogEmailSending.TabIndex = 10;
            this.lblLogEmailSending.Text = "Log Email Sending";
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(241, 249, 249);
            this.panelMain.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.panelMain.BorderColorBlue = 147;
            this.panelMain.BorderColorGreen = 151;
            this.panelMain.BorderColorRed = 93;
            this.panelMain.Controls.Add(this.lblAgent);
            this.panelMain.Controls.Add(this.lblDiagnostics);
            this.panelMain.Controls.Add(this.lblRemote);
            this.panelMain.Controls.Add(this.btnSetting);
            this.panelMain.Controls.Add(this.lblCreateKey);
            this.panelMain.Controls.Add(this.lblBackupRestoreAppDatabase);
            this.panelMain.Controls.Add(this.lblLogEmailSending);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(263, 285);
            this.panelMain.TabIndex = 2;
            // 
            // lblAgent
            // 
            this.lblAgent.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7F, System.Drawing.FontStyle.Bold);
            this.lblAgent.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.lblAgent.Appearance.Options.UseFont = true;
            this.lblAgent.Appearance.Options.UseForeColor = true;
            this.lblAgent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAgent.Location = new System.Drawing.Point(11, 248);
            this.lblAgent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Size = new System.Drawing.Size(56, 24);
            this.lblAgent.TabIndex = 16;
            this.lblAgent.Text = "Agent";
            // 
            // lblDiagnostics
            // 
            this.lblDiagnostics.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7F, System.Drawing.FontStyle.Bold);
            this.lblDiagnostics.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.lblDiagnostics.Appearance.Options.UseFont = true;
            this.lblDiagnostics.Appearance.Options.UseForeColor = true;
            this.lblDiagnostics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDiagnostics.Location = new System.Drawing.Point(11, 213);
            this.lblDiagnostics.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblDiagnostics.Name = "lblDiagnostics";
            this.lblDiagnostics.Size = new System.Drawing.Size(186, 24);
            this.lblDiagnostics.TabIndex = 15;
            this.lblDiagnostics.Text = "Support Diagnostics";
            // 
            // lblRemote
            // 
            this.lblRemote.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7F, System.Drawing.FontStyle.Bold);
            this.lblRemote.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.lblRemote.Appearance.Options.UseFont = true;
            this.lblRemote.Appearance.Options.UseForeColor = true;
            this.lblRemote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemote.Location = new System.Drawing.Point(11, 176);
            this.lblRemote.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblRemote.Name = "lblRemote";
            this.lblRemote.Size = new System.Drawing.Size(72, 24);
            this.lblRemote.TabIndex = 14;
            this.lblRemote.Text = "Remote";
            // 
            // btnSetting
            // 
            this.btnSetting.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSetting.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.btnSetting.Appearance.Options.UseBackColor = true;
            this.btnSetting.Appearance.Options.UseFont = true;
            this.btnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSetting.Location = new System.Drawing.Point(0, 0);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(263, 51);
            this.btnSetting.TabIndex = 13;
            this.btnSetting.Text = "Setting";
            // 
            // UcSettingItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "UcSettingItems";
            this.Size = new System.Drawing.Size(263, 285);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public PB_Components.LabelPb lblCreateKey;

        public PB_Components.LabelPb lblBackupRestoreAppDatabase;

        public PB_Components.LabelPb lblLogEmailSending;
        public PB_Components.PanelPb panelMain;
        public PB_Components.ButtonPb btnSetting;
        public PB_Components.LabelPb lblDiagnostics;
        public PB_Components.LabelPb lblRemote;
        public PB_Components.LabelPb lblAgent;
    }
}
