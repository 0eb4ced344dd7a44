using DevExpress.Utils;
using DevExpress.XtraTreeList;
using MideVio.Presenters.Common;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Exceptions;
using System.ComponentModel;
using System.Windows.Forms;


namespace MideVio.Views.UserControls.Job.PbAgent;

partial class UcPbAgentSelectDirectory
{
    private System.ComponentModel.IContainer components = null;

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
        this.components = new Container();
        ucTabSelect1 = new UcTabSelect();
        sidePanel1 = new DevExpress.XtraEditors.SidePanel();
        treeListUserProfile = new TreeList();
        treeListFileResource = new TreeList();
        progressPanelPb = new PB_Components.ProgressPanelPb(components);
        sidePanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)treeListUserProfile).BeginInit();
        ((System.ComponentModel.ISupportInitialize)treeListFileResource).BeginInit();
        SuspendLayout();
        // 
        // ucTabSelect1 V 
        // 
        ucTabSelect1.BackColor = System.Drawing.Color.White;
        ucTabSelect1.Dock = DockStyle.Top;
        ucTabSelect1.Location = new System.Drawing.Point(0, 0);
        ucTabSelect1.Name = "ucTabSelect1";
        ucTabSelect1.Size = new System.Drawing.Size(1107, 80);
        ucTabSelect1.TabIndex = 1;
        // 
        // sidePanel1 V 
        // 
        sidePanel1.Controls.Add(progressPanelPb);
        sidePanel1.Controls.Add(treeListUserProfile);
        sidePanel1.Controls.Add(treeListFileResource);
        sidePanel1.Dock = DockStyle.Fill;
        sidePanel1.Location = new System.Drawing.Point(0, 80);
        sidePanel1.Name = "sidePanel1";
        sidePanel1.Size = new System.Drawing.Size(1107, 611);
        sidePanel1.TabIndex = 2;
        sidePanel1.Text = "sidePanel1";
        // 
    // treeListUserProfile V 
    // 
    treeListUserProfile.Dock = DockStyle.Fill;
    treeListUserProfile.FixedLineWidth = 3;
    treeListUserProfile.HorzScrollStep = 5;
    treeListUserProfile.Location = new System.Drawing.Point(0, 0);
    treeListUserProfile.Margin = new Padding(5);
    treeListUserProfile.MinWidth = 32;
    treeListUserProfile.Name = "treeListUserProfile";
    treeListUserProfile.OptionsBehavior.ReadOnly = true;
    treeListUserProfile.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
    treeListUserProfile.OptionsView.RootCheckBoxStyle = NodeCheckBoxStyle.Check;
    treeListUserProfile.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
    treeListUserProfile.Size = new System.Drawing.Size(1107, 611);
    treeListUserProfile.TabIndex = 3;
    treeListUserProfile.TreeLevelWidth = 29;
    treeListUserProfile.ViewStyle = TreeListViewStyle.TreeView;
    treeListUserProfile.Visible = false;
    // 
    // treeListFileResource V 
    // 
    treeListFileResource.Dock = DockStyle.Fill;
    treeListFileResource.FixedLineWidth = 3;
    treeListFileResource.HorzScrollStep = 5;
    treeListFileResource.Location = new System.Drawing.Point(0, 0);
    treeListFileResource.Margin = new Padding(5);
    treeListFileResource.MinWidth = 32;
    treeListFileResource.Name = "treeListFileResource";
    treeListFileResource.OptionsBehavior.ReadOnly = true;
    treeListFileResource.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
    treeListFileResource.OptionsView.RootCheckBoxStyle = NodeCheckBoxStyle.Check;
    treeListFileResource.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
    treeListFileResource.Size = new System.Drawing.Size(1107, 611);
    treeListFileResource.TabIndex = 1;
    treeListFileResource.TreeLevelWidth = 29;
    treeListFileResource.ViewStyle = TreeListViewStyle.TreeView;
    // 
    // progressPanelPb
    // 
    this.progressPanelPb.Appearance.BackColor = System.Drawing.Color.White;
    this.progressPanelPb.Appearance.Options.UseBackColor = true;
    this.progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font("Open Sans", 8F);
    this.progressPanelPb.AppearanceCaption.Options.UseFont = true;
    this.progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font("Open Sans", 7.50F);
    this.progressPanelPb.AppearanceDescription.Options.UseFont = true;
    this.progressPanelPb.AutoHeight = true;
    this.progressPanelPb.AutoWidth = true;
    this.progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.progressPanelPb.Dock = System.Windows.Forms.DockStyle.Fill;
    this.progressPanelPb.Location = new System.Drawing.Point(0, 0);
    this.progressPanelPb.Margin = new Padding(2);
    this.progressPanelPb.Name = "progressPanelPb";
    this.progressPanelPb.Size = new System.Drawing.Size(1107, 611);
    this.progressPanelPb.TabIndex = 30;
    this.progressPanelPb.Text = "progressPanelPb1";
    this.progressPanelPb.Visible = false;
    // 
    // UcPbAgentSelectDirectory V 
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.Color.White;
    this.Controls.Add(sidePanel1);
    this.Controls.Add(ucTabSelect1);
    this.Margin = new Padding(5);
    this.Name = "UcPbAgentSelectDirectory";
    this.Size = new System.Drawing.Size(1107, 691);
    sidePanel1.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)treeListUserProfile).EndInit();
    ((System.ComponentModel.ISupportInitialize)treeListFileResource).EndInit();
    this.ResumeLayout(false);
    }

    private UcTabSelect ucTabSelect1;
    private DevExpress.XtraEditors.SidePanel sidePanel1;
    public TreeList treeListUserProfile;
    public TreeList treeListFileResource;
    public PB_Components.ProgressPanelPb progressPanelPb;
}
