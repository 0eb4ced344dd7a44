/*
 * Designer half of the control: lays out a side panel and a progress panel, adding the progress
 * panel first so it draws above the side panel, and disposes the designer's component container.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using PB_Components;
using System.Drawing;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Source.VMAgent;

public partial class UcSourceInstallVMAgent
{
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on an explicit dispose, not from the finalizer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        // The base call must still run on both paths so the control itself is released.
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
            this.sidePanel12 = new DevExpress.XtraEditors.SidePanel();
            this.progressPanelPb1 = new PB_Components.ProgressPanelPb(this.components);
            this.SuspendLayout();
            // 
            // sidePanel12
            // 
            this.sidePanel12.Location = new System.Drawing.Point(0, 0);
            this.sidePanel12.Name = "sidePanel12";
            this.sidePanel12.Size = new System.Drawing.Size(722, 528);
            this.sidePanel12.TabIndex = 1;
            this.sidePanel12.Text = "sidePanel1";
            // 
            // progressPanelPb1
            // 
            this.progressPanelPb1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanelPb1.Appearance.Options.UseBackColor = true;
            this.progressPanelPb1.AutoHeight = true;
            this.progressPanelPb1.AutoWidth = true;
            this.progressPanelPb1.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.progressPanelPb1.Location = new System.Drawing.Point(265, 53);
            this.progressPanelPb1.Name = "progressPanelPb1";
            this.progressPanelPb1.Size = new System.Drawing.Size(152, 43);
            this.progressPanelPb1.TabIndex = 2;
            this.progressPanelPb1.Text = "progressPanelPb1";
            // 
            // UcSourceInstallVMAgent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanelPb1);
            this.Controls.Add(this.sidePanel12);
            this.Name = "UcSourceInstallVMAgent";
            this.Size = new System.Drawing.Size(722, 572);
            this.ResumeLayout(false);

    }
    #endregion
}
