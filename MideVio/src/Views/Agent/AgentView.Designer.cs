using MideVio.Properties;

namespace MideVio.Views.Agent
{
    partial class AgentView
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentView));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            btnRefresh = new PB_Components.ButtonPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            defaultButtonRepository = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            cmsAgentActions = new PB_Components.ContextMenuStripPb(components);
            cmsAddFileSource = new System.Windows.Forms.ToolStripMenuItem();
            cmsAddSqlSource = new System.Windows.Forms.ToolStripMenuItem();
            cmsAddDockerSource = new System.Windows.Forms.ToolStripMenuItem();
            gridAgentControl = new DevExpress.XtraGrid.GridControl();
            gridAgentView = new PB_Components.GridViewPb();
            sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)defaultButtonRepository).BeginInit();
            cmsAgentActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridAgentControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridAgentView).BeginInit();
            SuspendLayout();
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.Appearance.BackColor = System.Drawing.Color.White;
            sidePanel1.Appearance.Options.UseBackColor = true;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(btnRefresh);
            sidePanel1.Controls.Add(progressPanelPb);
            sidePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            sidePanel1.Location = new System.Drawing.Point(0, 0);
            sidePanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new System.Drawing.Size(1690, 109);
            sidePanel1.TabIndex = 2;
            sidePanel1.Text = "sidePanel1";
            // 
            // btnRefresh
            // 
            btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnRefresh.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            btnRefresh.Appearance.Options.UseBackColor = true;
            btnRefresh.Location = new System.Drawing.Point(1422, 14);
            btnRefresh.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(244, 75);
            btnRefresh.TabIndex = 31;
            btnRefresh.Text = "Refresh";
            btnRefresh.ToolTip = "Ctrl + R\r\n";
            // 
            // progressPanelPb
            // 
            progressPanelPb.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            progressPanelPb.Appearance.BackColor = System.Drawing.Color.White;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font(Project.Project_Font, 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font(Project.Project_Font, 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanelPb.Location = new System.Drawing.Point(2496, 19);
            progressPanelPb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new System.Drawing.Size(199, 68);
            progressPanelPb.TabIndex = 29;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // defaultButtonRepository
            // 
            defaultButtonRepository.Name = "defaultButtonRepository";
            defaultButtonRepository.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cmsAgentActions
            // 
            cmsAgentActions.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            cmsAgentActions.ImageScalingSize = new System.Drawing.Size(2, 2);
            cmsAgentActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cmsAddFileSource, cmsAddSqlSource, cmsAddDockerSource });
            cmsAgentActions.Name = "cmsMain";
            cmsAgentActions.Size = new System.Drawing.Size(317, 144);
            // 
            // cmsAddFileSource
            // 
            cmsAddFileSource.Font = new System.Drawing.Font(Project.Project_Font, 9F, System.Drawing.FontStyle.Bold);
            cmsAddFileSource.ForeColor = System.Drawing.Color.FromArgb(85, 40, 96);
            cmsAddFileSource.Image = (System.Drawing.Image)resources.GetObject("cmsAddFileSource.Image");
            cmsAddFileSource.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            cmsAddFileSource.Name = "cmsAddFileSource";
            cmsAddFileSource.Padding = new System.Windows.Forms.Padding(0);
            cmsAddFileSource.Size = new System.Drawing.Size(316, 32);
            cmsAddFileSource.Text = "Add File Source";
            // 
            // cmsAddSqlSource
            // 
            cmsAddSqlSource.Font = new System.Drawing.Font(Project.Project_Font, 9F, System.Drawing.FontStyle.Bold);
            cmsAddSqlSource.ForeColor = System.Drawing.Color.FromArgb(85, 40, 96);
            cmsAddSqlSource.Image = (System.Drawing.Image)resources.GetObject("cmsAddSqlSource.Image");
            cmsAddSqlSource.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            cmsAddSqlSource.Name = "cmsAddSqlSource";
            cmsAddSqlSource.Padding = new System.Windows.Forms.Padding(0);
            cmsAddSqlSource.Size = new System.Drawing.Size(316, 32);
            cmsAddSqlSource.Text = "Add SQL Source";
            // 
            // cmsAddDockerSource
            // 
            cmsAddDockerSource.Font = new System.Drawing.Font(Project.Project_Font, 9F, System.Drawing.FontStyle.Bold);
            cmsAddDockerSource.ForeColor = System.Drawing.Color.FromArgb(85, 40, 96);
            cmsAddDockerSource.Image = (System.Drawing.Image)resources.GetObject("cmsAddDockerSource.Image");
            cmsAddDockerSource.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            cmsAddDockerSource.Name = "cmsAddDockerSource";
            cmsAddDockerSource.Padding = new System.Windows.Forms.Padding(0);
            cmsAddDockerSource.Size = new System.Drawing.Size(316, 32);
            cmsAddDockerSource.Text = "Add Docker Source";
            // 
            // gridAgentControl
            // 
            gridAgentControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            gridAgentControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            gridAgentControl.Location = new System.Drawing.Point(0, 109);
            gridAgentControl.MainView = gridAgentView;
            gridAgentControl.Name = "gridAgentControl";
            gridAgentControl.Size = new System.Drawing.Size(1690, 992);
            gridAgentControl.TabIndex = 20;
            gridAgentControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridAgentView });
            // 
            // gridAgentView
            // 
            gridAgentView.GridControl = gridAgentControl;
            gridAgentView.Name = "gridAgentView";
            gridAgentView.OptionsEditForm.PopupEditFormWidth = 799;
            gridAgentView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // AgentView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1690, 1101);
            Controls.Add(gridAgentControl);
            Controls.Add(sidePanel1);
            Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            Name = "AgentView";
            Text = "AgentView";
            sidePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)defaultButtonRepository).EndInit();
            cmsAgentActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridAgentControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridAgentView).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private PB_Components.ContextMenuStripPb cmsAgentActions;
        private PB_Components.ProgressPanelPb progressPanelPb;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit defaultButtonRepository;
        private PB_Components.ButtonPb btnRefresh;
        private System.Windows.Forms.ToolStripMenuItem cmsAddFileSource;
        private System.Windows.Forms.ToolStripMenuItem cmsAddSqlSource;
        private System.Windows.Forms.ToolStripMenuItem cmsAddDockerSource;
        private DevExpress.XtraGrid.GridControl gridAgentControl;
        private PB_Components.GridViewPb gridAgentView;
    }
}
