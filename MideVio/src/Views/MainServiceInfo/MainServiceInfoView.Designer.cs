namespace MideVio.Views.MainServiceInfo;

partial class MainServiceInfoView
{
    private System.ComponentModel.IContainer components = null;
    private PB_Components.TextBoxPb txtPbIpAddress;
    private PB_Components.LabelPb labelPb1;
    private PB_Components.ButtonPb bPbSaveIpAddress;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        txtPbIpAddress = new PB_Components.TextBoxPb(components);
        labelPb1 = new PB_Components.LabelPb(components);
        bPbSaveIpAddress = new PB_Components.ButtonPb(components);
        ((System.ComponentModel.ISupportInitialize)(txtPbIpAddress.Properties)).BeginInit();
        SuspendLayout();
        // 
        // txtPbIpAddress
        // 
        txtPbIpAddress.IsNumeric = false;
        txtPbIpAddress.Location = new Point(14, 61);
        txtPbIpAddress.Margin = new Padding(5);
        txtPbIpAddress.Name = "txtPbIpAddress";
        txtPbIpAddress.Properties.Appearance.Font = new Font(Project.Project_Font, 13.5F);
        txtPbIpAddress.Properties.Appearance.Options.UseFont = true;
        txtPbIpAddress.Size = new Size(565, 66);
        txtPbIpAddress.TabIndex = 0;
        // 
        // labelPb1
        // 
        labelPb1.Appearance.Font = new Font(Project.Project_Font, 8.5F);
        labelPb1.Appearance.Options.UseFont = true;
        labelPb1.Location = new Point(14, 14);
        labelPb1.Margin = new Padding(5);
        labelPb1.Name = "labelPb1";
        labelPb1.Size = new Size(237, 33);
        labelPb1.TabIndex = 1;
        labelPb1.Text = "Main Service Ip Address";
        // 
        // bPbSaveIpAddress
        // 
        bPbSaveIpAddress.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        bPbSaveIpAddress.Appearance.Font = new Font(Project.Project_Font, 8.5F);
        bPbSaveIpAddress.Appearance.Options.UseBackColor = true;
        bPbSaveIpAddress.Appearance.Options.UseFont = true;
        bPbSaveIpAddress.Dock = DockStyle.Bottom;
        bPbSaveIpAddress.Location = new Point(0, 140);
        bPbSaveIpAddress.Margin = new Padding(5);
        bPbSaveIpAddress.Name = "bPbSaveIpAddress";
        bPbSaveIpAddress.Size = new Size(593, 58);
        bPbSaveIpAddress.TabIndex = 2;
        bPbSaveIpAddress.Text = "Save";
        // 
        // MainServiceInfoView
        // 
        AutoScaleDimensions = new SizeF(13F, 32F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(593, 198);
        Controls.Add(bPbSaveIpAddress);
        Controls.Add(labelPb1);
        Controls.Add(txtPbIpAddress);
        Margin = new Padding(5);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "MainServiceInfoView";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Agent Settings";
        ((System.ComponentModel.ISupportInitialize)(txtPbIpAddress.Properties)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
