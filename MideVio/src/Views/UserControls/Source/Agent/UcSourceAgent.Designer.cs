using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Source.Agent
{
    partial class UcSourceAgent
    {
        private IContainer components;
        private PB_Components.LabelPb lblAddress;
        private PB_Components.TextBoxPb textBoxPb2;
        private PB_Components.LabelPb labelPb4;
        public PB_Components.TextBoxPb txtAddress;
        private SplitContainer splitContainer1;
        public PB_Components.TextBoxPb txtUsername;
        private PB_Components.LabelPb labelPb2;
        private PB_Components.LabelPb labelPb3;
        public PB_Components.ButtonPb btnTestShareConnection;
        private PB_Components.PanelPb pnlConnectionIsSuccessfully;
        private PB_Components.LabelPb lblConnectionSuccessfully;
        private PB_Components.ProgressPanelPb progressPanelPb;
        public UcPasswordTextBox ucPassword;
        public PB_Components.ButtonPb btnShowInstall;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            lblAddress = new PB_Components.LabelPb(components);
            txtAddress = new PB_Components.TextBoxPb(components);
            btnTestShareConnection = new PB_Components.ButtonPb(components);
            splitContainer1 = new SplitContainer();
            txtUsername = new PB_Components.TextBoxPb(components);
            labelPb2 = new PB_Components.LabelPb(components);
            ucPassword = new UcPasswordTextBox();
            labelPb3 = new PB_Components.LabelPb(components);
            pnlConnectionIsSuccessfully = new PB_Components.PanelPb(components);
            lblConnectionSuccessfully = new PB_Components.LabelPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            btnShowInstall = new PB_Components.ButtonPb(components);
            ((ISupportInitialize)txtAddress.Properties).BeginInit();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)txtUsername.Properties).BeginInit();
            pnlConnectionIsSuccessfully.SuspendLayout();
            SuspendLayout();
            // 
            // lblAddress
            // 
            lblAddress.Location = new Point(52, 11);
            lblAddress.Margin = new Padding(6, 6, 6, 6);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new Size(74, 25);
            lblAddress.TabIndex = 0;
            lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            txtAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtAddress.IsNumeric = false;
            txtAddress.Location = new Point(33, 45);
            txtAddress.Margin = new Padding(6, 6, 6, 6);
            txtAddress.Name = "txtAddress";
            txtAddress.Properties.Appearance.Font = new Font("Open Sans", 12f);
            txtAddress.Properties.Appearance.Options.UseFont = true;
            txtAddress.Size = new Size(657, 60);
            txtAddress.TabIndex = 1;
            // 
            // btnTestShareConnection
            // 
            btnTestShareConnection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnTestShareConnection.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnTestShareConnection.Appearance.Options.UseBackColor = true;
            btnTestShareConnection.Location = new Point(33, 141);
            btnTestShareConnection.Margin = new Padding(6, 6, 6, 6);
            btnTestShareConnection.Name = "btnTestShareConnection";
            btnTestShareConnection.Size = new Size(925, 55);
            btnTestShareConnection.TabIndex = 8;
            btnTestShareConnection.Text = "Test Connection";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(19, 324);
            splitContainer1.Margin = new Padding(4, 2, 4, 2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(txtUsername);
            splitContainer1.Panel1.Controls.Add(labelPb2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(ucPassword);
            splitContainer1.Panel2.Controls.Add(labelPb3);
            splitContainer1.Size = new Size(958, 132);
            splitContainer1.SplitterDistance = 475;
            splitContainer1.TabIndex = 9;
            splitContainer1.Visible = false;
            // 
            // txtUsername
            // 
            txtUsername.Enabled = false;
            txtUsername.IsNumeric = false;
            txtUsername.Location = new Point(30, 62);
            txtUsername.Margin = new Padding(6, 6, 6, 6);
            txtUsername.Name = "txtUsername";
            txtUsername.Properties.Appearance.Font = new Font("Open Sans", 12f);
            txtUsername.Properties.Appearance.Options.UseFont = true;
            txtUsername.Size = new Size(440, 60);
            txtUsername.TabIndex = 13;
            // 
            // labelPb2
            // 
            labelPb2.Location = new Point(48, 23);
            labelPb2.Margin = new Padding(6, 6, 6, 6);
            labelPb2.Name = "labelPb2";
            labelPb2.Size = new Size(94, 25);
            labelPb2.TabIndex = 12;
            labelPb2.Text = "Username";
            // 
            // ucPassword
            // 
            ucPassword.Enabled = false;
            ucPassword.Location = new Point(11, 60);
            ucPassword.Margin = new Padding(7, 9, 7, 9);
            ucPassword.Name = "ucPassword";
            ucPassword.RightToLeft = RightToLeft.No;
            ucPassword.Size = new Size(440, 64);
            ucPassword.TabIndex = 15;
            // 
            // labelPb3
            // 
            labelPb3.Location = new Point(33, 22);
            labelPb3.Margin = new Padding(6, 6, 6, 6);
            labelPb3.Name = "labelPb3";
            labelPb3.Size = new Size(88, 25);
            labelPb3.TabIndex = 14;
            labelPb3.Text = "Password";
            // 
            // pnlConnectionIsSuccessfully
            // 
            pnlConnectionIsSuccessfully.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlConnectionIsSuccessfully.BackColor = Color.FromArgb(249, 239, 249);
            pnlConnectionIsSuccessfully.BorderColor = Color.FromArgb(93, 151, 147);
            pnlConnectionIsSuccessfully.BorderColorBlue = 147;
            pnlConnectionIsSuccessfully.BorderColorGreen = 151;
            pnlConnectionIsSuccessfully.BorderColorRed = 93;
            pnlConnectionIsSuccessfully.Controls.Add(lblConnectionSuccessfully);
            pnlConnectionIsSuccessfully.Location = new Point(33, 222);
            pnlConnectionIsSuccessfully.Margin = new Padding(4, 4, 4, 4);
            pnlConnectionIsSuccessfully.Name = "pnlConnectionIsSuccessfully";
            pnlConnectionIsSuccessfully.Size = new Size(925, 58);
            pnlConnectionIsSuccessfully.TabIndex = 12;
            pnlConnectionIsSuccessfully.Visible = false;
            // 
            // lblConnectionSuccessfully
            // 
            lblConnectionSuccessfully.Appearance.Font = new Font("Open Sans", 8f, FontStyle.Bold);
            lblConnectionSuccessfully.Appearance.ForeColor = Color.FromArgb(148, 54, 155);
            lblConnectionSuccessfully.Appearance.Options.UseFont = true;
            lblConnectionSuccessfully.Appearance.Options.UseForeColor = true;
            lblConnectionSuccessfully.Location = new Point(331, 15);
            lblConnectionSuccessfully.Margin = new Padding(4, 4, 4, 4);
            lblConnectionSuccessfully.Name = "lblConnectionSuccessfully";
            lblConnectionSuccessfully.Size = new Size(271, 31);
            lblConnectionSuccessfully.TabIndex = 0;
            lblConnectionSuccessfully.Text = "Connection is Successfully";
            // 
            // progressPanelPb
            // 
            progressPanelPb.Appearance.BackColor = Color.Transparent;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new Font("Open Sans", 8f);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new Font("Open Sans", 7.5f);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = DockStyle.Bottom;
            progressPanelPb.Location = new Point(0, 512);
            progressPanelPb.Margin = new Padding(2, 2, 2, 2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(995, 68);
            progressPanelPb.TabIndex = 30;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // btnShowInstall
            // 
            btnShowInstall.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnShowInstall.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnShowInstall.Appearance.Font = new Font("Open Sans", 8.5f);
            btnShowInstall.Appearance.Options.UseBackColor = true;
            btnShowInstall.Appearance.Options.UseFont = true;
            btnShowInstall.Location = new Point(700, 44);
            btnShowInstall.Margin = new Padding(6, 4, 6, 4);
            btnShowInstall.Name = "btnShowInstall";
            btnShowInstall.Size = new Size(258, 60);
            btnShowInstall.TabIndex = 31;
            btnShowInstall.Text = "Install PbAgent";
            // 
            // UcSourceAgent
            // 
            AutoScaleDimensions = new SizeF(13f, 32f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(btnShowInstall);
            Controls.Add(progressPanelPb);
            Controls.Add(pnlConnectionIsSuccessfully);
            Controls.Add(splitContainer1);
            Controls.Add(btnTestShareConnection);
            Controls.Add(txtAddress);
            Controls.Add(lblAddress);
            Margin = new Padding(6, 6, 6, 6);
            Name = "UcSourceAgent";
            Size = new Size(995, 580);
            ((ISupportInitialize)txtAddress.Properties).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)txtUsername.Properties).EndInit();
            pnlConnectionIsSuccessfully.ResumeLayout(false);
            pnlConnectionIsSuccessfully.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
