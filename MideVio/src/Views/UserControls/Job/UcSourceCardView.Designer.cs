namespace MideVio.Views.UserControls.Job
{
    partial class UcSourceCardView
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
            this.lblTestConnection = new PB_Components.LabelPb(this.components);
            this.picSelected = new System.Windows.Forms.PictureBox();
            this.lblSourceDescription = new PB_Components.LabelPb(this.components);
            this.lblSourceName = new PB_Components.LabelPb(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(241, 249, 249);
            this.pnlMain.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            this.pnlMain.BorderColorBlue = 147;
            this.pnlMain.BorderColorGreen = 151;
            this.pnlMain.BorderColorRed = 93;
            this.pnlMain.Controls.Add(this.lblTestConnection);
            this.pnlMain.Controls.Add(this.picSelected);
            this.pnlMain.Controls.Add(this.lblSourceDescription);
            this.pnlMain.Controls.Add(this.lblSourceName);
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMain.Location = new System.Drawing.Point(20, 15);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.Size = new System.Drawing.Size(508, 99);
            this.pnlMain.TabIndex = 0;
            // 
            // lblTestConnection
            // 
            this.lblTestConnection.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8F, System.Drawing.FontStyle.Bold);
            this.lblTestConnection.Appearance.ForeColor = System.Drawing.Color.FromArgb(148, 54, 155);
            this.lblTestConnection.Appearance.Options.UseFont = true;
            this.lblTestConnection.Appearance.Options.UseForeColor = true;
            this.lblTestConnection.Location = new System.Drawing.Point(325, 56);
            this.lblTestConnection.Name = "lblTestConnection";
            this.lblTestConnection.Size = new System.Drawing.Size(167, 31);
            this.lblTestConnection.TabIndex = 5;
            this.lblTestConnection.Text = "Test Connection";
            this.lblTestConnection.Visible = false;
            // 
            // picSelected
            // 
            this.picSelected.Cursor = System.Windows.Forms.Cursors.Default;
            this.picSelected.Image = global::MideVio.Properties.Resources.check;
            this.picSelected.Location = new System.Drawing.Point(439, 8);
            this.picSelected.Name = "picSelected";
            this.picSelected.Size = new System.Drawing.Size(40, 42);
            this.picSelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSelected.TabIndex = 4;
            this.picSelected.TabStop = false;
            this.picSelected.Visible = false;
            // 
            // lblSourceDescription
            // 
            this.lblSourceDescription.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7.5F);
            this.lblSourceDescription.Appearance.Options.UseFont = true;
            this.lblSourceDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSourceDescription.Location = new System.Drawing.Point(91, 56);
            this.lblSourceDescription.Name = "lblSourceDescription";
            this.lblSourceDescription.Size = new System.Drawing.Size(176, 28);
            this.lblSourceDescription.TabIndex = 3;
            this.lblSourceDescription.Text = "Source Description";
            // 
            // lblSourceName
            // 
            this.lblSourceName.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 9F, System.Drawing.FontStyle.Bold);
            this.lblSourceName.Appearance.Options.UseFont = true;
            this.lblSourceName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSourceName.Location = new System.Drawing.Point(93, 13);
            this.lblSourceName.Name = "lblSourceName";
            this.lblSourceName.Size = new System.Drawing.Size(159, 35);
            this.lblSourceName.TabIndex = 2;
            this.lblSourceName.Text = "Source Name";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Image = global::MideVio.Properties.Resources.Source;
            this.pictureBox1.Location = new System.Drawing.Point(26, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(55, 55);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // UcSourceCardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Name = "UcSourceCardView";
            this.Size = new System.Drawing.Size(544, 132);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion

        public bool IsSelected;
        public PB_Components.LabelPb lblSourceName;
        public PB_Components.LabelPb lblSourceDescription;
        public PB_Components.PanelPb pnlMain;
        private System.Windows.Forms.PictureBox picSelected;
        private System.Windows.Forms.PictureBox pictureBox1;
        public PB_Components.LabelPb lblTestConnection;
    }
}
