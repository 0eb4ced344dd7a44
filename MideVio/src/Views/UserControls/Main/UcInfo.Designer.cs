namespace MideVio.Views.UserControls.Main;

partial class UcInfo
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private PB_Components.LabelPb lblTitle;
    public  PB_Components.LabelPb lblValue;
    public string TitleText
    {
        get => this.lblTitle.Text;
        set => this.lblTitle.Text = value;
    }
    public string ValueText
    {
        get => this.lblValue.Text;
        set => this.lblValue.Text = value;
    }

    [System.ComponentModel.Category("Appearance")]
    public System.Drawing.Image PicBox { get => this.picBoxUpdateLServiceLimitation.Image; set => this.picBoxUpdateLServiceLimitation.Image = value; }
    public System.Windows.Forms.PictureBox picBoxUpdateLServiceLimitation;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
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
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTitle = new PB_Components.LabelPb(this.components);
            this.lblValue = new PB_Components.LabelPb(this.components);
            this.picBoxUpdateLServiceLimitation = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUpdateLServiceLimitation)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.lblTitle);
            this.flowLayoutPanel1.Controls.Add(this.lblValue);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(59, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(257, 37);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(133, 62, 150);
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(47, 25);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Title:";
            // 
            // lblValue
            // 
            this.lblValue.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7.875F, System.Drawing.FontStyle.Bold);
            this.lblValue.Appearance.ForeColor = System.Drawing.Color.FromArgb(85, 40, 96);
            this.lblValue.Appearance.Options.UseFont = true;
            this.lblValue.Appearance.Options.UseForeColor = true;
            this.lblValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblValue.Location = new System.Drawing.Point(56, 3);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(59, 31);
            this.lblValue.TabIndex = 6;
            this.lblValue.Text = "Value";
            // 
            // picBoxUpdateLServiceLimitation
            // 
            this.picBoxUpdateLServiceLimitation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxUpdateLServiceLimitation.Location = new System.Drawing.Point(2, 5);
            this.picBoxUpdateLServiceLimitation.Name = "picBoxUpdateLServiceLimitation";
            this.picBoxUpdateLServiceLimitation.Size = new System.Drawing.Size(54, 38);
            this.picBoxUpdateLServiceLimitation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxUpdateLServiceLimitation.TabIndex = 5;
            this.picBoxUpdateLServiceLimitation.TabStop = false;
            // 
            // UcInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.picBoxUpdateLServiceLimitation);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UcInfo";
            this.Size = new System.Drawing.Size(319, 50);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUpdateLServiceLimitation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
}
