using MideVio.Properties;

namespace MideVio.Views.UserControls;

partial class UcPasswordTextBox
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
        txtPassword = new PB_Components.TextBoxPb(components);
        picPassword = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)txtPassword.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)picPassword).BeginInit();
        SuspendLayout();
        // 
        // txtPassword
        // 
        txtPassword.Dock = DockStyle.Fill;
        txtPassword.IsNumeric = false;
        txtPassword.Location = new Point(0, 0);
        txtPassword.Margin = new Padding(5);
        txtPassword.Name = "txtPassword";
        txtPassword.Properties.Appearance.Font = new Font(Project.Project_Font, 12F);
        txtPassword.Properties.Appearance.Options.UseFont = true;
        txtPassword.Size = new Size(379, 34);
        txtPassword.TabIndex = 13;
        // 
        // picPassword
        // 
        picPassword.BackColor = Color.Transparent;
        picPassword.Image = Resources.show;
        picPassword.Location = new Point(338, 4);
        picPassword.Margin = new Padding(4);
        picPassword.Name = "picPassword";
        picPassword.Size = new Size(38, 23);
        picPassword.SizeMode = PictureBoxSizeMode.Zoom;
        picPassword.TabIndex = 3;
        picPassword.TabStop = false;
        // 
        // UcPasswordTextBox
        // 
        AutoScaleDimensions = new SizeF(120F, 120F);
        AutoScaleMode = AutoScaleMode.Dpi;
        Controls.Add(picPassword);
        Controls.Add(txtPassword);
        Margin = new Padding(4);
        Name = "UcPasswordTextBox";
        RightToLeft = RightToLeft.No;
        Size = new Size(379, 40);
        ((System.ComponentModel.ISupportInitialize)txtPassword.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)picPassword).EndInit();
        ResumeLayout(false);
    }

    public PB_Components.TextBoxPb txtPassword;
    public PictureBox picPassword;
}
