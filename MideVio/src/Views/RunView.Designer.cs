using MideVio.Properties;

namespace MideVio.Views;

partial class RunView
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunView));
        btnExit = new PB_Components.ButtonPb(components);
        labelpb1 = new PB_Components.LabelPb(components);
        pictureBox1 = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        // 
        // btnExit
        // 
        btnExit.Appearance.Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
        btnExit.Appearance.Options.UseFont = true;
        btnExit.Location = new Point(162, 85);
        btnExit.Margin = new Padding(6);
        btnExit.Name = "btnExit";
        btnExit.Size = new Size(208, 85);
        btnExit.TabIndex = 0;
        btnExit.Text = "Ok";
        // 
        // labelpb1
        // 
        labelpb1.Appearance.Font = new Font(Project.Project_Font, 13F);
        labelpb1.Appearance.Options.UseFont = true;
        labelpb1.Location = new Point(52, 17);
        labelpb1.Margin = new Padding(6);
        labelpb1.Name = "labelpb1";
        labelpb1.Size = new Size(444, 50);
        labelpb1.TabIndex = 1;
        labelpb1.Text = "The application is running..!";
        // 
        // pictureBox1
        // 
        pictureBox1.BackgroundImageLayout = ImageLayout.Center;
        pictureBox1.Image = Resources.icons8_processing_66;
        pictureBox1.Location = new Point(509, 60);
        pictureBox1.Margin = new Padding(6);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new Size(116, 110);
        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox1.TabIndex = 2;
        pictureBox1.TabStop = false;
        // 
        // RunView
        // 
        AutoScaleDimensions = new SizeF(13F, 32F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(691, 201);
        Controls.Add(pictureBox1);
        Controls.Add(labelpb1);
        Controls.Add(btnExit);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Margin = new Padding(6);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "RunView";
        StartPosition = FormStartPosition.CenterScreen;
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private PB_Components.ButtonPb btnExit;
    private PB_Components.LabelPb labelpb1;
    private PictureBox pictureBox1;
}
