namespace MideVio.Views.UserControls.Job.Ippbx
{
    partial class UcIppbxScheduling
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
            this.chbFullBackupScheduling = new PB_Components.CheckBoxPb(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.sidePanelFull = new DevExpress.XtraEditors.SidePanel();
            this.ucJobBaseSchedulingFull = new UcJobBaseScheduling();
            this.cbFullFri = new PB_Components.CheckBoxPb(this.components);
            this.cbFullThu = new PB_Components.CheckBoxPb(this.components);
            this.cbFullWed = new PB_Components.CheckBoxPb(this.components);
            this.cbFullTue = new PB_Components.CheckBoxPb(this.components);
            this.cbFullMon = new PB_Components.CheckBoxPb(this.components);
            this.cbFullSun = new PB_Components.CheckBoxPb(this.components);
            this.cbFullSat = new PB_Components.CheckBoxPb(this.components);
            this.npFullCustomWeek = new PB_Components.NumberPickerPb(this.components);
            this.lblFullWeek = new PB_Components.LabelPb(this.components);
            this.tpFullDuration = new PB_Components.TimePickerPb(this.components);
            this.lblFullDuration = new PB_Components.LabelPb(this.components);
            this.lblFullSelectDays = new PB_Components.LabelPb(this.components);
            this.rbFullCustomWeek = new PB_Components.RadioButtonPb(this.components);
            this.rbFullHourly = new PB_Components.RadioButtonPb(this.components);
            this.rbFullWeekly = new PB_Components.RadioButtonPb(this.components);
            this.rbFullDaily = new PB_Components.RadioButtonPb(this.components);
            this.lblFullInterval = new PB_Components.LabelPb(this.components);
            this.sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            this.sidePanel3 = new DevExpress.XtraEditors.SidePanel();
            this.rbKeepForDay = new PB_Components.RadioButtonPb(this.components);
            this.rbKeepForWeek = new PB_Components.RadioButtonPb(this.components);
            this.npKeepFor = new PB_Components.NumberPickerPb(this.components);
            this.labelPb4 = new PB_Components.LabelPb(this.components);
            this.tpTimeOfJobsExecutions = new PB_Components.TimePickerPb(this.components);
            this.labelPb6 = new PB_Components.LabelPb(this.components);
            this.sidePanel2 = new DevExpress.XtraEditors.SidePanel();
            this.sidePanelDifferential = new DevExpress.XtraEditors.SidePanel();
            this.ucJobBaseSchedulingInc = new UcJobBaseScheduling();
            this.cbPbFri = new PB_Components.CheckBoxPb(this.components);
            this.cbPbThu = new PB_Components.CheckBoxPb(this.components);
            this.cbPbWed = new PB_Components.CheckBoxPb(this.components);
            this.cbPbTue = new PB_Components.CheckBoxPb(this.components);
            this.cbPbMon = new PB_Components.CheckBoxPb(this.components);
            this.cbPbSun = new PB_Components.CheckBoxPb(this.components);
            this.cbPbSat = new PB_Components.CheckBoxPb(this.components);
            this.npPbCoustomWeek = new PB_Components.NumberPickerPb(this.components);
            this.lblIncWeek = new PB_Components.LabelPb(this.components);
            this.tpDuration = new PB_Components.TimePickerPb(this.components);
            this.lblPbDuration = new PB_Components.LabelPb(this.components);
            this.lblIncSelectDays = new PB_Components.LabelPb(this.components);
            this.rbPbCoustomWeek = new PB_Components.RadioButtonPb(this.components);
            this.rbPbHourly = new PB_Components.RadioButtonPb(this.components);
            this.rbPbWeekly = new PB_Components.RadioButtonPb(this.components);
            this.rbPbDaily = new PB_Components.RadioButtonPb(this.components);
            this.PblblInterval = new PB_Components.LabelPb(this.components);
            this.sidePanel5 = new DevExpress.XtraEditors.SidePanel();
            this.sidePanel4 = new DevExpress.XtraEditors.SidePanel();
            this.rbKeepForDayInc = new PB_Components.RadioButtonPb(this.components);
            this.rbKeepForWeekInc = new PB_Components.RadioButtonPb(this.components);
            this.npKeepForInc = new PB_Components.NumberPickerPb(this.components);
            this.labelPb1 = new PB_Components.LabelPb(this.components);
            this.tpTimeOfJobsExecutionsInc = new PB_Components.TimePickerPb(this.components);
            this.labelPb2 = new PB_Components.LabelPb(this.components);
            this.sidePanelDiffrentialChb = new DevExpress.XtraEditors.SidePanel();
            this.chbIncremental = new PB_Components.CheckBoxPb(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.sidePanelFull.SuspendLayout();
            this.ucJobBaseSchedulingFull.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npFullCustomWeek.Properties)).BeginInit();
            this.sidePanel1.SuspendLayout();
            this.sidePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npKeepFor.Properties)).BeginInit();
            this.sidePanel2.SuspendLayout();
            this.sidePanelDifferential.SuspendLayout();
            this.ucJobBaseSchedulingInc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npPbCoustomWeek.Properties)).BeginInit();
            this.sidePanel5.SuspendLayout();
            this.sidePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npKeepForInc.Properties)).BeginInit();
            this.sidePanelDiffrentialChb.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbFullBackupScheduling
            // 
            this.chbFullBackupScheduling.BackColor = System.Drawing.Color.Transparent;
            this.chbFullBackupScheduling.Checked = true;
            this.chbFullBackupScheduling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbFullBackupScheduling.Enabled = false;
            this.chbFullBackupScheduling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbFullBackupScheduling.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.chbFullBackupScheduling.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.chbFullBackupScheduling.Location = new System.Drawing.Point(11, 5);
            this.chbFullBackupScheduling.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbFullBackupScheduling.Name = "chbFullBackupScheduling";
            this.chbFullBackupScheduling.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.chbFullBackupScheduling.Size = new System.Drawing.Size(201, 40);
            this.chbFullBackupScheduling.TabIndex = 0;
            this.chbFullBackupScheduling.Text = "Full Backup Scheduling";
            this.chbFullBackupScheduling.UseVisualStyleBackColor = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.sidePanelFull);
            this.splitContainer1.Panel1.Controls.Add(this.sidePanel1);
            this.splitContainer1.Panel1.Controls.Add(this.sidePanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.sidePanelDifferential);
            this.splitContainer1.Panel2.Controls.Add(this.sidePanel5);
            this.splitContainer1.Panel2.Controls.Add(this.sidePanelDiffrentialChb);
            this.splitContainer1.Size = new System.Drawing.Size(625, 619);
            this.splitContainer1.SplitterDistance = 304;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            // 
            // sidePanelFull
            // 
            this.sidePanelFull.AllowResize = false;
            this.sidePanelFull.Appearance.BackColor = System.Drawing.Color.White;
            this.sidePanelFull.Appearance.Options.UseBackColor = true;
            this.sidePanelFull.BorderThickness = 0;
            this.sidePanelFull.Controls.Add(this.ucJobBaseSchedulingFull);
            this.sidePanelFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanelFull.Location = new System.Drawing.Point(0, 51);
            this.sidePanelFull.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.sidePanelFull.Name = "sidePanelFull";
            this.sidePanelFull.Size = new System.Drawing.Size(304, 384);
            this.sidePanelFull.TabIndex = 3;
            this.sidePanelFull.Text = "sidePanel2";
            // 
            // ucJobBaseSchedulingFull
            // 
            this.ucJobBaseSchedulingFull.AutoScroll = true;
            this.ucJobBaseSchedulingFull.BackColor = System.Drawing.Color.White;
            this.ucJobBaseSchedulingFull.Controls.Add(this.cbFullFri);
            this.ucJobBaseSchedulingFull.Controls.Add(this.cbFullThu);
            this.ucJobBaseSchedulingFull.Controls.Add(this.cbFullWed);
            this.ucJobBaseSchedulingFull.Controls.Add(this.cbFullTue);
            this.ucJobBaseSchedulingFull.Controls.Add(this.cbFullMon);
            this.ucJobBaseSchedulingFull.Controls.Add(this.cbFullSun);
            this.ucJobBaseSchedulingFull.Controls.Add(this.cbFullSat);
            this.ucJobBaseSchedulingFull.Controls.Add(this.npFullCustomWeek);
            this.ucJobBaseSchedulingFull.Controls.Add(this.lblFullWeek);
            this.ucJobBaseSchedulingFull.Controls.Add(this.tpFullDuration);
            this.ucJobBaseSchedulingFull.Controls.Add(this.lblFullDuration);
            this.ucJobBaseSchedulingFull.Controls.Add(this.lblFullSelectDays);
            this.ucJobBaseSchedulingFull.Controls.Add(this.rbFullCustomWeek);
            this.ucJobBaseSchedulingFull.Controls.Add(this.rbFullHourly);
            this.ucJobBaseSchedulingFull.Controls.Add(this.rbFullWeekly);
            this.ucJobBaseSchedulingFull.Controls.Add(this.rbFullDaily);
            this.ucJobBaseSchedulingFull.Controls.Add(this.lblFullInterval);
            this.ucJobBaseSchedulingFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucJobBaseSchedulingFull.Location = new System.Drawing.Point(0, 0);
            this.ucJobBaseSchedulingFull.Margin = new System.Windows.Forms.Padding(5);
            this.ucJobBaseSchedulingFull.Name = "ucJobBaseSchedulingFull";
            this.ucJobBaseSchedulingFull.Size = new System.Drawing.Size(304, 384);
            this.ucJobBaseSchedulingFull.TabIndex = 3;
            // 
            // cbFullFri
            // 
            this.cbFullFri.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbFullFri.Enabled = false;
            this.cbFullFri.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFullFri.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbFullFri.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbFullFri.Location = new System.Drawing.Point(9, 273);
            this.cbFullFri.Name = "cbFullFri";
            this.cbFullFri.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbFullFri.Size = new System.Drawing.Size(90, 52);
            this.cbFullFri.TabIndex = 23;
            this.cbFullFri.Tag = "Friday";
            this.cbFullFri.Text = "Fri";
            this.cbFullFri.UseVisualStyleBackColor = false;
            // 
            // cbFullThu
            // 
            this.cbFullThu.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbFullThu.Enabled = false;
            this.cbFullThu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFullThu.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbFullThu.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbFullThu.Location = new System.Drawing.Point(194, 215);
            this.cbFullThu.Name = "cbFullThu";
            this.cbFullThu.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbFullThu.Size = new System.Drawing.Size(90, 52);
            this.cbFullThu.TabIndex = 22;
            this.cbFullThu.Tag = "Thursday";
            this.cbFullThu.Text = "Thu";
            this.cbFullThu.UseVisualStyleBackColor = false;
            // 
            // cbFullWed
            // 
            this.cbFullWed.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbFullWed.Enabled = false;
            this.cbFullWed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFullWed.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbFullWed.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbFullWed.Location = new System.Drawing.Point(102, 215);
            this.cbFullWed.Name = "cbFullWed";
            this.cbFullWed.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbFullWed.Size = new System.Drawing.Size(90, 52);
            this.cbFullWed.TabIndex = 21;
            this.cbFullWed.Tag = "Wednesday";
            this.cbFullWed.Text = "Wed";
            this.cbFullWed.UseVisualStyleBackColor = false;
            // 
            // cbFullTue
            // 
            this.cbFullTue.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbFullTue.Enabled = false;
            this.cbFullTue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFullTue.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbFullTue.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbFullTue.Location = new System.Drawing.Point(9, 215);
            this.cbFullTue.Name = "cbFullTue";
            this.cbFullTue.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbFullTue.Size = new System.Drawing.Size(90, 52);
            this.cbFullTue.TabIndex = 20;
            this.cbFullTue.Tag = "Tuesday";
            this.cbFullTue.Text = "Tue";
            this.cbFullTue.UseVisualStyleBackColor = false;
            // 
            // cbFullMon
            // 
            this.cbFullMon.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbFullMon.Enabled = false;
            this.cbFullMon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFullMon.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbFullMon.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbFullMon.Location = new System.Drawing.Point(194, 157);
            this.cbFullMon.Name = "cbFullMon";
            this.cbFullMon.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbFullMon.Size = new System.Drawing.Size(90, 52);
            this.cbFullMon.TabIndex = 19;
            this.cbFullMon.Tag = "Monday";
            this.cbFullMon.Text = "Mon";
            this.cbFullMon.UseVisualStyleBackColor = false;
            // 
            // cbFullSun
            // 
            this.cbFullSun.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbFullSun.Enabled = false;
            this.cbFullSun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFullSun.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbFullSun.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbFullSun.Location = new System.Drawing.Point(102, 157);
            this.cbFullSun.Name = "cbFullSun";
            this.cbFullSun.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbFullSun.Size = new System.Drawing.Size(90, 52);
            this.cbFullSun.TabIndex = 18;
            this.cbFullSun.Tag = "Sunday";
            this.cbFullSun.Text = "Sun";
            this.cbFullSun.UseVisualStyleBackColor = false;
            // 
            // cbFullSat
            // 
            this.cbFullSat.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbFullSat.Enabled = false;
            this.cbFullSat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFullSat.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbFullSat.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbFullSat.Location = new System.Drawing.Point(9, 157);
            this.cbFullSat.Name = "cbFullSat";
            this.cbFullSat.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbFullSat.Size = new System.Drawing.Size(90, 52);
            this.cbFullSat.TabIndex = 17;
            this.cbFullSat.Tag = "Saturday";
            this.cbFullSat.Text = "Sat";
            this.cbFullSat.UseVisualStyleBackColor = false;
            // 
            // npFullCustomWeek
            // 
            this.npFullCustomWeek.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.npFullCustomWeek.Enabled = false;
            this.npFullCustomWeek.IsLimitation = false;
            this.npFullCustomWeek.Location = new System.Drawing.Point(199, 344);
            this.npFullCustomWeek.Name = "npFullCustomWeek";
            this.npFullCustomWeek.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.npFullCustomWeek.Properties.Appearance.Options.UseFont = true;
            this.npFullCustomWeek.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.npFullCustomWeek.Properties.MaskSettings.Set("mask", "d");
            this.npFullCustomWeek.Properties.MaxValue = new decimal(new int[] { 52, 0, 0, 0 });
            this.npFullCustomWeek.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.npFullCustomWeek.Size = new System.Drawing.Size(57, 26);
            this.npFullCustomWeek.TabIndex = 16;
            // 
            // lblFullWeek
            // 
            this.lblFullWeek.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.lblFullWeek.Appearance.Options.UseFont = true;
            this.lblFullWeek.Location = new System.Drawing.Point(156, 349);
            this.lblFullWeek.Name = "lblFullWeek";
            this.lblFullWeek.Size = new System.Drawing.Size(36, 17);
            this.lblFullWeek.TabIndex = 15;
            this.lblFullWeek.Text = "Week";
            // 
            // tpFullDuration
            // 
            this.tpFullDuration.CustomFormat = "HH:mm";
            this.tpFullDuration.Enabled = false;
            this.tpFullDuration.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.tpFullDuration.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpFullDuration.Location = new System.Drawing.Point(173, 36);
            this.tpFullDuration.Name = "tpFullDuration";
            this.tpFullDuration.ShowUpDown = true;
            this.tpFullDuration.Size = new System.Drawing.Size(83, 26);
            this.tpFullDuration.TabIndex = 14;
            this.tpFullDuration.Value = new System.DateTime(2025, 2, 11, 1, 0, 0, 0);
            // 
            // lblFullDuration
            // 
            this.lblFullDuration.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.lblFullDuration.Appearance.Options.UseFont = true;
            this.lblFullDuration.Location = new System.Drawing.Point(109, 36);
            this.lblFullDuration.Name = "lblFullDuration";
            this.lblFullDuration.Size = new System.Drawing.Size(54, 17);
            this.lblFullDuration.TabIndex = 13;
            this.lblFullDuration.Text = "Duration";
            // 
            // lblFullSelectDays
            // 
            this.lblFullSelectDays.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.lblFullSelectDays.Appearance.Options.UseFont = true;
            this.lblFullSelectDays.Location = new System.Drawing.Point(22, 134);
            this.lblFullSelectDays.Name = "lblFullSelectDays";
            this.lblFullSelectDays.Size = new System.Drawing.Size(149, 17);
            this.lblFullSelectDays.TabIndex = 6;
            this.lblFullSelectDays.Text = "Select days of the week";
            // 
            // rbFullCustomWeek
            // 
            this.rbFullCustomWeek.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbFullCustomWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbFullCustomWeek.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbFullCustomWeek.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbFullCustomWeek.Location = new System.Drawing.Point(3, 331);
            this.rbFullCustomWeek.Name = "rbFullCustomWeek";
            this.rbFullCustomWeek.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbFullCustomWeek.Size = new System.Drawing.Size(139, 48);
            this.rbFullCustomWeek.TabIndex = 4;
            this.rbFullCustomWeek.Text = "Custom Week";
            this.rbFullCustomWeek.UseVisualStyleBackColor = false;
            // 
            // rbFullHourly
            // 
            this.rbFullHourly.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbFullHourly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbFullHourly.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbFullHourly.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbFullHourly.Location = new System.Drawing.Point(11, 18);
            this.rbFullHourly.Name = "rbFullHourly";
            this.rbFullHourly.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbFullHourly.Size = new System.Drawing.Size(92, 52);
            this.rbFullHourly.TabIndex = 3;
            this.rbFullHourly.Text = "Hourly";
            this.rbFullHourly.UseVisualStyleBackColor = false;
            // 
            // rbFullWeekly
            // 
            this.rbFullWeekly.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbFullWeekly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbFullWeekly.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbFullWeekly.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbFullWeekly.Location = new System.Drawing.Point(109, 76);
            this.rbFullWeekly.Name = "rbFullWeekly";
            this.rbFullWeekly.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbFullWeekly.Size = new System.Drawing.Size(107, 52);
            this.rbFullWeekly.TabIndex = 2;
            this.rbFullWeekly.Text = "Weekly";
            this.rbFullWeekly.UseVisualStyleBackColor = false;
            // 
            // rbFullDaily
            // 
            this.rbFullDaily.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbFullDaily.Checked = true;
            this.rbFullDaily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbFullDaily.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbFullDaily.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbFullDaily.Location = new System.Drawing.Point(9, 76);
            this.rbFullDaily.Name = "rbFullDaily";
            this.rbFullDaily.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbFullDaily.Size = new System.Drawing.Size(90, 52);
            this.rbFullDaily.TabIndex = 1;
            this.rbFullDaily.TabStop = true;
            this.rbFullDaily.Text = "Daily";
            this.rbFullDaily.UseVisualStyleBackColor = false;
            // 
            // lblFullInterval
            // 
            this.lblFullInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFullInterval.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.lblFullInterval.Appearance.Options.UseFont = true;
            this.lblFullInterval.Location = new System.Drawing.Point(22, 0);
            this.lblFullInterval.Name = "lblFullInterval";
            this.lblFullInterval.Size = new System.Drawing.Size(46, 17);
            this.lblFullInterval.TabIndex = 0;
            this.lblFullInterval.Text = "Interval";
            // 
            // sidePanel1
            // 
            this.sidePanel1.AllowResize = false;
            this.sidePanel1.Controls.Add(this.sidePanel3);
            this.sidePanel1.Controls.Add(this.npKeepFor);
            this.sidePanel1.Controls.Add(this.labelPb4);
            this.sidePanel1.Controls.Add(this.tpTimeOfJobsExecutions);
            this.sidePanel1.Controls.Add(this.labelPb6);
            this.sidePanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sidePanel1.Location = new System.Drawing.Point(0, 435);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(304, 184);
            this.sidePanel1.TabIndex = 2;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // sidePanel3
            // 
            this.sidePanel3.AllowResize = false;
            this.sidePanel3.Appearance.BackColor = System.Drawing.Color.White;
            this.sidePanel3.Appearance.Options.UseBackColor = true;
            this.sidePanel3.BorderThickness = 0;
            this.sidePanel3.Controls.Add(this.rbKeepForDay);
            this.sidePanel3.Controls.Add(this.rbKeepForWeek);
            this.sidePanel3.Location = new System.Drawing.Point(83, 87);
            this.sidePanel3.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.sidePanel3.Name = "sidePanel3";
            this.sidePanel3.Size = new System.Drawing.Size(214, 65);
            this.sidePanel3.TabIndex = 111;
            this.sidePanel3.Text = "sidePanel3";
            // 
            // rbKeepForDay
            // 
            this.rbKeepForDay.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbKeepForDay.Checked = true;
            this.rbKeepForDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbKeepForDay.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbKeepForDay.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbKeepForDay.Location = new System.Drawing.Point(11, 5);
            this.rbKeepForDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbKeepForDay.Name = "rbKeepForDay";
            this.rbKeepForDay.Padding = new System.Windows.Forms.Padding(11, 13, 11, 13);
            this.rbKeepForDay.Size = new System.Drawing.Size(90, 57);
            this.rbKeepForDay.TabIndex = 104;
            this.rbKeepForDay.TabStop = true;
            this.rbKeepForDay.Text = "Day";
            this.rbKeepForDay.UseVisualStyleBackColor = false;
            // 
            // rbKeepForWeek
            // 
            this.rbKeepForWeek.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbKeepForWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbKeepForWeek.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbKeepForWeek.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbKeepForWeek.Location = new System.Drawing.Point(110, 5);
            this.rbKeepForWeek.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbKeepForWeek.Name = "rbKeepForWeek";
            this.rbKeepForWeek.Padding = new System.Windows.Forms.Padding(11, 13, 11, 13);
            this.rbKeepForWeek.Size = new System.Drawing.Size(90, 57);
            this.rbKeepForWeek.TabIndex = 105;
            this.rbKeepForWeek.Text = "Week";
            this.rbKeepForWeek.UseVisualStyleBackColor = false;
            // 
            // npKeepFor
            // 
            this.npKeepFor.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.npKeepFor.IsLimitation = false;
            this.npKeepFor.Location = new System.Drawing.Point(8, 114);
            this.npKeepFor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.npKeepFor.Name = "npKeepFor";
            this.npKeepFor.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.npKeepFor.Properties.Appearance.Options.UseFont = true;
            this.npKeepFor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.npKeepFor.Properties.MaskSettings.Set("mask", "d");
            this.npKeepFor.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            this.npKeepFor.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.npKeepFor.Size = new System.Drawing.Size(70, 26);
            this.npKeepFor.TabIndex = 109;
            // 
            // labelPb4
            // 
            this.labelPb4.Location = new System.Drawing.Point(8, 90);
            this.labelPb4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelPb4.Name = "labelPb4";
            this.labelPb4.Size = new System.Drawing.Size(51, 16);
            this.labelPb4.TabIndex = 110;
            this.labelPb4.Text = "Keep For";
            // 
            // tpTimeOfJobsExecutions
            // 
            this.tpTimeOfJobsExecutions.CustomFormat = "HH:mm";
            this.tpTimeOfJobsExecutions.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.tpTimeOfJobsExecutions.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpTimeOfJobsExecutions.Location = new System.Drawing.Point(8, 56);
            this.tpTimeOfJobsExecutions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpTimeOfJobsExecutions.Name = "tpTimeOfJobsExecutions";
            this.tpTimeOfJobsExecutions.ShowUpDown = true;
            this.tpTimeOfJobsExecutions.Size = new System.Drawing.Size(74, 26);
            this.tpTimeOfJobsExecutions.TabIndex = 108;
            // 
            // labelPb6
            // 
            this.labelPb6.Location = new System.Drawing.Point(8, 32);
            this.labelPb6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelPb6.Name = "labelPb6";
            this.labelPb6.Size = new System.Drawing.Size(139, 16);
            this.labelPb6.TabIndex = 107;
            this.labelPb6.Text = "Time Of Jobs Executions";
            // 
            // sidePanel2
            // 
            this.sidePanel2.AllowResize = false;
            this.sidePanel2.Appearance.BackColor = System.Drawing.Color.White;
            this.sidePanel2.Appearance.Options.UseBackColor = true;
            this.sidePanel2.BorderThickness = 0;
            this.sidePanel2.Controls.Add(this.chbFullBackupScheduling);
            this.sidePanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.sidePanel2.Location = new System.Drawing.Point(0, 0);
            this.sidePanel2.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.sidePanel2.Name = "sidePanel2";
            this.sidePanel2.Size = new System.Drawing.Size(304, 51);
            this.sidePanel2.TabIndex = 1;
            this.sidePanel2.Text = "sidePanel2";
            // 
            // sidePanelDifferential
            // 
            this.sidePanelDifferential.AllowResize = false;
            this.sidePanelDifferential.Appearance.BackColor = System.Drawing.Color.White;
            this.sidePanelDifferential.Appearance.Options.UseBackColor = true;
            this.sidePanelDifferential.BorderThickness = 0;
            this.sidePanelDifferential.Controls.Add(this.ucJobBaseSchedulingInc);
            this.sidePanelDifferential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanelDifferential.Location = new System.Drawing.Point(0, 51);
            this.sidePanelDifferential.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.sidePanelDifferential.Name = "sidePanelDifferential";
            this.sidePanelDifferential.Size = new System.Drawing.Size(316, 384);
            this.sidePanelDifferential.TabIndex = 3;
            this.sidePanelDifferential.Text = "sidePanel2";
            this.sidePanelDifferential.Visible = false;
            // 
            // ucJobBaseSchedulingInc
            // 
            this.ucJobBaseSchedulingInc.AutoScroll = true;
            this.ucJobBaseSchedulingInc.BackColor = System.Drawing.Color.White;
            this.ucJobBaseSchedulingInc.Controls.Add(this.cbPbFri);
            this.ucJobBaseSchedulingInc.Controls.Add(this.cbPbThu);
            this.ucJobBaseSchedulingInc.Controls.Add(this.cbPbWed);
            this.ucJobBaseSchedulingInc.Controls.Add(this.cbPbTue);
            this.ucJobBaseSchedulingInc.Controls.Add(this.cbPbMon);
            this.ucJobBaseSchedulingInc.Controls.Add(this.cbPbSun);
            this.ucJobBaseSchedulingInc.Controls.Add(this.cbPbSat);
            this.ucJobBaseSchedulingInc.Controls.Add(this.npPbCoustomWeek);
            this.ucJobBaseSchedulingInc.Controls.Add(this.lblIncWeek);
            this.ucJobBaseSchedulingInc.Controls.Add(this.tpDuration);
            this.ucJobBaseSchedulingInc.Controls.Add(this.lblPbDuration);
            this.ucJobBaseSchedulingInc.Controls.Add(this.lblIncSelectDays);
            this.ucJobBaseSchedulingInc.Controls.Add(this.rbPbCoustomWeek);
            this.ucJobBaseSchedulingInc.Controls.Add(this.rbPbHourly);
            this.ucJobBaseSchedulingInc.Controls.Add(this.rbPbWeekly);
            this.ucJobBaseSchedulingInc.Controls.Add(this.rbPbDaily);
            this.ucJobBaseSchedulingInc.Controls.Add(this.PblblInterval);
            this.ucJobBaseSchedulingInc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucJobBaseSchedulingInc.Location = new System.Drawing.Point(0, 0);
            this.ucJobBaseSchedulingInc.Margin = new System.Windows.Forms.Padding(5);
            this.ucJobBaseSchedulingInc.Name = "ucJobBaseSchedulingInc";
            this.ucJobBaseSchedulingInc.Size = new System.Drawing.Size(316, 384);
            this.ucJobBaseSchedulingInc.TabIndex = 3;
            // 
            // cbPbFri
            // 
            this.cbPbFri.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbPbFri.Enabled = false;
            this.cbPbFri.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbFri.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbFri.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbPbFri.Location = new System.Drawing.Point(9, 273);
            this.cbPbFri.Name = "cbPbFri";
            this.cbPbFri.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbFri.Size = new System.Drawing.Size(90, 52);
            this.cbPbFri.TabIndex = 23;
            this.cbPbFri.Tag = "Friday";
            this.cbPbFri.Text = "Fri";
            this.cbPbFri.UseVisualStyleBackColor = false;
            // 
            // cbPbThu
            // 
            this.cbPbThu.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbPbThu.Enabled = false;
            this.cbPbThu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbThu.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbThu.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbPbThu.Location = new System.Drawing.Point(194, 215);
            this.cbPbThu.Name = "cbPbThu";
            this.cbPbThu.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbThu.Size = new System.Drawing.Size(90, 52);
            this.cbPbThu.TabIndex = 22;
            this.cbPbThu.Tag = "Thursday";
            this.cbPbThu.Text = "Thu";
            this.cbPbThu.UseVisualStyleBackColor = false;
            // 
            // cbPbWed
            // 
            this.cbPbWed.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbPbWed.Enabled = false;
            this.cbPbWed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbWed.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbWed.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbPbWed.Location = new System.Drawing.Point(102, 215);
            this.cbPbWed.Name = "cbPbWed";
            this.cbPbWed.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbWed.Size = new System.Drawing.Size(90, 52);
            this.cbPbWed.TabIndex = 21;
            this.cbPbWed.Tag = "Wednesday";
            this.cbPbWed.Text = "Wed";
            this.cbPbWed.UseVisualStyleBackColor = false;
            // 
            // cbPbTue
            // 
            this.cbPbTue.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbPbTue.Enabled = false;
            this.cbPbTue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbTue.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbTue.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbPbTue.Location = new System.Drawing.Point(9, 215);
            this.cbPbTue.Name = "cbPbTue";
            this.cbPbTue.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbTue.Size = new System.Drawing.Size(90, 52);
            this.cbPbTue.TabIndex = 20;
            this.cbPbTue.Tag = "Tuesday";
            this.cbPbTue.Text = "Tue";
            this.cbPbTue.UseVisualStyleBackColor = false;
            // 
            // cbPbMon
            // 
            this.cbPbMon.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbPbMon.Enabled = false;
            this.cbPbMon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbMon.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbMon.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbPbMon.Location = new System.Drawing.Point(194, 157);
            this.cbPbMon.Name = "cbPbMon";
            this.cbPbMon.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbMon.Size = new System.Drawing.Size(90, 52);
            this.cbPbMon.TabIndex = 19;
            this.cbPbMon.Tag = "Monday";
            this.cbPbMon.Text = "Mon";
            this.cbPbMon.UseVisualStyleBackColor = false;
            // 
            // cbPbSun
            // 
            this.cbPbSun.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbPbSun.Enabled = false;
            this.cbPbSun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbSun.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbSun.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbPbSun.Location = new System.Drawing.Point(102, 157);
            this.cbPbSun.Name = "cbPbSun";
            this.cbPbSun.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbSun.Size = new System.Drawing.Size(90, 52);
            this.cbPbSun.TabIndex = 18;
            this.cbPbSun.Tag = "Sunday";
            this.cbPbSun.Text = "Sun";
            this.cbPbSun.UseVisualStyleBackColor = false;
            // 
            // cbPbSat
            // 
            this.cbPbSat.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.cbPbSat.Enabled = false;
            this.cbPbSat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbSat.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbSat.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.cbPbSat.Location = new System.Drawing.Point(9, 157);
            this.cbPbSat.Name = "cbPbSat";
            this.cbPbSat.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbSat.Size = new System.Drawing.Size(90, 52);
            this.cbPbSat.TabIndex = 17;
            this.cbPbSat.Tag = "Saturday";
            this.cbPbSat.Text = "Sat";
            this.cbPbSat.UseVisualStyleBackColor = false;
            // 
            // npPbCoustomWeek
            // 
            this.npPbCoustomWeek.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.npPbCoustomWeek.Enabled = false;
            this.npPbCoustomWeek.IsLimitation = false;
            this.npPbCoustomWeek.Location = new System.Drawing.Point(199, 344);
            this.npPbCoustomWeek.Name = "npPbCoustomWeek";
            this.npPbCoustomWeek.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.npPbCoustomWeek.Properties.Appearance.Options.UseFont = true;
            this.npPbCoustomWeek.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.npPbCoustomWeek.Properties.MaskSettings.Set("mask", "d");
            this.npPbCoustomWeek.Properties.MaxValue = new decimal(new int[] { 52, 0, 0, 0 });
            this.npPbCoustomWeek.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.npPbCoustomWeek.Size = new System.Drawing.Size(57, 26);
            this.npPbCoustomWeek.TabIndex = 16;
            // 
            // lblIncWeek
            // 
            this.lblIncWeek.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.lblIncWeek.Appearance.Options.UseFont = true;
            this.lblIncWeek.Location = new System.Drawing.Point(156, 349);
            this.lblIncWeek.Name = "lblIncWeek";
            this.lblIncWeek.Size = new System.Drawing.Size(36, 17);
            this.lblIncWeek.TabIndex = 15;
            this.lblIncWeek.Text = "Week";
            // 
            // tpDuration
            // 
            this.tpDuration.CustomFormat = "HH:mm";
            this.tpDuration.Enabled = false;
            this.tpDuration.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.tpDuration.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpDuration.Location = new System.Drawing.Point(173, 36);
            this.tpDuration.Name = "tpDuration";
            this.tpDuration.ShowUpDown = true;
            this.tpDuration.Size = new System.Drawing.Size(83, 26);
            this.tpDuration.TabIndex = 14;
            this.tpDuration.Value = new System.DateTime(2025, 2, 11, 1, 0, 0, 0);
            // 
            // lblPbDuration
            // 
            this.lblPbDuration.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.lblPbDuration.Appearance.Options.UseFont = true;
            this.lblPbDuration.Location = new System.Drawing.Point(109, 36);
            this.lblPbDuration.Name = "lblPbDuration";
            this.lblPbDuration.Size = new System.Drawing.Size(54, 17);
            this.lblPbDuration.TabIndex = 13;
            this.lblPbDuration.Text = "Duration";
            // 
            // lblIncSelectDays
            // 
            this.lblIncSelectDays.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.lblIncSelectDays.Appearance.Options.UseFont = true;
            this.lblIncSelectDays.Location = new System.Drawing.Point(22, 134);
            this.lblIncSelectDays.Name = "lblIncSelectDays";
            this.lblIncSelectDays.Size = new System.Drawing.Size(149, 17);
            this.lblIncSelectDays.TabIndex = 6;
            this.lblIncSelectDays.Text = "Select days of the week";
            // 
            // rbPbCoustomWeek
            // 
            this.rbPbCoustomWeek.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbPbCoustomWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPbCoustomWeek.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbPbCoustomWeek.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbPbCoustomWeek.Location = new System.Drawing.Point(3, 331);
            this.rbPbCoustomWeek.Name = "rbPbCoustomWeek";
            this.rbPbCoustomWeek.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbPbCoustomWeek.Size = new System.Drawing.Size(139, 48);
            this.rbPbCoustomWeek.TabIndex = 4;
            this.rbPbCoustomWeek.Text = "Custom Week";
            this.rbPbCoustomWeek.UseVisualStyleBackColor = false;
            // 
            // rbPbHourly
            // 
            this.rbPbHourly.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbPbHourly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPbHourly.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbPbHourly.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbPbHourly.Location = new System.Drawing.Point(11, 18);
            this.rbPbHourly.Name = "rbPbHourly";
            this.rbPbHourly.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbPbHourly.Size = new System.Drawing.Size(92, 52);
            this.rbPbHourly.TabIndex = 3;
            this.rbPbHourly.Text = "Hourly";
            this.rbPbHourly.UseVisualStyleBackColor = false;
            // 
            // rbPbWeekly
            // 
            this.rbPbWeekly.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbPbWeekly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPbWeekly.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbPbWeekly.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbPbWeekly.Location = new System.Drawing.Point(109, 76);
            this.rbPbWeekly.Name = "rbPbWeekly";
            this.rbPbWeekly.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbPbWeekly.Size = new System.Drawing.Size(107, 52);
            this.rbPbWeekly.TabIndex = 2;
            this.rbPbWeekly.Text = "Weekly";
            this.rbPbWeekly.UseVisualStyleBackColor = false;
            // 
            // rbPbDaily
            // 
            this.rbPbDaily.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbPbDaily.Checked = true;
            this.rbPbDaily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPbDaily.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbPbDaily.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbPbDaily.Location = new System.Drawing.Point(9, 76);
            this.rbPbDaily.Name = "rbPbDaily";
            this.rbPbDaily.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbPbDaily.Size = new System.Drawing.Size(90, 52);
            this.rbPbDaily.TabIndex = 1;
            this.rbPbDaily.TabStop = true;
            this.rbPbDaily.Text = "Daily";
            this.rbPbDaily.UseVisualStyleBackColor = false;
            // 
            // PblblInterval
            // 
            this.PblblInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PblblInterval.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.PblblInterval.Appearance.Options.UseFont = true;
            this.PblblInterval.Location = new System.Drawing.Point(22, 0);
            this.PblblInterval.Name = "PblblInterval";
            this.PblblInterval.Size = new System.Drawing.Size(46, 17);
            this.PblblInterval.TabIndex = 0;
            this.PblblInterval.Text = "Interval";
            // 
            // sidePanel5
            // 
            this.sidePanel5.AllowResize = false;
            this.sidePanel5.Controls.Add(this.sidePanel4);
            this.sidePanel5.Controls.Add(this.npKeepForInc);
            this.sidePanel5.Controls.Add(this.labelPb1);
            this.sidePanel5.Controls.Add(this.tpTimeOfJobsExecutionsInc);
            this.sidePanel5.Controls.Add(this.labelPb2);
            this.sidePanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sidePanel5.Enabled = false;
            this.sidePanel5.Location = new System.Drawing.Point(0, 435);
            this.sidePanel5.Name = "sidePanel5";
            this.sidePanel5.Size = new System.Drawing.Size(316, 184);
            this.sidePanel5.TabIndex = 2;
            this.sidePanel5.Text = "sidePanel5";
            // 
            // sidePanel4
            // 
            this.sidePanel4.AllowResize = false;
            this.sidePanel4.Appearance.BackColor = System.Drawing.Color.White;
            this.sidePanel4.Appearance.Options.UseBackColor = true;
            this.sidePanel4.BorderThickness = 0;
            this.sidePanel4.Controls.Add(this.rbKeepForDayInc);
            this.sidePanel4.Controls.Add(this.rbKeepForWeekInc);
            this.sidePanel4.Location = new System.Drawing.Point(95, 86);
            this.sidePanel4.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.sidePanel4.Name = "sidePanel4";
            this.sidePanel4.Size = new System.Drawing.Size(214, 65);
            this.sidePanel4.TabIndex = 112;
            this.sidePanel4.Text = "sidePanel4";
            // 
            // rbKeepForDayInc
            // 
            this.rbKeepForDayInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbKeepForDayInc.Checked = true;
            this.rbKeepForDayInc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbKeepForDayInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbKeepForDayInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbKeepForDayInc.Location = new System.Drawing.Point(11, 5);
            this.rbKeepForDayInc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbKeepForDayInc.Name = "rbKeepForDayInc";
            this.rbKeepForDayInc.Padding = new System.Windows.Forms.Padding(11, 13, 11, 13);
            this.rbKeepForDayInc.Size = new System.Drawing.Size(90, 57);
            this.rbKeepForDayInc.TabIndex = 104;
            this.rbKeepForDayInc.TabStop = true;
            this.rbKeepForDayInc.Text = "Day";
            this.rbKeepForDayInc.UseVisualStyleBackColor = false;
            // 
            // rbKeepForWeekInc
            // 
            this.rbKeepForWeekInc.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.rbKeepForWeekInc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbKeepForWeekInc.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbKeepForWeekInc.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.rbKeepForWeekInc.Location = new System.Drawing.Point(110, 5);
            this.rbKeepForWeekInc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbKeepForWeekInc.Name = "rbKeepForWeekInc";
            this.rbKeepForWeekInc.Padding = new System.Windows.Forms.Padding(11, 13, 11, 13);
            this.rbKeepForWeekInc.Size = new System.Drawing.Size(90, 57);
            this.rbKeepForWeekInc.TabIndex = 105;
            this.rbKeepForWeekInc.Text = "Week";
            this.rbKeepForWeekInc.UseVisualStyleBackColor = false;
            // 
            // npKeepForInc
            // 
            this.npKeepForInc.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.npKeepForInc.IsLimitation = false;
            this.npKeepForInc.Location = new System.Drawing.Point(7, 116);
            this.npKeepForInc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.npKeepForInc.Name = "npKeepForInc";
            this.npKeepForInc.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.npKeepForInc.Properties.Appearance.Options.UseFont = true;
            this.npKeepForInc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.npKeepForInc.Properties.MaskSettings.Set("mask", "d");
            this.npKeepForInc.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            this.npKeepForInc.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.npKeepForInc.Size = new System.Drawing.Size(70, 26);
            this.npKeepForInc.TabIndex = 110;
            // 
            // labelPb1
            // 
            this.labelPb1.Location = new System.Drawing.Point(7, 92);
            this.labelPb1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelPb1.Name = "labelPb1";
            this.labelPb1.Size = new System.Drawing.Size(51, 16);
            this.labelPb1.TabIndex = 111;
            this.labelPb1.Text = "Keep For";
            // 
            // tpTimeOfJobsExecutionsInc
            // 
            this.tpTimeOfJobsExecutionsInc.CustomFormat = "HH:mm";
            this.tpTimeOfJobsExecutionsInc.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.tpTimeOfJobsExecutionsInc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpTimeOfJobsExecutionsInc.Location = new System.Drawing.Point(7, 58);
            this.tpTimeOfJobsExecutionsInc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpTimeOfJobsExecutionsInc.Name = "tpTimeOfJobsExecutionsInc";
            this.tpTimeOfJobsExecutionsInc.ShowUpDown = true;
            this.tpTimeOfJobsExecutionsInc.Size = new System.Drawing.Size(74, 26);
            this.tpTimeOfJobsExecutionsInc.TabIndex = 109;
            // 
            // labelPb2
            // 
            this.labelPb2.Location = new System.Drawing.Point(7, 34);
            this.labelPb2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelPb2.Name = "labelPb2";
            this.labelPb2.Size = new System.Drawing.Size(139, 16);
            this.labelPb2.TabIndex = 108;
            this.labelPb2.Text = "Time Of Jobs Executions";
            // 
            // sidePanelDiffrentialChb
            // 
            this.sidePanelDiffrentialChb.AllowResize = false;
            this.sidePanelDiffrentialChb.Appearance.BackColor = System.Drawing.Color.White;
            this.sidePanelDiffrentialChb.Appearance.Options.UseBackColor = true;
            this.sidePanelDiffrentialChb.BorderThickness = 0;
            this.sidePanelDiffrentialChb.Controls.Add(this.chbIncremental);
            this.sidePanelDiffrentialChb.Dock = System.Windows.Forms.DockStyle.Top;
            this.sidePanelDiffrentialChb.Location = new System.Drawing.Point(0, 0);
            this.sidePanelDiffrentialChb.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.sidePanelDiffrentialChb.Name = "sidePanelDiffrentialChb";
            this.sidePanelDiffrentialChb.Size = new System.Drawing.Size(316, 51);
            this.sidePanelDiffrentialChb.TabIndex = 0;
            this.sidePanelDiffrentialChb.Text = "sidePanel1";
            this.sidePanelDiffrentialChb.Visible = false;
            // 
            // chbIncremental
            // 
            this.chbIncremental.BackColor = System.Drawing.Color.Transparent;
            this.chbIncremental.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbIncremental.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.chbIncremental.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.chbIncremental.Location = new System.Drawing.Point(2, 5);
            this.chbIncremental.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbIncremental.Name = "chbIncremental";
            this.chbIncremental.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.chbIncremental.Size = new System.Drawing.Size(313, 40);
            this.chbIncremental.TabIndex = 2;
            this.chbIncremental.Text = "Incremental Scheduling For Monitor Backup";
            this.chbIncremental.UseVisualStyleBackColor = false;
            // 
            // UcIppbxScheduling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UcIppbxScheduling";
            this.Size = new System.Drawing.Size(625, 619);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.sidePanelFull.ResumeLayout(false);
            this.ucJobBaseSchedulingFull.ResumeLayout(false);
            this.ucJobBaseSchedulingFull.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npFullCustomWeek.Properties)).EndInit();
            this.sidePanel1.ResumeLayout(false);
            this.sidePanel1.PerformLayout();
            this.sidePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.npKeepFor.Properties)).EndInit();
            this.sidePanel2.ResumeLayout(false);
            this.sidePanelDifferential.ResumeLayout(false);
            this.ucJobBaseSchedulingInc.ResumeLayout(false);
            this.ucJobBaseSchedulingInc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npPbCoustomWeek.Properties)).EndInit();
            this.sidePanel5.ResumeLayout(false);
            this.sidePanel5.PerformLayout();
            this.sidePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.npKeepForInc.Properties)).EndInit();
            this.sidePanelDiffrentialChb.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        public PB_Components.CheckBoxPb chbFullBackupScheduling;
        public PB_Components.RadioButtonPb rbWeekly;
        public PB_Components.CheckBoxPb chbIncremental;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        public DevExpress.XtraEditors.SidePanel sidePanelDiffrentialChb;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private DevExpress.XtraEditors.SidePanel sidePanel5;
        private DevExpress.XtraEditors.SidePanel sidePanelFull;
        public UcJobBaseScheduling ucJobBaseSchedulingFull;
        private PB_Components.CheckBoxPb cbFullFri;
        private PB_Components.CheckBoxPb cbFullThu;
        private PB_Components.CheckBoxPb cbFullWed;
        private PB_Components.CheckBoxPb cbFullTue;
        private PB_Components.CheckBoxPb cbFullMon;
        private PB_Components.CheckBoxPb cbFullSun;
        private PB_Components.CheckBoxPb cbFullSat;
        private PB_Components.NumberPickerPb npFullCustomWeek;
        private PB_Components.LabelPb lblFullWeek;
        private PB_Components.TimePickerPb tpFullDuration;
        private PB_Components.LabelPb lblFullDuration;
        private PB_Components.LabelPb lblFullSelectDays;
        private PB_Components.RadioButtonPb rbFullCustomWeek;
        private PB_Components.RadioButtonPb rbFullHourly;
        private PB_Components.RadioButtonPb rbFullWeekly;
        private PB_Components.RadioButtonPb rbFullDaily;
        private PB_Components.LabelPb lblFullInterval;
        private DevExpress.XtraEditors.SidePanel sidePanel3;
        public PB_Components.RadioButtonPb rbKeepForDay;
        public PB_Components.RadioButtonPb rbKeepForWeek;
        public PB_Components.NumberPickerPb npKeepFor;
        public PB_Components.LabelPb labelPb4;
        public PB_Components.TimePickerPb tpTimeOfJobsExecutions;
        private PB_Components.LabelPb labelPb6;
        public DevExpress.XtraEditors.SidePanel sidePanelDifferential;
        public UcJobBaseScheduling ucJobBaseSchedulingInc;
        private PB_Components.CheckBoxPb cbPbFri;
        private PB_Components.CheckBoxPb cbPbThu;
        private PB_Components.CheckBoxPb cbPbWed;
        private PB_Components.CheckBoxPb cbPbTue;
        private PB_Components.CheckBoxPb cbPbMon;
        private PB_Components.CheckBoxPb cbPbSun;
        private PB_Components.CheckBoxPb cbPbSat;
        private PB_Components.NumberPickerPb npPbCoustomWeek;
        private PB_Components.LabelPb lblIncWeek;
        private PB_Components.TimePickerPb tpDuration;
        private PB_Components.LabelPb lblPbDuration;
        private PB_Components.LabelPb lblIncSelectDays;
        private PB_Components.RadioButtonPb rbPbCoustomWeek;
        private PB_Components.RadioButtonPb rbPbHourly;
        private PB_Components.RadioButtonPb rbPbWeekly;
        private PB_Components.RadioButtonPb rbPbDaily;
        private PB_Components.LabelPb PblblInterval;
        private DevExpress.XtraEditors.SidePanel sidePanel4;
        public PB_Components.RadioButtonPb rbKeepForDayInc;
        public PB_Components.RadioButtonPb rbKeepForWeekInc;
        public PB_Components.NumberPickerPb npKeepForInc;
        public PB_Components.LabelPb labelPb1;
        public PB_Components.TimePickerPb tpTimeOfJobsExecutionsInc;
        public PB_Components.LabelPb labelPb2;
    }
}
