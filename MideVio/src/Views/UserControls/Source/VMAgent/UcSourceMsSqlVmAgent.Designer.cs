namespace MideVio.Views.UserControls.Source.VMAgent
{
    partial class UcSourceMsSqlVmAgent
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
            if (disposing && components != null)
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
            components = new System.ComponentModel.Container();
            progressPanelPb1 = new PB_Components.ProgressPanelPb(components);
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            txtServerAddress = new PB_Components.TextBoxPb(components);
            lblServerAddress = new PB_Components.LabelPb(components);
            bPbDiscover = new PB_Components.ButtonPb(components);
            bPbAddNew = new PB_Components.ButtonPb(components);
            lblVMName = new PB_Components.LabelPb(components);

            sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtServerAddress.Properties).BeginInit();
            SuspendLayout();
            // 
            // progressPanelPb1
            // 
            progressPanelPb1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanelPb1.Appearance.Options.UseBackColor = true;
            progressPanelPb1.AutoHeight = true;
            progressPanelPb1.AutoWidth = true;
            progressPanelPb1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanelPb1.Location = new System.Drawing.Point(436, 5);
            progressPanelPb1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            progressPanelPb1.Name = "progressPanelPb1";
            progressPanelPb1.Size = new System.Drawing.Size(249, 68);
            progressPanelPb1.TabIndex = 0;
            progressPanelPb1.Text = "progressPanelPb1";
            progressPanelPb1.Visible = false;
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(progressPanelPb1);
            sidePanel1.Location = new System.Drawing.Point(0, 118);
            sidePanel1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new System.Drawing.Size(1173, 792);
            sidePanel1.TabIndex = 5;
            sidePanel1.Text = "sidePanel1";
            // 
            // txtServerAddress
            // 
            txtServerAddress.IsNumeric = false;
            txtServerAddress.Location = new System.Drawing.Point(21, 45);
            txtServerAddress.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            txtServerAddress.Name = "txtServerAddress";
            txtServerAddress.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            txtServerAddress.Properties.Appearance.Options.UseFont = true;
            txtServerAddress.Size = new System.Drawing.Size(273, 60);
            txtServerAddress.TabIndex = 12;
            // 
            // lblServerAddress
            // 
            lblServerAddress.Location = new System.Drawing.Point(32, 14);
            lblServerAddress.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            lblServerAddress.Name = "lblServerAddress";
            lblServerAddress.Size = new System.Drawing.Size(141, 25);
            lblServerAddress.TabIndex = 11;
            lblServerAddress.Text = "Server Address";
            // 
            // bPbDiscover
            // 
            bPbDiscover.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            bPbDiscover.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            bPbDiscover.Appearance.Options.UseBackColor = true;
            bPbDiscover.Appearance.Options.UseFont = true;
            bPbDiscover.Location = new System.Drawing.Point(746, 38);
            bPbDiscover.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            bPbDiscover.Name = "bPbDiscover";
            bPbDiscover.Size = new System.Drawing.Size(192, 58);
            bPbDiscover.TabIndex = 14;
            bPbDiscover.Text = "Discover";
            // 
            // bPbAddNew
            // 
            bPbAddNew.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            bPbAddNew.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            bPbAddNew.Appearance.Options.UseBackColor = true;
            bPbAddNew.Appearance.Options.UseFont = true;
            bPbAddNew.Location = new System.Drawing.Point(949, 38);
            bPbAddNew.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            bPbAddNew.Name = "bPbAddNew";
            bPbAddNew.Size = new System.Drawing.Size(192, 58);
            bPbAddNew.TabIndex = 15;
            bPbAddNew.Text = "Add New";
            // 
            // lblVMName
            // 
            lblVMName.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            lblVMName.Appearance.Options.UseFont = true;
            lblVMName.Location = new System.Drawing.Point(335, 56);
            lblVMName.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            lblVMName.Name = "lblVMName";
            lblVMName.Size = new System.Drawing.Size(93, 33);
            lblVMName.TabIndex = 16;
            lblVMName.Text = "labelPb1";
            // 
            // UcSourceMsSqlVmAgent
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lblVMName);
            Controls.Add(bPbAddNew);
            Controls.Add(bPbDiscover);
            Controls.Add(txtServerAddress);
            Controls.Add(lblServerAddress);
            Controls.Add(sidePanel1);
            Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            Name = "UcSourceMsSqlVmAgent";
            Size = new System.Drawing.Size(1173, 915);
            sidePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtServerAddress.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private PB_Components.ProgressPanelPb progressPanelPb1;
        public PB_Components.TextBoxPb txtServerAddress;
        private PB_Components.LabelPb lblServerAddress;
        private PB_Components.ButtonPb bPbDiscover;
        private PB_Components.ButtonPb bPbAddNew;
        public PB_Components.LabelPb lblVMName;
    }
}
