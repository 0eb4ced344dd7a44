using PB_Components;

namespace MideVio.Views.UserControls;

partial class UcWizardHeader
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
        grbWizardHeader = new PB_Components.GroupBoxPb(components);
        lblErrorMessage = new PB_Components.LabelPb(components);
        lblDescription = new PB_Components.LabelPb(components);
        lblTitle = new PB_Components.LabelPb(components);
        ((System.ComponentModel.ISupportInitialize)grbWizardHeader).BeginInit();
        grbWizardHeader.SuspendLayout();
        SuspendLayout();
        // 
        // grbWizardHeader
        // 
        grbWizardHeader.Appearance.BackColor = Color.FromArgb(242, 243, 247);
        grbWizardHeader.Appearance.Options.UseBackColor = true;
        grbWizardHeader.AppearanceCaption.BorderColor = Color.FromArgb(242, 243, 247);
        grbWizardHeader.AppearanceCaption.Options.UseBorderColor = true;
        grbWizardHeader.BorderColor = Color.FromArgb(93, 151, 147);
        grbWizardHeader.BorderColorBlue = 147;
        grbWizardHeader.BorderColorGreen = 151;
        grbWizardHeader.BorderColorRed = 93;
        grbWizardHeader.Controls.Add(lblErrorMessage);
        grbWizardHeader.Controls.Add(lblDescription);
        grbWizardHeader.Controls.Add(lblTitle);
        grbWizardHeader.Dock = DockStyle.Fill;
        grbWizardHeader.Location = new Point(0, 0);
        grbWizardHeader.Margin = new Padding(2);
        grbWizardHeader.Name = "grbWizardHeader";
        grbWizardHeader.ShowCaption = false;
        grbWizardHeader.Size = new Size(1000, 100);
        grbWizardHeader.TabIndex = 0;
        grbWizardHeader.Text = "grbWizardHeader";
        // 
        // lblTitle
        // 
        lblTitle.Appearance.Font = new Font(Project.Project_Font, 11F, FontStyle.Bold);
        lblTitle.Appearance.ForeColor = Color.FromArgb(93, 151, 147);
        lblTitle.Appearance.Options.UseFont = true;
        lblTitle.Appearance.Options.UseForeColor = true;
        lblTitle.Location = new Point(20, 10);
        lblTitle.Margin = new Padding(2);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new Size(0, 30);
        lblTitle.TabIndex = 0;
        // 
        // lblDescription
        // 
        lblDescription.Appearance.Font = new Font(Project.Project_Font, 8.5F);
        lblDescription.Appearance.Options.UseFont = true;
        lblDescription.Location = new Point(20, 42);
        lblDescription.Margin = new Padding(2);
        lblDescription.Name = "lblDescription";
        lblDescription.Size = new Size(0, 22);
        lblDescription.TabIndex = 1;
        // 
        // lblErrorMessage
        // 
        lblErrorMessage.Appearance.Font = new Font(Project.Project_Font, 8.5F, FontStyle.Bold);
        lblErrorMessage.Appearance.ForeColor = Color.FromArgb(211, 47, 47);
        lblErrorMessage.Appearance.Options.UseFont = true;
        lblErrorMessage.Appearance.Options.UseForeColor = true;
        lblErrorMessage.Location = new Point(20, 68);
        lblErrorMessage.Margin = new Padding(2);
        lblErrorMessage.Name = "lblErrorMessage";
        lblErrorMessage.Size = new Size(0, 22);
        lblErrorMessage.TabIndex = 2;
        // 
        // UcWizardHeader
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        Controls.Add(grbWizardHeader);
        Margin = new Padding(2);
        Name = "UcWizardHeader";
        Size = new Size(1000, 100);
        ((System.ComponentModel.ISupportInitialize)grbWizardHeader).EndInit();
        grbWizardHeader.ResumeLayout(false);
        grbWizardHeader.PerformLayout();
        ResumeLayout(false);
    }

    public PB_Components.GroupBoxPb grbWizardHeader;
    public PB_Components.LabelPb lblTitle;
    public PB_Components.LabelPb lblDescription;
    public PB_Components.LabelPb lblErrorMessage;
}
