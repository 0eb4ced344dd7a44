using PB_Components;

namespace MideVio.Views.UserControls.Job.Database.MySql
{
    partial class UcMySqlDatabasePolicy
    {
        private System.ComponentModel.IContainer components;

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
            chlbDatabases = new PB_Components.CheckedListBoxPb(components);
            chbRetryAttempts = new PB_Components.CheckBoxPb(components);
            chbIsVerifying = new PB_Components.CheckBoxPb(components);
            pnlEncrypted = new PB_Components.PanelPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            chbEncryption = new PB_Components.CheckBoxPb(components);
            lblDescriptionEncrpted = new PB_Components.LabelPb(components);
            npRetryAttempts1 = new PB_Components.NumberPickerPb(components);
            ((System.ComponentModel.ISupportInitialize)chlbDatabases).BeginInit();
            pnlEncrypted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)npRetryAttempts1.Properties).BeginInit();
            SuspendLayout();
            // 
            // chlbDatabases
            // 
            chlbDatabases.CheckOnClick = true;
            chlbDatabases.Dock = DockStyle.Top;
            chlbDatabases.Location = new Point(0, 0);
            chlbDatabases.Margin = new Padding(6);
            chlbDatabases.Name = "chlbDatabases";
            chlbDatabases.SelectionMode = SelectionMode.None;
            chlbDatabases.Size = new Size(1110, 267);
            chlbDatabases.TabIndex = 1;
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
            chbRetryAttempts.Location = new Point(20, 278);
            chbRetryAttempts.Margin = new Padding(6);
            chbRetryAttempts.Name = "chbRetryAttempts";
            chbRetryAttempts.Padding = new Padding(20, 21, 20, 21);
            chbRetryAttempts.Size = new Size(235, 75);
            chbRetryAttempts.TabIndex = 2;
            chbRetryAttempts.Text = "Retry Attempts";
            chbRetryAttempts.UseVisualStyleBackColor = false;
            // 
            // chbIsVerifying
            // 
            chbIsVerifying.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chbIsVerifying.AutoSize = true;
            chbIsVerifying.BackColor = Color.Transparent;
            chbIsVerifying.FlatStyle = FlatStyle.Flat;
            chbIsVerifying.Font = new Font(Project.Project_Font, 8.5F);
            chbIsVerifying.ForeColor = Color.FromArgb(60, 98, 95);
            chbIsVerifying.Location = new Point(297, 278);
            chbIsVerifying.Margin = new Padding(6);
            chbIsVerifying.Name = "chbIsVerifying";
            chbIsVerifying.Padding = new Padding(20, 21, 20, 21);
            chbIsVerifying.Size = new Size(197, 75);
            chbIsVerifying.TabIndex = 3;
            chbIsVerifying.Text = "Is Verifiyng";
            chbIsVerifying.UseVisualStyleBackColor = false;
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
            pnlEncrypted.Location = new Point(6, 434);
            pnlEncrypted.Name = "pnlEncrypted";
            pnlEncrypted.Size = new Size(1090, 102);
            pnlEncrypted.TabIndex = 11;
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
            progressPanelPb.Location = new Point(873, 19);
            progressPanelPb.Margin = new Padding(2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(199, 68);
            progressPanelPb.TabIndex = 29;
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
            // npRetryAttempts1
            // 
            npRetryAttempts1.EditValue = new decimal(new int[] { 3, 0, 0, 0 });
            npRetryAttempts1.IsLimitation = false;
            npRetryAttempts1.Location = new Point(37, 370);
            npRetryAttempts1.Margin = new Padding(6);
            npRetryAttempts1.Name = "npRetryAttempts1";
            npRetryAttempts1.Properties.Appearance.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            npRetryAttempts1.Properties.Appearance.Options.UseFont = true;
            npRetryAttempts1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npRetryAttempts1.Properties.MaskSettings.Set("mask", "d");
            npRetryAttempts1.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            npRetryAttempts1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npRetryAttempts1.Size = new Size(110, 46);
            npRetryAttempts1.TabIndex = 6;
            // 
            // UcMySqlDatabasePolicy
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(npRetryAttempts1);
            Controls.Add(pnlEncrypted);
            Controls.Add(chbIsVerifying);
            Controls.Add(chbRetryAttempts);
            Controls.Add(chlbDatabases);
            Margin = new Padding(6);
            Name = "UcMySqlDatabasePolicy";
            Size = new Size(1110, 550);
            ((System.ComponentModel.ISupportInitialize)chlbDatabases).EndInit();
            pnlEncrypted.ResumeLayout(false);
            pnlEncrypted.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)npRetryAttempts1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public PB_Components.CheckedListBoxPb chlbDatabases;
        public PB_Components.CheckBoxPb chbRetryAttempts;
        public PB_Components.CheckBoxPb chbIsVerifying;
        private PB_Components.PanelPb pnlEncrypted;
        public PB_Components.CheckBoxPb chbEncryption;
        private PB_Components.LabelPb lblDescriptionEncrpted;
        private PB_Components.ProgressPanelPb progressPanelPb;
        public PB_Components.NumberPickerPb npRetryAttempts1;
    }
}
