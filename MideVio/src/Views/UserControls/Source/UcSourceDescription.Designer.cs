using PB_Components;

namespace MideVio.Views.UserControls.Source
{
    partial class UcSourceDescription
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
            lblNameStatic = new PB_Components.LabelPb(components);
            lblName = new PB_Components.LabelPb(components);
            lblTypeStatic = new PB_Components.LabelPb(components);
            lblType = new PB_Components.LabelPb(components);
            lblAddressStatic = new PB_Components.LabelPb(components);
            lblAddress = new PB_Components.LabelPb(components);
            lblBrandStatic = new PB_Components.LabelPb(components);
            lblBrand = new PB_Components.LabelPb(components);
            lblProtocolStatic = new PB_Components.LabelPb(components);
            lblProtocol = new PB_Components.LabelPb(components);
            lblDescription = new PB_Components.LabelPb(components);
            txtDescription = new PB_Components.TextBoxMemoPb(components);
            prbPleaseWait = new PB_Components.ProgressPanelPb(components);
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).BeginInit();
            SuspendLayout();
            // 
            // lblNameStatic
            // 
            lblNameStatic.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblNameStatic.Appearance.Options.UseFont = true;
            lblNameStatic.Location = new System.Drawing.Point(46, 30);
            lblNameStatic.Margin = new System.Windows.Forms.Padding(6);
            lblNameStatic.Name = "lblNameStatic";
            lblNameStatic.Size = new System.Drawing.Size(120, 33);
            lblNameStatic.TabIndex = 0;
            lblNameStatic.Text = "Name:";
            // 
            // lblName
            // 
            lblName.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F, System.Drawing.FontStyle.Bold);
            lblName.Appearance.Options.UseFont = true;
            lblName.Location = new System.Drawing.Point(260, 30);
            lblName.Margin = new System.Windows.Forms.Padding(6);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(120, 33);
            lblName.TabIndex = 1;
            lblName.Text = "";
            // 
            // lblTypeStatic
            // 
            lblTypeStatic.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblTypeStatic.Appearance.Options.UseFont = true;
            lblTypeStatic.Location = new System.Drawing.Point(46, 80);
            lblTypeStatic.Margin = new System.Windows.Forms.Padding(6);
            lblTypeStatic.Name = "lblTypeStatic";
            lblTypeStatic.Size = new System.Drawing.Size(120, 33);
            lblTypeStatic.TabIndex = 2;
            lblTypeStatic.Text = "Type:";
            // 
            // lblType
            // 
            lblType.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F, System.Drawing.FontStyle.Bold);
            lblType.Appearance.Options.UseFont = true;
            lblType.Location = new System.Drawing.Point(260, 80);
            lblType.Margin = new System.Windows.Forms.Padding(6);
            lblType.Name = "lblType";
            lblType.Size = new System.Drawing.Size(120, 33);
            lblType.TabIndex = 3;
            lblType.Text = "";
            // 
            // lblAddressStatic
            // 
            lblAddressStatic.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblAddressStatic.Appearance.Options.UseFont = true;
            lblAddressStatic.Location = new System.Drawing.Point(46, 130);
            lblAddressStatic.Margin = new System.Windows.Forms.Padding(6);
            lblAddressStatic.Name = "lblAddressStatic";
            lblAddressStatic.Size = new System.Drawing.Size(120, 33);
            lblAddressStatic.TabIndex = 4;
            lblAddressStatic.Text = "Address:";
            // 
            // lblAddress
            // 
            lblAddress.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F, System.Drawing.FontStyle.Bold);
            lblAddress.Appearance.Options.UseFont = true;
            lblAddress.Location = new System.Drawing.Point(260, 130);
            lblAddress.Margin = new System.Windows.Forms.Padding(6);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(120, 33);
            lblAddress.TabIndex = 5;
            lblAddress.Text = "";
            // 
            // lblBrandStatic
            // 
            lblBrandStatic.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblBrandStatic.Appearance.Options.UseFont = true;
            lblBrandStatic.Location = new System.Drawing.Point(46, 180);
            lblBrandStatic.Margin = new System.Windows.Forms.Padding(6);
            lblBrandStatic.Name = "lblBrandStatic";
            lblBrandStatic.Size = new System.Drawing.Size(120, 33);
            lblBrandStatic.TabIndex = 6;
            lblBrandStatic.Text = "Brand:";
            lblBrandStatic.Visible = false;
            // 
            // lblBrand
            // 
            lblBrand.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F, System.Drawing.FontStyle.Bold);
            lblBrand.Appearance.Options.UseFont = true;
            lblBrand.Location = new System.Drawing.Point(260, 180);
            lblBrand.Margin = new System.Windows.Forms.Padding(6);
            lblBrand.Name = "lblBrand";
            lblBrand.Size = new System.Drawing.Size(120, 33);
            lblBrand.TabIndex = 7;
            lblBrand.Text = "";
            lblBrand.Visible = false;
            // 
            // lblProtocolStatic
            // 
            lblProtocolStatic.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblProtocolStatic.Appearance.Options.UseFont = true;
            lblProtocolStatic.Location = new System.Drawing.Point(46, 230);
            lblProtocolStatic.Margin = new System.Windows.Forms.Padding(6);
            lblProtocolStatic.Name = "lblProtocolStatic";
            lblProtocolStatic.Size = new System.Drawing.Size(120, 33);
            lblProtocolStatic.TabIndex = 8;
            lblProtocolStatic.Text = "Protocol:";
            // 
            // lblProtocol
            // 
            lblProtocol.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F, System.Drawing.FontStyle.Bold);
            lblProtocol.Appearance.Options.UseFont = true;
            lblProtocol.Location = new System.Drawing.Point(260, 230);
            lblProtocol.Margin = new System.Windows.Forms.Padding(6);
            lblProtocol.Name = "lblProtocol";
            lblProtocol.Size = new System.Drawing.Size(120, 33);
            lblProtocol.TabIndex = 9;
            lblProtocol.Text = "";
            // 
            // lblDescription
            // 
            lblDescription.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblDescription.Appearance.Options.UseFont = true;
            lblDescription.Location = new System.Drawing.Point(46, 285);
            lblDescription.Margin = new System.Windows.Forms.Padding(6);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(120, 33);
            lblDescription.TabIndex = 10;
            lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtDescription.Location = new System.Drawing.Point(33, 327);
            txtDescription.Margin = new System.Windows.Forms.Padding(6);
            txtDescription.Name = "txtDescription";
            txtDescription.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10F);
            txtDescription.Properties.Appearance.Options.UseFont = true;
            txtDescription.Size = new System.Drawing.Size(919, 150);
            txtDescription.TabIndex = 11;
            // 
            // prbPleaseWait
            // 
            prbPleaseWait.Appearance.BackColor = System.Drawing.Color.Transparent;
            prbPleaseWait.Appearance.Options.UseBackColor = true;
            prbPleaseWait.AppearanceCaption.Font = new System.Drawing.Font(Project.Project_Font, 8F);
            prbPleaseWait.AppearanceCaption.Options.UseFont = true;
            prbPleaseWait.AppearanceDescription.Font = new System.Drawing.Font(Project.Project_Font, 7.5F);
            prbPleaseWait.AppearanceDescription.Options.UseFont = true;
            prbPleaseWait.AutoHeight = true;
            prbPleaseWait.AutoWidth = true;
            prbPleaseWait.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            prbPleaseWait.Dock = System.Windows.Forms.DockStyle.Bottom;
            prbPleaseWait.Location = new System.Drawing.Point(0, 504);
            prbPleaseWait.Margin = new System.Windows.Forms.Padding(2);
            prbPleaseWait.Name = "prbPleaseWait";
            prbPleaseWait.Size = new System.Drawing.Size(995, 68);
            prbPleaseWait.TabIndex = 12;
            prbPleaseWait.Text = "progressPanelPb1";
            prbPleaseWait.Visible = false;
            // 
            // UcSourceDescription
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(prbPleaseWait);
            Controls.Add(txtDescription);
            Controls.Add(lblDescription);
            Controls.Add(lblNameStatic);
            Controls.Add(lblName);
            Controls.Add(lblTypeStatic);
            Controls.Add(lblType);
            Controls.Add(lblAddressStatic);
            Controls.Add(lblAddress);
            Controls.Add(lblBrandStatic);
            Controls.Add(lblBrand);
            Controls.Add(lblProtocolStatic);
            Controls.Add(lblProtocol);
            Margin = new System.Windows.Forms.Padding(6);
            Name = "UcSourceDescription";
            Size = new System.Drawing.Size(995, 572);
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public PB_Components.LabelPb lblNameStatic;
        public PB_Components.LabelPb lblName;
        public PB_Components.LabelPb lblTypeStatic;
        public PB_Components.LabelPb lblType;
        public PB_Components.LabelPb lblAddressStatic;
        public PB_Components.LabelPb lblAddress;
        public PB_Components.LabelPb lblBrandStatic;
        public PB_Components.LabelPb lblBrand;
        public PB_Components.LabelPb lblProtocolStatic;
        public PB_Components.LabelPb lblProtocol;
        public PB_Components.LabelPb lblDescription;
        public PB_Components.TextBoxMemoPb txtDescription;
        public PB_Components.ProgressPanelPb prbPleaseWait;
    }
}
