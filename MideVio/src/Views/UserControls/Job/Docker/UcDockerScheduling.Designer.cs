namespace MideVio.Views.UserControls.Job.Docker
{
    partial class UcDockerScheduling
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            this.ucJobBaseScheduling1 = new UcJobBaseScheduling();
            this.npKeepFor1 = new PB_Components.NumberPickerPb(this.components);
            this.rbKeepForWeek = new PB_Components.RadioButtonPb(this.components);
            this.rbKeepForDay = new PB_Components.RadioButtonPb(this.components);
            this.lblFullKeepFor = new PB_Components.LabelPb(this.components);
            this.tpTimeOfJobsExecutions = new PB_Components.TimePickerPb(this.components);
            this.labelPb4 = new PB_Components.LabelPb(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npKeepFor1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.sidePanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.npKeepFor1);
            this.splitContainer1.Panel2.Controls.Add(this.rbKeepForWeek);
            this.splitContainer1.Panel2.Controls.Add(this.rbKeepForDay);
            this.splitContainer1.Panel2.Controls.Add(this.lblFullKeepFor);
            this.splitContainer1.Panel2.Controls.Add(this.tpTimeOfJobsExecutions);
            this.splitContainer1.Panel2.Controls.Add(this.labelPb4);
            this.splitContainer1.Size = new System.Drawing.Size(641, 446);
            this.splitContainer1.SplitterDistance = 310;
            this.splitContainer1.TabIndex = 73;
            // 
            // sidePanel1
            // 
            this.sidePanel1.AllowResize = false;
            this.sidePanel1.BorderThickness = 0;
            this.sidePanel1.Controls.Add(this.ucJobBaseScheduling1);
            this.sidePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanel1.Location = new System.Drawing.Point(0, 0);
            this.sidePanel1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(310, 446);
            this.sidePanel1.TabIndex = 66;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // ucJobBaseScheduling1
            // 
            this.ucJobBaseScheduling1.Location = new System.Drawing.Point(3, 3);
            this.ucJobBaseScheduling1.Margin = new System.Windows.Forms.Padding(5);
            this.ucJobBaseScheduling1.Name = "ucJobBaseScheduling1";
            this.ucJobBaseScheduling1.Size = new System.Drawing.Size(305, 444);
            this.ucJobBaseScheduling1.TabIndex = 74;
            // 
            // npKeepFor1
            // 
            this.npKeepFor1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.npKeepFor1.IsLimitation = false;
            this.npKeepFor1.Location = new System.Drawing.Point(14, 247);
            this.npKeepFor1.Margin = new System.Windows.Forms.Padding(4);
            this.npKeepFor1.Name = "npKeepFor1";
            this.npKeepFor1.Properties.Appearance.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.npKeepFor1.TabIndex = 71;
            // 
            // rbKeepForWeek
            // 
            this.rbKeepForWeek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.rbKeepForWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbKeepForWeek.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.rbKeepForWeek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.rbKeepForWeek.Location = new System.Drawing.Point(195, 231);
            this.rbKeepForWeek.Margin = new System.Windows.Forms.Padding(4);
            this.rbKeepForWeek.Name = "rbKeepForWeek";
            this.rbKeepForWeek.Padding = new System.Windows.Forms.Padding(12, 13, 12, 13);
            this.rbKeepForWeek.Size = new System.Drawing.Size(100, 64);
            this.rbKeepForWeek.TabIndex = 74;
            this.rbKeepForWeek.Text = "Week";
            this.rbKeepForWeek.UseVisualStyleBackColor = false;
            // 
            // rbKeepForDay
            // 
            this.rbKeepForDay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.rbKeepForDay.Checked = true;
            this.rbKeepForDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbKeepForDay.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 8.5F);
            this.rbKeepForDay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.rbKeepForDay.Location = new System.Drawing.Point(97, 231);
            this.rbKeepForDay.Margin = new System.Windows.Forms.Padding(4);
            this.rbKeepForDay.Name = "rbKeepForDay";
            this.rbKeepForDay.Padding = new System.Windows.Forms.Padding(12, 13, 12, 13);
            this.rbKeepForDay.Size = new System.Drawing.Size(90, 64);
            this.rbKeepForDay.TabIndex = 73;
            this.rbKeepForDay.TabStop = true;
            this.rbKeepForDay.Text = "Day";
            this.rbKeepForDay.UseVisualStyleBackColor = false;
            // 
            // lblFullKeepFor
            // 
            this.lblFullKeepFor.Location = new System.Drawing.Point(14, 220);
            this.lblFullKeepFor.Margin = new System.Windows.Forms.Padding(4);
            this.lblFullKeepFor.Name = "lblFullKeepFor";
            this.lblFullKeepFor.Size = new System.Drawing.Size(51, 16);
            this.lblFullKeepFor.TabIndex = 72;
            this.lblFullKeepFor.Text = "Keep For";
            // 
            // tpTimeOfJobsExecutions
            // 
            this.tpTimeOfJobsExecutions.CustomFormat = "HH:mm";
            this.tpTimeOfJobsExecutions.Font = new System.Drawing.Font(MideVio.Project.Project_Font, 10F, System.Drawing.FontStyle.Bold);
            this.tpTimeOfJobsExecutions.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tpTimeOfJobsExecutions.Location = new System.Drawing.Point(14, 156);
            this.tpTimeOfJobsExecutions.Margin = new System.Windows.Forms.Padding(4);
            this.tpTimeOfJobsExecutions.Name = "tpTimeOfJobsExecutions";
            this.tpTimeOfJobsExecutions.ShowUpDown = true;
            this.tpTimeOfJobsExecutions.Size = new System.Drawing.Size(77, 26);
            this.tpTimeOfJobsExecutions.TabIndex = 70;
            // 
            // labelPb4
            // 
            this.labelPb4.Location = new System.Drawing.Point(14, 126);
            this.labelPb4.Margin = new System.Windows.Forms.Padding(4);
            this.labelPb4.Name = "labelPb4";
            this.labelPb4.Size = new System.Drawing.Size(139, 16);
            this.labelPb4.TabIndex = 69;
            this.labelPb4.Text = "Time Of Jobs Executions";
            // 
            // UcDockerScheduling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Name = "UcDockerScheduling";
            this.Size = new System.Drawing.Size(641, 446);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.sidePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.npKeepFor1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        public PB_Components.RadioButtonPb rbKeepForWeek;
        public PB_Components.RadioButtonPb rbKeepForDay;
        public PB_Components.LabelPb lblFullKeepFor;
        public PB_Components.TimePickerPb tpTimeOfJobsExecutions;
        private PB_Components.LabelPb labelPb4;
        public PB_Components.NumberPickerPb npKeepFor1;
        public UcJobBaseScheduling ucJobBaseScheduling1;
    }
}
