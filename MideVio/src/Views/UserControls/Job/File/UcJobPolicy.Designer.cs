using MideVio.Models.Settings;
using PB_Components;
using System.Drawing;
using System.ComponentModel;

namespace MideVio.Views.UserControls.Job.File
{
    partial class UcJobPolicy
    {
        private readonly ISettingRepository? _settingRepository;
        private readonly BackgroundWorker _bwCheckGeneratedKey;
        private bool _isGeneratedKey;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            lblDescriptionEncrpted = new LabelPb(components);
            pnlEncrypted = new PanelPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            chbEncryption = new CheckBoxPb(components);
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            labelPb2 = new LabelPb(components);
            txtSkipFolders = new TextBoxPb(components);
            labelPb1 = new LabelPb(components);
            chbDontBackupFilesLargerThan = new CheckBoxPb(components);
            chbIsVerifying = new CheckBoxPb(components);
            rbJustSourceDirectory = new RadioButtonPb(components);
            chbRetryAttempts = new CheckBoxPb(components);
            npMegabyte = new NumberPickerPb(components);
            lblMb = new LabelPb(components);
            npRetryAttempts = new NumberPickerPb(components);
            chbBackupObjectsModifiedSince = new CheckBoxPb(components);
            chbBackupObjectsModified = new CheckBoxPb(components);
            chbBackupSystemHiddenFile = new CheckBoxPb(components);
            rbAllDirectoryInSelectedSource = new RadioButtonPb(components);
            tpBackupObjectsModifiedSince = new TimePickerPb(components);
            lblTime = new LabelPb(components);
            lblDate = new LabelPb(components);
            npDaysAgo = new NumberPickerPb(components);
            lblDaysAgo = new LabelPb(components);
            dpBackupObjectsModifiedSince = new DatePickerPb(components);
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            pnlEncrypted.SuspendLayout();
            sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtSkipFolders.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)npMegabyte.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)npRetryAttempts.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)npDaysAgo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // lblDescriptionEncrpted
            // 
            lblDescriptionEncrpted.Appearance.ForeColor = Color.FromArgb(233, 125, 25);
            lblDescriptionEncrpted.Appearance.Options.UseForeColor = true;
            lblDescriptionEncrpted.Enabled = false;
            lblDescriptionEncrpted.Location = new Point(23, 39);
            lblDescriptionEncrpted.Margin = new Padding(3, 4, 3, 4);
            lblDescriptionEncrpted.Name = "lblDescriptionEncrpted";
            lblDescriptionEncrpted.Size = new Size(478, 16);
            lblDescriptionEncrpted.TabIndex = 12;
            lblDescriptionEncrpted.Text = "To encrypt your backup, you need to enable the private key from the setting section";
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
            pnlEncrypted.Location = new Point(6, 392);
            pnlEncrypted.Margin = new Padding(2, 1, 2, 1);
            pnlEncrypted.Name = "pnlEncrypted";
            pnlEncrypted.Size = new Size(673, 64);
            pnlEncrypted.TabIndex = 10;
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
            progressPanelPb.Location = new Point(529, 12);
            progressPanelPb.Margin = new Padding(1);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(127, 43);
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
            chbEncryption.Location = new Point(6, 7);
            chbEncryption.Margin = new Padding(3, 4, 3, 4);
            chbEncryption.Name = "chbEncryption";
            chbEncryption.Padding = new Padding(3, 1, 3, 1);
            chbEncryption.Size = new Size(248, 31);
            chbEncryption.TabIndex = 5;
            chbEncryption.Text = "Encrypted";
            chbEncryption.UseVisualStyleBackColor = false;
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(labelPb2);
            sidePanel1.Controls.Add(txtSkipFolders);
            sidePanel1.Controls.Add(labelPb1);
            sidePanel1.Dock = DockStyle.Top;
            sidePanel1.Location = new Point(0, 291);
            sidePanel1.Margin = new Padding(2, 1, 2, 1);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(691, 96);
            sidePanel1.TabIndex = 8;
            sidePanel1.Text = "sidePanel1";
            // 
            // labelPb2
            // 
            labelPb2.Location = new Point(40, 72);
            labelPb2.Margin = new Padding(3, 4, 3, 4);
            labelPb2.Name = "labelPb2";
            labelPb2.Size = new Size(117, 16);
            labelPb2.TabIndex = 10;
            labelPb2.Text = "Seprated with Coma";
            // 
            // txtSkipFolders
            // 
            txtSkipFolders.EditValue = "";
            txtSkipFolders.IsNumeric = false;
            txtSkipFolders.Location = new Point(29, 29);
            txtSkipFolders.Margin = new Padding(3, 4, 3, 4);
            txtSkipFolders.Name = "txtSkipFolders";
            txtSkipFolders.Properties.Appearance.Font = new Font(Project.Project_Font, 13.5F);
            txtSkipFolders.Properties.Appearance.Options.UseFont = true;
            txtSkipFolders.Size = new Size(627, 32);
            txtSkipFolders.TabIndex = 9;
            // 
            // labelPb1
            // 
            labelPb1.Appearance.Font = new Font(Project.Project_Font, 7.875F, FontStyle.Bold);
            labelPb1.Appearance.Options.UseFont = true;
            labelPb1.Location = new Point(42, 8);
            labelPb1.Margin = new Padding(3, 4, 3, 4);
            labelPb1.Name = "labelPb1";
            labelPb1.Size = new Size(88, 16);
            labelPb1.TabIndex = 8;
            labelPb1.Text = "Skip Folders";
            // 
            // chbDontBackupFilesLargerThan
            // 
            chbDontBackupFilesLargerThan.BackColor = Color.Transparent;
            chbDontBackupFilesLargerThan.FlatStyle = FlatStyle.Flat;
            chbDontBackupFilesLargerThan.Font = new Font(Project.Project_Font, 8.5F);
            chbDontBackupFilesLargerThan.ForeColor = Color.FromArgb(60, 98, 95);
            chbDontBackupFilesLargerThan.Location = new Point(19, 60);
            chbDontBackupFilesLargerThan.Margin = new Padding(3, 4, 3, 4);
            chbDontBackupFilesLargerThan.Name = "chbDontBackupFilesLargerThan";
            chbDontBackupFilesLargerThan.Padding = new Padding(3, 1, 3, 1);
            chbDontBackupFilesLargerThan.Size = new Size(231, 40);
            chbDontBackupFilesLargerThan.TabIndex = 3;
            chbDontBackupFilesLargerThan.Text = "Don't backup files larger than";
            chbDontBackupFilesLargerThan.UseVisualStyleBackColor = false;
            // 
            // chbIsVerifying
            // 
            chbIsVerifying.BackColor = Color.Transparent;
            chbIsVerifying.FlatStyle = FlatStyle.Flat;
            chbIsVerifying.Font = new Font(Project.Project_Font, 8.5F);
            chbIsVerifying.ForeColor = Color.FromArgb(60, 98, 95);
            chbIsVerifying.Location = new Point(19, 241);
            chbIsVerifying.Margin = new Padding(3, 4, 3, 4);
            chbIsVerifying.Name = "chbIsVerifying";
            chbIsVerifying.Padding = new Padding(3, 1, 3, 1);
            chbIsVerifying.Size = new Size(146, 36);
            chbIsVerifying.TabIndex = 6;
            chbIsVerifying.Text = "Is Verifiyng";
            chbIsVerifying.UseVisualStyleBackColor = false;
            // 
            // rbJustSourceDirectory
            // 
            rbJustSourceDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            rbJustSourceDirectory.BackColor = Color.FromArgb(242, 243, 247);
            rbJustSourceDirectory.FlatStyle = FlatStyle.Flat;
            rbJustSourceDirectory.Font = new Font(Project.Project_Font, 8.5F);
            rbJustSourceDirectory.ForeColor = Color.FromArgb(60, 98, 95);
            rbJustSourceDirectory.Location = new Point(19, 12);
            rbJustSourceDirectory.Margin = new Padding(3, 4, 3, 4);
            rbJustSourceDirectory.Name = "rbJustSourceDirectory";
            rbJustSourceDirectory.Padding = new Padding(6, 7, 6, 7);
            rbJustSourceDirectory.Size = new Size(312, 39);
            rbJustSourceDirectory.TabIndex = 1;
            rbJustSourceDirectory.TabStop = true;
            rbJustSourceDirectory.Text = "Just Source Directory";
            rbJustSourceDirectory.UseVisualStyleBackColor = false;
            // 
            // chbRetryAttempts
            // 
            chbRetryAttempts.BackColor = Color.Transparent;
            chbRetryAttempts.Checked = true;
            chbRetryAttempts.CheckState = CheckState.Checked;
            chbRetryAttempts.FlatStyle = FlatStyle.Flat;
            chbRetryAttempts.Font = new Font(Project.Project_Font, 8.5F);
            chbRetryAttempts.ForeColor = Color.FromArgb(60, 98, 95);
            chbRetryAttempts.Location = new Point(19, 151);
            chbRetryAttempts.Margin = new Padding(3, 4, 3, 4);
            chbRetryAttempts.Name = "chbRetryAttempts";
            chbRetryAttempts.Padding = new Padding(3, 1, 3, 1);
            chbRetryAttempts.Size = new Size(146, 36);
            chbRetryAttempts.TabIndex = 7;
            chbRetryAttempts.Text = "Retry Attempts";
            chbRetryAttempts.UseVisualStyleBackColor = false;
            // 
            // npMegabyte
            // 
            npMegabyte.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            npMegabyte.Enabled = false;
            npMegabyte.IsLimitation = false;
            npMegabyte.Location = new Point(51, 101);
            npMegabyte.Margin = new Padding(3, 4, 3, 4);
            npMegabyte.Name = "npMegabyte";
            npMegabyte.Properties.Appearance.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            npMegabyte.Properties.Appearance.Options.UseFont = true;
            npMegabyte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npMegabyte.Properties.MaskSettings.Set("mask", "d");
            npMegabyte.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            npMegabyte.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npMegabyte.RightToLeft = RightToLeft.No;
            npMegabyte.Size = new Size(69, 26);
            npMegabyte.TabIndex = 13;
            // 
            // lblMb
            // 
            lblMb.Enabled = false;
            lblMb.Location = new Point(26, 109);
            lblMb.Margin = new Padding(3, 4, 3, 4);
            lblMb.Name = "lblMb";
            lblMb.Size = new Size(17, 16);
            lblMb.TabIndex = 13;
            lblMb.Text = "MB";
            // 
            // npRetryAttempts
            // 
            npRetryAttempts.EditValue = new decimal(new int[] { 3, 0, 0, 0 });
            npRetryAttempts.IsLimitation = true;
            npRetryAttempts.Location = new Point(25, 196);
            npRetryAttempts.Margin = new Padding(3, 4, 3, 4);
            npRetryAttempts.Name = "npRetryAttempts";
            npRetryAttempts.Properties.Appearance.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            npRetryAttempts.Properties.Appearance.Options.UseFont = true;
            npRetryAttempts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npRetryAttempts.Properties.MaskSettings.Set("mask", "d");
            npRetryAttempts.Properties.MaxValue = new decimal(new int[] { 5, 0, 0, 0 });
            npRetryAttempts.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npRetryAttempts.Size = new Size(55, 26);
            npRetryAttempts.TabIndex = 14;
            // 
            // chbBackupObjectsModifiedSince
            // 
            chbBackupObjectsModifiedSince.BackColor = Color.Transparent;
            chbBackupObjectsModifiedSince.FlatStyle = FlatStyle.Flat;
            chbBackupObjectsModifiedSince.Font = new Font(Project.Project_Font, 8.5F);
            chbBackupObjectsModifiedSince.ForeColor = Color.FromArgb(60, 98, 95);
            chbBackupObjectsModifiedSince.Location = new Point(9, 151);
            chbBackupObjectsModifiedSince.Margin = new Padding(3, 4, 3, 4);
            chbBackupObjectsModifiedSince.Name = "chbBackupObjectsModifiedSince";
            chbBackupObjectsModifiedSince.Padding = new Padding(3, 1, 3, 1);
            chbBackupObjectsModifiedSince.Size = new Size(248, 36);
            chbBackupObjectsModifiedSince.TabIndex = 4;
            chbBackupObjectsModifiedSince.Text = "Backup objects modified since";
            chbBackupObjectsModifiedSince.UseVisualStyleBackColor = false;
            // 
            // chbBackupObjectsModified
            // 
            chbBackupObjectsModified.BackColor = Color.Transparent;
            chbBackupObjectsModified.FlatStyle = FlatStyle.Flat;
            chbBackupObjectsModified.Font = new Font(Project.Project_Font, 8.5F);
            chbBackupObjectsModified.ForeColor = Color.FromArgb(60, 98, 95);
            chbBackupObjectsModified.Location = new Point(9, 60);
            chbBackupObjectsModified.Margin = new Padding(3, 4, 3, 4);
            chbBackupObjectsModified.Name = "chbBackupObjectsModified";
            chbBackupObjectsModified.Padding = new Padding(3, 1, 3, 1);
            chbBackupObjectsModified.Size = new Size(195, 36);
            chbBackupObjectsModified.TabIndex = 2;
            chbBackupObjectsModified.Text = "Backup objects modified";
            chbBackupObjectsModified.UseVisualStyleBackColor = false;
            // 
            // chbBackupSystemHiddenFile
            // 
            chbBackupSystemHiddenFile.BackColor = Color.Transparent;
            chbBackupSystemHiddenFile.Checked = true;
            chbBackupSystemHiddenFile.CheckState = CheckState.Checked;
            chbBackupSystemHiddenFile.FlatStyle = FlatStyle.Flat;
            chbBackupSystemHiddenFile.Font = new Font(Project.Project_Font, 8.5F);
            chbBackupSystemHiddenFile.ForeColor = Color.FromArgb(60, 98, 95);
            chbBackupSystemHiddenFile.Location = new Point(9, 241);
            chbBackupSystemHiddenFile.Margin = new Padding(3, 4, 3, 4);
            chbBackupSystemHiddenFile.Name = "chbBackupSystemHiddenFile";
            chbBackupSystemHiddenFile.Padding = new Padding(3, 1, 3, 1);
            chbBackupSystemHiddenFile.Size = new Size(296, 36);
            chbBackupSystemHiddenFile.TabIndex = 5;
            chbBackupSystemHiddenFile.Text = "Don't Backup system and hidden file";
            chbBackupSystemHiddenFile.UseVisualStyleBackColor = false;
            // 
            // rbAllDirectoryInSelectedSource
            // 
            rbAllDirectoryInSelectedSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            rbAllDirectoryInSelectedSource.BackColor = Color.FromArgb(242, 243, 247);
            rbAllDirectoryInSelectedSource.Checked = true;
            rbAllDirectoryInSelectedSource.FlatStyle = FlatStyle.Flat;
            rbAllDirectoryInSelectedSource.Font = new Font(Project.Project_Font, 8.5F);
            rbAllDirectoryInSelectedSource.ForeColor = Color.FromArgb(60, 98, 95);
            rbAllDirectoryInSelectedSource.Location = new Point(9, 12);
            rbAllDirectoryInSelectedSource.Margin = new Padding(3, 4, 3, 4);
            rbAllDirectoryInSelectedSource.Name = "rbAllDirectoryInSelectedSource";
            rbAllDirectoryInSelectedSource.Padding = new Padding(3, 1, 3, 1);
            rbAllDirectoryInSelectedSource.Size = new Size(308, 39);
            rbAllDirectoryInSelectedSource.TabIndex = 0;
            rbAllDirectoryInSelectedSource.TabStop = true;
            rbAllDirectoryInSelectedSource.Text = "All Directory in selected Source";
            rbAllDirectoryInSelectedSource.UseVisualStyleBackColor = false;
            // 
            // tpBackupObjectsModifiedSince
            // 
            tpBackupObjectsModifiedSince.CustomFormat = "HH:mm";
            tpBackupObjectsModifiedSince.Enabled = false;
            tpBackupObjectsModifiedSince.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            tpBackupObjectsModifiedSince.Format = DateTimePickerFormat.Custom;
            tpBackupObjectsModifiedSince.Location = new Point(230, 196);
            tpBackupObjectsModifiedSince.Margin = new Padding(3, 4, 3, 4);
            tpBackupObjectsModifiedSince.Name = "tpBackupObjectsModifiedSince";
            tpBackupObjectsModifiedSince.ShowUpDown = true;
            tpBackupObjectsModifiedSince.Size = new Size(69, 26);
            tpBackupObjectsModifiedSince.TabIndex = 11;
            // 
            // lblTime
            // 
            lblTime.Enabled = false;
            lblTime.Location = new Point(195, 200);
            lblTime.Margin = new Padding(3, 4, 3, 4);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(29, 16);
            lblTime.TabIndex = 11;
            lblTime.Text = "Time";
            // 
            // lblDate
            // 
            lblDate.Enabled = false;
            lblDate.Location = new Point(13, 200);
            lblDate.Margin = new Padding(3, 4, 3, 4);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(26, 16);
            lblDate.TabIndex = 10;
            lblDate.Text = "Date";
            // 
            // npDaysAgo
            // 
            npDaysAgo.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            npDaysAgo.Enabled = false;
            npDaysAgo.IsLimitation = false;
            npDaysAgo.Location = new Point(9, 101);
            npDaysAgo.Margin = new Padding(3, 4, 3, 4);
            npDaysAgo.Name = "npDaysAgo";
            npDaysAgo.Properties.Appearance.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            npDaysAgo.Properties.Appearance.Options.UseFont = true;
            npDaysAgo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npDaysAgo.Properties.MaskSettings.Set("mask", "d");
            npDaysAgo.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            npDaysAgo.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npDaysAgo.Size = new Size(69, 26);
            npDaysAgo.TabIndex = 11;
            // 
            // lblDaysAgo
            // 
            lblDaysAgo.Enabled = false;
            lblDaysAgo.Location = new Point(88, 108);
            lblDaysAgo.Margin = new Padding(3, 4, 3, 4);
            lblDaysAgo.Name = "lblDaysAgo";
            lblDaysAgo.Size = new Size(53, 16);
            lblDaysAgo.TabIndex = 12;
            lblDaysAgo.Text = "Days Ago";
            // 
            // dpBackupObjectsModifiedSince
            // 
            dpBackupObjectsModifiedSince.CustomFormat = "dd/MM/yyyy";
            dpBackupObjectsModifiedSince.Enabled = false;
            dpBackupObjectsModifiedSince.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            dpBackupObjectsModifiedSince.Format = DateTimePickerFormat.Custom;
            dpBackupObjectsModifiedSince.Location = new Point(46, 196);
            dpBackupObjectsModifiedSince.Margin = new Padding(3, 4, 3, 4);
            dpBackupObjectsModifiedSince.Name = "dpBackupObjectsModifiedSince";
            dpBackupObjectsModifiedSince.ShowUpDown = true;
            dpBackupObjectsModifiedSince.Size = new Size(139, 26);
            dpBackupObjectsModifiedSince.TabIndex = 10;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Top;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Margin = new Padding(3, 4, 3, 4);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(dpBackupObjectsModifiedSince);
            splitContainer1.Panel1.Controls.Add(lblDaysAgo);
            splitContainer1.Panel1.Controls.Add(npDaysAgo);
            splitContainer1.Panel1.Controls.Add(lblDate);
            splitContainer1.Panel1.Controls.Add(lblTime);
            splitContainer1.Panel1.Controls.Add(tpBackupObjectsModifiedSince);
            splitContainer1.Panel1.Controls.Add(rbAllDirectoryInSelectedSource);
            splitContainer1.Panel1.Controls.Add(chbBackupSystemHiddenFile);
            splitContainer1.Panel1.Controls.Add(chbBackupObjectsModified);
            splitContainer1.Panel1.Controls.Add(chbBackupObjectsModifiedSince);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(npRetryAttempts);
            splitContainer1.Panel2.Controls.Add(lblMb);
            splitContainer1.Panel2.Controls.Add(npMegabyte);
            splitContainer1.Panel2.Controls.Add(chbRetryAttempts);
            splitContainer1.Panel2.Controls.Add(rbJustSourceDirectory);
            splitContainer1.Panel2.Controls.Add(chbIsVerifying);
            splitContainer1.Panel2.Controls.Add(chbDontBackupFilesLargerThan);
            splitContainer1.Size = new Size(691, 291);
            splitContainer1.SplitterDistance = 332;
            splitContainer1.SplitterWidth = 3;
            splitContainer1.TabIndex = 9;
            // 
            // UcJobPolicy
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(sidePanel1);
            Controls.Add(pnlEncrypted);
            Controls.Add(splitContainer1);
            Margin = new Padding(3, 4, 3, 4);
            Name = "UcJobPolicy";
            Size = new Size(691, 579);
            pnlEncrypted.ResumeLayout(false);
            pnlEncrypted.PerformLayout();
            sidePanel1.ResumeLayout(false);
            sidePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtSkipFolders.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)npMegabyte.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)npRetryAttempts.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)npDaysAgo.Properties).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private CheckBoxPb checkBoxPb4;
        private DatePickerPb datePickerpb1;
        private LabelPb lblDescriptionEncrpted;
        private PanelPb pnlEncrypted;
        public CheckBoxPb chbEncryption;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        public TextBoxPb txtSkipFolders;
        private LabelPb labelPb1;
        public CheckBoxPb chbDontBackupFilesLargerThan;
        public CheckBoxPb chbIsVerifying;
        public RadioButtonPb rbJustSourceDirectory;
        public CheckBoxPb chbRetryAttempts;
        public NumberPickerPb npMegabyte;
        private LabelPb lblMb;
        public NumberPickerPb npRetryAttempts;
        public CheckBoxPb chbBackupObjectsModifiedSince;
        public CheckBoxPb chbBackupObjectsModified;
        public CheckBoxPb chbBackupSystemHiddenFile;
        public RadioButtonPb rbAllDirectoryInSelectedSource;
        public TimePickerPb tpBackupObjectsModifiedSince;
        private LabelPb lblTime;
        private LabelPb lblDate;
        public NumberPickerPb npDaysAgo;
        private LabelPb lblDaysAgo;
        public DatePickerPb dpBackupObjectsModifiedSince;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private LabelPb labelPb2;
        private ProgressPanelPb progressPanelPb;
    }
}
