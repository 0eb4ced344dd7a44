namespace MideVio.Views.AccountInfo
{
    partial class AccountInfoView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            sidePanel2 = new DevExpress.XtraEditors.SidePanel();
            groupBoxPb1 = new PB_Components.GroupBoxPb(components);
            lblServiceTitle = new PB_Components.LabelPb(components);
            labelPb9 = new PB_Components.LabelPb(components);
            lblAccessExpirationDate = new PB_Components.LabelPb(components);
            lblUploadLimitation = new PB_Components.LabelPb(components);
            lblPassword = new PB_Components.LabelPb(components);
            lblServerAddress = new PB_Components.LabelPb(components);
            lblUsername = new PB_Components.LabelPb(components);
            LabelPB6 = new PB_Components.LabelPb(components);
            labelPb5 = new PB_Components.LabelPb(components);
            labelPb3 = new PB_Components.LabelPb(components);
            lable3 = new PB_Components.LabelPb(components);
            labelPb4 = new PB_Components.LabelPb(components);
            labelPb1 = new PB_Components.LabelPb(components);
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            groupBoxPb2 = new PB_Components.GroupBoxPb(components);
            lblMailPassword = new PB_Components.LabelPb(components);
            labelPb18 = new PB_Components.LabelPb(components);
            lblMailUsername = new PB_Components.LabelPb(components);
            lblUseCredential = new PB_Components.LabelPb(components);
            lblEnableSSL = new PB_Components.LabelPb(components);
            lblSMTPServer = new PB_Components.LabelPb(components);
            lblPort = new PB_Components.LabelPb(components);
            labelPb100 = new PB_Components.LabelPb(components);
            labelPb13 = new PB_Components.LabelPb(components);
            labelPb14 = new PB_Components.LabelPb(components);
            labelPb15 = new PB_Components.LabelPb(components);
            labelPb16 = new PB_Components.LabelPb(components);
            labelPb2 = new PB_Components.LabelPb(components);
            sidePanelTop = new DevExpress.XtraEditors.SidePanel();
            sidePanelButton = new DevExpress.XtraEditors.SidePanel();
            groupBoxPb3 = new PB_Components.GroupBoxPb(components);
            lblSendTestEmail = new PB_Components.LabelPb(components);
            lblReceiveEmailTest = new PB_Components.LabelPb(components);
            labelPb7 = new PB_Components.LabelPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            sidePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxPb1).BeginInit();
            groupBoxPb1.SuspendLayout();
            sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxPb2).BeginInit();
            groupBoxPb2.SuspendLayout();
            sidePanelTop.SuspendLayout();
            sidePanelButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxPb3).BeginInit();
            groupBoxPb3.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(sidePanel2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(sidePanel1);
            splitContainer1.Size = new System.Drawing.Size(1477, 503);
            splitContainer1.SplitterDistance = 725;
            splitContainer1.TabIndex = 4;
            // 
            // sidePanel2
            // 
            sidePanel2.AllowResize = false;
            sidePanel2.BorderThickness = 0;
            sidePanel2.Controls.Add(groupBoxPb1);
            sidePanel2.Controls.Add(labelPb1);
            sidePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            sidePanel2.Location = new System.Drawing.Point(0, 0);
            sidePanel2.Name = "sidePanel2";
            sidePanel2.Size = new System.Drawing.Size(725, 503);
            sidePanel2.TabIndex = 3;
            sidePanel2.Text = "sidePanel2";
            // 
            // groupBoxPb1
            // 
            groupBoxPb1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBoxPb1.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            groupBoxPb1.Appearance.Options.UseBackColor = true;
            groupBoxPb1.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(250, 250, 252);
            groupBoxPb1.AppearanceCaption.Options.UseBorderColor = true;
            groupBoxPb1.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            groupBoxPb1.BorderColorBlue = 147;
            groupBoxPb1.BorderColorGreen = 151;
            groupBoxPb1.BorderColorRed = 93;
            groupBoxPb1.Controls.Add(lblServiceTitle);
            groupBoxPb1.Controls.Add(labelPb9);
            groupBoxPb1.Controls.Add(lblAccessExpirationDate);
            groupBoxPb1.Controls.Add(lblUploadLimitation);
            groupBoxPb1.Controls.Add(lblPassword);
            groupBoxPb1.Controls.Add(lblServerAddress);
            groupBoxPb1.Controls.Add(lblUsername);
            groupBoxPb1.Controls.Add(LabelPB6);
            groupBoxPb1.Controls.Add(labelPb5);
            groupBoxPb1.Controls.Add(labelPb3);
            groupBoxPb1.Controls.Add(lable3);
            groupBoxPb1.Controls.Add(labelPb4);
            groupBoxPb1.Location = new System.Drawing.Point(20, 134);
            groupBoxPb1.Margin = new System.Windows.Forms.Padding(10);
            groupBoxPb1.Name = "groupBoxPb1";
            groupBoxPb1.ShowCaption = false;
            groupBoxPb1.Size = new System.Drawing.Size(686, 352);
            groupBoxPb1.TabIndex = 4;
            groupBoxPb1.Text = "groupBoxPb1";
            // 
            // lblServiceTitle
            // 
            lblServiceTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblServiceTitle.Location = new System.Drawing.Point(322, 307);
            lblServiceTitle.Margin = new System.Windows.Forms.Padding(6);
            lblServiceTitle.Name = "lblServiceTitle";
            lblServiceTitle.Size = new System.Drawing.Size(0, 25);
            lblServiceTitle.TabIndex = 26;
            // 
            // labelPb9
            // 
            labelPb9.Location = new System.Drawing.Point(48, 307);
            labelPb9.Margin = new System.Windows.Forms.Padding(6);
            labelPb9.Name = "labelPb9";
            labelPb9.Size = new System.Drawing.Size(121, 25);
            labelPb9.TabIndex = 25;
            labelPb9.Text = "Service Title:";
            // 
            // lblAccessExpirationDate
            // 
            lblAccessExpirationDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblAccessExpirationDate.Location = new System.Drawing.Point(322, 254);
            lblAccessExpirationDate.Margin = new System.Windows.Forms.Padding(6);
            lblAccessExpirationDate.Name = "lblAccessExpirationDate";
            lblAccessExpirationDate.Size = new System.Drawing.Size(0, 25);
            lblAccessExpirationDate.TabIndex = 24;
            // 
            // lblUploadLimitation
            // 
            lblUploadLimitation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblUploadLimitation.Location = new System.Drawing.Point(322, 199);
            lblUploadLimitation.Margin = new System.Windows.Forms.Padding(6);
            lblUploadLimitation.Name = "lblUploadLimitation";
            lblUploadLimitation.Size = new System.Drawing.Size(0, 25);
            lblUploadLimitation.TabIndex = 23;
            // 
            // lblPassword
            // 
            lblPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblPassword.Location = new System.Drawing.Point(322, 143);
            lblPassword.Margin = new System.Windows.Forms.Padding(6);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(0, 25);
            lblPassword.TabIndex = 22;
            // 
            // lblServerAddress
            // 
            lblServerAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblServerAddress.Location = new System.Drawing.Point(322, 32);
            lblServerAddress.Margin = new System.Windows.Forms.Padding(6);
            lblServerAddress.Name = "lblServerAddress";
            lblServerAddress.Size = new System.Drawing.Size(0, 25);
            lblServerAddress.TabIndex = 21;
            // 
            // lblUsername
            // 
            lblUsername.Location = new System.Drawing.Point(322, 85);
            lblUsername.Margin = new System.Windows.Forms.Padding(6);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(0, 25);
            lblUsername.TabIndex = 21;
            // 
            // LabelPB6
            // 
            LabelPB6.Location = new System.Drawing.Point(48, 254);
            LabelPB6.Margin = new System.Windows.Forms.Padding(6);
            LabelPB6.Name = "LabelPB6";
            LabelPB6.Size = new System.Drawing.Size(219, 25);
            LabelPB6.TabIndex = 19;
            LabelPB6.Text = "Access Expiration Date:";
            // 
            // labelPb5
            // 
            labelPb5.Location = new System.Drawing.Point(48, 199);
            labelPb5.Margin = new System.Windows.Forms.Padding(6);
            labelPb5.Name = "labelPb5";
            labelPb5.Size = new System.Drawing.Size(170, 25);
            labelPb5.TabIndex = 18;
            labelPb5.Text = "Upload Limitation:";
            // 
            // labelPb3
            // 
            labelPb3.Location = new System.Drawing.Point(48, 32);
            labelPb3.Margin = new System.Windows.Forms.Padding(6);
            labelPb3.Name = "labelPb3";
            labelPb3.Size = new System.Drawing.Size(155, 25);
            labelPb3.TabIndex = 15;
            labelPb3.Text = "Server Address: ";
            // 
            // lable3
            // 
            lable3.Location = new System.Drawing.Point(48, 143);
            lable3.Margin = new System.Windows.Forms.Padding(6);
            lable3.Name = "lable3";
            lable3.Size = new System.Drawing.Size(95, 25);
            lable3.TabIndex = 17;
            lable3.Text = "Password:";
            // 
            // labelPb4
            // 
            labelPb4.Location = new System.Drawing.Point(48, 85);
            labelPb4.Margin = new System.Windows.Forms.Padding(6);
            labelPb4.Name = "labelPb4";
            labelPb4.Size = new System.Drawing.Size(108, 25);
            labelPb4.TabIndex = 16;
            labelPb4.Text = "Username: ";
            // 
            // labelPb1
            // 
            labelPb1.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 14F);
            labelPb1.Appearance.ForeColor = System.Drawing.Color.FromArgb(118, 119, 122);
            labelPb1.Appearance.Options.UseFont = true;
            labelPb1.Appearance.Options.UseForeColor = true;
            labelPb1.Location = new System.Drawing.Point(56, 61);
            labelPb1.Name = "labelPb1";
            labelPb1.Size = new System.Drawing.Size(438, 42);
            labelPb1.TabIndex = 1;
            labelPb1.Text = "Nimbus Cloud Server Info";
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(groupBoxPb2);
            sidePanel1.Controls.Add(labelPb2);
            sidePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            sidePanel1.Location = new System.Drawing.Point(0, 0);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new System.Drawing.Size(748, 503);
            sidePanel1.TabIndex = 1;
            sidePanel1.Text = "sidePanel1";
            // 
            // groupBoxPb2
            // 
            groupBoxPb2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBoxPb2.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            groupBoxPb2.Appearance.Options.UseBackColor = true;
            groupBoxPb2.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(250, 250, 252);
            groupBoxPb2.AppearanceCaption.Options.UseBorderColor = true;
            groupBoxPb2.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            groupBoxPb2.BorderColorBlue = 147;
            groupBoxPb2.BorderColorGreen = 151;
            groupBoxPb2.BorderColorRed = 93;
            groupBoxPb2.Controls.Add(lblMailPassword);
            groupBoxPb2.Controls.Add(labelPb18);
            groupBoxPb2.Controls.Add(lblMailUsername);
            groupBoxPb2.Controls.Add(lblUseCredential);
            groupBoxPb2.Controls.Add(lblEnableSSL);
            groupBoxPb2.Controls.Add(lblSMTPServer);
            groupBoxPb2.Controls.Add(lblPort);
            groupBoxPb2.Controls.Add(labelPb100);
            groupBoxPb2.Controls.Add(labelPb13);
            groupBoxPb2.Controls.Add(labelPb14);
            groupBoxPb2.Controls.Add(labelPb15);
            groupBoxPb2.Controls.Add(labelPb16);
            groupBoxPb2.Location = new System.Drawing.Point(21, 134);
            groupBoxPb2.Margin = new System.Windows.Forms.Padding(10);
            groupBoxPb2.Name = "groupBoxPb2";
            groupBoxPb2.ShowCaption = false;
            groupBoxPb2.Size = new System.Drawing.Size(707, 352);
            groupBoxPb2.TabIndex = 3;
            groupBoxPb2.Text = "groupBoxPb2";
            // 
            // lblMailPassword
            // 
            lblMailPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblMailPassword.Location = new System.Drawing.Point(246, 307);
            lblMailPassword.Margin = new System.Windows.Forms.Padding(6);
            lblMailPassword.Name = "lblMailPassword";
            lblMailPassword.Size = new System.Drawing.Size(0, 25);
            lblMailPassword.TabIndex = 36;
            // 
            // labelPb18
            // 
            labelPb18.Location = new System.Drawing.Point(56, 307);
            labelPb18.Margin = new System.Windows.Forms.Padding(6);
            labelPb18.Name = "labelPb18";
            labelPb18.Size = new System.Drawing.Size(95, 25);
            labelPb18.TabIndex = 35;
            labelPb18.Text = "Password:";
            // 
            // lblMailUsername
            // 
            lblMailUsername.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblMailUsername.Location = new System.Drawing.Point(246, 251);
            lblMailUsername.Margin = new System.Windows.Forms.Padding(6);
            lblMailUsername.Name = "lblMailUsername";
            lblMailUsername.Size = new System.Drawing.Size(0, 25);
            lblMailUsername.TabIndex = 34;
            // 
            // lblUseCredential
            // 
            lblUseCredential.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblUseCredential.Location = new System.Drawing.Point(246, 198);
            lblUseCredential.Margin = new System.Windows.Forms.Padding(6);
            lblUseCredential.Name = "lblUseCredential";
            lblUseCredential.Size = new System.Drawing.Size(0, 25);
            lblUseCredential.TabIndex = 33;
            // 
            // lblEnableSSL
            // 
            lblEnableSSL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblEnableSSL.Location = new System.Drawing.Point(246, 142);
            lblEnableSSL.Margin = new System.Windows.Forms.Padding(6);
            lblEnableSSL.Name = "lblEnableSSL";
            lblEnableSSL.Size = new System.Drawing.Size(0, 25);
            lblEnableSSL.TabIndex = 32;
            lblEnableSSL.UseMnemonic = false;
            // 
            // lblSMTPServer
            // 
            lblSMTPServer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblSMTPServer.Location = new System.Drawing.Point(246, 31);
            lblSMTPServer.Margin = new System.Windows.Forms.Padding(6);
            lblSMTPServer.Name = "lblSMTPServer";
            lblSMTPServer.Size = new System.Drawing.Size(0, 25);
            lblSMTPServer.TabIndex = 30;
            // 
            // lblPort
            // 
            lblPort.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblPort.Location = new System.Drawing.Point(246, 84);
            lblPort.Margin = new System.Windows.Forms.Padding(6);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(0, 25);
            lblPort.TabIndex = 31;
            // 
            // labelPb100
            // 
            labelPb100.Location = new System.Drawing.Point(56, 251);
            labelPb100.Margin = new System.Windows.Forms.Padding(6);
            labelPb100.Name = "labelPb100";
            labelPb100.Size = new System.Drawing.Size(101, 25);
            labelPb100.TabIndex = 29;
            labelPb100.Text = "Username:";
            // 
            // labelPb13
            // 
            labelPb13.Location = new System.Drawing.Point(56, 198);
            labelPb13.Margin = new System.Windows.Forms.Padding(6);
            labelPb13.Name = "labelPb13";
            labelPb13.Size = new System.Drawing.Size(143, 25);
            labelPb13.TabIndex = 28;
            labelPb13.Text = "Use Credential:";
            // 
            // labelPb14
            // 
            labelPb14.Location = new System.Drawing.Point(56, 31);
            labelPb14.Margin = new System.Windows.Forms.Padding(6);
            labelPb14.Name = "labelPb14";
            labelPb14.Size = new System.Drawing.Size(126, 25);
            labelPb14.TabIndex = 25;
            labelPb14.Text = "SMTP Server:";
            // 
            // labelPb15
            // 
            labelPb15.Location = new System.Drawing.Point(56, 142);
            labelPb15.Margin = new System.Windows.Forms.Padding(6);
            labelPb15.Name = "labelPb15";
            labelPb15.Size = new System.Drawing.Size(111, 25);
            labelPb15.TabIndex = 27;
            labelPb15.Text = "Enable SSL:";
            // 
            // labelPb16
            // 
            labelPb16.Location = new System.Drawing.Point(56, 84);
            labelPb16.Margin = new System.Windows.Forms.Padding(6);
            labelPb16.Name = "labelPb16";
            labelPb16.Size = new System.Drawing.Size(45, 25);
            labelPb16.TabIndex = 26;
            labelPb16.Text = "Port:";
            // 
            // labelPb2
            // 
            labelPb2.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 14F);
            labelPb2.Appearance.ForeColor = System.Drawing.Color.FromArgb(118, 119, 122);
            labelPb2.Appearance.Options.UseFont = true;
            labelPb2.Appearance.Options.UseForeColor = true;
            labelPb2.Location = new System.Drawing.Point(55, 61);
            labelPb2.Name = "labelPb2";
            labelPb2.Size = new System.Drawing.Size(259, 42);
            labelPb2.TabIndex = 2;
            labelPb2.Text = "Mail Server Info";
            // 
            // sidePanelTop
            // 
            sidePanelTop.AllowResize = false;
            sidePanelTop.BorderThickness = 0;
            sidePanelTop.Controls.Add(splitContainer1);
            sidePanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            sidePanelTop.Location = new System.Drawing.Point(0, 0);
            sidePanelTop.Name = "sidePanelTop";
            sidePanelTop.Size = new System.Drawing.Size(1477, 503);
            sidePanelTop.TabIndex = 0;
            sidePanelTop.Text = "sidePanel1";
            // 
            // sidePanelButton
            // 
            sidePanelButton.AllowResize = false;
            sidePanelButton.BorderThickness = 0;
            sidePanelButton.Controls.Add(groupBoxPb3);
            sidePanelButton.Dock = System.Windows.Forms.DockStyle.Top;
            sidePanelButton.Location = new System.Drawing.Point(0, 503);
            sidePanelButton.Name = "sidePanelButton";
            sidePanelButton.Size = new System.Drawing.Size(1477, 109);
            sidePanelButton.TabIndex = 1;
            sidePanelButton.Text = "sidePanel1";
            // 
            // groupBoxPb3
            // 
            groupBoxPb3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBoxPb3.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            groupBoxPb3.Appearance.Options.UseBackColor = true;
            groupBoxPb3.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(250, 250, 252);
            groupBoxPb3.AppearanceCaption.Options.UseBorderColor = true;
            groupBoxPb3.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            groupBoxPb3.BorderColorBlue = 147;
            groupBoxPb3.BorderColorGreen = 151;
            groupBoxPb3.BorderColorRed = 93;
            groupBoxPb3.Controls.Add(lblSendTestEmail);
            groupBoxPb3.Controls.Add(lblReceiveEmailTest);
            groupBoxPb3.Controls.Add(labelPb7);
            groupBoxPb3.Location = new System.Drawing.Point(20, 10);
            groupBoxPb3.Margin = new System.Windows.Forms.Padding(10);
            groupBoxPb3.Name = "groupBoxPb3";
            groupBoxPb3.ShowCaption = false;
            groupBoxPb3.Size = new System.Drawing.Size(1439, 87);
            groupBoxPb3.TabIndex = 4;
            groupBoxPb3.Text = "groupBoxPb3";
            // 
            // lblSendTestEmail
            // 
            lblSendTestEmail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblSendTestEmail.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 9F);
            lblSendTestEmail.Appearance.ForeColor = System.Drawing.Color.FromArgb(93, 151, 147);
            lblSendTestEmail.Appearance.Options.UseFont = true;
            lblSendTestEmail.Appearance.Options.UseForeColor = true;
            lblSendTestEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            lblSendTestEmail.Location = new System.Drawing.Point(1245, 29);
            lblSendTestEmail.Name = "lblSendTestEmail";
            lblSendTestEmail.Size = new System.Drawing.Size(178, 29);
            lblSendTestEmail.TabIndex = 22;
            lblSendTestEmail.Text = "Send Test Email";
            // 
            // lblReceiveEmailTest
            // 
            lblReceiveEmailTest.Location = new System.Drawing.Point(244, 29);
            lblReceiveEmailTest.Margin = new System.Windows.Forms.Padding(6);
            lblReceiveEmailTest.Name = "lblReceiveEmailTest";
            lblReceiveEmailTest.Size = new System.Drawing.Size(0, 25);
            lblReceiveEmailTest.TabIndex = 21;
            // 
            // labelPb7
            // 
            labelPb7.Location = new System.Drawing.Point(20, 29);
            labelPb7.Margin = new System.Windows.Forms.Padding(6);
            labelPb7.Name = "labelPb7";
            labelPb7.Size = new System.Drawing.Size(182, 25);
            labelPb7.TabIndex = 20;
            labelPb7.Text = "Receive Email Test:";
            // 
            // progressPanelPb
            // 
            progressPanelPb.Appearance.BackColor = System.Drawing.Color.White;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font(Project.Project_Font, 8F);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font(Project.Project_Font, 7.5F);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = System.Windows.Forms.DockStyle.Top;
            progressPanelPb.Location = new System.Drawing.Point(0, 612);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new System.Drawing.Size(1477, 68);
            progressPanelPb.TabIndex = 26;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // AccountInfoView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1477, 845);
            Controls.Add(progressPanelPb);
            Controls.Add(sidePanelButton);
            Controls.Add(sidePanelTop);
            Name = "AccountInfoView";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            sidePanel2.ResumeLayout(false);
            sidePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxPb1).EndInit();
            groupBoxPb1.ResumeLayout(false);
            groupBoxPb1.PerformLayout();
            sidePanel1.ResumeLayout(false);
            sidePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxPb2).EndInit();
            groupBoxPb2.ResumeLayout(false);
            groupBoxPb2.PerformLayout();
            sidePanelTop.ResumeLayout(false);
            sidePanelButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxPb3).EndInit();
            groupBoxPb3.ResumeLayout(false);
            groupBoxPb3.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.SidePanel sidePanelTop;
        private DevExpress.XtraEditors.SidePanel sidePanelButton;
        private PB_Components.GroupBoxPb groupBoxPb3;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        private PB_Components.GroupBoxPb groupBoxPb1;
        private PB_Components.LabelPb labelPb1;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private PB_Components.GroupBoxPb groupBoxPb2;
        private PB_Components.LabelPb labelPb2;
        private PB_Components.LabelPb labelPb3;
        private PB_Components.LabelPb lable3;
        private PB_Components.LabelPb labelPb4;
        private PB_Components.LabelPb LabelPB6;
        private PB_Components.LabelPb labelPb5;
        private PB_Components.LabelPb lblUploadLimitation;
        private PB_Components.LabelPb lblPassword;
        private PB_Components.LabelPb lblUsername;
        private PB_Components.LabelPb lblAccessExpirationDate;
        private PB_Components.LabelPb lblMailPassword;
        private PB_Components.LabelPb labelPb18;
        private PB_Components.LabelPb lblMailUsername;
        private PB_Components.LabelPb lblUseCredential;
        private PB_Components.LabelPb lblEnableSSL;
        private PB_Components.LabelPb lblSMTPServer;
        private PB_Components.LabelPb lblPort;
        private PB_Components.LabelPb labelPb100;
        private PB_Components.LabelPb labelPb13;
        private PB_Components.LabelPb labelPb14;
        private PB_Components.LabelPb labelPb15;
        private PB_Components.LabelPb labelPb16;
        private PB_Components.LabelPb labelPb7;
        private PB_Components.LabelPb lblReceiveEmailTest;
        public PB_Components.LabelPb lblSendTestEmail;
        private PB_Components.ProgressPanelPb progressPanelPb;
        private PB_Components.LabelPb lblServiceTitle;
        private PB_Components.LabelPb labelPb9;
        private PB_Components.LabelPb lblServerAddress;
    }
}
