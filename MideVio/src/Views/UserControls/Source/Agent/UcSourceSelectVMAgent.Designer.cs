using DevExpress.Skins;

namespace MideVio.Views.UserControls.Source.Agent
{
    partial class UcSourceSelectVMAgent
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
            this.progressPanelPb1 = new PB_Components.ProgressPanelPb(this.components);
            this.sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            this.SuspendLayout();
            this.progressPanelPb1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanelPb1.Appearance.Options.UseBackColor = true;
            this.progressPanelPb1.AutoHeight = true;
            this.progressPanelPb1.AutoWidth = true;
            this.progressPanelPb1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanelPb1.Location = new System.Drawing.Point(274, 52);
            this.progressPanelPb1.Name = "progressPanelPb1";
            this.progressPanelPb1.Size = new System.Drawing.Size(152, 43);
            this.progressPanelPb1.TabIndex = 0;
            this.progressPanelPb1.Text = "progressPanelPb1";
            // 
            // sidePanel1
            // 
            this.sidePanel1.AllowResize = false;
            this.sidePanel1.BorderThickness = 0;
            this.sidePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.sidePanel1.Location = new System.Drawing.Point(0, 0);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(723, 570);
            this.sidePanel1.TabIndex = 5;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // UcSourceSelectVMAgent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sidePanel1);
            this.Controls.Add(this.progressPanelPb1);
            this.Name = "UcSourceSelectVMAgent";
            this.Size = new System.Drawing.Size(723, 590);
            this.ResumeLayout(false);
        }

        #endregion
        private PB_Components.ProgressPanelPb progressPanelPb1;

        private DevExpress.XtraEditors.SidePanel sidePanel1;
    }
}
