namespace MideVio.Views.UserControls.Source.VMAgent
{
    partial class UcSourceVMAgentInstallCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSourceVMAgentInstallCard));
            pnlMain = new PB_Components.PanelPb(components);
            pbLStatus = new PB_Components.LabelPb(components);
            lblMessage = new PB_Components.LabelPb(components);
            progressPanelPb1 = new PB_Components.ProgressPanelPb(components);
            picNotInstalld = new System.Windows.Forms.PictureBox();
            lblVMName = new PB_Components.LabelPb(components);
            picInstalld = new System.Windows.Forms.PictureBox();
            pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picNotInstalld).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picInstalld).BeginInit();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pnlMain.BackColor = System.Drawing.Color.FromArgb(241, 249, 249);
            pnlMain.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            pnlMain.BorderColorBlue = 147;
            pnlMain.BorderColorGreen = 151;
            pnlMain.BorderColorRed = 93;
            pnlMain.Controls.Add(pbLStatus);
            pnlMain.Controls.Add(lblMessage);
            pnlMain.Controls.Add(progressPanelPb1);
            pnlMain.Controls.Add(picNotInstalld);
            pnlMain.Controls.Add(lblVMName);
            pnlMain.Controls.Add(picInstalld);
            pnlMain.Location = new System.Drawing.Point(24, 3);
            pnlMain.Name = "pnlMain";
            pnlMain.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            pnlMain.Size = new System.Drawing.Size(525, 197);
            pnlMain.TabIndex = 0;
            // 
            // pbLStatus
            // 
            pbLStatus.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            pbLStatus.Appearance.Options.UseFont = true;
            pbLStatus.Location = new System.Drawing.Point(166, 56);
            pbLStatus.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            pbLStatus.Name = "pbLStatus";
            pbLStatus.Size = new System.Drawing.Size(142, 33);
            pbLStatus.TabIndex = 13;
            pbLStatus.Text = "Downloading";
            // 
            // lblMessage
            // 
            lblMessage.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            lblMessage.Appearance.Options.UseFont = true;
            lblMessage.Location = new System.Drawing.Point(166, 104);
            lblMessage.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(106, 33);
            lblMessage.TabIndex = 1;
            lblMessage.Text = "Message :";
            lblMessage.Visible = false;
            // 
            // progressPanelPb1
            // 
            progressPanelPb1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanelPb1.Appearance.Options.UseBackColor = true;
            progressPanelPb1.AutoHeight = true;
            progressPanelPb1.AutoWidth = true;
            progressPanelPb1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanelPb1.Location = new System.Drawing.Point(112, 104);
            progressPanelPb1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            progressPanelPb1.Name = "progressPanelPb1";
            progressPanelPb1.Size = new System.Drawing.Size(249, 68);
            progressPanelPb1.TabIndex = 12;
            progressPanelPb1.Text = "progressPanelPb1";
            // 
            // picNotInstalld
            // 
            picNotInstalld.Image = (System.Drawing.Image)resources.GetObject("picNotInstalld.Image");
            picNotInstalld.Location = new System.Drawing.Point(13, 40);
            picNotInstalld.Name = "picNotInstalld";
            picNotInstalld.Size = new System.Drawing.Size(41, 40);
            picNotInstalld.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picNotInstalld.TabIndex = 11;
            picNotInstalld.TabStop = false;
            picNotInstalld.Visible = false;
            // 
            // lblVMName
            // 
            lblVMName.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            lblVMName.Appearance.Options.UseFont = true;
            lblVMName.Location = new System.Drawing.Point(166, 14);
            lblVMName.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            lblVMName.Name = "lblVMName";
            lblVMName.Size = new System.Drawing.Size(105, 33);
            lblVMName.TabIndex = 1;
            lblVMName.Text = "VM Name";
            // 
            // picInstalld
            // 
            picInstalld.Image = MideVio.Properties.Resources.check;
            picInstalld.Location = new System.Drawing.Point(13, 40);
            picInstalld.Name = "picInstalld";
            picInstalld.Size = new System.Drawing.Size(41, 42);
            picInstalld.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picInstalld.TabIndex = 4;
            picInstalld.TabStop = false;
            picInstalld.Visible = false;
            // 
            // UcSourceVMAgentInstallCard
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(pnlMain);
            Name = "UcSourceVMAgentInstallCard";
            Size = new System.Drawing.Size(574, 218);
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picNotInstalld).EndInit();
            ((System.ComponentModel.ISupportInitialize)picInstalld).EndInit();
            ResumeLayout(false);
        }

        public PB_Components.PanelPb pnlMain;
        public PB_Components.LabelPb lblVMName;
        private PB_Components.ProgressPanelPb progressPanelPb1;
        public System.Windows.Forms.PictureBox picInstalld;
        private PB_Components.LabelPb lblMessage;
        public PB_Components.LabelPb pbLStatus;
        public System.Windows.Forms.PictureBox picNotInstalld;
    }
}
