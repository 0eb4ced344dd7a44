using PB_Components;

namespace MideVio.Views.UserControls.Source.VMAgent;

partial class UcSourceLogginVMAgent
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
        if (disposing && components != null)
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
            this.lblAddress = new PB_Components.LabelPb(this.components);
            this.txtAddress = new PB_Components.TextBoxPb(this.components);
            this.btnTestShareConnection = new PB_Components.ButtonPb(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtUsername = new PB_Components.TextBoxPb(this.components);
            this.lblUserName = new PB_Components.LabelPb(this.components);
            this.ucPassword = new MideVio.Views.UserControls.UcPasswordTextBox();
            this.lblPassword = new PB_Components.LabelPb(this.components);
            this.pnlConnectionIsSuccessfully = new PB_Components.PanelPb(this.components);
            this.lblConnectionSuccessfully = new PB_Components.LabelPb(this.components);
            this.progressPanelPb = new PB_Components.ProgressPanelPb(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).BeginInit();
            this.pnlConnectionIsSuccessfully.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(50, 11);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(74, 25);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.IsNumeric = false;
            this.txtAddress.Location = new System.Drawing.Point(34, 45);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            this.txtAddress.Properties.Appearance.Options.UseFont = true;
            this.txtAddress.Size = new System.Drawing.Size(1053, 60);
            this.txtAddress.TabIndex = 1;
            // 
            // btnTestShareConnection
            // 
            this.btnTestShareConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Top)));
            this.btnTestShareConnection.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(147)))));
            this.btnTestShareConnection.Appearance.Options.UseBackColor = true;
            this.btnTestShareConnection.Location = new System.Drawing.Point(36, 275);
            this.btnTestShareConnection.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnTestShareConnection.Name = "btnTestShareConnection";
            this.btnTestShareConnection.Size = new System.Drawing.Size(1053, 56);
            this.btnTestShareConnection.TabIndex = 8;
            this.btnTestShareConnection.Text = "Test Connection";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
            this.splitContainer1.Location = new System.Drawing.Point(34, 107);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtUsername);
            this.splitContainer1.Panel1.Controls.Add(this.lblUserName);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ucPassword);
            this.splitContainer1.Panel2.Controls.Add(this.lblPassword);
            this.splitContainer1.Size = new System.Drawing.Size(1097, 133);
            this.splitContainer1.SplitterDistance = 537;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 9;
            // 
            // txtUsername
            // 
            this.txtUsername.IsNumeric = false;
            this.txtUsername.Location = new System.Drawing.Point(2, 62);
            this.txtUsername.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            this.txtUsername.Properties.Appearance.Options.UseFont = true;
            this.txtUsername.Size = new System.Drawing.Size(440, 60);
            this.txtUsername.TabIndex = 13;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(14, 21);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(94, 25);
            this.lblUserName.TabIndex = 12;
            this.lblUserName.Text = "Username";
            // 
            // ucPassword
            // 
            this.ucPassword.Location = new System.Drawing.Point(52, 58);
            this.ucPassword.Margin = new System.Windows.Forms.Padding(8);
            this.ucPassword.Name = "ucPassword";
            this.ucPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ucPassword.Size = new System.Drawing.Size(462, 69);
            this.ucPassword.TabIndex = 15;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(63, 21);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(88, 25);
            this.lblPassword.TabIndex = 14;
            this.lblPassword.Text = "Password";
            // 
            // pnlConnectionIsSuccessfully
            // 
            this.pnlConnectionIsSuccessfully.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
            this.pnlConnectionIsSuccessfully.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.pnlConnectionIsSuccessfully.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(147)))));
            this.pnlConnectionIsSuccessfully.BorderColorBlue = 147;
            this.pnlConnectionIsSuccessfully.BorderColorGreen = 151;
            this.pnlConnectionIsSuccessfully.BorderColorRed = 93;
            this.pnlConnectionIsSuccessfully.Controls.Add(this.lblConnectionSuccessfully);
            this.pnlConnectionIsSuccessfully.Location = new System.Drawing.Point(36, 363);
            this.pnlConnectionIsSuccessfully.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlConnectionIsSuccessfully.Name = "pnlConnectionIsSuccessfully";
            this.pnlConnectionIsSuccessfully.Size = new System.Drawing.Size(1053, 58);
            this.pnlConnectionIsSuccessfully.TabIndex = 12;
            this.pnlConnectionIsSuccessfully.Visible = false;
            // 
            // lblConnectionSuccessfully
            // 
            this.lblConnectionSuccessfully.Appearance.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Bold);
            this.lblConnectionSuccessfully.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(54)))), ((int)(((byte)(155)))));
            this.lblConnectionSuccessfully.Appearance.Options.UseFont = true;
            this.lblConnectionSuccessfully.Appearance.Options.UseForeColor = true;
            this.lblConnectionSuccessfully.Location = new System.Drawing.Point(390, 14);
            this.lblConnectionSuccessfully.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblConnectionSuccessfully.Name = "lblConnectionSuccessfully";
            this.lblConnectionSuccessfully.Size = new System.Drawing.Size(271, 31);
            this.lblConnectionSuccessfully.TabIndex = 0;
            this.lblConnectionSuccessfully.Text = "Connection is Successfully";
            // 
            // progressPanelPb
            // 
            this.progressPanelPb.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanelPb.Appearance.Options.UseBackColor = true;
            this.progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font("Open Sans", 8F);
            this.progressPanelPb.AppearanceCaption.Options.UseFont = true;
            this.progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font("Open Sans", 7.5F);
            this.progressPanelPb.AppearanceDescription.Options.UseFont = true;
            this.progressPanelPb.AutoHeight = true;
            this.progressPanelPb.AutoWidth = true;
            this.progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanelPb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressPanelPb.Location = new System.Drawing.Point(0, 751);
            this.progressPanelPb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.progressPanelPb.Name = "progressPanelPb";
            this.progressPanelPb.Size = new System.Drawing.Size(1168, 68);
            this.progressPanelPb.TabIndex = 30;
            this.progressPanelPb.Text = "progressPanelPb1";
            this.progressPanelPb.Visible = false;
            // 
            // UcSourceLogginVMAgent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.progressPanelPb);
            this.Controls.Add(this.pnlConnectionIsSuccessfully);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btnTestShareConnection);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "UcSourceLogginVMAgent";
            this.Size = new System.Drawing.Size(1168, 819);
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).EndInit();
            this.pnlConnectionIsSuccessfully.ResumeLayout(false);
            this.pnlConnectionIsSuccessfully.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private LabelPb lblAddress;
    private TextBoxPb textBoxPb2;
    private LabelPb labelPb4;
    public TextBoxPb txtAddress;
    private System.Windows.Forms.SplitContainer splitContainer1;
    public TextBoxPb txtUsername;
    private LabelPb lblUserName;
    private LabelPb lblPassword;
    public ButtonPb btnTestShareConnection;
    public UcPasswordTextBox ucPassword;
    private PanelPb pnlConnectionIsSuccessfully;
    private LabelPb lblConnectionSuccessfully;
    private PB_Components.ProgressPanelPb progressPanelPb;
}
