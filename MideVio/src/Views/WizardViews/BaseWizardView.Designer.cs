namespace MideVio.Views.WizardViews;

partial class BaseWizardView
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
        SuspendLayout();
        // 
        // BaseWizardView
        // 
        AutoScaleDimensions = new SizeF(10F, 25F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        ClientSize = new Size(970, 719);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Margin = new Padding(2);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "BaseWizardView";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        ResumeLayout(false);
    }
}
