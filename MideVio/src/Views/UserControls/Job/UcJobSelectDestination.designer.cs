using PB_Components;

namespace MideVio.Views.UserControls.Job
{
    partial class UcJobSelectDestination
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
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            chkAddNewDestination = new CheckBoxPb(components);
            sidePanelMain = new DevExpress.XtraEditors.SidePanel();
            progressPanelPb = new ProgressPanelPb(components);
            sidePanel1.SuspendLayout();
            sidePanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(chkAddNewDestination);
            sidePanel1.Dock = DockStyle.Bottom;
            sidePanel1.Location = new Point(0, 678);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(1147, 97);
            sidePanel1.TabIndex = 5;
            sidePanel1.Text = "sidePanel1";
            // 
            // chkAddNewDestination
            // 
            chkAddNewDestination.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chkAddNewDestination.BackColor = Color.FromArgb(242, 243, 247);
            chkAddNewDestination.FlatStyle = FlatStyle.Flat;
            chkAddNewDestination.Font = new Font(Project.Project_Font, 8.5F);
            chkAddNewDestination.ForeColor = Color.FromArgb(60, 98, 95);
            chkAddNewDestination.Location = new Point(14, 20);
            chkAddNewDestination.Name = "chkAddNewDestination";
            chkAddNewDestination.Padding = new Padding(10);
            chkAddNewDestination.Size = new Size(1118, 56);
            chkAddNewDestination.TabIndex = 4;
            chkAddNewDestination.Text = "Add New Destination";
            chkAddNewDestination.UseVisualStyleBackColor = false;
            // 
            // sidePanelMain
            // 
            sidePanelMain.AllowResize = false;
            sidePanelMain.BorderThickness = 0;
            sidePanelMain.Controls.Add(progressPanelPb);
            sidePanelMain.Dock = DockStyle.Fill;
            sidePanelMain.Location = new Point(0, 0);
            sidePanelMain.Name = "sidePanelMain";
            sidePanelMain.Size = new Size(1147, 678);
            sidePanelMain.TabIndex = 28;
            // 
            // progressPanelPb
            // 
            progressPanelPb.Appearance.BackColor = Color.White;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = DockStyle.Fill;
            progressPanelPb.Location = new Point(0, 0);
            progressPanelPb.Margin = new Padding(2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(1147, 678);
            progressPanelPb.TabIndex = 29;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // UcJobSelectDestination
            // 
            AutoScaleDimensions = new SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(sidePanelMain);
            Controls.Add(sidePanel1);
            Margin = new Padding(6);
            Name = "UcJobSelectDestination";
            Size = new Size(1147, 775);
            sidePanel1.ResumeLayout(false);
            sidePanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sidePanel1;
        public CheckBoxPb chkAddNewDestination;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        public ProgressPanelPb progressPanelPb;
        public DevExpress.XtraEditors.SidePanel sidePanelMain;
    }
}
