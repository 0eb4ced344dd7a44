
namespace MideVio.Views.UserControls.Source.Database;

partial class UcSourceMsSqlInstancCard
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
        pnlMain = new PB_Components.PanelPb(components);
        ucPassword = new UcPasswordTextBox();
        pnlConnectionIsSuccessfully = new PB_Components.PanelPb(components);
        lblConnectionSuccessfully = new PB_Components.LabelPb(components);
        txtInstanceName = new PB_Components.TextBoxPb(components);
        PbpTestConnection = new PB_Components.ButtonPb(components);
        rbSqlServerAuthentication = new PB_Components.RadioButtonPb(components);
        lblInstanceName = new PB_Components.LabelPb(components);
        rbWindowsAuthentication = new PB_Components.RadioButtonPb(components);
        bPbCopyToAll = new PB_Components.ButtonPb(components);
        labelPb3 = new PB_Components.LabelPb(components);
        txtUsername = new PB_Components.TextBoxPb(components);
        labelPb2 = new PB_Components.LabelPb(components);
        picSelected = new System.Windows.Forms.PictureBox();
        progressPanelPb1 = new PB_Components.ProgressPanelPb(components);
        pnlMain.SuspendLayout();
        pnlConnectionIsSuccessfully.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)txtInstanceName.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)picSelected).BeginInit();
        SuspendLayout();
        // 
        // pnlMain
        // 
        pnlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        pnlMain.BackColor = System.Drawing.Color.FromArgb(241, 249, 249);
        pnlMain.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
        pnlMain.BorderColorBlue = 147;
        pnlMain.BorderColorGreen = 151;
        pnlMain.BorderColorRed = 93;
        pnlMain.Controls.Add(ucPassword);
        pnlMain.Controls.Add(pnlConnectionIsSuccessfully);
        pnlMain.Controls.Add(txtInstanceName);
        pnlMain.Controls.Add(PbpTestConnection);
        pnlMain.Controls.Add(rbSqlServerAuthentication);
        pnlMain.Controls.Add(lblInstanceName);
        pnlMain.Controls.Add(rbWindowsAuthentication);
        pnlMain.Controls.Add(bPbCopyToAll);
        pnlMain.Controls.Add(labelPb3);
        pnlMain.Controls.Add(txtUsername);
        pnlMain.Controls.Add(labelPb2);
        pnlMain.Controls.Add(picSelected);
        pnlMain.Controls.Add(progressPanelPb1);
        pnlMain.Cursor = System.Windows.Forms.Cursors.Hand;
        pnlMain.Location = new System.Drawing.Point(7, 4);
        pnlMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        pnlMain.Name = "pnlMain";
        pnlMain.Padding = new System.Windows.Forms.Padding(9, 9, 9, 9);
        pnlMain.Size = new System.Drawing.Size(1098, 380);
        pnlMain.TabIndex = 0;
        // 
        // ucPassword
        // 
        ucPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ucPassword.Location = new System.Drawing.Point(596, 117);
        ucPassword.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
        ucPassword.Name = "ucPassword";
        ucPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
        ucPassword.Size = new System.Drawing.Size(264, 102);
        ucPassword.TabIndex = 39;
        // 
        // pnlConnectionIsSuccessfully
        // 
        pnlConnectionIsSuccessfully.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        pnlConnectionIsSuccessfully.BackColor = System.Drawing.Color.FromArgb(249, 239, 249);
        pnlConnectionIsSuccessfully.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
        pnlConnectionIsSuccessfully.BorderColorBlue = 147;
        pnlConnectionIsSuccessfully.BorderColorGreen = 151;
        pnlConnectionIsSuccessfully.BorderColorRed = 93;
        pnlConnectionIsSuccessfully.Controls.Add(lblConnectionSuccessfully);
        pnlConnectionIsSuccessfully.Location = new System.Drawing.Point(13, 311);
        pnlConnectionIsSuccessfully.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
        pnlConnectionIsSuccessfully.Name = "pnlConnectionIsSuccessfully";
        pnlConnectionIsSuccessfully.Size = new System.Drawing.Size(1077, 58);
        pnlConnectionIsSuccessfully.TabIndex = 38;
        pnlConnectionIsSuccessfully.Visible = false;
        // 
        // lblConnectionSuccessfully
        // 
        lblConnectionSuccessfully.Appearance.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Bold);
        lblConnectionSuccessfully.Appearance.ForeColor = System.Drawing.Color.FromArgb(148, 54, 155);
        lblConnectionSuccessfully.Appearance.Options.UseFont = true;
        lblConnectionSuccessfully.Appearance.Options.UseForeColor = true;
        lblConnectionSuccessfully.Location = new System.Drawing.Point(332, 15);
        lblConnectionSuccessfully.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
        lblConnectionSuccessfully.Name = "lblConnectionSuccessfully";
        lblConnectionSuccessfully.Size = new System.Drawing.Size(271, 31);
        lblConnectionSuccessfully.TabIndex = 0;
        lblConnectionSuccessfully.Text = "Connection is Successfully";
        // 
        // txtInstanceName
        // 
        txtInstanceName.EditValue = "MSSQLSERVER";
        txtInstanceName.IsNumeric = false;
        txtInstanceName.Location = new System.Drawing.Point(84, 111);
        txtInstanceName.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
        txtInstanceName.Name = "txtInstanceName";
        txtInstanceName.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 14F);
        txtInstanceName.Properties.Appearance.Options.UseFont = true;
        txtInstanceName.Size = new System.Drawing.Size(247, 68);
        txtInstanceName.TabIndex = 13;
        // 
        // PbpTestConnection
        // 
        PbpTestConnection.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
        PbpTestConnection.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
        PbpTestConnection.Appearance.Options.UseBackColor = true;
        PbpTestConnection.Appearance.Options.UseFont = true;
        PbpTestConnection.Location = new System.Drawing.Point(873, 15);
        PbpTestConnection.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        PbpTestConnection.Name = "PbpTestConnection";
        PbpTestConnection.Size = new System.Drawing.Size(217, 58);
        PbpTestConnection.TabIndex = 18;
        PbpTestConnection.Text = "Test Connection";
        // 
        // rbSqlServerAuthentication
        // 
        rbSqlServerAuthentication.AutoSize = true;
        rbSqlServerAuthentication.BackColor = System.Drawing.Color.Transparent;
        rbSqlServerAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        rbSqlServerAuthentication.Font = new System.Drawing.Font("Open Sans", 8.5F);
        rbSqlServerAuthentication.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbSqlServerAuthentication.Location = new System.Drawing.Point(474, 4);
        rbSqlServerAuthentication.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        rbSqlServerAuthentication.Name = "rbSqlServerAuthentication";
        rbSqlServerAuthentication.Padding = new System.Windows.Forms.Padding(17, 17, 17, 17);
        rbSqlServerAuthentication.Size = new System.Drawing.Size(359, 71);
        rbSqlServerAuthentication.TabIndex = 17;
        rbSqlServerAuthentication.Text = "SQL Server Authentication";
        rbSqlServerAuthentication.UseVisualStyleBackColor = false;
        // 
        // lblInstanceName
        // 
        lblInstanceName.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
        lblInstanceName.Appearance.Options.UseFont = true;
        lblInstanceName.Location = new System.Drawing.Point(89, 75);
        lblInstanceName.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        lblInstanceName.Name = "lblInstanceName";
        lblInstanceName.Size = new System.Drawing.Size(90, 33);
        lblInstanceName.TabIndex = 16;
        lblInstanceName.Text = "Instance";
        // 
        // rbWindowsAuthentication
        // 
        rbWindowsAuthentication.AutoSize = true;
        rbWindowsAuthentication.BackColor = System.Drawing.Color.Transparent;
        rbWindowsAuthentication.Checked = true;
        rbWindowsAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        rbWindowsAuthentication.Font = new System.Drawing.Font("Open Sans", 8.5F);
        rbWindowsAuthentication.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbWindowsAuthentication.Location = new System.Drawing.Point(121, 4);
        rbWindowsAuthentication.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        rbWindowsAuthentication.Name = "rbWindowsAuthentication";
        rbWindowsAuthentication.Padding = new System.Windows.Forms.Padding(17, 17, 17, 17);
        rbWindowsAuthentication.Size = new System.Drawing.Size(340, 71);
        rbWindowsAuthentication.TabIndex = 15;
        rbWindowsAuthentication.TabStop = true;
        rbWindowsAuthentication.Text = "Windows Authentication";
        rbWindowsAuthentication.UseVisualStyleBackColor = false;
        // 
        // bPbCopyToAll
        // 
        bPbCopyToAll.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
        bPbCopyToAll.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
        bPbCopyToAll.Appearance.Options.UseBackColor = true;
        bPbCopyToAll.Appearance.Options.UseFont = true;
        bPbCopyToAll.Location = new System.Drawing.Point(873, 116);
        bPbCopyToAll.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        bPbCopyToAll.Name = "bPbCopyToAll";
        bPbCopyToAll.Size = new System.Drawing.Size(217, 58);
        bPbCopyToAll.TabIndex = 14;
        bPbCopyToAll.Text = "Copy to All";
        // 
        // labelPb3
        // 
        labelPb3.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
        labelPb3.Appearance.Options.UseFont = true;
        labelPb3.Location = new System.Drawing.Point(602, 75);
        labelPb3.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        labelPb3.Name = "labelPb3";
        labelPb3.Size = new System.Drawing.Size(104, 33);
        labelPb3.TabIndex = 9;
        labelPb3.Text = "Password";
        // 
        // txtUsername
        // 
        txtUsername.Enabled = false;
        txtUsername.IsNumeric = false;
        txtUsername.Location = new System.Drawing.Point(340, 111);
        txtUsername.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
        txtUsername.Name = "txtUsername";
        txtUsername.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 14F);
        txtUsername.Properties.Appearance.Options.UseFont = true;
        txtUsername.Size = new System.Drawing.Size(247, 68);
        txtUsername.TabIndex = 13;
        // 
        // labelPb2
        // 
        labelPb2.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
        labelPb2.Appearance.Options.UseFont = true;
        labelPb2.Location = new System.Drawing.Point(345, 75);
        labelPb2.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        labelPb2.Name = "labelPb2";
        labelPb2.Size = new System.Drawing.Size(111, 33);
        labelPb2.TabIndex = 7;
        labelPb2.Text = "Username";
        // 
        // picSelected
        // 
        picSelected.Image = MideVio.Properties.Resources.check;
        picSelected.Location = new System.Drawing.Point(33, 87);
        picSelected.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        picSelected.Name = "picSelected";
        picSelected.Size = new System.Drawing.Size(41, 43);
        picSelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        picSelected.TabIndex = 4;
        picSelected.TabStop = false;
        picSelected.Visible = false;
        // 
        // progressPanelPb1
        // 
        progressPanelPb1.Appearance.BackColor = System.Drawing.Color.Transparent;
        progressPanelPb1.Appearance.Options.UseBackColor = true;
        progressPanelPb1.AutoHeight = true;
        progressPanelPb1.AutoWidth = true;
        progressPanelPb1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        progressPanelPb1.Location = new System.Drawing.Point(470, 230);
        progressPanelPb1.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        progressPanelPb1.Name = "progressPanelPb1";
        progressPanelPb1.Size = new System.Drawing.Size(249, 68);
        progressPanelPb1.TabIndex = 1;
        progressPanelPb1.Text = "progressPanelPb1";
        progressPanelPb1.Visible = false;
        // 
        // UcSourceMsSqlInstancCard
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        Controls.Add(pnlMain);
        Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        Name = "UcSourceMsSqlInstancCard";
        Size = new System.Drawing.Size(1112, 401);
        pnlMain.ResumeLayout(false);
        pnlMain.PerformLayout();
        pnlConnectionIsSuccessfully.ResumeLayout(false);
        pnlConnectionIsSuccessfully.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)txtInstanceName.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtUsername.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)picSelected).EndInit();
        ResumeLayout(false);
    }

    public PB_Components.PanelPb pnlMain;
    private System.Windows.Forms.PictureBox picSelected;
    private PB_Components.LabelPb labelPb2;
    private PB_Components.LabelPb labelPb3;
    public PB_Components.TextBoxPb txtUsername;
    public PB_Components.ButtonPb bPbCopyToAll;
    public PB_Components.RadioButtonPb rbWindowsAuthentication;
    public PB_Components.RadioButtonPb rbSqlServerAuthentication;
    private PB_Components.ProgressPanelPb progressPanelPb1;
    public PB_Components.ButtonPb PbpTestConnection;
    public PB_Components.TextBoxPb txtInstanceName;
    private PB_Components.LabelPb lblInstanceName;
    private UcPasswordTextBox ucPasswordTextBox1;
    private PB_Components.PanelPb pnlConnectionIsSuccessfully;
    private PB_Components.LabelPb lblConnectionSuccessfully;
    public UcPasswordTextBox ucPassword;
}
