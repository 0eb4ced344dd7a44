namespace MideVio.Views.UserControls.Job.Device
{
    partial class UcDeviceScheduling
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        public PB_Components.RadioButtonPb rbKeepForWeek;
        public PB_Components.RadioButtonPb rbKeepForDay;
        public PB_Components.LabelPb lblFullKeepFor;
        public PB_Components.TimePickerPb tpTimeOfJobsExecutions;
        private PB_Components.LabelPb labelPb4;
        public PB_Components.NumberPickerPb npKeepFor1;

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
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            ucJobBaseScheduling1 = new UcJobBaseScheduling();
            npKeepFor1 = new PB_Components.NumberPickerPb(components);
            rbKeepForWeek = new PB_Components.RadioButtonPb(components);
            rbKeepForDay = new PB_Components.RadioButtonPb(components);
            lblFullKeepFor = new PB_Components.LabelPb(components);
            tpTimeOfJobsExecutions = new PB_Components.TimePickerPb(components);
            labelPb4 = new PB_Components.LabelPb(components);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)npKeepFor1.Properties)).BeginInit();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Margin = new Padding(4, 2, 4, 2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(sidePanel1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(npKeepFor1);
            splitContainer1.Panel2.Controls.Add(rbKeepForWeek);
            splitContainer1.Panel2.Controls.Add(rbKeepForDay);
            splitContainer1.Panel2.Controls.Add(lblFullKeepFor);
            splitContainer1.Panel2.Controls.Add(tpTimeOfJobsExecutions);
            splitContainer1.Panel2.Controls.Add(labelPb4);
            splitContainer1.Size = new Size(641, 453);
            splitContainer1.SplitterDistance = 310;
            splitContainer1.TabIndex = 73;
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(ucJobBaseScheduling1);
            sidePanel1.Dock = DockStyle.Fill;
            sidePanel1.Location = new Point(0, 0);
            sidePanel1.Margin = new Padding(2, 1, 2, 1);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(310, 453);
            sidePanel1.TabIndex = 66;
            sidePanel1.Text = "sidePanel1";
            // 
            // ucJobBaseScheduling1
            // 
            ucJobBaseScheduling1.Location = new Point(3, 3);
            ucJobBaseScheduling1.Margin = new Padding(5, 5, 5, 5);
            ucJobBaseScheduling1.Name = "ucJobBaseScheduling1";
            ucJobBaseScheduling1.Size = new Size(305, 438);
            ucJobBaseScheduling1.TabIndex = 74;
            // 
            // npKeepFor1
            // 
            npKeepFor1.EditValue = 1M;
            npKeepFor1.IsLimitation = false;
            npKeepFor1.Location = new Point(14, 247);
            npKeepFor1.Margin = new Padding(4, 4, 4, 4);
            npKeepFor1.Name = "npKeepFor1";
            npKeepFor1.Properties.Appearance.Font = new Font(Project.Project_Font, 10.2F, FontStyle.Bold, GraphicsUnit.Point, 0);
            npKeepFor1.Properties.Appearance.Options.UseFont = true;
            npKeepFor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            npKeepFor1.Properties.MaskSettings.Set("mask", "d");
            npKeepFor1.Properties.MaxValue = 9999M;
            npKeepFor1.Properties.MinValue = 1M;
            npKeepFor1.Size = new Size(68, 26);
            npKeepFor1.TabIndex = 71;
            // 
            // rbKeepForWeek
            // 
            rbKeepForWeek.BackColor = Color.FromArgb(242, 243, 247);
            rbKeepForWeek.FlatStyle = FlatStyle.Flat;
            rbKeepForWeek.Font = new Font(Project.Project_Font, 8.5F);
            rbKeepForWeek.ForeColor = Color.FromArgb(60, 98, 95);
            rbKeepForWeek.Location = new Point(195, 231);
            rbKeepForWeek.Margin = new Padding(4, 4, 4, 4);
            rbKeepForWeek.Name = "rbKeepForWeek";
            rbKeepForWeek.Padding = new Padding(12, 13, 12, 13);
            rbKeepForWeek.Size = new Size(96, 64);
            rbKeepForWeek.TabIndex = 74;
            rbKeepForWeek.Text = "Week";
            rbKeepForWeek.UseVisualStyleBackColor = false;
            // 
            // rbKeepForDay
            // 
            rbKeepForDay.BackColor = Color.FromArgb(242, 243, 247);
            rbKeepForDay.Checked = true;
            rbKeepForDay.FlatStyle = FlatStyle.Flat;
            rbKeepForDay.Font = new Font(Project.Project_Font, 8.5F);
            rbKeepForDay.ForeColor = Color.FromArgb(60, 98, 95);
            rbKeepForDay.Location = new Point(97, 231);
            rbKeepForDay.Margin = new Padding(4, 4, 4, 4);
            rbKeepForDay.Name = "rbKeepForDay";
            rbKeepForDay.Padding = new Padding(12, 13, 12, 13);
            rbKeepForDay.Size = new Size(90, 64);
            rbKeepForDay.TabIndex = 73;
            rbKeepForDay.TabStop = true;
            rbKeepForDay.Text = "Day";
            rbKeepForDay.UseVisualStyleBackColor = false;
            // 
            // lblFullKeepFor
            // 
            lblFullKeepFor.Location = new Point(14, 220);
            lblFullKeepFor.Margin = new Padding(4, 4, 4, 4);
            lblFullKeepFor.Name = "lblFullKeepFor";
            lblFullKeepFor.Size = new Size(51, 16);
            lblFullKeepFor.TabIndex = 72;
            lblFullKeepFor.Text = "Keep For";
            // 
            // tpTimeOfJobsExecutions
            // 
            tpTimeOfJobsExecutions.CustomFormat = "HH:mm";
            tpTimeOfJobsExecutions.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
            tpTimeOfJobsExecutions.Format = DateTimePickerFormat.Custom;
            tpTimeOfJobsExecutions.Location = new Point(14, 156);
            tpTimeOfJobsExecutions.Margin = new Padding(4, 4, 4, 4);
            tpTimeOfJobsExecutions.Name = "tpTimeOfJobsExecutions";
            tpTimeOfJobsExecutions.ShowUpDown = true;
            tpTimeOfJobsExecutions.Size = new Size(77, 26);
            tpTimeOfJobsExecutions.TabIndex = 70;
            // 
            // labelPb4
            // 
            labelPb4.Location = new Point(14, 126);
            labelPb4.Margin = new Padding(4, 4, 4, 4);
            labelPb4.Name = "labelPb4";
            labelPb4.Size = new Size(139, 16);
            labelPb4.TabIndex = 69;
            labelPb4.Text = "Time Of Jobs Executions";
            // 
            // UcDeviceScheduling
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(splitContainer1);
            Margin = new Padding(4, 2, 4, 2);
            Name = "UcDeviceScheduling";
            Size = new Size(641, 453);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            sidePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)((DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)npKeepFor1.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion
        public UcJobBaseScheduling ucJobBaseScheduling1;
    }
}
