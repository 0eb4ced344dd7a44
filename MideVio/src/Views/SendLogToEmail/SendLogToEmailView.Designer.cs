using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using PB_Components;

namespace MideVio.Views.SendLogToEmail
{
    partial class SendLogToEmailView
    {
        private IContainer components = null;
        private SidePanel sidePanel1;
        private ButtonPb btnSave;
        private ButtonPb btnDelete;
        private ProgressPanelPb progressPanelPb;
        private GridControl gridEmailControl;
        private GridViewPb gridEmailView;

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
            components = new Container();
            sidePanel1 = new SidePanel();
            btnSave = new ButtonPb(components);
            btnDelete = new ButtonPb(components);
            progressPanelPb = new ProgressPanelPb(components);
            gridEmailControl = new GridControl();
            gridEmailView = new GridViewPb();
            sidePanel1.SuspendLayout();
            ((ISupportInitialize)gridEmailControl).BeginInit();
            ((ISupportInitialize)gridEmailView).BeginInit();
            SuspendLayout();
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.Appearance.BackColor = Color.White;
            sidePanel1.Appearance.Options.UseBackColor = true;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(btnSave);
            sidePanel1.Controls.Add(btnDelete);
            sidePanel1.Controls.Add(progressPanelPb);
            sidePanel1.Dock = DockStyle.Top;
            sidePanel1.Location = new Point(0, 0);
            sidePanel1.Margin = new Padding(2, 1, 2, 1);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(1040, 68);
            sidePanel1.TabIndex = 2;
            sidePanel1.Text = "sidePanel1";
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSave.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnSave.Appearance.Options.UseBackColor = true;
            btnSave.Location = new Point(875, 9);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(150, 47);
            btnSave.TabIndex = 31;
            btnSave.Text = "Save";
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDelete.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnDelete.Appearance.Options.UseBackColor = true;
            btnDelete.Location = new Point(715, 9);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(150, 47);
            btnDelete.TabIndex = 32;
            btnDelete.Text = "Delete";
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
            progressPanelPb.Location = new Point(505, 0);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(199, 68);
            progressPanelPb.TabIndex = 30;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // gridEmailControl
            // 
            gridEmailControl.Dock = DockStyle.Fill;
            gridEmailControl.Location = new Point(0, 68);
            gridEmailControl.MainView = gridEmailView;
            gridEmailControl.Margin = new Padding(2);
            gridEmailControl.Name = "gridEmailControl";
            gridEmailControl.Size = new Size(1040, 620);
            gridEmailControl.TabIndex = 20;
            gridEmailControl.ViewCollection.AddRange(new BaseView[] { gridEmailView });
            // 
            // gridEmailView
            // 
            gridEmailView.GridControl = gridEmailControl;
            gridEmailView.Name = "gridEmailView";
            // 
            // SendLogToEmailView
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1040, 688);
            Controls.Add(gridEmailControl);
            Controls.Add(sidePanel1);
            Font = new Font(Project.Project_Font, 8.5F);
            Name = "SendLogToEmailView";
            Text = "Log Email Sending";
            sidePanel1.ResumeLayout(false);
            ((ISupportInitialize)gridEmailControl).EndInit();
            ((ISupportInitialize)gridEmailView).EndInit();
            ResumeLayout(false);
        }
    }
}
