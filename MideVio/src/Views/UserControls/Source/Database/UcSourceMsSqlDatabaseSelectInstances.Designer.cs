namespace MideVio.Views.UserControls.Source.Database;

partial class UcSourceMsSqlDatabaseSelectInstances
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSourceMsSqlDatabaseSelectInstances));
        progressPanelPb1 = new PB_Components.ProgressPanelPb(components);
        sidePanel1 = new DevExpress.XtraEditors.SidePanel();
        chbMsSql = new PB_Components.CheckBoxPb(components);
        txtServerAddress = new PB_Components.TextBoxPb(components);
        lblServerAddress = new PB_Components.LabelPb(components);
        bPbDiscover = new PB_Components.ButtonPb(components);
        bPbAddNew = new PB_Components.ButtonPb(components);
        pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
        sidePanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)txtServerAddress.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).BeginInit();
        SuspendLayout();
        // 
        // progressPanelPb1
        // 
        progressPanelPb1.Appearance.BackColor = System.Drawing.Color.Transparent;
        progressPanelPb1.Appearance.Options.UseBackColor = true;
        progressPanelPb1.AutoHeight = true;
        progressPanelPb1.AutoWidth = true;
        progressPanelPb1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        progressPanelPb1.Location = new System.Drawing.Point(429, 4);
        progressPanelPb1.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        progressPanelPb1.Name = "progressPanelPb1";
        progressPanelPb1.Size = new System.Drawing.Size(249, 68);
        progressPanelPb1.TabIndex = 0;
        progressPanelPb1.Text = "progressPanelPb1";
        progressPanelPb1.Visible = false;
        // 
        // sidePanel1
        // 
        sidePanel1.AllowResize = false;
        sidePanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
        sidePanel1.BorderThickness = 0;
        sidePanel1.Controls.Add(progressPanelPb1);
        sidePanel1.Location = new System.Drawing.Point(0, 148);
        sidePanel1.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        sidePanel1.Name = "sidePanel1";
        sidePanel1.Size = new System.Drawing.Size(1174, 763);
        sidePanel1.TabIndex = 5;
        sidePanel1.Text = "sidePanel1";
        // 
        // chbMsSql
        // 
        chbMsSql.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        chbMsSql.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        chbMsSql.Font = new System.Drawing.Font("Open Sans", 8.5F);
        chbMsSql.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        chbMsSql.Location = new System.Drawing.Point(307, 28);
        chbMsSql.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
        chbMsSql.Name = "chbMsSql";
        chbMsSql.Padding = new System.Windows.Forms.Padding(9, 19, 9, 19);
        chbMsSql.Size = new System.Drawing.Size(282, 81);
        chbMsSql.TabIndex = 13;
        chbMsSql.Text = "Remote Ms SQL";
        chbMsSql.UseVisualStyleBackColor = false;
        // 
        // txtServerAddress
        // 
        txtServerAddress.IsNumeric = false;
        txtServerAddress.Location = new System.Drawing.Point(20, 45);
        txtServerAddress.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
        txtServerAddress.Name = "txtServerAddress";
        txtServerAddress.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
        txtServerAddress.Properties.Appearance.Options.UseFont = true;
        txtServerAddress.Size = new System.Drawing.Size(273, 60);
        txtServerAddress.TabIndex = 12;
        // 
        // lblServerAddress
        // 
        lblServerAddress.Location = new System.Drawing.Point(33, 9);
        lblServerAddress.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
        lblServerAddress.Name = "lblServerAddress";
        lblServerAddress.Size = new System.Drawing.Size(141, 25);
        lblServerAddress.TabIndex = 11;
        lblServerAddress.Text = "Server Address";
        // 
        // bPbDiscover
        // 
        bPbDiscover.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
        bPbDiscover.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
        bPbDiscover.Appearance.Options.UseBackColor = true;
        bPbDiscover.Appearance.Options.UseFont = true;
        bPbDiscover.Location = new System.Drawing.Point(649, 38);
        bPbDiscover.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        bPbDiscover.Name = "bPbDiscover";
        bPbDiscover.Size = new System.Drawing.Size(211, 58);
        bPbDiscover.TabIndex = 14;
        bPbDiscover.Text = "Discover";
        // 
        // bPbAddNew
        // 
        bPbAddNew.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
        bPbAddNew.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
        bPbAddNew.Appearance.Options.UseBackColor = true;
        bPbAddNew.Appearance.Options.UseFont = true;
        bPbAddNew.Location = new System.Drawing.Point(895, 38);
        bPbAddNew.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        bPbAddNew.Name = "bPbAddNew";
        bPbAddNew.Size = new System.Drawing.Size(206, 58);
        bPbAddNew.TabIndex = 15;
        bPbAddNew.Text = "Add New";
        // 
        // pictureEdit3
        // 
        pictureEdit3.EditValue = Properties.Resources.black_info;
        pictureEdit3.Location = new System.Drawing.Point(530, 42);
        pictureEdit3.Margin = new System.Windows.Forms.Padding(4);
        pictureEdit3.Name = "pictureEdit3";
        pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pictureEdit3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        pictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
        pictureEdit3.Size = new System.Drawing.Size(48, 47);
        pictureEdit3.TabIndex = 22;
        pictureEdit3.ToolTip = resources.GetString("pictureEdit3.ToolTip");
        pictureEdit3.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
        pictureEdit3.ToolTipTitle = "RemoteMsSql";
        // 
        // UcSourceMsSqlDatabaseSelectInstances
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(pictureEdit3);
        Controls.Add(bPbAddNew);
        Controls.Add(bPbDiscover);
        Controls.Add(chbMsSql);
        Controls.Add(txtServerAddress);
        Controls.Add(lblServerAddress);
        Controls.Add(sidePanel1);
        Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        Name = "UcSourceMsSqlDatabaseSelectInstances";
        Size = new System.Drawing.Size(1174, 915);
        sidePanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)txtServerAddress.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private PB_Components.ProgressPanelPb progressPanelPb1;
    private DevExpress.XtraEditors.SidePanel sidePanel1;
    public PB_Components.CheckBoxPb chbMsSql;
    public PB_Components.TextBoxPb txtServerAddress;
    private PB_Components.LabelPb lblServerAddress;
    private PB_Components.ButtonPb bPbDiscover;
    private PB_Components.ButtonPb bPbAddNew;
    private DevExpress.XtraEditors.PictureEdit pictureEdit3;
}
