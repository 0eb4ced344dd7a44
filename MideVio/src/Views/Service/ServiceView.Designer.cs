using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using PB_Components;
using System.ComponentModel;

namespace MideVio.Views.Service
{
    partial class ServiceView
    {
        private System.ComponentModel.IContainer components = null;
        private SidePanel sidePanel1;
        private ProgressPanelPb progressPanelPb;
        private ButtonPb btnRefresh;
        private GridControl gridServiceControl;
        private GridViewPb gridServiceView;
        private ContextMenuStripPb cmsServiceActions;
        private ToolStripMenuItem cmsItemSetDefault;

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
            components = new System.ComponentModel.Container();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServiceView));
            sidePanel1 = new SidePanel();
            btnRefresh = new ButtonPb(components);
            progressPanelPb = new ProgressPanelPb(components);
            gridServiceControl = new GridControl();
            gridServiceView = new GridViewPb();
            cmsServiceActions = new ContextMenuStripPb(components);
            cmsItemSetDefault = new ToolStripMenuItem();
            sidePanel1.SuspendLayout();
            ((ISupportInitialize)gridServiceControl).BeginInit();
            ((ISupportInitialize)gridServiceView).BeginInit();
            cmsServiceActions.SuspendLayout();
            SuspendLayout();
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.Appearance.BackColor = Color.White;
            sidePanel1.Appearance.Options.UseBackColor = true;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(btnRefresh);
            sidePanel1.Controls.Add(progressPanelPb);
            sidePanel1.Dock = DockStyle.Top;
            sidePanel1.Location = new Point(0, 0);
            sidePanel1.Margin = new Padding(2, 1, 2, 1);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(1040, 68);
            sidePanel1.TabIndex = 2;
            sidePanel1.Text = "sidePanel1";
            // 
            // btnRefresh
            // 
            btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRefresh.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnRefresh.Appearance.Options.UseBackColor = true;
            btnRefresh.Location = new Point(875, 9);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(150, 47);
            btnRefresh.TabIndex = 31;
            btnRefresh.Text = "Refresh";
            btnRefresh.ToolTip = "Ctrl + R\r\n";
            // 
            // progressPanelPb
            // 
            progressPanelPb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            progressPanelPb.Appearance.BackColor = Color.White;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPb.Location = new Point(1536, 12);
            progressPanelPb.Margin = new Padding(1);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(127, 43);
            progressPanelPb.TabIndex = 29;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // gridServiceControl
            // 
            gridServiceControl.Dock = DockStyle.Fill;
            gridServiceControl.EmbeddedNavigator.Margin = new Padding(2);
            gridLevelNode1.RelationName = "Level1";
            gridServiceControl.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
            gridServiceControl.Location = new Point(0, 68);
            gridServiceControl.MainView = gridServiceView;
            gridServiceControl.Margin = new Padding(2);
            gridServiceControl.Name = "gridServiceControl";
            gridServiceControl.Size = new Size(1040, 620);
            gridServiceControl.TabIndex = 20;
            gridServiceControl.ViewCollection.AddRange(new BaseView[] { gridServiceView });
            // 
            // gridServiceView
            // 
            gridServiceView.DetailHeight = 219;
            gridServiceView.GridControl = gridServiceControl;
            gridServiceView.Name = "gridServiceView";
            gridServiceView.OptionsEditForm.PopupEditFormWidth = 492;
            gridServiceView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // cmsServiceActions
            // 
            cmsServiceActions.Font = new Font(Project.Project_Font, 8.5F);
            cmsServiceActions.ImageScalingSize = new Size(20, 20);
            cmsServiceActions.Items.AddRange(new ToolStripItem[] { cmsItemSetDefault });
            cmsServiceActions.Name = "cmsMain";
            cmsServiceActions.Size = new Size(215, 56);
            // 
            // cmsItemSetDefault
            // 
            cmsItemSetDefault.Font = new Font(Project.Project_Font, 9F, FontStyle.Bold);
            cmsItemSetDefault.ForeColor = Color.FromArgb(85, 40, 96);
            cmsItemSetDefault.Image = (Image)resources.GetObject("cmsItemSetDefault.Image");
            cmsItemSetDefault.Name = "cmsItemSetDefault";
            cmsItemSetDefault.Padding = new Padding(0);
            cmsItemSetDefault.Size = new Size(214, 24);
            cmsItemSetDefault.Text = "Set Default";
            // 
            // ServiceView
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1040, 688);
            Controls.Add(gridServiceControl);
            Controls.Add(sidePanel1);
            Margin = new Padding(2, 3, 2, 3);
            Name = "ServiceView";
            Text = "ServiceView";
            sidePanel1.ResumeLayout(false);
            ((ISupportInitialize)gridServiceControl).EndInit();
            ((ISupportInitialize)gridServiceView).EndInit();
            cmsServiceActions.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
