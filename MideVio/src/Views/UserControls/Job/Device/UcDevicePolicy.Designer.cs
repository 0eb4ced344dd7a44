namespace MideVio.Views.UserControls.Job.Device
{
    partial class UcDevicePolicy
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
            components = new System.ComponentModel.Container();
            pnlEncrypted = new PB_Components.PanelPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            chbEncryption = new PB_Components.CheckBoxPb(components);
            lblDescriptionEncrpted = new PB_Components.LabelPb(components);
            chbIsVerifying = new PB_Components.CheckBoxPb(components);
            chbRetryAttempts = new PB_Components.CheckBoxPb(components);
            npRetryAttempts1 = new PB_Components.NumberPickerPb(components);
            pnlEncrypted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)npRetryAttempts1.Properties).BeginInit();
            SuspendLayout();
            // 
            // pnlEncrypted
            // 
            pnlEncrypted.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlEncrypted.BackColor = Color.FromArgb(252, 242, 232);
            pnlEncrypted.BorderColor = Color.FromArgb(93, 151, 147);
            pnlEncrypted.BorderColorBlue = 147;
            pnlEncrypted.BorderColorGreen = 151;
            pnlEncrypted.BorderColorRed = 93;
            pnlEncrypted.Controls.Add(progressPanelPb);
            pnlEncrypted.Controls.Add(chbEncryption);
            pnlEncrypted.Controls.Add(lblDescriptionEncrpted);
            pnlEncrypted.Location = new Point(3, 158);
            pnlEncrypted.Name = "pnlEncrypted";
            pnlEncrypted.Size = new Size(1098, 102);
            pnlEncrypted.TabIndex = 68;
            // 
            // progressPanelPb
            // 
            progressPanelPb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            progressPanelPb.Appearance.BackColor = Color.Transparent;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPb.Location = new Point(874, 19);
            progressPanelPb.Margin = new Padding(2, 2, 2, 2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(199, 68);
            progressPanelPb.TabIndex = 30;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // chbEncryption
            // 
            chbEncryption.BackColor = Color.Transparent;
            chbEncryption.FlatStyle = FlatStyle.Flat;
            chbEncryption.Font = new Font(Project.Project_Font, 8.5F);
            chbEncryption.ForeColor = Color.FromArgb(60, 98, 95);
            chbEncryption.Location = new Point(10, 11);
            chbEncryption.Margin = new Padding(6);
            chbEncryption.Name = "chbEncryption";
            chbEncryption.Padding = new Padding(5);
            chbEncryption.Size = new Size(403, 50);
            chbEncryption.TabIndex = 5;
            chbEncryption.Text = "Encrypted";
            chbEncryption.UseVisualStyleBackColor = false;
            // 
            // lblDescriptionEncrpted
            // 
            lblDescriptionEncrpted.Appearance.ForeColor = Color.FromArgb(233, 125, 25);
            lblDescriptionEncrpted.Appearance.Options.UseForeColor = true;
            lblDescriptionEncrpted.Enabled = false;
            lblDescriptionEncrpted.Location = new Point(37, 62);
            lblDescriptionEncrpted.Margin = new Padding(6);
            lblDescriptionEncrpted.Name = "lblDescriptionEncrpted";
            lblDescriptionEncrpted.Size = new Size(791, 25);
            lblDescriptionEncrpted.TabIndex = 12;
            lblDescriptionEncrpted.Text = "To encrypt your backup, you need to enable the private key from the setting section";
            // 
            // chbIsVerifying
            // 
            chbIsVerifying.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chbIsVerifying.AutoSize = true;
            chbIsVerifying.BackColor = Color.Transparent;
            chbIsVerifying.FlatStyle = FlatStyle.Flat;
            chbIsVerifying.Font = new Font(Project.Project_Font, 8.5F);
            chbIsVerifying.ForeColor = Color.FromArgb(60, 98, 95);
            chbIsVerifying.Location = new Point(294, 3);
            chbIsVerifying.Margin = new Padding(6);
            chbIsVerifying.Name = "chbIsVerifying";
            chbIsVerifying.Padding = new Padding(20, 21, 20, 21);
            chbIsVerifying.Size = new Size(197, 75);
            chbIsVerifying.TabIndex = 66;
            chbIsVerifying.Text = "Is Verifiyng";
            chbIsVerifying.UseVisualStyleBackColor = false;
            // 
            // chbRetryAttempts
            // 
            chbRetryAttempts.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chbRetryAttempts.AutoSize = true;
            chbRetryAttempts.BackColor = Color.Transparent;
            chbRetryAttempts.Checked = true;
            chbRetryAttempts.CheckState = CheckState.Checked;
            chbRetryAttempts.FlatStyle = FlatStyle.Flat;
            chbRetryAttempts.Font = new Font(Project.Project_Font, 8.5F);
            chbRetryAttempts.ForeColor = Color.FromArgb(60, 98, 95);
            chbRetryAttempts.Location = new Point(16, 3);
            chbRetryAttempts.Margin = new Padding(6);
            chbRetryAttempts.Name = "chbRetryAttempts";
            chbRetryAttempts.Padding = new Padding(20, 21, 20, 21);
            chbRetryAttempts.Size = new Size(235, 75);
            chbRetryAttempts.TabIndex = 65;
            chbRetryAttempts.Text = "Retry Attempts";
            chbRetryAttempts.UseVisualStyleBackColor = false;
            // 
            // npRetryAttempts1
            // 
            npRetryAttempts1.EditValue = new decimal(new int[] { 3, 0, 0, 0 });
            npRetryAttempts1.IsLimitation = false;
            npRetryAttempts1.Location = new Point(34, 94);
            npRetryAttempts1.Margin = new Padding(6);
            npRetryAttempts1.Name = "npRetryAttempts1";
            npRetryAttempts1.Properties.Appearance.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            npRetryAttempts1.Properties.Appearance.Options.UseFont = true;
            npRetryAttempts1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npRetryAttempts1.Properties.MaskSettings.Set("mask", "d");
            npRetryAttempts1.Properties.MaxValue = new decimal(new int[] { 5, 0, 0, 0 });
            npRetryAttempts1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npRetryAttempts1.Size = new Size(110, 46);
            npRetryAttempts1.TabIndex = 67;
            // 
            // UcDevicePolicy
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(npRetryAttempts1);
            Controls.Add(pnlEncrypted);
            Controls.Add(chbIsVerifying);
            Controls.Add(chbRetryAttempts);
            Margin = new Padding(5);
            Name = "UcDevicePolicy";
            Size = new Size(1115, 280);
            pnlEncrypted.ResumeLayout(false);
            pnlEncrypted.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)npRetryAttempts1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private PB_Components.PanelPb pnlEncrypted;
        public PB_Components.CheckBoxPb chbEncryption;
        private PB_Components.LabelPb lblDescriptionEncrpted;
        public PB_Components.CheckBoxPb chbIsVerifying;
        public PB_Components.CheckBoxPb chbRetryAttempts;
        private PB_Components.ProgressPanelPb progressPanelPb;
        public PB_Components.NumberPickerPb npRetryAttempts1;
    }
}
