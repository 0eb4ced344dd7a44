using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using PB_Components;

namespace MideVio.Views.UserControls.Job.Ippbx
{
    partial class UcIppbxPolicy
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
            this.components = new System.ComponentModel.Container();
            this.chbEncryption = new PB_Components.CheckBoxPb(this.components);
            this.lblDescriptionEncrpted = new PB_Components.LabelPb(this.components);
            this.npRetryAttempts = new PB_Components.NumberPickerPb(this.components);
            this.chbIsVerifying = new PB_Components.CheckBoxPb(this.components);
            this.chbRetryAttempts = new PB_Components.CheckBoxPb(this.components);
            this.progressPanelPb = new PB_Components.ProgressPanelPb(this.components);
            this.pnlEncrypted = new PB_Components.PanelPb(this.components);
            this.chbConfiguration = new PB_Components.CheckBoxPb(this.components);
            this.chbFax = new PB_Components.CheckBoxPb(this.components);
            this.chbEmail = new PB_Components.CheckBoxPb(this.components);
            this.chbVoicemail= new PB_Components.CheckBoxPb(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.npRetryAttempts.Properties)).BeginInit();
            this.pnlEncrypted.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEncrypted
            // 
            this.pnlEncrypted.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.pnlEncrypted.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(147)))));
            this.pnlEncrypted.BorderColorBlue = 147;
            this.pnlEncrypted.BorderColorGreen = 151;
            this.pnlEncrypted.BorderColorRed = 93;
            this.pnlEncrypted.Controls.Add(this.progressPanelPb);
            this.pnlEncrypted.Controls.Add(this.chbEncryption);
            this.pnlEncrypted.Controls.Add(this.lblDescriptionEncrpted);
            this.pnlEncrypted.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEncrypted.Location = new System.Drawing.Point(0, 297);
            this.pnlEncrypted.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.pnlEncrypted.Name = "pnlEncrypted";
            this.pnlEncrypted.Size = new System.Drawing.Size(1114, 102);
            this.pnlEncrypted.TabIndex = 68;
            // 
            // chbEncryption
            // 
            this.chbEncryption.BackColor = System.Drawing.Color.Transparent;
            this.chbEncryption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbEncryption.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbEncryption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbEncryption.Location = new System.Drawing.Point(9, 11);
            this.chbEncryption.Margin = new System.Windows.Forms.Padding(6);
            this.chbEncryption.Name = "chbEncryption";
            this.chbEncryption.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.chbEncryption.Size = new System.Drawing.Size(403, 49);
            this.chbEncryption.TabIndex = 5;
            this.chbEncryption.Text = "Encrypted";
            this.chbEncryption.UseVisualStyleBackColor = false;
            // 
            // lblDescriptionEncrpted
            // 
            this.lblDescriptionEncrpted.Appearance.ForeColor = System.Drawing.Color.FromArgb(233, 125, 25);
            this.lblDescriptionEncrpted.Appearance.Options.UseForeColor = true;
            this.lblDescriptionEncrpted.Enabled = false;
            this.lblDescriptionEncrpted.Location = new System.Drawing.Point(37, 62);
            this.lblDescriptionEncrpted.Margin = new System.Windows.Forms.Padding(6);
            this.lblDescriptionEncrpted.Name = "lblDescriptionEncrpted";
            this.lblDescriptionEncrpted.Size = new System.Drawing.Size(791, 25);
            this.lblDescriptionEncrpted.TabIndex = 12;
            this.lblDescriptionEncrpted.Text = "To encrypt your backup, you need to enable the private key from the setting sectio" +
    "n";
            // 
            // npRetryAttempts
            // 
            this.npRetryAttempts.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.npRetryAttempts.IsLimitation = true;
            this.npRetryAttempts.Location = new System.Drawing.Point(631, 90);
            this.npRetryAttempts.Margin = new System.Windows.Forms.Padding(6);
            this.npRetryAttempts.Name = "npRetryAttempts";
            this.npRetryAttempts.Properties.Appearance.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.npRetryAttempts.Properties.Appearance.Options.UseFont = true;
            this.npRetryAttempts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.npRetryAttempts.Properties.MaskSettings.Set("mask", "d");
            this.npRetryAttempts.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.npRetryAttempts.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.npRetryAttempts.Size = new System.Drawing.Size(113, 46);
            this.npRetryAttempts.TabIndex = 67;
            // 
            // chbIsVerifying
            // 
            this.chbIsVerifying.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chbIsVerifying.AutoSize = true;
            this.chbIsVerifying.BackColor = System.Drawing.Color.Transparent;
            this.chbIsVerifying.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbIsVerifying.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbIsVerifying.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbIsVerifying.Location = new System.Drawing.Point(891, 0);
            this.chbIsVerifying.Margin = new System.Windows.Forms.Padding(6);
            this.chbIsVerifying.Name = "chbIsVerifying";
            this.chbIsVerifying.Padding = new System.Windows.Forms.Padding(19, 21, 19, 21);
            this.chbIsVerifying.Size = new System.Drawing.Size(195, 75);
            this.chbIsVerifying.TabIndex = 66;
            this.chbIsVerifying.Text = "Is Verifiyng";
            this.chbIsVerifying.UseVisualStyleBackColor = false;
            // 
            // chbRetryAttempts
            // 
            this.chbRetryAttempts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chbRetryAttempts.AutoSize = true;
            this.chbRetryAttempts.BackColor = System.Drawing.Color.Transparent;
            this.chbRetryAttempts.Checked = true;
            this.chbRetryAttempts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbRetryAttempts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbRetryAttempts.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbRetryAttempts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbRetryAttempts.Location = new System.Drawing.Point(615, 0);
            this.chbRetryAttempts.Margin = new System.Windows.Forms.Padding(6);
            this.chbRetryAttempts.Name = "chbRetryAttempts";
            this.chbRetryAttempts.Padding = new System.Windows.Forms.Padding(19, 21, 19, 21);
            this.chbRetryAttempts.Size = new System.Drawing.Size(233, 75);
            this.chbRetryAttempts.TabIndex = 65;
            this.chbRetryAttempts.Text = "Retry Attempts";
            this.chbRetryAttempts.UseVisualStyleBackColor = false;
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
            this.progressPanelPb.Location = new System.Drawing.Point(890, 19);
            this.progressPanelPb.Margin = new System.Windows.Forms.Padding(2);
            this.progressPanelPb.Name = "progressPanelPb";
            this.progressPanelPb.Size = new System.Drawing.Size(199, 68);
            this.progressPanelPb.TabIndex = 30;
            this.progressPanelPb.Text = "progressPanelPb1";
            this.progressPanelPb.Visible = false;
            // 
            // chbConfiguration
            // 
            this.chbConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.chbConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbConfiguration.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbConfiguration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbConfiguration.Location = new System.Drawing.Point(17, 4);
            this.chbConfiguration.Margin = new System.Windows.Forms.Padding(6);
            this.chbConfiguration.Name = "chbConfiguration";
            this.chbConfiguration.Padding = new System.Windows.Forms.Padding(19, 21, 19, 21);
            this.chbConfiguration.Size = new System.Drawing.Size(225, 83);
            this.chbConfiguration.TabIndex = 69;
            this.chbConfiguration.Text = "Configuration";
            this.chbConfiguration.UseVisualStyleBackColor = false;

            // 
            // chbFax
            // 
            this.chbFax.BackColor = System.Drawing.Color.Transparent;
            this.chbFax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbFax.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbFax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbFax.Location = new System.Drawing.Point(269, 4);
            this.chbFax.Margin = new System.Windows.Forms.Padding(6);
            this.chbFax.Name = "chbFax";
            this.chbFax.Padding = new System.Windows.Forms.Padding(19, 21, 19, 21);
            this.chbFax.Size = new System.Drawing.Size(225, 83);
            this.chbFax.TabIndex = 70;
            this.chbFax.Text = "Fax";
            this.chbFax.UseVisualStyleBackColor = false;

            // 
            // chbEmail
            // 
            this.chbEmail.BackColor = System.Drawing.Color.Transparent;
            this.chbEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbEmail.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbEmail.Location = new System.Drawing.Point(17, 96);
            this.chbEmail.Margin = new System.Windows.Forms.Padding(6);
            this.chbEmail.Name = "chbEmail";
            this.chbEmail.Padding = new System.Windows.Forms.Padding(19, 21, 19, 21);
            this.chbEmail.Size = new System.Drawing.Size(225, 83);
            this.chbEmail.TabIndex = 71;
            this.chbEmail.Text = "Email";
            this.chbEmail.UseVisualStyleBackColor = false;

            // 
            // chbVoicemail
            // 
            this.chbVoicemail.BackColor = System.Drawing.Color.Transparent;
            this.chbVoicemail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbVoicemail.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbVoicemail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbVoicemail.Location = new System.Drawing.Point(269, 96);
            this.chbVoicemail.Margin = new System.Windows.Forms.Padding(6);
            this.chbVoicemail.Name = "chbVoicemail";
            this.chbVoicemail.Padding = new System.Windows.Forms.Padding(19, 21, 19, 21);
            this.chbVoicemail.Size = new System.Drawing.Size(225, 83);
            this.chbVoicemail.TabIndex = 72;
            this.chbVoicemail.Text = "Voicemail";
            this.chbVoicemail.UseVisualStyleBackColor = false;
            // 
            // chbMonitor
            // 
            this.chbMonitor = new CheckBoxPb(this.components);
            this.chbMonitor.BackColor = System.Drawing.Color.Transparent;
            this.chbMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbMonitor.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.chbMonitor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbMonitor.Location = new System.Drawing.Point(17, 192);
            this.chbMonitor.Margin = new System.Windows.Forms.Padding(6);
            this.chbMonitor.Name = "chbMonitor";
            this.chbMonitor.Padding = new System.Windows.Forms.Padding(19, 21, 19, 21);
            this.chbMonitor.Size = new System.Drawing.Size(225, 83);
            this.chbMonitor.TabIndex = 73;
            this.chbMonitor.Text = "Monitor";
            this.chbMonitor.UseVisualStyleBackColor = false;
            // 
            // UcIppbxPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chbMonitor);
            this.Controls.Add(this.chbVoicemail);
            this.Controls.Add(this.chbEmail);
            this.Controls.Add(this.chbFax);
            this.Controls.Add(this.chbConfiguration);
            this.Controls.Add(this.pnlEncrypted);
            this.Controls.Add(this.npRetryAttempts);
            this.Controls.Add(this.chbIsVerifying);
            this.Controls.Add(this.chbRetryAttempts);
            this.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.Name = "UcIppbxPolicy";
            this.Size = new System.Drawing.Size(1114, 399);
            ((System.ComponentModel.ISupportInitialize)(this.npRetryAttempts.Properties)).EndInit();
            this.pnlEncrypted.ResumeLayout(false);
            this.pnlEncrypted.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PB_Components.PanelPb pnlEncrypted;
        public PB_Components.CheckBoxPb chbEncryption;
        private PB_Components.LabelPb lblDescriptionEncrpted;
        public PB_Components.NumberPickerPb npRetryAttempts;
        public PB_Components.CheckBoxPb chbIsVerifying;
        public PB_Components.CheckBoxPb chbRetryAttempts;
        private ProgressPanelPb progressPanelPb;
        private CheckBoxPb checkBoxPb2;
        private CheckBoxPb checkBoxPb4;
        public PB_Components.CheckBoxPb chbConfiguration;
        public PB_Components.CheckBoxPb chbFax;
        public PB_Components.CheckBoxPb chbEmail;
        public PB_Components.CheckBoxPb chbVoicemail;
        public PB_Components.CheckBoxPb chbMonitor;
    }
}
