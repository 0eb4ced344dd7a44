namespace MideVio.Views.UserControls.Main
{
    public partial class UcProfile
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
            this.panelMain = new PB_Components.PanelPb(this.components);
            this.sidePanelUp = new DevExpress.XtraEditors.SidePanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.lblLogout = new PB_Components.LabelPb(this.components);
            this.lblRecoverySerrvice = new PB_Components.LabelPb(this.components);
            this.lblLoadService = new PB_Components.LabelPb(this.components);
            this.lblAccountInfo = new PB_Components.LabelPb(this.components);
            this.panelMain.SuspendLayout();
            this.sidePanelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(241, 249, 249);
            this.panelMain.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.panelMain.BorderColorBlue = 147;
            this.panelMain.BorderColorGreen = 151;
            this.panelMain.BorderColorRed = 93;
            this.panelMain.Controls.Add(this.sidePanelUp);
            this.panelMain.Controls.Add(this.lblLogout);
            this.panelMain.Controls.Add(this.lblRecoverySerrvice);
            this.panelMain.Controls.Add(this.lblLoadService);
            this.panelMain.Controls.Add(this.lblAccountInfo);
            this.panelMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(319, 135);
            this.panelMain.TabIndex = 1;
            // 
            // sidePanelUp
            // 
            this.sidePanelUp.AllowResize = false;
            this.sidePanelUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.sidePanelUp.BorderThickness = 0;
            this.sidePanelUp.Controls.Add(this.pictureBox1);
            this.sidePanelUp.Controls.Add(this.lblProfile);
            this.sidePanelUp.Location = new System.Drawing.Point(2, 2);
            this.sidePanelUp.Margin = new System.Windows.Forms.Padding(2);
            this.sidePanelUp.Name = "sidePanelUp";
            this.sidePanelUp.Size = new System.Drawing.Size(315, 28);
            this.sidePanelUp.TabIndex = 14;
            this.sidePanelUp.Text = "sidePanel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MideVio.Properties.Resources.user_circle;
            this.pictureBox1.Location = new System.Drawing.Point(9, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // lblProfile
            // 
            this.lblProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblProfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProfile.Location = new System.Drawing.Point(33, 2);
            this.lblProfile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(273, 20);
            this.lblProfile.TabIndex = 10;
            this.lblProfile.Text = "UserProfile";
            // 
            // lblLogout
            // 
            this.lblLogout.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8F, System.Drawing.FontStyle.Bold);
            this.lblLogout.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblLogout.Appearance.ForeColor = System.Drawing.Color.FromArgb(169, 62, 57);
            this.lblLogout.Appearance.Options.UseFont = true;
            this.lblLogout.Appearance.Options.UseForeColor = true;
            this.lblLogout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLogout.Location = new System.Drawing.Point(13, 108);
            this.lblLogout.Margin = new System.Windows.Forms.Padding(2);
            this.lblLogout.Name = "lblLogout";
            this.lblLogout.Size = new System.Drawing.Size(44, 19);
            this.lblLogout.TabIndex = 13;
            this.lblLogout.Text = "Logout";
            // 
            // lblRecoverySerrvice
            // 
            this.lblRecoverySerrvice.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8F, System.Drawing.FontStyle.Bold);
            this.lblRecoverySerrvice.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblRecoverySerrvice.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.lblRecoverySerrvice.Appearance.Options.UseFont = true;
            this.lblRecoverySerrvice.Appearance.Options.UseForeColor = true;
            this.lblRecoverySerrvice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRecoverySerrvice.Location = new System.Drawing.Point(13, 84);
            this.lblRecoverySerrvice.Margin = new System.Windows.Forms.Padding(2);
            this.lblRecoverySerrvice.Name = "lblRecoverySerrvice";
            this.lblRecoverySerrvice.Size = new System.Drawing.Size(101, 19);
            this.lblRecoverySerrvice.TabIndex = 12;
            this.lblRecoverySerrvice.Text = "Recovery Service";
            // 
            // lblLoadService
            // 
            this.lblLoadService.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8F, System.Drawing.FontStyle.Bold);
            this.lblLoadService.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblLoadService.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.lblLoadService.Appearance.Options.UseFont = true;
            this.lblLoadService.Appearance.Options.UseForeColor = true;
            this.lblLoadService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLoadService.Location = new System.Drawing.Point(13, 61);
            this.lblLoadService.Margin = new System.Windows.Forms.Padding(2);
            this.lblLoadService.Name = "lblLoadService";
            this.lblLoadService.Size = new System.Drawing.Size(77, 19);
            this.lblLoadService.TabIndex = 11;
            this.lblLoadService.Text = "Load Service";
            // 
            // lblAccountInfo
            // 
            this.lblAccountInfo.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8F, System.Drawing.FontStyle.Bold);
            this.lblAccountInfo.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.lblAccountInfo.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.lblAccountInfo.Appearance.Options.UseFont = true;
            this.lblAccountInfo.Appearance.Options.UseForeColor = true;
            this.lblAccountInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccountInfo.Location = new System.Drawing.Point(13, 38);
            this.lblAccountInfo.Margin = new System.Windows.Forms.Padding(2);
            this.lblAccountInfo.Name = "lblAccountInfo";
            this.lblAccountInfo.Size = new System.Drawing.Size(77, 19);
            this.lblAccountInfo.TabIndex = 10;
            this.lblAccountInfo.Text = "Account Info";
            // 
            // UcProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panelMain);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UcProfile";
            this.Size = new System.Drawing.Size(319, 135);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.sidePanelUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public PB_Components.LabelPb lblLogout;

        public PB_Components.LabelPb lblRecoverySerrvice;

        public PB_Components.LabelPb lblLoadService;

        public PB_Components.LabelPb lblAccountInfo;

        public DevExpress.XtraEditors.SidePanel sidePanelUp;

        private System.Windows.Forms.PictureBox pictureBox1;

        public System.Windows.Forms.Label lblProfile;

        public PB_Components.PanelPb panelMain;
    }
}
