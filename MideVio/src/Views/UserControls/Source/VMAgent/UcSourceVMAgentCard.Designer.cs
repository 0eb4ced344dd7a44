namespace MideVio.Views.UserControls.Source.VMAgent
{
    partial class UcSourceVMAgentCard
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
            this.ucPassword = new MideVio.Views.UserControls.UcPasswordTextBox();
            this.lblIsNotWindows = new PB_Components.LabelPb(this.components);
            this.pBIsNotWindows = new System.Windows.Forms.PictureBox();
            this.bPbCopyToAll = new PB_Components.ButtonPb(this.components);
            this.chbPbAgentDocker = new PB_Components.CheckBoxPb(this.components);
            this.chPbAgentSQL = new PB_Components.CheckBoxPb(this.components);
            this.chbPbAgentFile = new PB_Components.CheckBoxPb(this.components);
            this.labelPb3 = new PB_Components.LabelPb(this.components);
            this.txtUsername = new PB_Components.TextBoxPb(this.components);
            this.labelPb2 = new PB_Components.LabelPb(this.components);
            this.txtAdress = new PB_Components.TextBoxPb(this.components);
            this.labelPb1 = new PB_Components.LabelPb(this.components);
            this.lblVMName = new PB_Components.LabelPb(this.components);
            this.picSelected = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBIsNotWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlMain.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(147)))));
            this.pnlMain.BorderColorBlue = 147;
            this.pnlMain.BorderColorGreen = 151;
            this.pnlMain.BorderColorRed = 93;
            this.pnlMain.Controls.Add(this.ucPassword);
            this.pnlMain.Controls.Add(this.lblIsNotWindows);
            this.pnlMain.Controls.Add(this.pBIsNotWindows);
            this.pnlMain.Controls.Add(this.bPbCopyToAll);
            this.pnlMain.Controls.Add(this.chbPbAgentDocker);
            this.pnlMain.Controls.Add(this.chPbAgentSQL);
            this.pnlMain.Controls.Add(this.chbPbAgentFile);
            this.pnlMain.Controls.Add(this.labelPb3);
            this.pnlMain.Controls.Add(this.txtUsername);
            this.pnlMain.Controls.Add(this.labelPb2);
            this.pnlMain.Controls.Add(this.txtAdress);
            this.pnlMain.Controls.Add(this.labelPb1);
            this.pnlMain.Controls.Add(this.lblVMName);
            this.pnlMain.Controls.Add(this.picSelected);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMain.Location = new System.Drawing.Point(3, 5);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.pnlMain.Size = new System.Drawing.Size(1081, 214);
            this.pnlMain.TabIndex = 0;
            // 
            // ucPassword
            // 
            this.ucPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucPassword.Location = new System.Drawing.Point(644, 45);
            this.ucPassword.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.ucPassword.Name = "ucPassword";
            this.ucPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ucPassword.Size = new System.Drawing.Size(240, 90);
            this.ucPassword.TabIndex = 16;
            // 
            // lblIsNotWindows
            // 
            this.lblIsNotWindows.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.lblIsNotWindows.Appearance.Options.UseFont = true;
            this.lblIsNotWindows.Location = new System.Drawing.Point(60, 149);
            this.lblIsNotWindows.Margin = new System.Windows.Forms.Padding(5);
            this.lblIsNotWindows.Name = "lblIsNotWindows";
            this.lblIsNotWindows.Size = new System.Drawing.Size(89, 33);
            this.lblIsNotWindows.TabIndex = 15;
            this.lblIsNotWindows.Text = "Warning";
            this.lblIsNotWindows.ToolTip = "Guest OS doesn\'t appear to be Windows. If this is incorrect, please ignore.";
            // 
            // pBIsNotWindows
            // 
            this.pBIsNotWindows.Image = global::MideVio.Properties.Resources.warning;
            this.pBIsNotWindows.Location = new System.Drawing.Point(18, 149);
            this.pBIsNotWindows.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pBIsNotWindows.Name = "pBIsNotWindows";
            this.pBIsNotWindows.Size = new System.Drawing.Size(34, 32);
            this.pBIsNotWindows.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBIsNotWindows.TabIndex = 11;
            this.pBIsNotWindows.TabStop = false;
            // 
            // bPbCopyToAll
            // 
            this.bPbCopyToAll.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(151)))), ((int)(((byte)(147)))));
            this.bPbCopyToAll.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.bPbCopyToAll.Appearance.Options.UseBackColor = true;
            this.bPbCopyToAll.Appearance.Options.UseFont = true;
            this.bPbCopyToAll.Location = new System.Drawing.Point(895, 30);
            this.bPbCopyToAll.Margin = new System.Windows.Forms.Padding(5);
            this.bPbCopyToAll.Name = "bPbCopyToAll";
            this.bPbCopyToAll.Size = new System.Drawing.Size(174, 58);
            this.bPbCopyToAll.TabIndex = 14;
            this.bPbCopyToAll.Text = "Copy to All";
            // 
            // chbPbAgentDocker
            // 
            this.chbPbAgentDocker.BackColor = System.Drawing.Color.Transparent;
            this.chbPbAgentDocker.Enabled = false;
            this.chbPbAgentDocker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbPbAgentDocker.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.chbPbAgentDocker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbPbAgentDocker.Location = new System.Drawing.Point(679, 126);
            this.chbPbAgentDocker.Margin = new System.Windows.Forms.Padding(5);
            this.chbPbAgentDocker.Name = "chbPbAgentDocker";
            this.chbPbAgentDocker.Padding = new System.Windows.Forms.Padding(16, 18, 16, 18);
            this.chbPbAgentDocker.Size = new System.Drawing.Size(242, 78);
            this.chbPbAgentDocker.TabIndex = 13;
            this.chbPbAgentDocker.Text = "PbAgentDocker";
            this.chbPbAgentDocker.UseVisualStyleBackColor = false;
            // 
            // chPbAgentSQL
            // 
            this.chPbAgentSQL.BackColor = System.Drawing.Color.Transparent;
            this.chPbAgentSQL.Enabled = false;
            this.chPbAgentSQL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chPbAgentSQL.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.chPbAgentSQL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chPbAgentSQL.Location = new System.Drawing.Point(437, 127);
            this.chPbAgentSQL.Margin = new System.Windows.Forms.Padding(5);
            this.chPbAgentSQL.Name = "chPbAgentSQL";
            this.chPbAgentSQL.Padding = new System.Windows.Forms.Padding(16, 18, 16, 18);
            this.chPbAgentSQL.Size = new System.Drawing.Size(211, 82);
            this.chPbAgentSQL.TabIndex = 12;
            this.chPbAgentSQL.Text = "PbAgentSQL";
            this.chPbAgentSQL.UseVisualStyleBackColor = false;
            // 
            // chbPbAgentFile
            // 
            this.chbPbAgentFile.BackColor = System.Drawing.Color.Transparent;
            this.chbPbAgentFile.Enabled = false;
            this.chbPbAgentFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbPbAgentFile.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.chbPbAgentFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(98)))), ((int)(((byte)(95)))));
            this.chbPbAgentFile.Location = new System.Drawing.Point(193, 128);
            this.chbPbAgentFile.Margin = new System.Windows.Forms.Padding(5);
            this.chbPbAgentFile.Name = "chbPbAgentFile";
            this.chbPbAgentFile.Padding = new System.Windows.Forms.Padding(16, 18, 16, 18);
            this.chbPbAgentFile.Size = new System.Drawing.Size(210, 82);
            this.chbPbAgentFile.TabIndex = 11;
            this.chbPbAgentFile.Text = "PbAgentFile";
            this.chbPbAgentFile.UseVisualStyleBackColor = false;
            // 
            // labelPb3
            // 
            this.labelPb3.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.labelPb3.Appearance.Options.UseFont = true;
            this.labelPb3.Location = new System.Drawing.Point(656, 6);
            this.labelPb3.Margin = new System.Windows.Forms.Padding(5);
            this.labelPb3.Name = "labelPb3";
            this.labelPb3.Size = new System.Drawing.Size(104, 33);
            this.labelPb3.TabIndex = 9;
            this.labelPb3.Text = "Password";
            // 
            // txtUsername
            // 
            this.txtUsername.Enabled = false;
            this.txtUsername.IsNumeric = false;
            this.txtUsername.Location = new System.Drawing.Point(418, 48);
            this.txtUsername.Margin = new System.Windows.Forms.Padding(8, 5, 8, 5);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            this.txtUsername.Properties.Appearance.Options.UseFont = true;
            this.txtUsername.Size = new System.Drawing.Size(211, 60);
            this.txtUsername.TabIndex = 13;
            // 
            // labelPb2
            // 
            this.labelPb2.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.labelPb2.Appearance.Options.UseFont = true;
            this.labelPb2.Location = new System.Drawing.Point(433, 6);
            this.labelPb2.Margin = new System.Windows.Forms.Padding(5);
            this.labelPb2.Name = "labelPb2";
            this.labelPb2.Size = new System.Drawing.Size(111, 33);
            this.labelPb2.TabIndex = 7;
            this.labelPb2.Text = "Username";
            // 
            // txtAdress
            // 
            this.txtAdress.Enabled = false;
            this.txtAdress.IsNumeric = false;
            this.txtAdress.Location = new System.Drawing.Point(193, 48);
            this.txtAdress.Margin = new System.Windows.Forms.Padding(8, 5, 8, 5);
            this.txtAdress.Name = "txtAdress";
            this.txtAdress.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            this.txtAdress.Properties.Appearance.Options.UseFont = true;
            this.txtAdress.Size = new System.Drawing.Size(195, 60);
            this.txtAdress.TabIndex = 13;
            this.txtAdress.Enter += new System.EventHandler(this.txtAdress_Enter);
            // 
            // labelPb1
            // 
            this.labelPb1.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.labelPb1.Appearance.Options.UseFont = true;
            this.labelPb1.Location = new System.Drawing.Point(205, 6);
            this.labelPb1.Margin = new System.Windows.Forms.Padding(5);
            this.labelPb1.Name = "labelPb1";
            this.labelPb1.Size = new System.Drawing.Size(87, 33);
            this.labelPb1.TabIndex = 5;
            this.labelPb1.Text = "Address";
            // 
            // lblVMName
            // 
            this.lblVMName.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            this.lblVMName.Appearance.Options.UseFont = true;
            this.lblVMName.Location = new System.Drawing.Point(62, 45);
            this.lblVMName.Margin = new System.Windows.Forms.Padding(5);
            this.lblVMName.Name = "lblVMName";
            this.lblVMName.Size = new System.Drawing.Size(102, 33);
            this.lblVMName.TabIndex = 1;
            this.lblVMName.Text = "VM name";
            // 
            // picSelected
            // 
            this.picSelected.Image = global::MideVio.Properties.Resources.check;
            this.picSelected.Location = new System.Drawing.Point(13, 45);
            this.picSelected.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.picSelected.Name = "picSelected";
            this.picSelected.Size = new System.Drawing.Size(41, 43);
            this.picSelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSelected.TabIndex = 4;
            this.picSelected.TabStop = false;
            this.picSelected.Visible = false;
            // 
            // UcSourceVMAgentCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "UcSourceVMAgentCard";
            this.Size = new System.Drawing.Size(1090, 260);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBIsNotWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public PB_Components.PanelPb pnlMain;
        private System.Windows.Forms.PictureBox picSelected;
        public PB_Components.LabelPb lblVMName;
        private PB_Components.LabelPb labelPb1;
        private PB_Components.LabelPb labelPb2;
        public PB_Components.TextBoxPb txtUsername;
        public PB_Components.TextBoxPb txtAdress;
        private PB_Components.LabelPb labelPb3;
        public PB_Components.CheckBoxPb chbPbAgentFile;
        public PB_Components.CheckBoxPb chbPbAgentDocker;
        public PB_Components.CheckBoxPb chPbAgentSQL;
        public PB_Components.ButtonPb bPbCopyToAll;
        private System.Windows.Forms.PictureBox pBIsNotWindows;
        private PB_Components.LabelPb lblIsNotWindows;
        public UcPasswordTextBox ucPassword;
    }
}
