using PB_Components;

namespace MideVio.Views.UserControls.Job
{
    partial class UcJobBaseScheduling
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
        private LabelPb PblblInterval;
        public RadioButtonPb rbPbDaily;
        public RadioButtonPb rbPbWeekly;
        public RadioButtonPb rbPbHourly;
        public RadioButtonPb rbPbCoustomWeek;
        private LabelPb labelPb1;
        private LabelPb lblPbDuration;
        private LabelPb labelPb2;
        public CheckBoxPb cbPbSat;
        public CheckBoxPb cbPbSun;
        public CheckBoxPb cbPbMon;
        public CheckBoxPb cbPbTue;
        public CheckBoxPb cbPbWed;
        public CheckBoxPb cbPbThu;
        public CheckBoxPb cbPbFri;
        public TimePickerPb tpDuration;
        public NumberPickerPb npPbCoustomWeek;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PblblInterval = new PB_Components.LabelPb(this.components);
            this.rbPbDaily = new PB_Components.RadioButtonPb(this.components);
            this.rbPbWeekly = new PB_Components.RadioButtonPb(this.components);
            this.rbPbHourly = new PB_Components.RadioButtonPb(this.components);
            this.rbPbCoustomWeek = new PB_Components.RadioButtonPb(this.components);
            this.labelPb1 = new PB_Components.LabelPb(this.components);
            this.lblPbDuration = new PB_Components.LabelPb(this.components);
            this.labelPb2 = new PB_Components.LabelPb(this.components);
            this.cbPbSat = new PB_Components.CheckBoxPb(this.components);
            this.cbPbSun = new PB_Components.CheckBoxPb(this.components);
            this.cbPbMon = new PB_Components.CheckBoxPb(this.components);
            this.cbPbTue = new PB_Components.CheckBoxPb(this.components);
            this.cbPbWed = new PB_Components.CheckBoxPb(this.components);
            this.cbPbThu = new PB_Components.CheckBoxPb(this.components);
            this.cbPbFri = new PB_Components.CheckBoxPb(this.components);
            this.tpDuration = new PB_Components.TimePickerPb(this.components);
            this.npPbCoustomWeek = new PB_Components.NumberPickerPb(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.npPbCoustomWeek.Properties)).BeginInit();
            this.SuspendLayout();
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
            // rbPbDaily
            // 
            this.rbPbDaily.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.rbPbDaily.Checked = true;
            this.rbPbDaily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPbDaily.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbPbDaily.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.rbPbDaily.Location = new System.Drawing.Point(9, 76);
            this.rbPbDaily.Name = "rbPbDaily";
            this.rbPbDaily.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbPbDaily.Size = new System.Drawing.Size(90, 52);
            this.rbPbDaily.TabIndex = 1;
            this.rbPbDaily.TabStop = true;
            this.rbPbDaily.Text = "Daily";
            this.rbPbDaily.UseVisualStyleBackColor = false;
            // 
            // rbPbWeekly
            // 
            this.rbPbWeekly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.rbPbWeekly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPbWeekly.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbPbWeekly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.rbPbWeekly.Location = new System.Drawing.Point(109, 76);
            this.rbPbWeekly.Name = "rbPbWeekly";
            this.rbPbWeekly.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbPbWeekly.Size = new System.Drawing.Size(107, 52);
            this.rbPbWeekly.TabIndex = 2;
            this.rbPbWeekly.Text = "Weekly";
            this.rbPbWeekly.UseVisualStyleBackColor = false;
            // 
            // rbPbHourly
            // 
            this.rbPbHourly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.rbPbHourly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPbHourly.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbPbHourly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.rbPbHourly.Location = new System.Drawing.Point(11, 18);
            this.rbPbHourly.Name = "rbPbHourly";
            this.rbPbHourly.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbPbHourly.Size = new System.Drawing.Size(92, 52);
            this.rbPbHourly.TabIndex = 3;
            this.rbPbHourly.Text = "Hourly";
            this.rbPbHourly.UseVisualStyleBackColor = false;
            // 
            // rbPbCoustomWeek
            // 
            this.rbPbCoustomWeek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.rbPbCoustomWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPbCoustomWeek.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbPbCoustomWeek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.rbPbCoustomWeek.Location = new System.Drawing.Point(3, 331);
            this.rbPbCoustomWeek.Name = "rbPbCoustomWeek";
            this.rbPbCoustomWeek.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.rbPbCoustomWeek.Size = new System.Drawing.Size(139, 48);
            this.rbPbCoustomWeek.TabIndex = 4;
            this.rbPbCoustomWeek.Text = "Custom Week";
            this.rbPbCoustomWeek.UseVisualStyleBackColor = false;
            // 
            // labelPb1
            // 
            this.labelPb1.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.labelPb1.Appearance.Options.UseFont = true;
            this.labelPb1.Location = new System.Drawing.Point(22, 134);
            this.labelPb1.Name = "labelPb1";
            this.labelPb1.Size = new System.Drawing.Size(149, 17);
            this.labelPb1.TabIndex = 6;
            this.labelPb1.Text = "Select days of the week";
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
            // labelPb2
            // 
            this.labelPb2.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.labelPb2.Appearance.Options.UseFont = true;
            this.labelPb2.Location = new System.Drawing.Point(156, 349);
            this.labelPb2.Name = "labelPb2";
            this.labelPb2.Size = new System.Drawing.Size(36, 17);
            this.labelPb2.TabIndex = 15;
            this.labelPb2.Text = "Week";
            // 
            // cbPbSat
            // 
            this.cbPbSat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.cbPbSat.Enabled = false;
            this.cbPbSat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbSat.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbSat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.cbPbSat.Location = new System.Drawing.Point(9, 157);
            this.cbPbSat.Name = "cbPbSat";
            this.cbPbSat.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbSat.Size = new System.Drawing.Size(90, 52);
            this.cbPbSat.TabIndex = 17;
            this.cbPbSat.Tag = "Saturday";
            this.cbPbSat.Text = "Sat";
            this.cbPbSat.UseVisualStyleBackColor = false;
            // 
            // cbPbSun
            // 
            this.cbPbSun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.cbPbSun.Enabled = false;
            this.cbPbSun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbSun.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbSun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.cbPbSun.Location = new System.Drawing.Point(102, 157);
            this.cbPbSun.Name = "cbPbSun";
            this.cbPbSun.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbSun.Size = new System.Drawing.Size(90, 52);
            this.cbPbSun.TabIndex = 18;
            this.cbPbSun.Tag = "Sunday";
            this.cbPbSun.Text = "Sun";
            this.cbPbSun.UseVisualStyleBackColor = false;
            // 
            // cbPbMon
            // 
            this.cbPbMon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.cbPbMon.Enabled = false;
            this.cbPbMon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbMon.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbMon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.cbPbMon.Location = new System.Drawing.Point(194, 157);
            this.cbPbMon.Name = "cbPbMon";
            this.cbPbMon.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbMon.Size = new System.Drawing.Size(90, 52);
            this.cbPbMon.TabIndex = 19;
            this.cbPbMon.Tag = "Monday";
            this.cbPbMon.Text = "Mon";
            this.cbPbMon.UseVisualStyleBackColor = false;
            // 
            // cbPbTue
            // 
            this.cbPbTue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.cbPbTue.Enabled = false;
            this.cbPbTue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbTue.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbTue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.cbPbTue.Location = new System.Drawing.Point(9, 215);
            this.cbPbTue.Name = "cbPbTue";
            this.cbPbTue.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbTue.Size = new System.Drawing.Size(90, 52);
            this.cbPbTue.TabIndex = 20;
            this.cbPbTue.Tag = "Tuesday";
            this.cbPbTue.Text = "Tue";
            this.cbPbTue.UseVisualStyleBackColor = false;
            // 
            // cbPbWed
            // 
            this.cbPbWed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.cbPbWed.Enabled = false;
            this.cbPbWed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbWed.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbWed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.cbPbWed.Location = new System.Drawing.Point(102, 215);
            this.cbPbWed.Name = "cbPbWed";
            this.cbPbWed.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbWed.Size = new System.Drawing.Size(90, 52);
            this.cbPbWed.TabIndex = 21;
            this.cbPbWed.Tag = "Wednesday";
            this.cbPbWed.Text = "Wed";
            this.cbPbWed.UseVisualStyleBackColor = false;
            // 
            // cbPbThu
            // 
            this.cbPbThu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.cbPbThu.Enabled = false;
            this.cbPbThu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbThu.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbThu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.cbPbThu.Location = new System.Drawing.Point(194, 215);
            this.cbPbThu.Name = "cbPbThu";
            this.cbPbThu.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbThu.Size = new System.Drawing.Size(90, 52);
            this.cbPbThu.TabIndex = 22;
            this.cbPbThu.Tag = "Thursday";
            this.cbPbThu.Text = "Thu";
            this.cbPbThu.UseVisualStyleBackColor = false;
            // 
            // cbPbFri
            // 
            this.cbPbFri.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.cbPbFri.Enabled = false;
            this.cbPbFri.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPbFri.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.cbPbFri.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.cbPbFri.Location = new System.Drawing.Point(9, 273);
            this.cbPbFri.Name = "cbPbFri";
            this.cbPbFri.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.cbPbFri.Size = new System.Drawing.Size(90, 52);
            this.cbPbFri.TabIndex = 23;
            this.cbPbFri.Tag = "Friday";
            this.cbPbFri.Text = "Fri";
            this.cbPbFri.UseVisualStyleBackColor = false;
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
            // npPbCoustomWeek
            // 
            this.npPbCoustomWeek.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.npPbCoustomWeek.Enabled = false;
            this.npPbCoustomWeek.IsLimitation = false;
            this.npPbCoustomWeek.Location = new System.Drawing.Point(199, 344);
            this.npPbCoustomWeek.Name = "npPbCoustomWeek";
            this.npPbCoustomWeek.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.npPbCoustomWeek.Properties.Appearance.Options.UseFont = true;
            this.npPbCoustomWeek.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.npPbCoustomWeek.Properties.MaskSettings.Set("mask", "d");
            this.npPbCoustomWeek.Properties.MaxValue = new decimal(new int[] {
            52,
            0,
            0,
            0});
            this.npPbCoustomWeek.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.npPbCoustomWeek.Size = new System.Drawing.Size(57, 26);
            this.npPbCoustomWeek.TabIndex = 16;
            // 
            // UcJobBaseScheduling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbPbFri);
            this.Controls.Add(this.cbPbThu);
            this.Controls.Add(this.cbPbWed);
            this.Controls.Add(this.cbPbTue);
            this.Controls.Add(this.cbPbMon);
            this.Controls.Add(this.cbPbSun);
            this.Controls.Add(this.cbPbSat);
            this.Controls.Add(this.npPbCoustomWeek);
            this.Controls.Add(this.labelPb2);
            this.Controls.Add(this.tpDuration);
            this.Controls.Add(this.lblPbDuration);
            this.Controls.Add(this.labelPb1);
            this.Controls.Add(this.rbPbCoustomWeek);
            this.Controls.Add(this.rbPbHourly);
            this.Controls.Add(this.rbPbWeekly);
            this.Controls.Add(this.rbPbDaily);
            this.Controls.Add(this.PblblInterval);
            this.Name = "UcJobBaseScheduling";
            this.Size = new System.Drawing.Size(287, 414);
            ((System.ComponentModel.ISupportInitialize)(this.npPbCoustomWeek.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
