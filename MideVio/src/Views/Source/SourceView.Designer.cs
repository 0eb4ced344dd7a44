#nullable disable

using System.Drawing;
using System.Windows.Forms;
using PB_Components;
using MideVio.Presenters.Common;
using MideVio.Properties;

namespace MideVio.Views.Source;

partial class SourceView
{
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        sidePanel1 = new DevExpress.XtraEditors.SidePanel();
        btnAddSource = new ButtonPb(components);
        gridSourceView = new GridViewPb();
        gridSourceControl = new DevExpress.XtraGrid.GridControl();
        cmsSourceActions = new ContextMenuStripPb(components);
        cmsItemEdit = new ToolStripMenuItem();
        cmsItemDelete = new ToolStripMenuItem();
        progressPanelPb = new ProgressPanelPb(components);
        sidePanel1.SuspendLayout();
        gridSourceView.BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridSourceControl).BeginInit();
        cmsSourceActions.SuspendLayout();
        SuspendLayout();
        // 
        // sidePanel1
        // 
        sidePanel1.AllowResize = false;
        sidePanel1.Appearance.BackColor = Color.White;
        sidePanel1.Appearance.Options.UseBackColor = true;
        sidePanel1.BorderThickness = 0;
        sidePanel1.Controls.Add(progressPanelPb);
        sidePanel1.Controls.Add(btnAddSource);
        sidePanel1.Dock = DockStyle.Top;
        sidePanel1.Location = new Point(0, 0);
        sidePanel1.Name = "sidePanel1";
        sidePanel1.Size = new Size(1634, 108);
        sidePanel1.TabIndex = 2;
        sidePanel1.Text = "sidePanel1";
        // 
        // btnAddSource
        // 
        btnAddSource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnAddSource.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        btnAddSource.Appearance.Options.UseBackColor = true;
        btnAddSource.Location = new Point(1341, 16);
        btnAddSource.Name = "btnAddSource";
        btnAddSource.Size = new Size(259, 73);
        btnAddSource.TabIndex = 4;
        btnAddSource.Text = "Add Source";
        // 
        // gridSourceView
        // 
        gridSourceView.GridControl = gridSourceControl;
        gridSourceView.Name = "gridSourceView";
        gridSourceView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
        // 
        // gridSourceControl
        // 
        gridSourceControl.Dock = DockStyle.Fill;
        gridSourceControl.Location = new Point(0, 108);
        gridSourceControl.MainView = gridSourceView;
        gridSourceControl.Name = "gridSourceControl";
        gridSourceControl.Size = new Size(1634, 859);
        gridSourceControl.TabIndex = 20;
        gridSourceControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridSourceView });
        // 
        // cmsSourceActions
        // 
        cmsSourceActions.Font = new Font(Project.Project_Font, 8.5f);
        cmsSourceActions.ImageScalingSize = new Size(32, 32);
        cmsSourceActions.Items.AddRange(new ToolStripItem[] { cmsItemEdit, cmsItemDelete });
        cmsSourceActions.Name = "cmsMain";
        cmsSourceActions.Size = new Size(184, 88);
        // 
        // cmsItemEdit
        // 
        cmsItemEdit.Font = new Font(Project.Project_Font, 9f, FontStyle.Bold);
        cmsItemEdit.ForeColor = Color.FromArgb(85, 40, 96);
        cmsItemEdit.Image = new Bitmap(Resources.edit, new Size(20, 20));
        cmsItemEdit.ImageScaling = ToolStripItemImageScaling.None;
        cmsItemEdit.Name = "cmsItemEdit";
        cmsItemEdit.Size = new Size(183, 42);
        cmsItemEdit.Text = "Edit";
        // 
        // cmsItemDelete
        // 
        cmsItemDelete.Font = new Font(Project.Project_Font, 9f, FontStyle.Bold);
        cmsItemDelete.ForeColor = Color.FromArgb(85, 40, 96);
        cmsItemDelete.Image = new Bitmap(Resources.delet, new Size(20, 20));
        cmsItemDelete.ImageScaling = ToolStripItemImageScaling.None;
        cmsItemDelete.Name = "cmsItemDelete";
        cmsItemDelete.Size = new Size(183, 42);
        cmsItemDelete.Text = "Delete";
        // 
        // progressPanelPb
        // 
        progressPanelPb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        progressPanelPb.Appearance.BackColor = Color.White;
        progressPanelPb.Appearance.Options.UseBackColor = true;
        progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8f);
        progressPanelPb.AppearanceCaption.Options.UseFont = true;
        progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5f);
        progressPanelPb.AppearanceDescription.Options.UseFont = true;
        progressPanelPb.AutoHeight = true;
        progressPanelPb.AutoWidth = true;
        progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
        progressPanelPb.Location = new Point(1112, 16);
        progressPanelPb.Margin = new Padding(2);
        progressPanelPb.Name = "progressPanelPb";
        progressPanelPb.Size = new Size(196, 68);
        progressPanelPb.TabIndex = 28;
        progressPanelPb.Text = "progressPanelPb1";
        progressPanelPb.Visible = false;
        // 
        // SourceView
        // 
        AutoScaleDimensions = new SizeF(13f, 32f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        ClientSize = new Size(1634, 967);
        Controls.Add(gridSourceControl);
        Controls.Add(sidePanel1);
        Name = "SourceView";
        Text = "SourceView";
        sidePanel1.ResumeLayout(false);
        gridSourceView.EndInit();
        ((System.ComponentModel.ISupportInitialize)gridSourceControl).EndInit();
        cmsSourceActions.ResumeLayout(false);
        ResumeLayout(false);
    }

    private DevExpress.XtraEditors.SidePanel sidePanel1;
    private ButtonPb btnAddSource;
    private GridViewPb gridSourceView;
    private DevExpress.XtraGrid.GridControl gridSourceControl;
    private ContextMenuStripPb cmsSourceActions;
    private ToolStripMenuItem cmsItemDelete;
    private ToolStripMenuItem cmsItemEdit;
    private ProgressPanelPb progressPanelPb;
}
