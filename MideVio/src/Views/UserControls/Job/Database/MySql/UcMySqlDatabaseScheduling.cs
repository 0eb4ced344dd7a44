/*
 * Collects a job schedule: a base scheduling control holding day check boxes, a time-of-day
 * picker, a keep-for count with a Day or Week unit, and a Backup Type choice that offers only
 * Full. DaysOfWeek turns the checked day boxes into a Tag string, and SetDaysOfWeek checks boxes
 * from such a string, so the two work as a save and restore pair. The other inputs are public
 * fields that callers read directly.
 */
using System.Windows.Forms;
using PB_Components;
using System.Text;

namespace MideVio.Views.UserControls.Job.Database.MySql
{
    public class UcMySqlDatabaseScheduling : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public TimePickerPb tpTimeOfJobsExecutions;
        private LabelPb labelPb4;
        public RadioButtonPb rbKeepForWeek;
        public RadioButtonPb rbKeepForDay;
        public LabelPb lblFullKeepFor;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        public RadioButtonPb rbFull;
        private LabelPb labelPb1;
        public NumberPickerPb npKeepFor1;

        public UcJobBaseScheduling ucJobBaseScheduling1;
        public UcMySqlDatabaseScheduling()
        {
            InitializeComponent();
        }

        public string DaysOfWeek()
        {
            return GetDaysOfWeek(ucJobBaseScheduling1);
        }


        /// <summary>
        /// Only direct children of the base control are scanned. Each checked box adds its Tag plus
        /// a comma, so tags Mon and Tue give "Mon,Tue,", and no checked boxes give an empty string.
        /// </summary>
        private string GetDaysOfWeek(UcJobBaseScheduling ucJobBaseScheduling)
        {
            StringBuilder DaysOfWeek = new StringBuilder();
            foreach (Control c in ucJobBaseScheduling.Controls)
            {
                if (c is CheckBoxPb CbTemp)
                {
                    if (CbTemp.Checked)
                    {
                        DaysOfWeek.Append($"{c.Tag?.ToString()},");
                    }
                }
            }

            return DaysOfWeek.ToString();

        }

        public void SetDaysOfWeek(string daysOfWeek)
        {
            SetDayOfWeek(ucJobBaseScheduling1, daysOfWeek);
        }


        /// <summary>
        /// Boxes are only ever checked, never cleared. Each comma piece, including the empty piece
        /// after a trailing comma, checks the first box whose Tag equals it or whose Tag is null.
        /// </summary>
        private void SetDayOfWeek(UcJobBaseScheduling ucJobBaseScheduling, string daysOfWeek)
        {
            var Split = daysOfWeek.Split(',');
            foreach (var daysOfWeekTemp in Split)
            {
                foreach (var c in ucJobBaseScheduling.Controls)
                {
                    if (c is CheckBoxPb CbTemp)
                    {
                        if (CbTemp.Tag == null || CbTemp.Tag.Equals(daysOfWeekTemp))
                        {
                            CbTemp.Checked = true;
                            break;
                        }
                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The keep-for spinner allows 1 to 9999 and starts at 1, and Full and Day start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tpTimeOfJobsExecutions = new PB_Components.TimePickerPb(this.components);
            this.labelPb4 = new PB_Components.LabelPb(this.components);
            this.rbKeepForWeek = new PB_Components.RadioButtonPb(this.components);
            this.rbKeepForDay = new PB_Components.RadioButtonPb(this.components);
            this.lblFullKeepFor = new PB_Components.LabelPb(this.components);
            this.sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            this.ucJobBaseScheduling1 = new MideVio.Views.UserControls.Job.UcJobBaseScheduling();
            this.sidePanel2 = new DevExpress.XtraEditors.SidePanel();
            this.rbFull = new PB_Components.RadioButtonPb(this.components);
            this.labelPb1 = new PB_Components.LabelPb(this.components);
            this.npKeepFor1 = new PB_Components.NumberPickerPb(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.sidePanel1.SuspendLayout();
            this.sidePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npKeepFor1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.sidePanel1);
            this.splitContainer1.Panel1.Controls.Add(this.sidePanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.npKeepFor1);
            this.splitContainer1.Panel2.Controls.Add(this.rbKeepForWeek);
            this.splitContainer1.Panel2.Controls.Add(this.rbKeepForDay);
            this.splitContainer1.Panel2.Controls.Add(this.lblFullKeepFor);
            this.splitContainer1.Panel2.Controls.Add(this.tpTimeOfJobsExecutions);
            this.splitContainer1.Panel2.Controls.Add(this.labelPb4);
            this.splitContainer1.Size = new System.Drawing.Size(628, 528);
            this.splitContainer1.SplitterDistance = 310;
            this.splitContainer1.TabIndex = 48;
            // 
            // tpTimeOfJobsExecutions
            // 
            this.tpTimeOfJobsExecutions.CustomFormat = "HH:mm";
            this.tpTimeOfJobsExecutions.Font = new System.Drawing.Font(Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.tpTimeOfJobsExecutions.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpTimeOfJobsExecutions.Location = new System.Drawing.Point(17, 241);
            this.tpTimeOfJobsExecutions.Margin = new System.Windows.Forms.Padding(4);
            this.tpTimeOfJobsExecutions.Name = "tpTimeOfJobsExecutions";
            this.tpTimeOfJobsExecutions.ShowUpDown = true;
            this.tpTimeOfJobsExecutions.Size = new System.Drawing.Size(77, 26);
            this.tpTimeOfJobsExecutions.TabIndex = 64;
            // 
            // labelPb4
            // 
            this.labelPb4.Location = new System.Drawing.Point(17, 211);
            this.labelPb4.Margin = new System.Windows.Forms.Padding(4);
            this.labelPb4.Name = "labelPb4";
            this.labelPb4.Size = new System.Drawing.Size(139, 16);
            this.labelPb4.TabIndex = 63;
            this.labelPb4.Text = "Time Of Jobs Executions";
            // 
            // rbKeepForWeek
            // 
            this.rbKeepForWeek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.rbKeepForWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbKeepForWeek.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbKeepForWeek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.rbKeepForWeek.Location = new System.Drawing.Point(198, 319);
            this.rbKeepForWeek.Margin = new System.Windows.Forms.Padding(4);
            this.rbKeepForWeek.Name = "rbKeepForWeek";
            this.rbKeepForWeek.Padding = new System.Windows.Forms.Padding(12, 13, 12, 13);
            this.rbKeepForWeek.Size = new System.Drawing.Size(96, 52);
            this.rbKeepForWeek.TabIndex = 68;
            this.rbKeepForWeek.TabStop = true;
            this.rbKeepForWeek.Text = "Week";
            this.rbKeepForWeek.UseVisualStyleBackColor = false;
            // 
            // rbKeepForDay
            // 
            this.rbKeepForDay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.rbKeepForDay.Checked = true;
            this.rbKeepForDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbKeepForDay.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbKeepForDay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.rbKeepForDay.Location = new System.Drawing.Point(100, 318);
            this.rbKeepForDay.Margin = new System.Windows.Forms.Padding(4);
            this.rbKeepForDay.Name = "rbKeepForDay";
            this.rbKeepForDay.Padding = new System.Windows.Forms.Padding(12, 13, 12, 13);
            this.rbKeepForDay.Size = new System.Drawing.Size(90, 52);
            this.rbKeepForDay.TabIndex = 67;
            this.rbKeepForDay.TabStop = true;
            this.rbKeepForDay.Text = "Day";
            this.rbKeepForDay.UseVisualStyleBackColor = false;
            // 
            // lblFullKeepFor
            // 
            this.lblFullKeepFor.Location = new System.Drawing.Point(17, 306);
            this.lblFullKeepFor.Margin = new System.Windows.Forms.Padding(4);
            this.lblFullKeepFor.Name = "lblFullKeepFor";
            this.lblFullKeepFor.Size = new System.Drawing.Size(51, 16);
            this.lblFullKeepFor.TabIndex = 66;
            this.lblFullKeepFor.Text = "Keep For";
            // 
            // sidePanel1
            // 
            this.sidePanel1.AllowResize = false;
            this.sidePanel1.BorderThickness = 0;
            this.sidePanel1.Controls.Add(this.ucJobBaseScheduling1);
            this.sidePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanel1.Location = new System.Drawing.Point(0, 89);
            this.sidePanel1.Margin = new System.Windows.Forms.Padding(2);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(310, 439);
            this.sidePanel1.TabIndex = 65;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // ucJobBaseScheduling1
            // 
            this.ucJobBaseScheduling1.Location = new System.Drawing.Point(3, 3);
            this.ucJobBaseScheduling1.Margin = new System.Windows.Forms.Padding(5);
            this.ucJobBaseScheduling1.Name = "ucJobBaseScheduling1";
            this.ucJobBaseScheduling1.Size = new System.Drawing.Size(305, 429);
            this.ucJobBaseScheduling1.TabIndex = 49;
            // 
            // sidePanel2
            // 
            this.sidePanel2.AllowResize = false;
            this.sidePanel2.BorderThickness = 0;
            this.sidePanel2.Controls.Add(this.rbFull);
            this.sidePanel2.Controls.Add(this.labelPb1);
            this.sidePanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.sidePanel2.Location = new System.Drawing.Point(0, 0);
            this.sidePanel2.Margin = new System.Windows.Forms.Padding(2);
            this.sidePanel2.Name = "sidePanel2";
            this.sidePanel2.Size = new System.Drawing.Size(310, 89);
            this.sidePanel2.TabIndex = 64;
            this.sidePanel2.Text = "sidePanel2";
            // 
            // rbFull
            // 
            this.rbFull.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.rbFull.Checked = true;
            this.rbFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbFull.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            this.rbFull.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.rbFull.Location = new System.Drawing.Point(23, 32);
            this.rbFull.Margin = new System.Windows.Forms.Padding(4);
            this.rbFull.Name = "rbFull";
            this.rbFull.Padding = new System.Windows.Forms.Padding(12, 13, 12, 13);
            this.rbFull.Size = new System.Drawing.Size(119, 49);
            this.rbFull.TabIndex = 64;
            this.rbFull.TabStop = true;
            this.rbFull.Text = "Full";
            this.rbFull.UseVisualStyleBackColor = false;
            // 
            // labelPb1
            // 
            this.labelPb1.Location = new System.Drawing.Point(23, 6);
            this.labelPb1.Margin = new System.Windows.Forms.Padding(4);
            this.labelPb1.Name = "labelPb1";
            this.labelPb1.Size = new System.Drawing.Size(72, 16);
            this.labelPb1.TabIndex = 63;
            this.labelPb1.Text = "Backup Type";
            // 
            // npKeepFor1
            // 
            this.npKeepFor1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.npKeepFor1.IsLimitation = false;
            this.npKeepFor1.Location = new System.Drawing.Point(17, 332);
            this.npKeepFor1.Margin = new System.Windows.Forms.Padding(4);
            this.npKeepFor1.Name = "npKeepFor1";
            this.npKeepFor1.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.npKeepFor1.Properties.Appearance.Options.UseFont = true;
            this.npKeepFor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.npKeepFor1.Properties.MaskSettings.Set("mask", "d");
            this.npKeepFor1.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.npKeepFor1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.npKeepFor1.Size = new System.Drawing.Size(68, 26);
            this.npKeepFor1.TabIndex = 65;
            // 
            // UcMySqlDatabaseScheduling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcMySqlDatabaseScheduling";
            this.Size = new System.Drawing.Size(628, 528);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.sidePanel1.ResumeLayout(false);
            this.sidePanel2.ResumeLayout(false);
            this.sidePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npKeepFor1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
