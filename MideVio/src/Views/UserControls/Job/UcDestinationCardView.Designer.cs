namespace MideVio.Views.UserControls.Job;

partial class UcDestinationCardView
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
        this.pnlMain = new PB_Components.PanelPb(this.components);
        this.lblUsedSpace = new System.Windows.Forms.Label();
        this.lblFreeSpace = new System.Windows.Forms.Label();
        this.pieChart = new DevExpress.XtraCharts.ChartControl();
        this.picSelected = new System.Windows.Forms.PictureBox();
        this.lblType = new System.Windows.Forms.Label();
        this.lblDestinationName = new PB_Components.LabelPb(this.components);
        this.pnlMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pieChart)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picSelected)).BeginInit();
        this.SuspendLayout();
        // 
        // pnlMain
        // 
        this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.pnlMain.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(147)))));
        this.pnlMain.BorderColorBlue = 147;
        this.pnlMain.BorderColorGreen = 151;
        this.pnlMain.BorderColorRed = 93;
        this.pnlMain.Controls.Add(this.lblUsedSpace);
        this.pnlMain.Controls.Add(this.lblFreeSpace);
        this.pnlMain.Controls.Add(this.pieChart);
        this.pnlMain.Controls.Add(this.picSelected);
        this.pnlMain.Controls.Add(this.lblType);
        this.pnlMain.Controls.Add(this.lblDestinationName);
        this.pnlMain.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pnlMain.Location = new System.Drawing.Point(20, 15);
        this.pnlMain.Name = "pnlMain";
        this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
        this.pnlMain.Size = new System.Drawing.Size(508, 196);
        this.pnlMain.TabIndex = 0;
        // 
        // lblUsedSpace
        // 
        this.lblUsedSpace.AutoSize = true;
        this.lblUsedSpace.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblUsedSpace.Font = new System.Drawing.Font(Project.Project_Font, 8F, System.Drawing.FontStyle.Bold);
        this.lblUsedSpace.Location = new System.Drawing.Point(223, 112);
        this.lblUsedSpace.Name = "lblUsedSpace";
        this.lblUsedSpace.Size = new System.Drawing.Size(144, 32);
        this.lblUsedSpace.TabIndex = 8;
        this.lblUsedSpace.Text = "Used Space:";
        // 
        // lblFreeSpace
        // 
        this.lblFreeSpace.AutoSize = true;
        this.lblFreeSpace.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblFreeSpace.Font = new System.Drawing.Font(Project.Project_Font, 8F, System.Drawing.FontStyle.Bold);
        this.lblFreeSpace.Location = new System.Drawing.Point(223, 149);
        this.lblFreeSpace.Name = "lblFreeSpace";
        this.lblFreeSpace.Size = new System.Drawing.Size(137, 32);
        this.lblFreeSpace.TabIndex = 7;
        this.lblFreeSpace.Text = "Free Space:";
        // 
        // pieChart
        // 
        this.pieChart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
        this.pieChart.Cursor = System.Windows.Forms.Cursors.Default;
        this.pieChart.Legend.LegendID = -1;
        this.pieChart.Location = new System.Drawing.Point(7, 13);
        this.pieChart.Name = "pieChart";
        this.pieChart.Size = new System.Drawing.Size(207, 171);
        this.pieChart.TabIndex = 6;
        // 
        // picSelected
        // 
        this.picSelected.Cursor = System.Windows.Forms.Cursors.Default;
        this.picSelected.Image = global::MideVio.Properties.Resources.check;
        this.picSelected.Location = new System.Drawing.Point(451, 79);
        this.picSelected.Name = "picSelected";
        this.picSelected.Size = new System.Drawing.Size(40, 42);
        this.picSelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picSelected.TabIndex = 4;
        this.picSelected.TabStop = false;
        this.picSelected.Visible = false;
        // 
        // lblType
        // 
        this.lblType.AutoSize = true;
        this.lblType.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblType.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        this.lblType.Location = new System.Drawing.Point(227, 45);
        this.lblType.Name = "lblType";
        this.lblType.Size = new System.Drawing.Size(67, 33);
        this.lblType.TabIndex = 3;
        this.lblType.Text = "Type";
        // 
        // lblDestinationName
        // 
        this.lblDestinationName.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8F, System.Drawing.FontStyle.Bold);
        this.lblDestinationName.Appearance.Options.UseFont = true;
        this.lblDestinationName.Cursor = System.Windows.Forms.Cursors.Default;
        this.lblDestinationName.Location = new System.Drawing.Point(223, 13);
        this.lblDestinationName.Name = "lblDestinationName";
        this.lblDestinationName.Size = new System.Drawing.Size(190, 31);
        this.lblDestinationName.TabIndex = 2;
        this.lblDestinationName.Text = "Destination Name";
        // 
        // UcDestinationCardView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.pnlMain);
        this.Name = "UcDestinationCardView";
        this.Size = new System.Drawing.Size(547, 225);
        this.pnlMain.ResumeLayout(false);
        this.pnlMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pieChart)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picSelected)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
    public PB_Components.PanelPb pnlMain;
    public PB_Components.LabelPb lblDestinationName;
    public System.Windows.Forms.Label lblType;
    private System.Windows.Forms.PictureBox picSelected;
    private DevExpress.XtraCharts.ChartControl pieChart;
    public System.Windows.Forms.Label lblFreeSpace;
    public System.Windows.Forms.Label lblUsedSpace;
}
