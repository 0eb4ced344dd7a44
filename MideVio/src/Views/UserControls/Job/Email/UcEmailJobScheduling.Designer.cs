namespace MideVio.Views.UserControls.Job.Email
{
    partial class UcEmailJobScheduling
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
            chbFullBackupScheduling = new PB_Components.CheckBoxPb(components);
            splitContainer1 = new SplitContainer();
            sidePanel2 = new DevExpress.XtraEditors.SidePanel();
            npKeepForInc1 = new PB_Components.NumberPickerPb(components);
            sidePanel4 = new DevExpress.XtraEditors.SidePanel();
            rbKeepForDayInc = new PB_Components.RadioButtonPb(components);
            rbKeepForWeekInc = new PB_Components.RadioButtonPb(components);
            labelPb1 = new PB_Components.LabelPb(components);
            tpTimeOfJobsExecutionsInc = new PB_Components.TimePickerPb(components);
            labelPb2 = new PB_Components.LabelPb(components);
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            chbIncremental = new PB_Components.CheckBoxPb(components);
            sidePanel5 = new DevExpress.XtraEditors.SidePanel();
            sidePanel6 = new DevExpress.XtraEditors.SidePanel();
            npKeepFor1 = new PB_Components.NumberPickerPb(components);
            sidePanel3 = new DevExpress.XtraEditors.SidePanel();
            rbKeepForDay = new PB_Components.RadioButtonPb(components);
            rbKeepForWeek = new PB_Components.RadioButtonPb(components);
            labelPb4 = new PB_Components.LabelPb(components);
            tpTimeOfJobsExecutions = new PB_Components.TimePickerPb(components);
            labelPb6 = new PB_Components.LabelPb(components);
            sidePanelIncremantal = new DevExpress.XtraEditors.SidePanel();
            ucJobBaseSchedulingInc = new UcJobBaseScheduling();
            cbPbFri = new PB_Components.CheckBoxPb(components);
            cbPbThu = new PB_Components.CheckBoxPb(components);
            cbPbWed = new PB_Components.CheckBoxPb(components);
            cbPbTue = new PB_Components.CheckBoxPb(components);
            cbPbMon = new PB_Components.CheckBoxPb(components);
            cbPbSun = new PB_Components.CheckBoxPb(components);
            cbPbSat = new PB_Components.CheckBoxPb(components);
            npPbCoustomWeek = new PB_Components.NumberPickerPb(components);
            object_f19a7961_ca52_4e18_ba49_d7217dddfbe1 = new PB_Components.LabelPb(components);
            tpDuration = new PB_Components.TimePickerPb(components);
            lblPbDuration = new PB_Components.LabelPb(components);
            object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6 = new PB_Components.LabelPb(components);
            rbPbCoustomWeek = new PB_Components.RadioButtonPb(components);
            rbPbHourly = new PB_Components.RadioButtonPb(components);
            rbPbWeekly = new PB_Components.RadioButtonPb(components);
            rbPbDaily = new PB_Components.RadioButtonPb(components);
            PblblInterval = new PB_Components.LabelPb(components);
            sidePanelFull = new DevExpress.XtraEditors.SidePanel();
            ucJobBaseSchedulingFull = new UcJobBaseScheduling();
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb = new PB_Components.CheckBoxPb(components);
            object_d2f8c414_8498_4aad_a88a_869696f94018 = new PB_Components.CheckBoxPb(components);
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a = new PB_Components.CheckBoxPb(components);
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235 = new PB_Components.CheckBoxPb(components);
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb = new PB_Components.CheckBoxPb(components);
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9 = new PB_Components.CheckBoxPb(components);
            object_9c877144_119c_4262_986e_db6d32f17d0e = new PB_Components.CheckBoxPb(components);
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5 = new PB_Components.NumberPickerPb(components);
            object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d = new PB_Components.LabelPb(components);
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e = new PB_Components.TimePickerPb(components);
            object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29 = new PB_Components.LabelPb(components);
            object_5c7ae7ed_57be_470a_8560_ca4fddd53790 = new PB_Components.LabelPb(components);
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6 = new PB_Components.RadioButtonPb(components);
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c = new PB_Components.RadioButtonPb(components);
            object_45e8656c_88fd_442e_834a_2f352836e0f1 = new PB_Components.RadioButtonPb(components);
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490 = new PB_Components.RadioButtonPb(components);
            object_94876b58_be7b_4748_a2f6_233e0406807b = new PB_Components.LabelPb(components);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            sidePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)npKeepForInc1.Properties).BeginInit();
            sidePanel4.SuspendLayout();
            sidePanel1.SuspendLayout();
            sidePanel5.SuspendLayout();
            sidePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)npKeepFor1.Properties).BeginInit();
            sidePanel3.SuspendLayout();
            sidePanelIncremantal.SuspendLayout();
            ucJobBaseSchedulingInc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)npPbCoustomWeek.Properties).BeginInit();
            sidePanelFull.SuspendLayout();
            ucJobBaseSchedulingFull.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Properties).BeginInit();
            SuspendLayout();
            // 
            // chbFullBackupScheduling
            // 
            chbFullBackupScheduling.BackColor = Color.Transparent;
            chbFullBackupScheduling.Checked = true;
            chbFullBackupScheduling.CheckState = CheckState.Checked;
            chbFullBackupScheduling.Enabled = false;
            chbFullBackupScheduling.FlatStyle = FlatStyle.Flat;
            chbFullBackupScheduling.Font = new Font(Project.Project_Font, 8.5F);
            chbFullBackupScheduling.ForeColor = Color.FromArgb(60, 98, 95);
            chbFullBackupScheduling.Location = new Point(11, 5);
            chbFullBackupScheduling.Margin = new Padding(4);
            chbFullBackupScheduling.Name = "chbFullBackupScheduling";
            chbFullBackupScheduling.Padding = new Padding(6);
            chbFullBackupScheduling.Size = new Size(201, 39);
            chbFullBackupScheduling.TabIndex = 0;
            chbFullBackupScheduling.Text = "Full Backup Scheduling";
            chbFullBackupScheduling.UseVisualStyleBackColor = false;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Margin = new Padding(4);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(sidePanel5);
            splitContainer1.Panel1.Controls.Add(sidePanelFull);
            splitContainer1.Panel1.Controls.Add(sidePanel2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(sidePanelIncremantal);
            splitContainer1.Panel2.Controls.Add(sidePanel6);
            splitContainer1.Panel2.Controls.Add(sidePanel1);
            splitContainer1.Size = new Size(625, 586);
            splitContainer1.SplitterDistance = 304;
            splitContainer1.TabIndex = 2;
            // 
            // sidePanel2
            // 
            sidePanel2.AllowResize = false;
            sidePanel2.BorderThickness = 0;
            sidePanel2.Controls.Add(chbFullBackupScheduling);
            sidePanel2.Dock = DockStyle.Top;
            sidePanel2.Location = new Point(0, 0);
            sidePanel2.Margin = new Padding(2);
            sidePanel2.Name = "sidePanel2";
            sidePanel2.Size = new Size(304, 51);
            sidePanel2.TabIndex = 1;
            sidePanel2.Text = "sidePanel2";
            // 
            // npKeepForInc1
            // 
            npKeepForInc1.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            npKeepForInc1.IsLimitation = false;
            npKeepForInc1.Location = new Point(11, 81);
            npKeepForInc1.Margin = new Padding(4);
            npKeepForInc1.Name = "npKeepForInc1";
            npKeepForInc1.Properties.Appearance.Font = new Font(Project.Project_Font, 10.2F, FontStyle.Bold, GraphicsUnit.Pixel);
            npKeepForInc1.Properties.Appearance.Options.UseFont = true;
            npKeepForInc1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npKeepForInc1.Properties.MaskSettings.Set("mask", "d");
            npKeepForInc1.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            npKeepForInc1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npKeepForInc1.Size = new Size(68, 26);
            npKeepForInc1.TabIndex = 102;
            // 
            // sidePanel4
            // 
            sidePanel4.AllowResize = false;
            sidePanel4.BorderThickness = 0;
            sidePanel4.Controls.Add(rbKeepForDayInc);
            sidePanel4.Controls.Add(rbKeepForWeekInc);
            sidePanel4.Location = new Point(99, 57);
            sidePanel4.Margin = new Padding(2);
            sidePanel4.Name = "sidePanel4";
            sidePanel4.Size = new Size(214, 66);
            sidePanel4.TabIndex = 107;
            sidePanel4.Text = "sidePanel4";
            // 
            // rbKeepForDayInc
            // 
            rbKeepForDayInc.BackColor = Color.FromArgb(242, 243, 247);
            rbKeepForDayInc.Checked = true;
            rbKeepForDayInc.FlatStyle = FlatStyle.Flat;
            rbKeepForDayInc.Font = new Font(Project.Project_Font, 8.5F);
            rbKeepForDayInc.ForeColor = Color.FromArgb(60, 98, 95);
            rbKeepForDayInc.Location = new Point(12, 5);
            rbKeepForDayInc.Margin = new Padding(4);
            rbKeepForDayInc.Name = "rbKeepForDayInc";
            rbKeepForDayInc.Padding = new Padding(12, 13, 12, 13);
            rbKeepForDayInc.Size = new Size(90, 57);
            rbKeepForDayInc.TabIndex = 104;
            rbKeepForDayInc.TabStop = true;
            rbKeepForDayInc.Text = "Day";
            rbKeepForDayInc.UseVisualStyleBackColor = false;
            // 
            // rbKeepForWeekInc
            // 
            rbKeepForWeekInc.BackColor = Color.FromArgb(242, 243, 247);
            rbKeepForWeekInc.FlatStyle = FlatStyle.Flat;
            rbKeepForWeekInc.Font = new Font(Project.Project_Font, 8.5F);
            rbKeepForWeekInc.ForeColor = Color.FromArgb(60, 98, 95);
            rbKeepForWeekInc.Location = new Point(110, 5);
            rbKeepForWeekInc.Margin = new Padding(4);
            rbKeepForWeekInc.Name = "rbKeepForWeekInc";
            rbKeepForWeekInc.Padding = new Padding(12, 13, 12, 13);
            rbKeepForWeekInc.Size = new Size(100, 57);
            rbKeepForWeekInc.TabIndex = 105;
            rbKeepForWeekInc.Text = "Week";
            rbKeepForWeekInc.UseVisualStyleBackColor = false;
            // 
            // labelPb1
            // 
            labelPb1.Location = new Point(4, 61);
            labelPb1.Margin = new Padding(4);
            labelPb1.Name = "labelPb1";
            labelPb1.Size = new Size(51, 16);
            labelPb1.TabIndex = 103;
            labelPb1.Text = "Keep For";
            // 
            // tpTimeOfJobsExecutionsInc
            // 
            tpTimeOfJobsExecutionsInc.CustomFormat = "HH:mm";
            tpTimeOfJobsExecutionsInc.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            tpTimeOfJobsExecutionsInc.Format = DateTimePickerFormat.Time;
            tpTimeOfJobsExecutionsInc.Location = new Point(11, 29);
            tpTimeOfJobsExecutionsInc.Margin = new Padding(4);
            tpTimeOfJobsExecutionsInc.Name = "tpTimeOfJobsExecutionsInc";
            tpTimeOfJobsExecutionsInc.ShowUpDown = true;
            tpTimeOfJobsExecutionsInc.Size = new Size(74, 26);
            tpTimeOfJobsExecutionsInc.TabIndex = 101;
            // 
            // labelPb2
            // 
            labelPb2.Location = new Point(4, 5);
            labelPb2.Margin = new Padding(4);
            labelPb2.Name = "labelPb2";
            labelPb2.Size = new Size(139, 16);
            labelPb2.TabIndex = 100;
            labelPb2.Text = "Time Of Jobs Executions";
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(chbIncremental);
            sidePanel1.Dock = DockStyle.Top;
            sidePanel1.Location = new Point(0, 0);
            sidePanel1.Margin = new Padding(2);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(317, 51);
            sidePanel1.TabIndex = 0;
            sidePanel1.Text = "sidePanel1";
            // 
            // chbIncremental
            // 
            chbIncremental.BackColor = Color.Transparent;
            chbIncremental.FlatStyle = FlatStyle.Flat;
            chbIncremental.Font = new Font(Project.Project_Font, 8.5F);
            chbIncremental.ForeColor = Color.FromArgb(60, 98, 95);
            chbIncremental.Location = new Point(4, 5);
            chbIncremental.Margin = new Padding(4);
            chbIncremental.Name = "chbIncremental";
            chbIncremental.Padding = new Padding(6);
            chbIncremental.Size = new Size(201, 39);
            chbIncremental.TabIndex = 2;
            chbIncremental.Text = "Incremental Scheduling";
            chbIncremental.UseVisualStyleBackColor = false;
            // 
            // sidePanel5
            // 
            sidePanel5.AllowResize = false;
            sidePanel5.Controls.Add(npKeepFor1);
            sidePanel5.Controls.Add(sidePanel3);
            sidePanel5.Controls.Add(labelPb4);
            sidePanel5.Controls.Add(tpTimeOfJobsExecutions);
            sidePanel5.Controls.Add(labelPb6);
            sidePanel5.Dock = DockStyle.Bottom;
            sidePanel5.Location = new Point(0, 442);
            sidePanel5.Name = "sidePanel5";
            sidePanel5.Size = new Size(304, 144);
            sidePanel5.TabIndex = 2;
            sidePanel5.Text = "sidePanel5";
            // 
            // sidePanel6
            // 
            sidePanel6.AllowResize = false;
            sidePanel6.Controls.Add(labelPb2);
            sidePanel6.Controls.Add(npKeepForInc1);
            sidePanel6.Controls.Add(tpTimeOfJobsExecutionsInc);
            sidePanel6.Controls.Add(sidePanel4);
            sidePanel6.Controls.Add(labelPb1);
            sidePanel6.Dock = DockStyle.Bottom;
            sidePanel6.Enabled = false;
            sidePanel6.Location = new Point(0, 442);
            sidePanel6.Name = "sidePanel6";
            sidePanel6.Size = new Size(317, 144);
            sidePanel6.TabIndex = 2;
            sidePanel6.Text = "sidePanel6";
            // 
            // npKeepFor1
            // 
            npKeepFor1.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            npKeepFor1.IsLimitation = false;
            npKeepFor1.Location = new Point(7, 91);
            npKeepFor1.Margin = new Padding(4);
            npKeepFor1.Name = "npKeepFor1";
            npKeepFor1.Properties.Appearance.Font = new Font(Project.Project_Font, 10.2F, FontStyle.Bold, GraphicsUnit.Pixel);
            npKeepFor1.Properties.Appearance.Options.UseFont = true;
            npKeepFor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npKeepFor1.Properties.MaskSettings.Set("mask", "d");
            npKeepFor1.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            npKeepFor1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npKeepFor1.Size = new Size(68, 26);
            npKeepFor1.TabIndex = 112;
            // 
            // sidePanel3
            // 
            sidePanel3.AllowResize = false;
            sidePanel3.BorderThickness = 0;
            sidePanel3.Controls.Add(rbKeepForDay);
            sidePanel3.Controls.Add(rbKeepForWeek);
            sidePanel3.Location = new Point(81, 65);
            sidePanel3.Margin = new Padding(2);
            sidePanel3.Name = "sidePanel3";
            sidePanel3.Size = new Size(214, 66);
            sidePanel3.TabIndex = 111;
            sidePanel3.Text = "sidePanel3";
            // 
            // rbKeepForDay
            // 
            rbKeepForDay.BackColor = Color.FromArgb(242, 243, 247);
            rbKeepForDay.Checked = true;
            rbKeepForDay.FlatStyle = FlatStyle.Flat;
            rbKeepForDay.Font = new Font(Project.Project_Font, 8.5F);
            rbKeepForDay.ForeColor = Color.FromArgb(60, 98, 95);
            rbKeepForDay.Location = new Point(12, 5);
            rbKeepForDay.Margin = new Padding(4);
            rbKeepForDay.Name = "rbKeepForDay";
            rbKeepForDay.Padding = new Padding(12, 13, 12, 13);
            rbKeepForDay.Size = new Size(90, 57);
            rbKeepForDay.TabIndex = 104;
            rbKeepForDay.TabStop = true;
            rbKeepForDay.Text = "Day";
            rbKeepForDay.UseVisualStyleBackColor = false;
            // 
            // rbKeepForWeek
            // 
            rbKeepForWeek.BackColor = Color.FromArgb(242, 243, 247);
            rbKeepForWeek.FlatStyle = FlatStyle.Flat;
            rbKeepForWeek.Font = new Font(Project.Project_Font, 8.5F);
            rbKeepForWeek.ForeColor = Color.FromArgb(60, 98, 95);
            rbKeepForWeek.Location = new Point(110, 5);
            rbKeepForWeek.Margin = new Padding(4);
            rbKeepForWeek.Name = "rbKeepForWeek";
            rbKeepForWeek.Padding = new Padding(12, 13, 12, 13);
            rbKeepForWeek.Size = new Size(100, 57);
            rbKeepForWeek.TabIndex = 105;
            rbKeepForWeek.Text = "Week";
            rbKeepForWeek.UseVisualStyleBackColor = false;
            // 
            // labelPb4
            // 
            labelPb4.Location = new Point(4, 67);
            labelPb4.Margin = new Padding(4);
            labelPb4.Name = "labelPb4";
            labelPb4.Size = new Size(51, 16);
            labelPb4.TabIndex = 110;
            labelPb4.Text = "Keep For";
            // 
            // tpTimeOfJobsExecutions
            // 
            tpTimeOfJobsExecutions.CustomFormat = "HH:mm";
            tpTimeOfJobsExecutions.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            tpTimeOfJobsExecutions.Format = DateTimePickerFormat.Time;
            tpTimeOfJobsExecutions.Location = new Point(7, 33);
            tpTimeOfJobsExecutions.Margin = new Padding(4);
            tpTimeOfJobsExecutions.Name = "tpTimeOfJobsExecutions";
            tpTimeOfJobsExecutions.ShowUpDown = true;
            tpTimeOfJobsExecutions.Size = new Size(74, 26);
            tpTimeOfJobsExecutions.TabIndex = 109;
            // 
            // labelPb6
            // 
            labelPb6.Location = new Point(4, 9);
            labelPb6.Margin = new Padding(4);
            labelPb6.Name = "labelPb6";
            labelPb6.Size = new Size(139, 16);
            labelPb6.TabIndex = 108;
            labelPb6.Text = "Time Of Jobs Executions";
            // 
            // sidePanelIncremantal
            // 
            sidePanelIncremantal.AllowResize = false;
            sidePanelIncremantal.BorderThickness = 0;
            sidePanelIncremantal.Controls.Add(ucJobBaseSchedulingInc);
            sidePanelIncremantal.Dock = DockStyle.Fill;
            sidePanelIncremantal.Enabled = false;
            sidePanelIncremantal.Location = new Point(0, 51);
            sidePanelIncremantal.Margin = new Padding(2);
            sidePanelIncremantal.Name = "sidePanelIncremantal";
            sidePanelIncremantal.Size = new Size(317, 391);
            sidePanelIncremantal.TabIndex = 3;
            sidePanelIncremantal.Text = "sidePanel2";
            sidePanelIncremantal.Visible = false;
            // 
            // ucJobBaseSchedulingInc
            // 
            ucJobBaseSchedulingInc.AutoScroll = true;
            ucJobBaseSchedulingInc.Controls.Add(cbPbFri);
            ucJobBaseSchedulingInc.Controls.Add(cbPbThu);
            ucJobBaseSchedulingInc.Controls.Add(cbPbWed);
            ucJobBaseSchedulingInc.Controls.Add(cbPbTue);
            ucJobBaseSchedulingInc.Controls.Add(cbPbMon);
            ucJobBaseSchedulingInc.Controls.Add(cbPbSun);
            ucJobBaseSchedulingInc.Controls.Add(cbPbSat);
            ucJobBaseSchedulingInc.Controls.Add(npPbCoustomWeek);
            ucJobBaseSchedulingInc.Controls.Add(object_f19a7961_ca52_4e18_ba49_d7217dddfbe1);
            ucJobBaseSchedulingInc.Controls.Add(tpDuration);
            ucJobBaseSchedulingInc.Controls.Add(lblPbDuration);
            ucJobBaseSchedulingInc.Controls.Add(object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6);
            ucJobBaseSchedulingInc.Controls.Add(rbPbCoustomWeek);
            ucJobBaseSchedulingInc.Controls.Add(rbPbHourly);
            ucJobBaseSchedulingInc.Controls.Add(rbPbWeekly);
            ucJobBaseSchedulingInc.Controls.Add(rbPbDaily);
            ucJobBaseSchedulingInc.Controls.Add(PblblInterval);
            ucJobBaseSchedulingInc.Dock = DockStyle.Fill;
            ucJobBaseSchedulingInc.Location = new Point(0, 0);
            ucJobBaseSchedulingInc.Margin = new Padding(5);
            ucJobBaseSchedulingInc.Name = "ucJobBaseSchedulingInc";
            ucJobBaseSchedulingInc.Size = new Size(317, 391);
            ucJobBaseSchedulingInc.TabIndex = 4;
            // 
            // cbPbFri
            // 
            cbPbFri.BackColor = Color.FromArgb(242, 243, 247);
            cbPbFri.Enabled = false;
            cbPbFri.FlatStyle = FlatStyle.Flat;
            cbPbFri.Font = new Font(Project.Project_Font, 8.5F);
            cbPbFri.ForeColor = Color.FromArgb(60, 98, 95);
            cbPbFri.Location = new Point(9, 273);
            cbPbFri.Name = "cbPbFri";
            cbPbFri.Padding = new Padding(10, 11, 10, 11);
            cbPbFri.Size = new Size(90, 52);
            cbPbFri.TabIndex = 23;
            cbPbFri.Tag = "Friday";
            cbPbFri.Text = "Fri";
            cbPbFri.UseVisualStyleBackColor = false;
            // 
            // cbPbThu
            // 
            cbPbThu.BackColor = Color.FromArgb(242, 243, 247);
            cbPbThu.Enabled = false;
            cbPbThu.FlatStyle = FlatStyle.Flat;
            cbPbThu.Font = new Font(Project.Project_Font, 8.5F);
            cbPbThu.ForeColor = Color.FromArgb(60, 98, 95);
            cbPbThu.Location = new Point(194, 215);
            cbPbThu.Name = "cbPbThu";
            cbPbThu.Padding = new Padding(10, 11, 10, 11);
            cbPbThu.Size = new Size(90, 52);
            cbPbThu.TabIndex = 22;
            cbPbThu.Tag = "Thursday";
            cbPbThu.Text = "Thu";
            cbPbThu.UseVisualStyleBackColor = false;
            // 
            // cbPbWed
            // 
            cbPbWed.BackColor = Color.FromArgb(242, 243, 247);
            cbPbWed.Enabled = false;
            cbPbWed.FlatStyle = FlatStyle.Flat;
            cbPbWed.Font = new Font(Project.Project_Font, 8.5F);
            cbPbWed.ForeColor = Color.FromArgb(60, 98, 95);
            cbPbWed.Location = new Point(102, 215);
            cbPbWed.Name = "cbPbWed";
            cbPbWed.Padding = new Padding(10, 11, 10, 11);
            cbPbWed.Size = new Size(90, 52);
            cbPbWed.TabIndex = 21;
            cbPbWed.Tag = "Wednesday";
            cbPbWed.Text = "Wed";
            cbPbWed.UseVisualStyleBackColor = false;
            // 
            // cbPbTue
            // 
            cbPbTue.BackColor = Color.FromArgb(242, 243, 247);
            cbPbTue.Enabled = false;
            cbPbTue.FlatStyle = FlatStyle.Flat;
            cbPbTue.Font = new Font(Project.Project_Font, 8.5F);
            cbPbTue.ForeColor = Color.FromArgb(60, 98, 95);
            cbPbTue.Location = new Point(9, 215);
            cbPbTue.Name = "cbPbTue";
            cbPbTue.Padding = new Padding(10, 11, 10, 11);
            cbPbTue.Size = new Size(90, 52);
            cbPbTue.TabIndex = 20;
            cbPbTue.Tag = "Tuesday";
            cbPbTue.Text = "Tue";
            cbPbTue.UseVisualStyleBackColor = false;
            // 
            // cbPbMon
            // 
            cbPbMon.BackColor = Color.FromArgb(242, 243, 247);
            cbPbMon.Enabled = false;
            cbPbMon.FlatStyle = FlatStyle.Flat;
            cbPbMon.Font = new Font(Project.Project_Font, 8.5F);
            cbPbMon.ForeColor = Color.FromArgb(60, 98, 95);
            cbPbMon.Location = new Point(194, 157);
            cbPbMon.Name = "cbPbMon";
            cbPbMon.Padding = new Padding(10, 11, 10, 11);
            cbPbMon.Size = new Size(90, 52);
            cbPbMon.TabIndex = 19;
            cbPbMon.Tag = "Monday";
            cbPbMon.Text = "Mon";
            cbPbMon.UseVisualStyleBackColor = false;
            // 
            // cbPbSun
            // 
            cbPbSun.BackColor = Color.FromArgb(242, 243, 247);
            cbPbSun.Enabled = false;
            cbPbSun.FlatStyle = FlatStyle.Flat;
            cbPbSun.Font = new Font(Project.Project_Font, 8.5F);
            cbPbSun.ForeColor = Color.FromArgb(60, 98, 95);
            cbPbSun.Location = new Point(102, 157);
            cbPbSun.Name = "cbPbSun";
            cbPbSun.Padding = new Padding(10, 11, 10, 11);
            cbPbSun.Size = new Size(90, 52);
            cbPbSun.TabIndex = 18;
            cbPbSun.Tag = "Sunday";
            cbPbSun.Text = "Sun";
            cbPbSun.UseVisualStyleBackColor = false;
            // 
            // cbPbSat
            // 
            cbPbSat.BackColor = Color.FromArgb(242, 243, 247);
            cbPbSat.Enabled = false;
            cbPbSat.FlatStyle = FlatStyle.Flat;
            cbPbSat.Font = new Font(Project.Project_Font, 8.5F);
            cbPbSat.ForeColor = Color.FromArgb(60, 98, 95);
            cbPbSat.Location = new Point(9, 157);
            cbPbSat.Name = "cbPbSat";
            cbPbSat.Padding = new Padding(10, 11, 10, 11);
            cbPbSat.Size = new Size(90, 52);
            cbPbSat.TabIndex = 17;
            cbPbSat.Tag = "Saturday";
            cbPbSat.Text = "Sat";
            cbPbSat.UseVisualStyleBackColor = false;
            // 
            // npPbCoustomWeek
            // 
            npPbCoustomWeek.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            npPbCoustomWeek.Enabled = false;
            npPbCoustomWeek.IsLimitation = false;
            npPbCoustomWeek.Location = new Point(199, 344);
            npPbCoustomWeek.Name = "npPbCoustomWeek";
            npPbCoustomWeek.Properties.Appearance.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            npPbCoustomWeek.Properties.Appearance.Options.UseFont = true;
            npPbCoustomWeek.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npPbCoustomWeek.Properties.MaskSettings.Set("mask", "d");
            npPbCoustomWeek.Properties.MaxValue = new decimal(new int[] { 52, 0, 0, 0 });
            npPbCoustomWeek.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npPbCoustomWeek.Size = new Size(57, 26);
            npPbCoustomWeek.TabIndex = 16;
            // 
            // object_f19a7961_ca52_4e18_ba49_d7217dddfbe1
            // 
            object_f19a7961_ca52_4e18_ba49_d7217dddfbe1.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            object_f19a7961_ca52_4e18_ba49_d7217dddfbe1.Appearance.Options.UseFont = true;
            object_f19a7961_ca52_4e18_ba49_d7217dddfbe1.Location = new Point(156, 349);
            object_f19a7961_ca52_4e18_ba49_d7217dddfbe1.Name = "object_f19a7961_ca52_4e18_ba49_d7217dddfbe1";
            object_f19a7961_ca52_4e18_ba49_d7217dddfbe1.Size = new Size(36, 17);
            object_f19a7961_ca52_4e18_ba49_d7217dddfbe1.TabIndex = 15;
            object_f19a7961_ca52_4e18_ba49_d7217dddfbe1.Text = "Week";
            // 
            // tpDuration
            // 
            tpDuration.CustomFormat = "HH:mm";
            tpDuration.Enabled = false;
            tpDuration.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            tpDuration.Format = DateTimePickerFormat.Time;
            tpDuration.Location = new Point(173, 36);
            tpDuration.Name = "tpDuration";
            tpDuration.ShowUpDown = true;
            tpDuration.Size = new Size(83, 26);
            tpDuration.TabIndex = 14;
            tpDuration.Value = new DateTime(2025, 2, 11, 1, 0, 0, 0);
            // 
            // lblPbDuration
            // 
            lblPbDuration.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            lblPbDuration.Appearance.Options.UseFont = true;
            lblPbDuration.Location = new Point(109, 36);
            lblPbDuration.Name = "lblPbDuration";
            lblPbDuration.Size = new Size(54, 17);
            lblPbDuration.TabIndex = 13;
            lblPbDuration.Text = "Duration";
            // 
            // object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6
            // 
            object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6.Appearance.Options.UseFont = true;
            object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6.Location = new Point(22, 134);
            object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6.Name = "object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6";
            object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6.Size = new Size(149, 17);
            object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6.TabIndex = 6;
            object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6.Text = "Select days of the week";
            // 
            // rbPbCoustomWeek
            // 
            rbPbCoustomWeek.BackColor = Color.FromArgb(242, 243, 247);
            rbPbCoustomWeek.FlatStyle = FlatStyle.Flat;
            rbPbCoustomWeek.Font = new Font(Project.Project_Font, 8.5F);
            rbPbCoustomWeek.ForeColor = Color.FromArgb(60, 98, 95);
            rbPbCoustomWeek.Location = new Point(3, 331);
            rbPbCoustomWeek.Name = "rbPbCoustomWeek";
            rbPbCoustomWeek.Padding = new Padding(10, 11, 10, 11);
            rbPbCoustomWeek.Size = new Size(139, 48);
            rbPbCoustomWeek.TabIndex = 4;
            rbPbCoustomWeek.Text = "Custom Week";
            rbPbCoustomWeek.UseVisualStyleBackColor = false;
            // 
            // rbPbHourly
            // 
            rbPbHourly.BackColor = Color.FromArgb(242, 243, 247);
            rbPbHourly.FlatStyle = FlatStyle.Flat;
            rbPbHourly.Font = new Font(Project.Project_Font, 8.5F);
            rbPbHourly.ForeColor = Color.FromArgb(60, 98, 95);
            rbPbHourly.Location = new Point(11, 18);
            rbPbHourly.Name = "rbPbHourly";
            rbPbHourly.Padding = new Padding(10, 11, 10, 11);
            rbPbHourly.Size = new Size(92, 52);
            rbPbHourly.TabIndex = 3;
            rbPbHourly.Text = "Hourly";
            rbPbHourly.UseVisualStyleBackColor = false;
            // 
            // rbPbWeekly
            // 
            rbPbWeekly.BackColor = Color.FromArgb(242, 243, 247);
            rbPbWeekly.FlatStyle = FlatStyle.Flat;
            rbPbWeekly.Font = new Font(Project.Project_Font, 8.5F);
            rbPbWeekly.ForeColor = Color.FromArgb(60, 98, 95);
            rbPbWeekly.Location = new Point(109, 76);
            rbPbWeekly.Name = "rbPbWeekly";
            rbPbWeekly.Padding = new Padding(10, 11, 10, 11);
            rbPbWeekly.Size = new Size(107, 52);
            rbPbWeekly.TabIndex = 2;
            rbPbWeekly.Text = "Weekly";
            rbPbWeekly.UseVisualStyleBackColor = false;
            // 
            // rbPbDaily
            // 
            rbPbDaily.BackColor = Color.FromArgb(242, 243, 247);
            rbPbDaily.Checked = true;
            rbPbDaily.FlatStyle = FlatStyle.Flat;
            rbPbDaily.Font = new Font(Project.Project_Font, 8.5F);
            rbPbDaily.ForeColor = Color.FromArgb(60, 98, 95);
            rbPbDaily.Location = new Point(9, 76);
            rbPbDaily.Name = "rbPbDaily";
            rbPbDaily.Padding = new Padding(10, 11, 10, 11);
            rbPbDaily.Size = new Size(90, 52);
            rbPbDaily.TabIndex = 1;
            rbPbDaily.TabStop = true;
            rbPbDaily.Text = "Daily";
            rbPbDaily.UseVisualStyleBackColor = false;
            // 
            // PblblInterval
            // 
            PblblInterval.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            PblblInterval.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            PblblInterval.Appearance.Options.UseFont = true;
            PblblInterval.Location = new Point(22, 0);
            PblblInterval.Name = "PblblInterval";
            PblblInterval.Size = new Size(46, 17);
            PblblInterval.TabIndex = 0;
            PblblInterval.Text = "Interval";
            // 
            // sidePanelFull
            // 
            sidePanelFull.AllowResize = false;
            sidePanelFull.BorderThickness = 0;
            sidePanelFull.Controls.Add(ucJobBaseSchedulingFull);
            sidePanelFull.Dock = DockStyle.Fill;
            sidePanelFull.Location = new Point(0, 51);
            sidePanelFull.Margin = new Padding(2);
            sidePanelFull.Name = "sidePanelFull";
            sidePanelFull.Size = new Size(304, 535);
            sidePanelFull.TabIndex = 2;
            sidePanelFull.Text = "sidePanel2";
            // 
            // ucJobBaseSchedulingFull
            // 
            ucJobBaseSchedulingFull.AutoScroll = true;
            ucJobBaseSchedulingFull.Controls.Add(object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb);
            ucJobBaseSchedulingFull.Controls.Add(object_d2f8c414_8498_4aad_a88a_869696f94018);
            ucJobBaseSchedulingFull.Controls.Add(object_0f3c2ed3_6000_4e32_862e_af0484dbc56a);
            ucJobBaseSchedulingFull.Controls.Add(object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235);
            ucJobBaseSchedulingFull.Controls.Add(object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb);
            ucJobBaseSchedulingFull.Controls.Add(object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9);
            ucJobBaseSchedulingFull.Controls.Add(object_9c877144_119c_4262_986e_db6d32f17d0e);
            ucJobBaseSchedulingFull.Controls.Add(object_5b126043_50d6_42c1_8f38_026e7d37f7c5);
            ucJobBaseSchedulingFull.Controls.Add(object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d);
            ucJobBaseSchedulingFull.Controls.Add(object_684dbda1_a09d_4665_bf40_73e8e7bfa69e);
            ucJobBaseSchedulingFull.Controls.Add(object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29);
            ucJobBaseSchedulingFull.Controls.Add(object_5c7ae7ed_57be_470a_8560_ca4fddd53790);
            ucJobBaseSchedulingFull.Controls.Add(object_a6976b48_ee18_48dd_970e_b49b7a1463a6);
            ucJobBaseSchedulingFull.Controls.Add(object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c);
            ucJobBaseSchedulingFull.Controls.Add(object_45e8656c_88fd_442e_834a_2f352836e0f1);
            ucJobBaseSchedulingFull.Controls.Add(object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490);
            ucJobBaseSchedulingFull.Controls.Add(object_94876b58_be7b_4748_a2f6_233e0406807b);
            ucJobBaseSchedulingFull.Dock = DockStyle.Fill;
            ucJobBaseSchedulingFull.Location = new Point(0, 0);
            ucJobBaseSchedulingFull.Margin = new Padding(5);
            ucJobBaseSchedulingFull.Name = "ucJobBaseSchedulingFull";
            ucJobBaseSchedulingFull.Size = new Size(304, 535);
            ucJobBaseSchedulingFull.TabIndex = 4;
            // 
            // object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb
            // 
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.BackColor = Color.FromArgb(242, 243, 247);
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.Enabled = false;
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.FlatStyle = FlatStyle.Flat;
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.Font = new Font(Project.Project_Font, 8.5F);
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.ForeColor = Color.FromArgb(60, 98, 95);
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.Location = new Point(9, 273);
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.Name = "object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb";
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.Padding = new Padding(10, 11, 10, 11);
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.Size = new Size(90, 52);
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.TabIndex = 23;
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.Tag = "Friday";
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.Text = "Fri";
            object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb.UseVisualStyleBackColor = false;
            // 
            // object_d2f8c414_8498_4aad_a88a_869696f94018
            // 
            object_d2f8c414_8498_4aad_a88a_869696f94018.BackColor = Color.FromArgb(242, 243, 247);
            object_d2f8c414_8498_4aad_a88a_869696f94018.Enabled = false;
            object_d2f8c414_8498_4aad_a88a_869696f94018.FlatStyle = FlatStyle.Flat;
            object_d2f8c414_8498_4aad_a88a_869696f94018.Font = new Font(Project.Project_Font, 8.5F);
            object_d2f8c414_8498_4aad_a88a_869696f94018.ForeColor = Color.FromArgb(60, 98, 95);
            object_d2f8c414_8498_4aad_a88a_869696f94018.Location = new Point(194, 215);
            object_d2f8c414_8498_4aad_a88a_869696f94018.Name = "object_d2f8c414_8498_4aad_a88a_869696f94018";
            object_d2f8c414_8498_4aad_a88a_869696f94018.Padding = new Padding(10, 11, 10, 11);
            object_d2f8c414_8498_4aad_a88a_869696f94018.Size = new Size(90, 52);
            object_d2f8c414_8498_4aad_a88a_869696f94018.TabIndex = 22;
            object_d2f8c414_8498_4aad_a88a_869696f94018.Tag = "Thursday";
            object_d2f8c414_8498_4aad_a88a_869696f94018.Text = "Thu";
            object_d2f8c414_8498_4aad_a88a_869696f94018.UseVisualStyleBackColor = false;
            // 
            // object_0f3c2ed3_6000_4e32_862e_af0484dbc56a
            // 
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.BackColor = Color.FromArgb(242, 243, 247);
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.Enabled = false;
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.FlatStyle = FlatStyle.Flat;
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.Font = new Font(Project.Project_Font, 8.5F);
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.ForeColor = Color.FromArgb(60, 98, 95);
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.Location = new Point(102, 215);
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.Name = "object_0f3c2ed3_6000_4e32_862e_af0484dbc56a";
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.Padding = new Padding(10, 11, 10, 11);
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.Size = new Size(90, 52);
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.TabIndex = 21;
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.Tag = "Wednesday";
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.Text = "Wed";
            object_0f3c2ed3_6000_4e32_862e_af0484dbc56a.UseVisualStyleBackColor = false;
            // 
            // object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235
            // 
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.BackColor = Color.FromArgb(242, 243, 247);
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.Enabled = false;
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.FlatStyle = FlatStyle.Flat;
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.Font = new Font(Project.Project_Font, 8.5F);
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.ForeColor = Color.FromArgb(60, 98, 95);
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.Location = new Point(9, 215);
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.Name = "object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235";
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.Padding = new Padding(10, 11, 10, 11);
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.Size = new Size(90, 52);
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.TabIndex = 20;
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.Tag = "Tuesday";
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.Text = "Tue";
            object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235.UseVisualStyleBackColor = false;
            // 
            // object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb
            // 
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.BackColor = Color.FromArgb(242, 243, 247);
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.Enabled = false;
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.FlatStyle = FlatStyle.Flat;
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.Font = new Font(Project.Project_Font, 8.5F);
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.ForeColor = Color.FromArgb(60, 98, 95);
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.Location = new Point(194, 157);
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.Name = "object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb";
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.Padding = new Padding(10, 11, 10, 11);
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.Size = new Size(90, 52);
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.TabIndex = 19;
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.Tag = "Monday";
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.Text = "Mon";
            object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb.UseVisualStyleBackColor = false;
            // 
            // object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9
            // 
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.BackColor = Color.FromArgb(242, 243, 247);
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.Enabled = false;
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.FlatStyle = FlatStyle.Flat;
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.Font = new Font(Project.Project_Font, 8.5F);
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.ForeColor = Color.FromArgb(60, 98, 95);
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.Location = new Point(102, 157);
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.Name = "object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9";
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.Padding = new Padding(10, 11, 10, 11);
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.Size = new Size(90, 52);
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.TabIndex = 18;
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.Tag = "Sunday";
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.Text = "Sun";
            object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9.UseVisualStyleBackColor = false;
            // 
            // object_9c877144_119c_4262_986e_db6d32f17d0e
            // 
            object_9c877144_119c_4262_986e_db6d32f17d0e.BackColor = Color.FromArgb(242, 243, 247);
            object_9c877144_119c_4262_986e_db6d32f17d0e.Enabled = false;
            object_9c877144_119c_4262_986e_db6d32f17d0e.FlatStyle = FlatStyle.Flat;
            object_9c877144_119c_4262_986e_db6d32f17d0e.Font = new Font(Project.Project_Font, 8.5F);
            object_9c877144_119c_4262_986e_db6d32f17d0e.ForeColor = Color.FromArgb(60, 98, 95);
            object_9c877144_119c_4262_986e_db6d32f17d0e.Location = new Point(9, 157);
            object_9c877144_119c_4262_986e_db6d32f17d0e.Name = "object_9c877144_119c_4262_986e_db6d32f17d0e";
            object_9c877144_119c_4262_986e_db6d32f17d0e.Padding = new Padding(10, 11, 10, 11);
            object_9c877144_119c_4262_986e_db6d32f17d0e.Size = new Size(90, 52);
            object_9c877144_119c_4262_986e_db6d32f17d0e.TabIndex = 17;
            object_9c877144_119c_4262_986e_db6d32f17d0e.Tag = "Saturday";
            object_9c877144_119c_4262_986e_db6d32f17d0e.Text = "Sat";
            object_9c877144_119c_4262_986e_db6d32f17d0e.UseVisualStyleBackColor = false;
            // 
            // object_5b126043_50d6_42c1_8f38_026e7d37f7c5
            // 
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Enabled = false;
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.IsLimitation = false;
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Location = new Point(199, 344);
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Name = "object_5b126043_50d6_42c1_8f38_026e7d37f7c5";
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Properties.Appearance.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Properties.Appearance.Options.UseFont = true;
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Properties.MaskSettings.Set("mask", "d");
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Properties.MaxValue = new decimal(new int[] { 52, 0, 0, 0 });
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Size = new Size(57, 26);
            object_5b126043_50d6_42c1_8f38_026e7d37f7c5.TabIndex = 16;
            // 
            // object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d
            // 
            object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d.Appearance.Options.UseFont = true;
            object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d.Location = new Point(156, 349);
            object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d.Name = "object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d";
            object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d.Size = new Size(36, 17);
            object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d.TabIndex = 15;
            object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d.Text = "Week";
            // 
            // object_684dbda1_a09d_4665_bf40_73e8e7bfa69e
            // 
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.CustomFormat = "HH:mm";
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.Enabled = false;
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.Format = DateTimePickerFormat.Time;
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.Location = new Point(173, 36);
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.Name = "object_684dbda1_a09d_4665_bf40_73e8e7bfa69e";
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.ShowUpDown = true;
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.Size = new Size(83, 26);
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.TabIndex = 14;
            object_684dbda1_a09d_4665_bf40_73e8e7bfa69e.Value = new DateTime(2025, 2, 11, 1, 0, 0, 0);
            // 
            // object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29
            // 
            object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29.Appearance.Options.UseFont = true;
            object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29.Location = new Point(109, 36);
            object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29.Name = "object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29";
            object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29.Size = new Size(54, 17);
            object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29.TabIndex = 13;
            object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29.Text = "Duration";
            // 
            // object_5c7ae7ed_57be_470a_8560_ca4fddd53790
            // 
            object_5c7ae7ed_57be_470a_8560_ca4fddd53790.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            object_5c7ae7ed_57be_470a_8560_ca4fddd53790.Appearance.Options.UseFont = true;
            object_5c7ae7ed_57be_470a_8560_ca4fddd53790.Location = new Point(22, 134);
            object_5c7ae7ed_57be_470a_8560_ca4fddd53790.Name = "object_5c7ae7ed_57be_470a_8560_ca4fddd53790";
            object_5c7ae7ed_57be_470a_8560_ca4fddd53790.Size = new Size(149, 17);
            object_5c7ae7ed_57be_470a_8560_ca4fddd53790.TabIndex = 6;
            object_5c7ae7ed_57be_470a_8560_ca4fddd53790.Text = "Select days of the week";
            // 
            // object_a6976b48_ee18_48dd_970e_b49b7a1463a6
            // 
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.BackColor = Color.FromArgb(242, 243, 247);
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.FlatStyle = FlatStyle.Flat;
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.Font = new Font(Project.Project_Font, 8.5F);
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.ForeColor = Color.FromArgb(60, 98, 95);
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.Location = new Point(3, 331);
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.Name = "object_a6976b48_ee18_48dd_970e_b49b7a1463a6";
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.Padding = new Padding(10, 11, 10, 11);
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.Size = new Size(139, 48);
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.TabIndex = 4;
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.Text = "Custom Week";
            object_a6976b48_ee18_48dd_970e_b49b7a1463a6.UseVisualStyleBackColor = false;
            // 
            // object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c
            // 
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.BackColor = Color.FromArgb(242, 243, 247);
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.FlatStyle = FlatStyle.Flat;
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.Font = new Font(Project.Project_Font, 8.5F);
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.ForeColor = Color.FromArgb(60, 98, 95);
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.Location = new Point(11, 18);
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.Name = "object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c";
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.Padding = new Padding(10, 11, 10, 11);
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.Size = new Size(92, 52);
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.TabIndex = 3;
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.Text = "Hourly";
            object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c.UseVisualStyleBackColor = false;
            // 
            // object_45e8656c_88fd_442e_834a_2f352836e0f1
            // 
            object_45e8656c_88fd_442e_834a_2f352836e0f1.BackColor = Color.FromArgb(242, 243, 247);
            object_45e8656c_88fd_442e_834a_2f352836e0f1.FlatStyle = FlatStyle.Flat;
            object_45e8656c_88fd_442e_834a_2f352836e0f1.Font = new Font(Project.Project_Font, 8.5F);
            object_45e8656c_88fd_442e_834a_2f352836e0f1.ForeColor = Color.FromArgb(60, 98, 95);
            object_45e8656c_88fd_442e_834a_2f352836e0f1.Location = new Point(109, 76);
            object_45e8656c_88fd_442e_834a_2f352836e0f1.Name = "object_45e8656c_88fd_442e_834a_2f352836e0f1";
            object_45e8656c_88fd_442e_834a_2f352836e0f1.Padding = new Padding(10, 11, 10, 11);
            object_45e8656c_88fd_442e_834a_2f352836e0f1.Size = new Size(107, 52);
            object_45e8656c_88fd_442e_834a_2f352836e0f1.TabIndex = 2;
            object_45e8656c_88fd_442e_834a_2f352836e0f1.Text = "Weekly";
            object_45e8656c_88fd_442e_834a_2f352836e0f1.UseVisualStyleBackColor = false;
            // 
            // object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490
            // 
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.BackColor = Color.FromArgb(242, 243, 247);
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.Checked = true;
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.FlatStyle = FlatStyle.Flat;
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.Font = new Font(Project.Project_Font, 8.5F);
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.ForeColor = Color.FromArgb(60, 98, 95);
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.Location = new Point(9, 76);
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.Name = "object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490";
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.Padding = new Padding(10, 11, 10, 11);
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.Size = new Size(90, 52);
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.TabIndex = 1;
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.TabStop = true;
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.Text = "Daily";
            object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490.UseVisualStyleBackColor = false;
            // 
            // object_94876b58_be7b_4748_a2f6_233e0406807b
            // 
            object_94876b58_be7b_4748_a2f6_233e0406807b.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            object_94876b58_be7b_4748_a2f6_233e0406807b.Appearance.Font = new Font(Project.Project_Font, 8.5F);
            object_94876b58_be7b_4748_a2f6_233e0406807b.Appearance.Options.UseFont = true;
            object_94876b58_be7b_4748_a2f6_233e0406807b.Location = new Point(22, 0);
            object_94876b58_be7b_4748_a2f6_233e0406807b.Name = "object_94876b58_be7b_4748_a2f6_233e0406807b";
            object_94876b58_be7b_4748_a2f6_233e0406807b.Size = new Size(46, 17);
            object_94876b58_be7b_4748_a2f6_233e0406807b.TabIndex = 0;
            object_94876b58_be7b_4748_a2f6_233e0406807b.Text = "Interval";
            // 
            // UcEmailJobScheduling
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(splitContainer1);
            Margin = new Padding(4);
            Name = "UcEmailJobScheduling";
            Size = new Size(625, 586);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            sidePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)npKeepForInc1.Properties).EndInit();
            sidePanel4.ResumeLayout(false);
            sidePanel1.ResumeLayout(false);
            sidePanel5.ResumeLayout(false);
            sidePanel5.PerformLayout();
            sidePanel6.ResumeLayout(false);
            sidePanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)npKeepFor1.Properties).EndInit();
            sidePanel3.ResumeLayout(false);
            sidePanelIncremantal.ResumeLayout(false);
            ucJobBaseSchedulingInc.ResumeLayout(false);
            ucJobBaseSchedulingInc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)npPbCoustomWeek.Properties).EndInit();
            sidePanelFull.ResumeLayout(false);
            ucJobBaseSchedulingFull.ResumeLayout(false);
            ucJobBaseSchedulingFull.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)object_5b126043_50d6_42c1_8f38_026e7d37f7c5.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
        public PB_Components.CheckBoxPb chbFullBackupScheduling;
        private SplitContainer splitContainer1;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        public PB_Components.CheckBoxPb chbIncremental;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        private PB_Components.LabelPb labelPb2;
        public PB_Components.RadioButtonPb rbWeekly;
        public PB_Components.NumberPickerPb npKeepForInc1;
        public PB_Components.TimePickerPb tpTimeOfJobsExecutionsInc;
        private DevExpress.XtraEditors.SidePanel sidePanel4;
        public PB_Components.RadioButtonPb rbKeepForDayInc;
        public PB_Components.RadioButtonPb rbKeepForWeekInc;
        public PB_Components.LabelPb labelPb1;
        private DevExpress.XtraEditors.SidePanel sidePanel5;
        public PB_Components.NumberPickerPb npKeepFor1;
        private DevExpress.XtraEditors.SidePanel sidePanel3;
        public PB_Components.RadioButtonPb rbKeepForDay;
        public PB_Components.RadioButtonPb rbKeepForWeek;
        public PB_Components.LabelPb labelPb4;
        public PB_Components.TimePickerPb tpTimeOfJobsExecutions;
        private PB_Components.LabelPb labelPb6;
        private DevExpress.XtraEditors.SidePanel sidePanel6;
        private DevExpress.XtraEditors.SidePanel sidePanelFull;
        public UcJobBaseScheduling ucJobBaseSchedulingFull;
        private PB_Components.CheckBoxPb object_13b74f49_a47a_4ebe_9d4f_b7709c184cbb;
        private PB_Components.CheckBoxPb object_d2f8c414_8498_4aad_a88a_869696f94018;
        private PB_Components.CheckBoxPb object_0f3c2ed3_6000_4e32_862e_af0484dbc56a;
        private PB_Components.CheckBoxPb object_4b3f2e81_9ba6_4e76_ab97_23f4b5e8f235;
        private PB_Components.CheckBoxPb object_80faf641_d9a1_4ffd_b0ef_870ade0a51eb;
        private PB_Components.CheckBoxPb object_a263e2e4_f8ca_4480_b4c4_2246a7990cc9;
        private PB_Components.CheckBoxPb object_9c877144_119c_4262_986e_db6d32f17d0e;
        private PB_Components.NumberPickerPb object_5b126043_50d6_42c1_8f38_026e7d37f7c5;
        private PB_Components.LabelPb object_ec4ebea5_38b3_4d1a_9c8e_5c35a6e3dd9d;
        private PB_Components.TimePickerPb object_684dbda1_a09d_4665_bf40_73e8e7bfa69e;
        private PB_Components.LabelPb object_dfc8ce87_8ff7_4ffc_9cf2_8f80a9fd8c29;
        private PB_Components.LabelPb object_5c7ae7ed_57be_470a_8560_ca4fddd53790;
        private PB_Components.RadioButtonPb object_a6976b48_ee18_48dd_970e_b49b7a1463a6;
        private PB_Components.RadioButtonPb object_c1502052_0ecb_42c7_bbda_d0c1f50ae05c;
        private PB_Components.RadioButtonPb object_45e8656c_88fd_442e_834a_2f352836e0f1;
        private PB_Components.RadioButtonPb object_3a1bf7b3_00e3_4a5b_a436_7a3e8adff490;
        private PB_Components.LabelPb object_94876b58_be7b_4748_a2f6_233e0406807b;
        public DevExpress.XtraEditors.SidePanel sidePanelIncremantal;
        public UcJobBaseScheduling ucJobBaseSchedulingInc;
        private PB_Components.CheckBoxPb cbPbFri;
        private PB_Components.CheckBoxPb cbPbThu;
        private PB_Components.CheckBoxPb cbPbWed;
        private PB_Components.CheckBoxPb cbPbTue;
        private PB_Components.CheckBoxPb cbPbMon;
        private PB_Components.CheckBoxPb cbPbSun;
        private PB_Components.CheckBoxPb cbPbSat;
        private PB_Components.NumberPickerPb npPbCoustomWeek;
        private PB_Components.LabelPb object_f19a7961_ca52_4e18_ba49_d7217dddfbe1;
        private PB_Components.TimePickerPb tpDuration;
        private PB_Components.LabelPb lblPbDuration;
        private PB_Components.LabelPb object_87541fdb_82ae_4bf2_a938_2ac1d7ac2fd6;
        private PB_Components.RadioButtonPb rbPbCoustomWeek;
        private PB_Components.RadioButtonPb rbPbHourly;
        private PB_Components.RadioButtonPb rbPbWeekly;
        private PB_Components.RadioButtonPb rbPbDaily;
        private PB_Components.LabelPb PblblInterval;
    }
}
