using PB_Components;

namespace MideVio.Views.UserControls.Restore;

partial class UcItemRestoreCardView
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.PictureBox picSelected;
    public LabelPb lblFileName;
    public LabelPb lbllFilePath;
    public PanelPb pnlMain;
    private System.Windows.Forms.PictureBox pic1;
    public LabelPb labelPb1;
    public LabelPb lblFileSize;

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
            this.pnlMain = new PanelPb(this.components);
            this.picSelected = new System.Windows.Forms.PictureBox();
            this.lblFileSize = new PB_Components.LabelPb(this.components);
            this.labelPb1 = new PB_Components.LabelPb(this.components);
            this.lbllFilePath = new PB_Components.LabelPb(this.components);
            this.lblFileName = new PB_Components.LabelPb(this.components);
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(241, 249, 249);
            this.pnlMain.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.pnlMain.BorderColorBlue = (byte)(147);
            this.pnlMain.BorderColorGreen = (byte)(151);
            this.pnlMain.BorderColorRed = (byte)(93);
            this.pnlMain.Controls.Add(this.picSelected);
            this.pnlMain.Controls.Add(this.lblFileSize);
            this.pnlMain.Controls.Add(this.labelPb1);
            this.pnlMain.Controls.Add(this.lbllFilePath);
            this.pnlMain.Controls.Add(this.lblFileName);
            this.pnlMain.Controls.Add(this.pic1);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMain.Location = new System.Drawing.Point(3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.Size = new System.Drawing.Size(674, 107);
            this.pnlMain.TabIndex = 0;
            // 
            // picSelected
            // 
            this.picSelected.Image = global::MideVio.Properties.Resources.check;
            this.picSelected.Location = new System.Drawing.Point(621, 55);
            this.picSelected.Name = "picSelected";
            this.picSelected.Size = new System.Drawing.Size(40, 42);
            this.picSelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSelected.TabIndex = 7;
            this.picSelected.TabStop = false;
            this.picSelected.Visible = false;
            // 
            // lblFileSize
            // 
            this.lblFileSize.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7.5F);
            this.lblFileSize.Appearance.Options.UseFont = true;
            this.lblFileSize.Location = new System.Drawing.Point(140, 72);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(75, 25);
            this.lblFileSize.TabIndex = 6;
            this.lblFileSize.Text = "File Size";
            // 
            // labelPb1
            // 
            this.labelPb1.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 9F, System.Drawing.FontStyle.Bold);
            this.labelPb1.Appearance.Options.UseFont = true;
            this.labelPb1.Location = new System.Drawing.Point(81, 68);
            this.labelPb1.Name = "labelPb1";
            this.labelPb1.Size = new System.Drawing.Size(58, 29);
            this.labelPb1.TabIndex = 5;
            this.labelPb1.Text = "Size:";
            // 
            // lbllFilePath
            // 
            this.lbllFilePath.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7.5F);
            this.lbllFilePath.Appearance.Options.UseFont = true;
            this.lbllFilePath.Location = new System.Drawing.Point(81, 39);
            this.lbllFilePath.Name = "lbllFilePath";
            this.lbllFilePath.Size = new System.Drawing.Size(76, 25);
            this.lbllFilePath.TabIndex = 3;
            this.lbllFilePath.Text = "File Path";
            // 
            // lblFileName
            // 
            this.lblFileName.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 9F, System.Drawing.FontStyle.Bold);
            this.lblFileName.Appearance.Options.UseFont = true;
            this.lblFileName.Location = new System.Drawing.Point(81, 6);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(121, 29);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "File Name";
            // 
            // pic1
            // 
            this.pic1.Image = global::MideVio.Properties.Resources.files;
            this.pic1.Location = new System.Drawing.Point(8, 23);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(63, 58);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 1;
            this.pic1.TabStop = false;
            // 
            // UcItemRestoreCardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Name = "UcItemRestoreCardView";
            this.Size = new System.Drawing.Size(685, 117);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
}
