/*
 * Shows a marquee progress bar that fills the whole control, and implements the DevExpress
 * IAnyControlEdit interface so the control can serve as a hosted editor. Its interface members
 * report a fixed size and refuse keys and clicks, while drawing and setup do nothing. Any work on
 * the bar goes through the public pgbMain field.
 */
using DevExpress.XtraEditors.CustomEditor;

namespace MideVio.Views.UserControls.Job;

public class UcJobProcessStatus : UserControl, IAnyControlEdit
{
    private System.ComponentModel.IContainer components = null;

    public UcJobProcessStatus()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns the control's current Size, 288 by 24 after InitializeComponent, whatever graphics
    /// object is passed in.
    /// </summary>
    public System.Drawing.Size CalcSize(System.Drawing.Graphics g)
    {
        return Size;
    }

    public void Draw(DevExpress.Utils.Drawing.GraphicsCache cache, AnyControlEditViewInfo viewInfo)
    {
    }

    public void SetupAsDrawControl()
    {
    }

    public void SetupAsEditControl()
    {
    }

    public object EditValue { get; set; }

    public string GetDisplayText(object editValue)
    {
        return null;
    }

    /// <summary>
    /// Returning false here and in AllowClick means the control claims no keys or clicks.
    /// </summary>
    public bool IsNeededKey(KeyEventArgs e)
    {
        return false;
    }

    public bool AllowClick(System.Drawing.Point point)
    {
        return false;
    }

    public bool SupportsDraw => false;
    public bool AllowBorder => true;
    public bool AllowBitmapCache => true;
    public event EventHandler EditValueChanged;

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
        pgbMain = new DevExpress.XtraEditors.MarqueeProgressBarControl();
        ((System.ComponentModel.ISupportInitialize)pgbMain.Properties).BeginInit();
        SuspendLayout();
        // 
        // pgbMain
        // 
        pgbMain.Dock = DockStyle.Fill;
        pgbMain.EditValue = 0;
        pgbMain.Location = new System.Drawing.Point(0, 0);
        pgbMain.Name = "pgbMain";
        pgbMain.Size = new System.Drawing.Size(288, 24);
        pgbMain.TabIndex = 0;
        // 
        // UcJobProcessStatus
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(pgbMain);
        Name = "UcJobProcessStatus";
        Size = new System.Drawing.Size(288, 24);
        ((System.ComponentModel.ISupportInitialize)pgbMain.Properties).EndInit();
        ResumeLayout(false);
    }

    #endregion

    public DevExpress.XtraEditors.MarqueeProgressBarControl pgbMain;
}
