namespace MideVio.Views.UserControls.Job.Docker
{
    partial class UcDockerPolicy
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.pnlEncrypted = new PB_Components.PanelPb(this.components);
            this.progressPanelPb = new PB_Components.ProgressPanelPb(this.components);
            this.chbEncryption = new PB_Components.CheckBoxPb(this.components);
            this.lblDescriptionEncrpted = new PB_Components.LabelPb(this.components);
            this.chbIsVerifying = new PB_Components.CheckBoxPb(this.components);
            this.chbRetryAttempts = new PB_Components.CheckBoxPb(this.components);
            this.npRetryAttempts1 = new PB_Components.NumberPickerPb(this.components);
            this.pnlEncrypted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npRetryAttempts1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEncrypted
            // 
            this.pnlEncrypted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEncrypted.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.pnlEncrypted.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(147)))));
            this.pnlEncrypted.BorderColorBlue = ((int)(((byte)(147))));
            this.pnlEncrypted.BorderColorGreen = ((int)(((byte)(151))));
            this.pnlEncrypted.BorderColorRed = ((int)(((byte)(93))));
            this.pnlEncrypted.Controls.Add(this.progressPanelPb);
            this.pnlEncrypted.Controls.Add(this.chbEncryption);
            this.pnlEncrypted.Controls.Add(this.lblDescriptionEncrpted);
            this.pnlEncrypted.Location = new System.Drawing.Point(3, 158);
            this.pnlEncrypted.Name = "pnlEncrypted";
            this.pnlEncrypted.Size = new System.Drawing.Size(1098, 102);
            this.pnlEncrypted.TabIndex = 68;
            // 
            // progressPanelPb
            // 
            this.progressPanelPb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressPanelPb.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanelPb.Appearance.Options.UseBackColor = true;
            this.progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8F);
            this.progressPanelPb.AppearanceCaption.Options.UseFont = true;
            this.progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 7.5F);
            this.progressPanelPb.AppearanceDescription.Options.UseFont = true;
            this.progressPanelPb.AutoHeight = true;
            this.progressPanelPb.AutoWidth = true;
            this.progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanelPb.Location = new System.Drawing.Point(874, 19);
            this.progressPanelPb.Margin = new System.Windows.Forms.Padding(2);
            this.progressPanelPb.Name = "progressPanelPb";
            this.progressPanelPb.Size = new System.Drawing.Size(199, 68);
            this.progressPanelPb.TabIndex = 30;
            this.progressPanelPb.Text = "progressPanelPb1";
            this.progressPanelPb.Visible = false;
            // 
            // chbEncryption
            // 
            this.chbEncryption.BackColor = System.Drawing.Color.Transparent;
            this.chbEncryption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbEncryption.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbEncryption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbEncryption.Location = new System.Drawing.Point(10, 11);
            this.chbEncryption.Margin = new System.Windows.Forms.Padding(6);
            this.chbEncryption.Name = "chbEncryption";
            this.chbEncryption.Padding = new System.Windows.Forms.Padding(5);
            this.chbEncryption.Size = new System.Drawing.Size(403, 50);
            this.chbEncryption.TabIndex = 5;
            this.chbEncryption.Text = "Encrypted";
            this.chbEncryption.UseVisualStyleBackColor = false;
            // 
            // lblDescriptionEncrpted
            // 
            this.lblDescriptionEncrpted.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(125)))), ((int)(((byte)(25)))));
            this.lblDescriptionEncrpted.Appearance.Options.UseForeColor = true;
            this.lblDescriptionEncrpted.Enabled = false;
            this.lblDescriptionEncrpted.Location = new System.Drawing.Point(37, 62);
            this.lblDescriptionEncrpted.Margin = new System.Windows.Forms.Padding(6);
            this.lblDescriptionEncrpted.Name = "lblDescriptionEncrpted";
            this.lblDescriptionEncrpted.Size = new System.Drawing.Size(791, 25);
            this.lblDescriptionEncrpted.TabIndex = 12;
            this.lblDescriptionEncrpted.Text = "To encrypt your backup, you need to enable the private key from the setting section" +
    "";
            // 
            // chbIsVerifying
            // 
            this.chbIsVerifying.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chbIsVerifying.AutoSize = true;
            this.chbIsVerifying.BackColor = System.Drawing.Color.Transparent;
            this.chbIsVerifying.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbIsVerifying.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbIsVerifying.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbIsVerifying.Location = new System.Drawing.Point(294, 3);
            this.chbIsVerifying.Margin = new System.Windows.Forms.Padding(6);
            this.chbIsVerifying.Name = "chbIsVerifying";
            this.chbIsVerifying.Padding = new System.Windows.Forms.Padding(20, 21, 20, 21);
            this.chbIsVerifying.Size = new System.Drawing.Size(197, 75);
            this.chbIsVerifying.TabIndex = 66;
            this.chbIsVerifying.Text = "Is Verifiyng";
            this.chbIsVerifying.UseVisualStyleBackColor = false;
            // 
            // chbRetryAttempts
            // 
            this.chbRetryAttempts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chbRetryAttempts.AutoSize = true;
            this.chbRetryAttempts.BackColor = System.Drawing.Color.Transparent;
            this.chbRetryAttempts.Checked = true;
            this.chbRetryAttempts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbRetryAttempts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbRetryAttempts.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbRetryAttempts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbRetryAttempts.Location = new System.Drawing.Point(16, 3);
            this.chbRetryAttempts.Margin = new System.Windows.Forms.Padding(6);
            this.chbRetryAttempts.Name = "chbRetryAttempts";
            this.chbRetryAttempts.Padding = new System.Windows.Forms.Padding(20, 21, 20, 21);
            this.chbRetryAttempts.Size = new System.Drawing.Size(235, 75);
            this.chbRetryAttempts.TabIndex = 65;
            this.chbRetryAttempts.Text = "Retry Attempts";
            this.chbRetryAttempts.UseVisualStyleBackColor = false;
            // 
            // npRetryAttempts1
            // 
            this.npRetryAttempts1.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.npRetryAttempts1.IsLimitation = false;
            this.npRetryAttempts1.Location = new System.Drawing.Point(34, 94);
            this.npRetryAttempts1.Margin = new System.Windows.Forms.Padding(6);
            this.npRetryAttempts1.Name = "npRetryAttempts1";
            this.npRetryAttempts1.Properties.Appearance.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.npRetryAttempts1.Properties.Appearance.Options.UseFont = true;
            this.npRetryAttempts1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.npRetryAttempts1.Properties.MaskSettings.Set("mask", "d");
            this.npRetryAttempts1.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.npRetryAttempts1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.npRetryAttempts1.Size = new System.Drawing.Size(110, 46);
            this.npRetryAttempts1.TabIndex = 67;
            // 
            // UcDockerPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.npRetryAttempts1);
            this.Controls.Add(this.pnlEncrypted);
            this.Controls.Add(this.chbIsVerifying);
            this.Controls.Add(this.chbRetryAttempts);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UcDevicePolicy";
            this.Size = new System.Drawing.Size(1115, 280);
            this.pnlEncrypted.ResumeLayout(false);
            this.pnlEncrypted.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npRetryAttempts1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private PB_Components.PanelPb pnlEncrypted;
        private PB_Components.ProgressPanelPb progressPanelPb;
        public PB_Components.CheckBoxPb chbEncryption;
        private PB_Components.LabelPb lblDescriptionEncrpted;
        public PB_Components.CheckBoxPb chbIsVerifying;
        public PB_Components.CheckBoxPb chbRetryAttempts;
        public PB_Components.NumberPickerPb npRetryAttempts1;
    }
}
