namespace MideVio.Views.SupportDiagnostics
{
    partial class SupportDiagnosticsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            gBIpconfig = new PB_Components.GroupBoxPb(components);
            pbIpconfig = new PB_Components.ProgressPanelPb(components);
            tBMIpConfig = new PB_Components.TextBoxMemoPb(components);
            gBPingDNC = new PB_Components.GroupBoxPb(components);
            pbPingDNS = new PB_Components.ProgressPanelPb(components);
            tBMPingDNS = new PB_Components.TextBoxMemoPb(components);
            splitContainerControl6 = new DevExpress.XtraEditors.SplitContainerControl();
            gBRemote = new PB_Components.GroupBoxPb(components);
            pbRemot = new PB_Components.ProgressPanelPb(components);
            bpRemoteOn = new PB_Components.ButtonPb(components);
            lblRemot = new PB_Components.LabelPb(components);
            gBProxy = new PB_Components.GroupBoxPb(components);
            pbProxy = new PB_Components.ProgressPanelPb(components);
            bpProxy = new PB_Components.ButtonPb(components);
            lblProxy = new PB_Components.LabelPb(components);
            splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            splitContainerControl5 = new DevExpress.XtraEditors.SplitContainerControl();
            gBPingGateway = new PB_Components.GroupBoxPb(components);
            pbPingGateWay = new PB_Components.ProgressPanelPb(components);
            tBMPingGateWay = new PB_Components.TextBoxMemoPb(components);
            gBPingGoogle = new PB_Components.GroupBoxPb(components);
            pbPingGoogle = new PB_Components.ProgressPanelPb(components);
            tBMPingGoogle = new PB_Components.TextBoxMemoPb(components);
            splitContainerControl7 = new DevExpress.XtraEditors.SplitContainerControl();
            gBFirewall = new PB_Components.GroupBoxPb(components);
            pbFirewall = new PB_Components.ProgressPanelPb(components);
            bpOffFirewall = new PB_Components.ButtonPb(components);
            lblFirewall = new PB_Components.LabelPb(components);
            gBAdapterStatus = new PB_Components.GroupBoxPb(components);
            pBAdapterStatus = new PB_Components.ProgressPanelPb(components);
            tBMAdapterStatus = new PB_Components.TextBoxMemoPb(components);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).BeginInit();
            splitContainerControl2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).BeginInit();
            splitContainerControl2.Panel2.SuspendLayout();
            splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl4.Panel1).BeginInit();
            splitContainerControl4.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl4.Panel2).BeginInit();
            splitContainerControl4.Panel2.SuspendLayout();
            splitContainerControl4.SuspendLayout();
            gBIpconfig.BeginInit();
            gBIpconfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tBMIpConfig.Properties).BeginInit();
            gBPingDNC.BeginInit();
            gBPingDNC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tBMPingDNS.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl6.Panel1).BeginInit();
            splitContainerControl6.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl6.Panel2).BeginInit();
            splitContainerControl6.Panel2.SuspendLayout();
            splitContainerControl6.SuspendLayout();
            gBRemote.BeginInit();
            gBRemote.SuspendLayout();
            gBProxy.BeginInit();
            gBProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3.Panel1).BeginInit();
            splitContainerControl3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3.Panel2).BeginInit();
            splitContainerControl3.Panel2.SuspendLayout();
            splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl5.Panel1).BeginInit();
            splitContainerControl5.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl5.Panel2).BeginInit();
            splitContainerControl5.Panel2.SuspendLayout();
            splitContainerControl5.SuspendLayout();
            gBPingGateway.BeginInit();
            gBPingGateway.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tBMPingGateWay.Properties).BeginInit();
            gBPingGoogle.BeginInit();
            gBPingGoogle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tBMPingGoogle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl7.Panel1).BeginInit();
            splitContainerControl7.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl7.Panel2).BeginInit();
            splitContainerControl7.Panel2.SuspendLayout();
            splitContainerControl7.SuspendLayout();
            gBFirewall.BeginInit();
            gBFirewall.SuspendLayout();
            gBAdapterStatus.BeginInit();
            gBAdapterStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tBMAdapterStatus.Properties).BeginInit();
            SuspendLayout();
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            splitContainerControl1.IsSplitterFixed = true;
            splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            splitContainerControl1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(splitContainerControl2);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Controls.Add(splitContainerControl3);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(2091, 1144);
            splitContainerControl1.SplitterPosition = 1053;
            splitContainerControl1.TabIndex = 1;
            // 
            // splitContainerControl2
            // 
            splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl2.Horizontal = false;
            splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            splitContainerControl2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            splitContainerControl2.Name = "splitContainerControl2";
            splitContainerControl2.Panel1.Controls.Add(splitContainerControl4);
            splitContainerControl2.Panel1.Text = "Panel1";
            splitContainerControl2.Panel2.Controls.Add(splitContainerControl6);
            splitContainerControl2.Panel2.Text = "Panel2";
            splitContainerControl2.Size = new System.Drawing.Size(1018, 1144);
            splitContainerControl2.SplitterPosition = 616;
            splitContainerControl2.TabIndex = 1;
            // 
            // splitContainerControl4
            // 
            splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl4.Location = new System.Drawing.Point(0, 0);
            splitContainerControl4.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            splitContainerControl4.Name = "splitContainerControl4";
            splitContainerControl4.Panel1.Controls.Add(gBIpconfig);
            splitContainerControl4.Panel1.Text = "Panel1";
            splitContainerControl4.Panel2.Controls.Add(gBPingDNC);
            splitContainerControl4.Panel2.Text = "Panel2";
            splitContainerControl4.Size = new System.Drawing.Size(1018, 616);
            splitContainerControl4.SplitterPosition = 492;
            splitContainerControl4.TabIndex = 0;
            // 
            // gBIpconfig
            // 
            gBIpconfig.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(241, 249, 249);
            gBIpconfig.AppearanceCaption.Options.UseBorderColor = true;
            gBIpconfig.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            gBIpconfig.BorderColorBlue = 147;
            gBIpconfig.BorderColorGreen = 151;
            gBIpconfig.BorderColorRed = 93;
            gBIpconfig.Controls.Add(pbIpconfig);
            gBIpconfig.Controls.Add(tBMIpConfig);
            gBIpconfig.Dock = System.Windows.Forms.DockStyle.Fill;
            gBIpconfig.Location = new System.Drawing.Point(0, 0);
            gBIpconfig.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            gBIpconfig.Name = "gBIpconfig";
            gBIpconfig.Size = new System.Drawing.Size(492, 616);
            gBIpconfig.TabIndex = 0;
            gBIpconfig.Text = "IpConfig";
            // 
            // pbIpconfig
            // 
            pbIpconfig.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pbIpconfig.Appearance.BackColor = System.Drawing.Color.Transparent;
            pbIpconfig.Appearance.Options.UseBackColor = true;
            pbIpconfig.AutoHeight = true;
            pbIpconfig.AutoWidth = true;
            pbIpconfig.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pbIpconfig.Location = new System.Drawing.Point(122, 411);
            pbIpconfig.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            pbIpconfig.Name = "pbIpconfig";
            pbIpconfig.Size = new System.Drawing.Size(249, 68);
            pbIpconfig.TabIndex = 7;
            pbIpconfig.Text = "progressPanelPb7";
            // 
            // tBMIpConfig
            // 
            tBMIpConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            tBMIpConfig.Location = new System.Drawing.Point(3, 45);
            tBMIpConfig.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            tBMIpConfig.Name = "tBMIpConfig";
            tBMIpConfig.Properties.AllowFocused = false;
            tBMIpConfig.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 10F);
            tBMIpConfig.Properties.Appearance.Options.UseFont = true;
            tBMIpConfig.Properties.ReadOnly = true;
            tBMIpConfig.Size = new System.Drawing.Size(486, 568);
            tBMIpConfig.TabIndex = 0;
            // 
            // gBPingDNC
            // 
            gBPingDNC.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(241, 249, 249);
            gBPingDNC.AppearanceCaption.Options.UseBorderColor = true;
            gBPingDNC.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            gBPingDNC.BorderColorBlue = 147;
            gBPingDNC.BorderColorGreen = 151;
            gBPingDNC.BorderColorRed = 93;
            gBPingDNC.Controls.Add(pbPingDNS);
            gBPingDNC.Controls.Add(tBMPingDNS);
            gBPingDNC.Dock = System.Windows.Forms.DockStyle.Fill;
            gBPingDNC.Location = new System.Drawing.Point(0, 0);
            gBPingDNC.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            gBPingDNC.Name = "gBPingDNC";
            gBPingDNC.Size = new System.Drawing.Size(506, 616);
            gBPingDNC.TabIndex = 0;
            gBPingDNC.Text = "Ping DNS";
            // 
            // pbPingDNS
            // 
            pbPingDNS.Appearance.BackColor = System.Drawing.Color.Transparent;
            pbPingDNS.Appearance.Options.UseBackColor = true;
            pbPingDNS.AutoHeight = true;
            pbPingDNS.AutoWidth = true;
            pbPingDNS.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pbPingDNS.Location = new System.Drawing.Point(138, 411);
            pbPingDNS.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            pbPingDNS.Name = "pbPingDNS";
            pbPingDNS.Size = new System.Drawing.Size(249, 68);
            pbPingDNS.TabIndex = 4;
            pbPingDNS.Text = "progressPanelPb2";
            // 
            // tBMPingDNS
            // 
            tBMPingDNS.Dock = System.Windows.Forms.DockStyle.Fill;
            tBMPingDNS.Location = new System.Drawing.Point(3, 45);
            tBMPingDNS.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            tBMPingDNS.Name = "tBMPingDNS";
            tBMPingDNS.Properties.AllowFocused = false;
            tBMPingDNS.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 10F);
            tBMPingDNS.Properties.Appearance.Options.UseFont = true;
            tBMPingDNS.Properties.ReadOnly = true;
            tBMPingDNS.Size = new System.Drawing.Size(500, 568);
            tBMPingDNS.TabIndex = 0;
            // 
            // splitContainerControl6
            // 
            splitContainerControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl6.Location = new System.Drawing.Point(0, 0);
            splitContainerControl6.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            splitContainerControl6.Name = "splitContainerControl6";
            splitContainerControl6.Panel1.Controls.Add(gBRemote);
            splitContainerControl6.Panel1.Text = "Panel1";
            splitContainerControl6.Panel2.Controls.Add(gBProxy);
            splitContainerControl6.Panel2.Text = "Panel2";
            splitContainerControl6.Size = new System.Drawing.Size(1018, 508);
            splitContainerControl6.SplitterPosition = 492;
            splitContainerControl6.TabIndex = 0;
            // 
            // gBRemote
            // 
            gBRemote.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(241, 249, 249);
            gBRemote.AppearanceCaption.Options.UseBorderColor = true;
            gBRemote.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            gBRemote.BorderColorBlue = 147;
            gBRemote.BorderColorGreen = 151;
            gBRemote.BorderColorRed = 93;
            gBRemote.Controls.Add(pbRemot);
            gBRemote.Controls.Add(bpRemoteOn);
            gBRemote.Controls.Add(lblRemot);
            gBRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            gBRemote.Location = new System.Drawing.Point(0, 0);
            gBRemote.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            gBRemote.Name = "gBRemote";
            gBRemote.Size = new System.Drawing.Size(492, 508);
            gBRemote.TabIndex = 0;
            gBRemote.Text = "Remote";
            // 
            // pbRemot
            // 
            pbRemot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pbRemot.Appearance.BackColor = System.Drawing.Color.Transparent;
            pbRemot.Appearance.Options.UseBackColor = true;
            pbRemot.AutoHeight = true;
            pbRemot.AutoWidth = true;
            pbRemot.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pbRemot.Location = new System.Drawing.Point(122, 216);
            pbRemot.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            pbRemot.Name = "pbRemot";
            pbRemot.Size = new System.Drawing.Size(249, 80);
            pbRemot.TabIndex = 3;
            pbRemot.Text = "progressPanelPb5";
            // 
            // bpRemoteOn
            // 
            bpRemoteOn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            bpRemoteOn.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            bpRemoteOn.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            bpRemoteOn.Appearance.Options.UseBackColor = true;
            bpRemoteOn.Appearance.Options.UseFont = true;
            bpRemoteOn.Location = new System.Drawing.Point(164, 329);
            bpRemoteOn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            bpRemoteOn.Name = "bpRemoteOn";
            bpRemoteOn.Size = new System.Drawing.Size(159, 72);
            bpRemoteOn.TabIndex = 2;
            bpRemoteOn.Text = "On Remote";
            bpRemoteOn.Visible = false;
            // 
            // lblRemot
            // 
            lblRemot.Appearance.Font = new System.Drawing.Font("Open Sans", 10F);
            lblRemot.Appearance.Options.UseFont = true;
            lblRemot.Dock = System.Windows.Forms.DockStyle.Fill;
            lblRemot.Location = new System.Drawing.Point(3, 45);
            lblRemot.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            lblRemot.Name = "lblRemot";
            lblRemot.Size = new System.Drawing.Size(109, 39);
            lblRemot.TabIndex = 1;
            lblRemot.Text = "labelPb1";
            lblRemot.Visible = false;
            // 
            // gBProxy
            // 
            gBProxy.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(241, 249, 249);
            gBProxy.AppearanceCaption.Options.UseBorderColor = true;
            gBProxy.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            gBProxy.BorderColorBlue = 147;
            gBProxy.BorderColorGreen = 151;
            gBProxy.BorderColorRed = 93;
            gBProxy.Controls.Add(pbProxy);
            gBProxy.Controls.Add(bpProxy);
            gBProxy.Controls.Add(lblProxy);
            gBProxy.Dock = System.Windows.Forms.DockStyle.Fill;
            gBProxy.Location = new System.Drawing.Point(0, 0);
            gBProxy.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            gBProxy.Name = "gBProxy";
            gBProxy.Size = new System.Drawing.Size(506, 508);
            gBProxy.TabIndex = 0;
            gBProxy.Text = "Proxy";
            // 
            // pbProxy
            // 
            pbProxy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pbProxy.Appearance.BackColor = System.Drawing.Color.Transparent;
            pbProxy.Appearance.Options.UseBackColor = true;
            pbProxy.AutoHeight = true;
            pbProxy.AutoWidth = true;
            pbProxy.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pbProxy.Location = new System.Drawing.Point(138, 216);
            pbProxy.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            pbProxy.Name = "pbProxy";
            pbProxy.Size = new System.Drawing.Size(261, 80);
            pbProxy.TabIndex = 4;
            pbProxy.Text = "progressPanelPb6";
            // 
            // bpProxy
            // 
            bpProxy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            bpProxy.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            bpProxy.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            bpProxy.Appearance.Options.UseBackColor = true;
            bpProxy.Appearance.Options.UseFont = true;
            bpProxy.Location = new System.Drawing.Point(187, 329);
            bpProxy.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            bpProxy.Name = "bpProxy";
            bpProxy.Size = new System.Drawing.Size(136, 72);
            bpProxy.TabIndex = 3;
            bpProxy.Text = "Off Proxy";
            bpProxy.Visible = false;
            // 
            // lblProxy
            // 
            lblProxy.Appearance.Font = new System.Drawing.Font("Open Sans", 10F);
            lblProxy.Appearance.Options.UseFont = true;
            lblProxy.Dock = System.Windows.Forms.DockStyle.Fill;
            lblProxy.Location = new System.Drawing.Point(3, 45);
            lblProxy.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            lblProxy.Name = "lblProxy";
            lblProxy.Size = new System.Drawing.Size(109, 39);
            lblProxy.TabIndex = 2;
            lblProxy.Text = "labelPb1";
            lblProxy.Visible = false;
            // 
            // splitContainerControl3
            // 
            splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl3.Horizontal = false;
            splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            splitContainerControl3.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            splitContainerControl3.Name = "splitContainerControl3";
            splitContainerControl3.Panel1.Controls.Add(splitContainerControl5);
            splitContainerControl3.Panel1.Text = "Panel1";
            splitContainerControl3.Panel2.Controls.Add(splitContainerControl7);
            splitContainerControl3.Panel2.Text = "Panel2";
            splitContainerControl3.Size = new System.Drawing.Size(1053, 1144);
            splitContainerControl3.SplitterPosition = 619;
            splitContainerControl3.TabIndex = 0;
            // 
            // splitContainerControl5
            // 
            splitContainerControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl5.Location = new System.Drawing.Point(0, 0);
            splitContainerControl5.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            splitContainerControl5.Name = "splitContainerControl5";
            splitContainerControl5.Panel1.Controls.Add(gBPingGateway);
            splitContainerControl5.Panel1.Text = "Panel1";
            splitContainerControl5.Panel2.Controls.Add(gBPingGoogle);
            splitContainerControl5.Panel2.Text = "Panel2";
            splitContainerControl5.Size = new System.Drawing.Size(1053, 619);
            splitContainerControl5.SplitterPosition = 499;
            splitContainerControl5.TabIndex = 0;
            // 
            // gBPingGateway
            // 
            gBPingGateway.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(241, 249, 249);
            gBPingGateway.AppearanceCaption.Options.UseBorderColor = true;
            gBPingGateway.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            gBPingGateway.BorderColorBlue = 147;
            gBPingGateway.BorderColorGreen = 151;
            gBPingGateway.BorderColorRed = 93;
            gBPingGateway.Controls.Add(pbPingGateWay);
            gBPingGateway.Controls.Add(tBMPingGateWay);
            gBPingGateway.Dock = System.Windows.Forms.DockStyle.Fill;
            gBPingGateway.Location = new System.Drawing.Point(0, 0);
            gBPingGateway.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            gBPingGateway.Name = "gBPingGateway";
            gBPingGateway.Size = new System.Drawing.Size(499, 619);
            gBPingGateway.TabIndex = 0;
            gBPingGateway.Text = "Ping GateWay";
            // 
            // pbPingGateWay
            // 
            pbPingGateWay.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pbPingGateWay.Appearance.BackColor = System.Drawing.Color.Transparent;
            pbPingGateWay.Appearance.Options.UseBackColor = true;
            pbPingGateWay.AutoHeight = true;
            pbPingGateWay.AutoWidth = true;
            pbPingGateWay.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pbPingGateWay.Location = new System.Drawing.Point(130, 411);
            pbPingGateWay.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            pbPingGateWay.Name = "pbPingGateWay";
            pbPingGateWay.Size = new System.Drawing.Size(249, 68);
            pbPingGateWay.TabIndex = 7;
            pbPingGateWay.Text = "progressPanelPb1";
            // 
            // tBMPingGateWay
            // 
            tBMPingGateWay.Dock = System.Windows.Forms.DockStyle.Fill;
            tBMPingGateWay.Location = new System.Drawing.Point(3, 45);
            tBMPingGateWay.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            tBMPingGateWay.Name = "tBMPingGateWay";
            tBMPingGateWay.Properties.AllowFocused = false;
            tBMPingGateWay.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 10F);
            tBMPingGateWay.Properties.Appearance.Options.UseFont = true;
            tBMPingGateWay.Properties.ReadOnly = true;
            tBMPingGateWay.Size = new System.Drawing.Size(493, 571);
            tBMPingGateWay.TabIndex = 0;
            // 
            // gBPingGoogle
            // 
            gBPingGoogle.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(241, 249, 249);
            gBPingGoogle.AppearanceCaption.Options.UseBorderColor = true;
            gBPingGoogle.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            gBPingGoogle.BorderColorBlue = 147;
            gBPingGoogle.BorderColorGreen = 151;
            gBPingGoogle.BorderColorRed = 93;
            gBPingGoogle.Controls.Add(pbPingGoogle);
            gBPingGoogle.Controls.Add(tBMPingGoogle);
            gBPingGoogle.Dock = System.Windows.Forms.DockStyle.Fill;
            gBPingGoogle.Location = new System.Drawing.Point(0, 0);
            gBPingGoogle.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            gBPingGoogle.Name = "gBPingGoogle";
            gBPingGoogle.Size = new System.Drawing.Size(534, 619);
            gBPingGoogle.TabIndex = 0;
            gBPingGoogle.Text = "Ping Google";
            // 
            // pbPingGoogle
            // 
            pbPingGoogle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pbPingGoogle.Appearance.BackColor = System.Drawing.Color.Transparent;
            pbPingGoogle.Appearance.Options.UseBackColor = true;
            pbPingGoogle.AutoHeight = true;
            pbPingGoogle.AutoWidth = true;
            pbPingGoogle.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pbPingGoogle.Location = new System.Drawing.Point(158, 411);
            pbPingGoogle.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            pbPingGoogle.Name = "pbPingGoogle";
            pbPingGoogle.Size = new System.Drawing.Size(261, 68);
            pbPingGoogle.TabIndex = 7;
            pbPingGoogle.Text = "progressPanelPb2";
            // 
            // tBMPingGoogle
            // 
            tBMPingGoogle.Dock = System.Windows.Forms.DockStyle.Fill;
            tBMPingGoogle.Location = new System.Drawing.Point(3, 45);
            tBMPingGoogle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            tBMPingGoogle.Name = "tBMPingGoogle";
            tBMPingGoogle.Properties.AllowFocused = false;
            tBMPingGoogle.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 10F);
            tBMPingGoogle.Properties.Appearance.Options.UseFont = true;
            tBMPingGoogle.Properties.ReadOnly = true;
            tBMPingGoogle.Size = new System.Drawing.Size(528, 571);
            tBMPingGoogle.TabIndex = 0;
            // 
            // splitContainerControl7
            // 
            splitContainerControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl7.Location = new System.Drawing.Point(0, 0);
            splitContainerControl7.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            splitContainerControl7.Name = "splitContainerControl7";
            splitContainerControl7.Panel1.Controls.Add(gBFirewall);
            splitContainerControl7.Panel1.Text = "Panel1";
            splitContainerControl7.Panel2.Controls.Add(gBAdapterStatus);
            splitContainerControl7.Panel2.Text = "Panel2";
            splitContainerControl7.Size = new System.Drawing.Size(1053, 505);
            splitContainerControl7.SplitterPosition = 496;
            splitContainerControl7.TabIndex = 0;
            // 
            // gBFirewall
            // 
            gBFirewall.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(241, 249, 249);
            gBFirewall.AppearanceCaption.Options.UseBorderColor = true;
            gBFirewall.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            gBFirewall.BorderColorBlue = 147;
            gBFirewall.BorderColorGreen = 151;
            gBFirewall.BorderColorRed = 93;
            gBFirewall.Controls.Add(pbFirewall);
            gBFirewall.Controls.Add(bpOffFirewall);
            gBFirewall.Controls.Add(lblFirewall);
            gBFirewall.Dock = System.Windows.Forms.DockStyle.Fill;
            gBFirewall.Location = new System.Drawing.Point(0, 0);
            gBFirewall.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            gBFirewall.Name = "gBFirewall";
            gBFirewall.Size = new System.Drawing.Size(496, 505);
            gBFirewall.TabIndex = 0;
            gBFirewall.Text = "Firewall";
            // 
            // pbFirewall
            // 
            pbFirewall.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pbFirewall.Appearance.BackColor = System.Drawing.Color.Transparent;
            pbFirewall.Appearance.Options.UseBackColor = true;
            pbFirewall.AutoHeight = true;
            pbFirewall.AutoWidth = true;
            pbFirewall.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pbFirewall.Location = new System.Drawing.Point(130, 213);
            pbFirewall.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            pbFirewall.Name = "pbFirewall";
            pbFirewall.Size = new System.Drawing.Size(249, 80);
            pbFirewall.TabIndex = 5;
            pbFirewall.Text = "progressPanelPb7";
            // 
            // bpOffFirewall
            // 
            bpOffFirewall.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            bpOffFirewall.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            bpOffFirewall.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            bpOffFirewall.Appearance.Options.UseBackColor = true;
            bpOffFirewall.Appearance.Options.UseFont = true;
            bpOffFirewall.Location = new System.Drawing.Point(195, 343);
            bpOffFirewall.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            bpOffFirewall.Name = "bpOffFirewall";
            bpOffFirewall.Size = new System.Drawing.Size(140, 72);
            bpOffFirewall.TabIndex = 4;
            bpOffFirewall.Text = "Off Firewall";
            bpOffFirewall.Visible = false;
            // 
            // lblFirewall
            // 
            lblFirewall.Appearance.Font = new System.Drawing.Font("Open Sans", 10F);
            lblFirewall.Appearance.Options.UseFont = true;
            lblFirewall.Dock = System.Windows.Forms.DockStyle.Fill;
            lblFirewall.Location = new System.Drawing.Point(3, 45);
            lblFirewall.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            lblFirewall.Name = "lblFirewall";
            lblFirewall.Size = new System.Drawing.Size(109, 39);
            lblFirewall.TabIndex = 3;
            lblFirewall.Text = "labelPb2";
            // 
            // gBAdapterStatus
            // 
            gBAdapterStatus.AppearanceCaption.BorderColor = System.Drawing.Color.FromArgb(241, 249, 249);
            gBAdapterStatus.AppearanceCaption.Options.UseBorderColor = true;
            gBAdapterStatus.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            gBAdapterStatus.BorderColorBlue = 147;
            gBAdapterStatus.BorderColorGreen = 151;
            gBAdapterStatus.BorderColorRed = 93;
            gBAdapterStatus.Controls.Add(pBAdapterStatus);
            gBAdapterStatus.Controls.Add(tBMAdapterStatus);
            gBAdapterStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            gBAdapterStatus.Location = new System.Drawing.Point(0, 0);
            gBAdapterStatus.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            gBAdapterStatus.Name = "gBAdapterStatus";
            gBAdapterStatus.Size = new System.Drawing.Size(537, 505);
            gBAdapterStatus.TabIndex = 1;
            gBAdapterStatus.Text = "Adapter Status";
            // 
            // pBAdapterStatus
            // 
            pBAdapterStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pBAdapterStatus.Appearance.BackColor = System.Drawing.Color.Transparent;
            pBAdapterStatus.Appearance.Options.UseBackColor = true;
            pBAdapterStatus.AutoHeight = true;
            pBAdapterStatus.AutoWidth = true;
            pBAdapterStatus.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pBAdapterStatus.Location = new System.Drawing.Point(161, 213);
            pBAdapterStatus.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            pBAdapterStatus.Name = "pBAdapterStatus";
            pBAdapterStatus.Size = new System.Drawing.Size(261, 80);
            pBAdapterStatus.TabIndex = 7;
            pBAdapterStatus.Text = "progressPanelPb2";
            // 
            // tBMAdapterStatus
            // 
            tBMAdapterStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            tBMAdapterStatus.Location = new System.Drawing.Point(3, 45);
            tBMAdapterStatus.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            tBMAdapterStatus.Name = "tBMAdapterStatus";
            tBMAdapterStatus.Properties.AllowFocused = false;
            tBMAdapterStatus.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 10F);
            tBMAdapterStatus.Properties.Appearance.Options.UseFont = true;
            tBMAdapterStatus.Properties.ReadOnly = true;
            tBMAdapterStatus.Size = new System.Drawing.Size(531, 457);
            tBMAdapterStatus.TabIndex = 0;
            // 
            // SupportDiagnosticsView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(2091, 1144);
            Controls.Add(splitContainerControl1);
            Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            Name = "SupportDiagnosticsView";
            ShowIcon = false;
            Text = "Support Diagnostics";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Shown += SupportDiagnosticsView_Shown;
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).EndInit();
            splitContainerControl2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).EndInit();
            splitContainerControl2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2).EndInit();
            splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl4.Panel1).EndInit();
            splitContainerControl4.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl4.Panel2).EndInit();
            splitContainerControl4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl4).EndInit();
            splitContainerControl4.ResumeLayout(false);
            gBIpconfig.EndInit();
            gBIpconfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tBMIpConfig.Properties).EndInit();
            gBPingDNC.EndInit();
            gBPingDNC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tBMPingDNS.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl6.Panel1).EndInit();
            splitContainerControl6.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl6.Panel2).EndInit();
            splitContainerControl6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl6).EndInit();
            splitContainerControl6.ResumeLayout(false);
            gBRemote.EndInit();
            gBRemote.ResumeLayout(false);
            gBRemote.PerformLayout();
            gBProxy.EndInit();
            gBProxy.ResumeLayout(false);
            gBProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3.Panel1).EndInit();
            splitContainerControl3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3.Panel2).EndInit();
            splitContainerControl3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3).EndInit();
            splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl5.Panel1).EndInit();
            splitContainerControl5.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl5.Panel2).EndInit();
            splitContainerControl5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl5).EndInit();
            splitContainerControl5.ResumeLayout(false);
            gBPingGateway.EndInit();
            gBPingGateway.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tBMPingGateWay.Properties).EndInit();
            gBPingGoogle.EndInit();
            gBPingGoogle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tBMPingGoogle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl7.Panel1).EndInit();
            splitContainerControl7.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl7.Panel2).EndInit();
            splitContainerControl7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl7).EndInit();
            splitContainerControl7.ResumeLayout(false);
            gBFirewall.EndInit();
            gBFirewall.ResumeLayout(false);
            gBFirewall.PerformLayout();
            gBAdapterStatus.EndInit();
            gBAdapterStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tBMAdapterStatus.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
        private DevExpress.XtraEditors.SidePanel sidePanel3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl6;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl7;
        private DevExpress.XtraEditors.SidePanel sidePanel7;
        private PB_Components.GroupBoxPb gBIpconfig;
        private PB_Components.GroupBoxPb gBPingDNC;
        private PB_Components.GroupBoxPb gBPingGateway;
        private PB_Components.GroupBoxPb gBPingGoogle;
        private PB_Components.GroupBoxPb gBRemote;
        private PB_Components.LabelPb lblRemot;
        private PB_Components.ButtonPb bpRemoteOn;
        private PB_Components.GroupBoxPb gBProxy;
        private PB_Components.ButtonPb bpProxy;
        private PB_Components.LabelPb lblProxy;
        private PB_Components.GroupBoxPb gBFirewall;
        private PB_Components.ButtonPb bpOffFirewall;
        private PB_Components.LabelPb lblFirewall;
        private PB_Components.ProgressPanelPb pbRemot;
        private PB_Components.ProgressPanelPb pbProxy;
        private PB_Components.ProgressPanelPb pbFirewall;
        private PB_Components.ProgressPanelPb pbIpconfig;
        private PB_Components.TextBoxMemoPb tBMIpConfig;
        private PB_Components.ProgressPanelPb pbPingDNS;
        private PB_Components.TextBoxMemoPb tBMPingDNS;
        private PB_Components.TextBoxMemoPb tBMPingGateWay;
        private PB_Components.ProgressPanelPb pbPingGateWay;
        private PB_Components.ProgressPanelPb pbPingGoogle;
        private PB_Components.TextBoxMemoPb tBMPingGoogle;
        private PB_Components.GroupBoxPb gBAdapterStatus;
        private PB_Components.ProgressPanelPb pBAdapterStatus;
        private PB_Components.TextBoxMemoPb tBMAdapterStatus;
    }
}
