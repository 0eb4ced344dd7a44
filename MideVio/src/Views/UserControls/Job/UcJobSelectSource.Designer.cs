namespace MideVio.Views.UserControls.Job
{
    partial class UcJobSelectSource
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
            this.components = new System.ComponentModel.Container();
            this.sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            this.chkAddNewSource = new PB_Components.CheckBoxPb(this.components);
            this.sidePanelMain = new DevExpress.XtraEditors.SidePanel();
            this.progressPanelPb = new PB_Components.ProgressPanelPb(this.components);
            this.sidePanel1.SuspendLayout();
            this.sidePanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // sidePanel1
            // 
            this.sidePanel1.AllowResize = false;
            this.sidePanel1.BorderThickness = 0;
            this.sidePanel1.Controls.Add(this.chkAddNewSource);
            this.sidePanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sidePanel1.Location = new System.Drawing.Point(0, 678);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(1147, 97);
            this.sidePanel1.TabIndex = 5;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // chkAddNewSource
            // 
            this.chkAddNewSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddNewSource.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.chkAddNewSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAddNewSource.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.chkAddNewSource.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.chkAddNewSource.Location = new System.Drawing.Point(14, 13);
            this.chkAddNewSource.Name = "chkAddNewSource";
            this.chkAddNewSource.Padding = new System.Windows.Forms.Padding(10);
            this.chkAddNewSource.Size = new System.Drawing.Size(1118, 67);
            this.chkAddNewSource.TabIndex = 4;
            this.chkAddNewSource.Text = "Add New Source";
            this.chkAddNewSource.UseVisualStyleBackColor = false;
            // 
            // sidePanelMain
            // 
            this.sidePanelMain.AllowResize = false;
            this.sidePanelMain.BorderThickness = 0;
            this.sidePanelMain.Controls.Add(this.progressPanelPb);
            this.sidePanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanelMain.Location = new System.Drawing.Point(0, 0);
            this.sidePanelMain.Name = "sidePanelMain";
            this.sidePanelMain.Size = new System.Drawing.Size(1147, 678);
            this.sidePanelMain.TabIndex = 29;
            this.sidePanelMain.Text = "sidePanel2";
            // 
            // progressPanelPb
            // 
            this.progressPanelPb.Appearance.BackColor = System.Drawing.Color.White;
            this.progressPanelPb.Appearance.Options.UseBackColor = true;
            this.progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font("Open Sans", 8F);
            this.progressPanelPb.AppearanceCaption.Options.UseFont = true;
            this.progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font("Open Sans", 7.5F);
            this.progressPanelPb.AppearanceDescription.Options.UseFont = true;
            this.progressPanelPb.AutoHeight = true;
            this.progressPanelPb.AutoWidth = true;
            this.progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanelPb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressPanelPb.Location = new System.Drawing.Point(0, 0);
            this.progressPanelPb.Margin = new System.Windows.Forms.Padding(2);
            this.progressPanelPb.Name = "progressPanelPb";
            this.progressPanelPb.Size = new System.Drawing.Size(1147, 678);
            this.progressPanelPb.TabIndex = 29;
            this.progressPanelPb.Text = "progressPanelPb1";
            this.progressPanelPb.Visible = false;
            // 
            // UcJobSelectSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.sidePanelMain);
            this.Controls.Add(this.sidePanel1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "UcJobSelectSource";
            this.Size = new System.Drawing.Size(1147, 775);
            this.sidePanel1.ResumeLayout(false);
            this.sidePanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #endregion

        private DevExpress.XtraEditors.SidePanel sidePanel1;
        public PB_Components.CheckBoxPb chkAddNewSource;
        private DevExpress.XtraEditors.SidePanel sidePanelMain;
        public PB_Components.ProgressPanelPb progressPanelPb;
    }
}
