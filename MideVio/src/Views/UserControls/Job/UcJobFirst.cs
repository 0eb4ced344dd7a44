/*
 * Builds the first job step: a job name text box above a panel of radio buttons for choosing the
 * backup type, with File checked at start. The constructor lays out the controls, then marks the
 * name label as required, and other code reads the entry through the public fields.
 */
using DevExpress.XtraEditors;

namespace MideVio.Views.UserControls.Job;

public class UcJobFirst : UserControl
{
    private System.ComponentModel.IContainer components = null;

    public UcJobFirst()
    {
        InitializeComponent();

        // Must follow InitializeComponent, since lblJobName is only created there.
        lblJobName.SetRequiredLabel(true);
    }


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components stays null until InitializeComponent creates it, hence the check before
        // disposing it.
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
        sidePanel2 = new DevExpress.XtraEditors.SidePanel();
        lblJobName = new PB_Components.LabelPb(components);
        txtJobName = new PB_Components.TextBoxPb(components);
        sidePanelType = new DevExpress.XtraEditors.SidePanel();
        rbDocker = new PB_Components.RadioButtonPb(components);
        rbEmail = new PB_Components.RadioButtonPb(components);
        rbMySqlDatabase = new PB_Components.RadioButtonPb(components);
        rbIppbx = new PB_Components.RadioButtonPb(components);
        rbFile = new PB_Components.RadioButtonPb(components);
        rbNetworkFileShare = new PB_Components.RadioButtonPb(components);
        rbPbAgent = new PB_Components.RadioButtonPb(components);
        rbDevice = new PB_Components.RadioButtonPb(components);
        rbMsSqlDatabase = new PB_Components.RadioButtonPb(components);
        labelPb2 = new PB_Components.LabelPb(components);
        sidePanel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(txtJobName.Properties)).BeginInit();
        sidePanelType.SuspendLayout();
        SuspendLayout();
        // 
        // sidePanel2
        // 
        sidePanel2.AllowResize = false;
        sidePanel2.BorderThickness = 0;
        sidePanel2.Controls.Add(lblJobName);
        sidePanel2.Controls.Add(txtJobName);
        sidePanel2.Dock = DockStyle.Top;
        sidePanel2.Location = new System.Drawing.Point(0, 0);
        sidePanel2.Margin = new Padding(2, 1, 2, 1);
        sidePanel2.Name = "sidePanel2";
        sidePanel2.Size = new System.Drawing.Size(574, 74);
        sidePanel2.TabIndex = 15;
        sidePanel2.Text = "sidePanel2";
        // 
        // lblJobName
        // 
        lblJobName.Location = new System.Drawing.Point(36, 8);
        lblJobName.Margin = new Padding(4);
        lblJobName.Name = "lblJobName";
        lblJobName.Size = new System.Drawing.Size(56, 16);
        lblJobName.TabIndex = 5;
        lblJobName.Text = "Job Name";
        // 
        // txtJobName
        // 
        txtJobName.EnterMoveNextControl = true;
        txtJobName.IsNumeric = false;
        txtJobName.Location = new System.Drawing.Point(28, 29);
        txtJobName.Margin = new Padding(2, 1, 2, 1);
        txtJobName.Name = "txtJobName";
        txtJobName.Properties.Appearance.Font = new Font(Project.Project_Font, 12F);
        txtJobName.Properties.Appearance.Options.UseFont = true;
        txtJobName.Size = new System.Drawing.Size(519, 34);
        txtJobName.TabIndex = 4;
        // 
        // sidePanelType
        // 
        sidePanelType.AllowResize = false;
        sidePanelType.BorderThickness = 0;
        sidePanelType.Controls.Add(rbDocker);
        sidePanelType.Controls.Add(rbEmail);
        sidePanelType.Controls.Add(rbMySqlDatabase);
        sidePanelType.Controls.Add(rbIppbx);
        sidePanelType.Controls.Add(rbFile);
        sidePanelType.Controls.Add(rbNetworkFileShare);
        sidePanelType.Controls.Add(rbPbAgent);
        sidePanelType.Controls.Add(rbDevice);
        sidePanelType.Controls.Add(rbMsSqlDatabase);
        sidePanelType.Controls.Add(labelPb2);
        sidePanelType.Dock = DockStyle.Fill;
        sidePanelType.Location = new System.Drawing.Point(0, 74);
        sidePanelType.Margin = new Padding(2, 1, 2, 1);
        sidePanelType.Name = "sidePanelType";
        sidePanelType.Size = new System.Drawing.Size(574, 252);
        sidePanelType.TabIndex = 16;
        sidePanelType.Text = "sidePanel1";
        // 
        // rbDocker
        // 
        rbDocker.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        rbDocker.FlatStyle = FlatStyle.Flat;
        rbDocker.Font = new Font(Project.Project_Font, 8.5F);
        rbDocker.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbDocker.Location = new System.Drawing.Point(385, 149);
        rbDocker.Name = "rbDocker";
        rbDocker.Padding = new Padding(10);
        rbDocker.Size = new System.Drawing.Size(162, 48);
        rbDocker.TabIndex = 0;
        rbDocker.Text = "Docker";
        rbDocker.UseVisualStyleBackColor = false;
        // 
        // rbEmail
        // 
        rbEmail.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        rbEmail.FlatStyle = FlatStyle.Flat;
        rbEmail.Font = new Font(Project.Project_Font, 8.5F);
        rbEmail.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbEmail.Location = new System.Drawing.Point(204, 149);
        rbEmail.Margin = new Padding(4);
        rbEmail.Name = "rbEmail";
        rbEmail.Padding = new Padding(6, 12, 6, 12);
        rbEmail.Size = new System.Drawing.Size(162, 48);
        rbEmail.TabIndex = 19;
        rbEmail.Text = "Email";
        rbEmail.UseVisualStyleBackColor = false;
        // 
        // rbMySqlDatabase
        // 
        rbMySqlDatabase.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        rbMySqlDatabase.FlatStyle = FlatStyle.Flat;
        rbMySqlDatabase.Font = new Font(Project.Project_Font, 8.5F);
        rbMySqlDatabase.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbMySqlDatabase.Location = new System.Drawing.Point(28, 149);
        rbMySqlDatabase.Margin = new Padding(4);
        rbMySqlDatabase.Name = "rbMySqlDatabase";
        rbMySqlDatabase.Padding = new Padding(6, 12, 6, 12);
        rbMySqlDatabase.Size = new System.Drawing.Size(162, 48);
        rbMySqlDatabase.TabIndex = 22;
        rbMySqlDatabase.Text = "MySql Database";
        rbMySqlDatabase.UseVisualStyleBackColor = false;
        // 
        // rbIppbx
        // 
        rbIppbx.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        rbIppbx.FlatStyle = FlatStyle.Flat;
        rbIppbx.Font = new Font(Project.Project_Font, 8.5F);
        rbIppbx.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbIppbx.Location = new System.Drawing.Point(385, 94);
        rbIppbx.Margin = new Padding(4);
        rbIppbx.Name = "rbIppbx";
        rbIppbx.Padding = new Padding(6, 12, 6, 12);
        rbIppbx.Size = new System.Drawing.Size(162, 48);
        rbIppbx.TabIndex = 21;
        rbIppbx.Text = "Ippbx";
        rbIppbx.UseVisualStyleBackColor = false;
        // 
        // rbFile
        // 
        rbFile.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        rbFile.Checked = true;
        rbFile.FlatStyle = FlatStyle.Flat;
        rbFile.Font = new Font(Project.Project_Font, 8.5F);
        rbFile.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbFile.Location = new System.Drawing.Point(26, 40);
        rbFile.Margin = new Padding(4);
        rbFile.Name = "rbFile";
        rbFile.Padding = new Padding(6, 12, 6, 12);
        rbFile.Size = new System.Drawing.Size(162, 48);
        rbFile.TabIndex = 16;
        rbFile.TabStop = true;
        rbFile.Text = "File";
        rbFile.UseVisualStyleBackColor = false;
        // 
        // rbNetworkFileShare
        // 
        rbNetworkFileShare.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        rbNetworkFileShare.FlatStyle = FlatStyle.Flat;
        rbNetworkFileShare.Font = new Font(Project.Project_Font, 8.5F);
        rbNetworkFileShare.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbNetworkFileShare.Location = new System.Drawing.Point(204, 40);
        rbNetworkFileShare.Margin = new Padding(4);
        rbNetworkFileShare.Name = "rbNetworkFileShare";
        rbNetworkFileShare.Padding = new Padding(6, 12, 6, 12);
        rbNetworkFileShare.Size = new System.Drawing.Size(162, 48);
        rbNetworkFileShare.TabIndex = 20;
        rbNetworkFileShare.Text = "Network File Share";
        rbNetworkFileShare.UseVisualStyleBackColor = false;
        // 
        // rbPbAgent
        // 
        rbPbAgent.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        rbPbAgent.FlatStyle = FlatStyle.Flat;
        rbPbAgent.Font = new Font(Project.Project_Font, 8.5F);
        rbPbAgent.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbPbAgent.Location = new System.Drawing.Point(385, 40);
        rbPbAgent.Margin = new Padding(4);
        rbPbAgent.Name = "rbPbAgent";
        rbPbAgent.Padding = new Padding(6, 12, 6, 12);
        rbPbAgent.Size = new System.Drawing.Size(162, 48);
        rbPbAgent.TabIndex = 18;
        rbPbAgent.Text = "Pb Agent";
        rbPbAgent.UseVisualStyleBackColor = false;
        // 
        // rbDevice
        // 
        rbDevice.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        rbDevice.FlatStyle = FlatStyle.Flat;
        rbDevice.Font = new Font(Project.Project_Font, 8.5F);
        rbDevice.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbDevice.Location = new System.Drawing.Point(204, 94);
        rbDevice.Margin = new Padding(4);
        rbDevice.Name = "rbDevice";
        rbDevice.Padding = new Padding(6, 12, 6, 12);
        rbDevice.Size = new System.Drawing.Size(162, 48);
        rbDevice.TabIndex = 19;
        rbDevice.Text = "Device";
        rbDevice.UseVisualStyleBackColor = false;
        // 
        // rbMsSqlDatabase
        // 
        rbMsSqlDatabase.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
        rbMsSqlDatabase.FlatStyle = FlatStyle.Flat;
        rbMsSqlDatabase.Font = new Font(Project.Project_Font, 8.5F);
        rbMsSqlDatabase.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
        rbMsSqlDatabase.Location = new System.Drawing.Point(26, 94);
        rbMsSqlDatabase.Margin = new Padding(4);
        rbMsSqlDatabase.Name = "rbMsSqlDatabase";
        rbMsSqlDatabase.Padding = new Padding(6, 12, 6, 12);
        rbMsSqlDatabase.Size = new System.Drawing.Size(162, 48);
        rbMsSqlDatabase.TabIndex = 17;
        rbMsSqlDatabase.Text = "MsSql Database";
        rbMsSqlDatabase.UseVisualStyleBackColor = false;
        // 
        // labelPb2
        // 
        labelPb2.Location = new System.Drawing.Point(40, 11);
        labelPb2.Margin = new Padding(4);
        labelPb2.Name = "labelPb2";
        labelPb2.Size = new System.Drawing.Size(116, 16);
        labelPb2.TabIndex = 15;
        labelPb2.Text = "Select Backup Type:";
        // 
        // UcJobFirst
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        Controls.Add(sidePanelType);
        Controls.Add(sidePanel2);
        Margin = new Padding(4);
        Name = "UcJobFirst";
        Size = new System.Drawing.Size(574, 326);
        sidePanel2.ResumeLayout(false);
        sidePanel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(txtJobName.Properties)).EndInit();
        sidePanelType.ResumeLayout(false);
        sidePanelType.PerformLayout();
        ResumeLayout(false);
    }

    #endregion

    private PB_Components.RadioButtonPb radioButtonPb2;
    private PB_Components.RadioButtonPb radioButtonPb4;
    private DevExpress.XtraEditors.SidePanel sidePanel2;
    private PB_Components.LabelPb lblJobName;
    /// <summary>
    /// Public, like the radio buttons below, so code outside the control can read the job name and
    /// which type is checked.
    /// </summary>
    public PB_Components.TextBoxPb txtJobName;
    public DevExpress.XtraEditors.SidePanel sidePanelType;
    public PB_Components.RadioButtonPb rbFile;
    public PB_Components.RadioButtonPb rbNetworkFileShare;
    public PB_Components.RadioButtonPb rbPbAgent;
    public PB_Components.RadioButtonPb rbDevice;
    public PB_Components.RadioButtonPb rbMsSqlDatabase;
    private PB_Components.LabelPb labelPb2;
    public PB_Components.RadioButtonPb rbIppbx;
    public PB_Components.RadioButtonPb rbMySqlDatabase;
    public PB_Components.RadioButtonPb rbEmail;
    public PB_Components.RadioButtonPb rbDocker;
}
