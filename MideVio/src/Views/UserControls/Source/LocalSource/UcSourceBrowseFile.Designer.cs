namespace MideVio.Views.UserControls.Source.LocalSource
{
    partial class UcSourceBrowseFile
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
            labelPb1 = new PB_Components.LabelPb(components);
            txtFileSource = new PB_Components.TextBoxPb(components);
            btnBrowse = new PB_Components.ButtonPb(components);
            ((System.ComponentModel.ISupportInitialize)txtFileSource.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelPb1
            // 
            labelPb1.Appearance.Font = new System.Drawing.Font("Open Sans", 8.5F);
            labelPb1.Appearance.Options.UseFont = true;
            labelPb1.Location = new System.Drawing.Point(31, 31);
            labelPb1.Margin = new System.Windows.Forms.Padding(6);
            labelPb1.Name = "labelPb1";
            labelPb1.Size = new System.Drawing.Size(117, 33);
            labelPb1.TabIndex = 0;
            labelPb1.Text = "File Source";
            // 
            // txtFileSource
            // 
            txtFileSource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtFileSource.IsNumeric = false;
            txtFileSource.Location = new System.Drawing.Point(20, 77);
            txtFileSource.Margin = new System.Windows.Forms.Padding(6);
            txtFileSource.Name = "txtFileSource";
            txtFileSource.Properties.Appearance.Font = new System.Drawing.Font("Open Sans", 12F);
            txtFileSource.Properties.Appearance.Options.UseFont = true;
            txtFileSource.Size = new System.Drawing.Size(776, 60);
            txtFileSource.TabIndex = 2;
            // 
            // btnBrowse
            // 
            btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBrowse.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
            btnBrowse.Appearance.Options.UseBackColor = true;
            btnBrowse.Location = new System.Drawing.Point(823, 79);
            btnBrowse.Margin = new System.Windows.Forms.Padding(6);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new System.Drawing.Size(182, 55);
            btnBrowse.TabIndex = 4;
            btnBrowse.Text = "Browse";
            // 
            // UcSourceBrowseFile
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(btnBrowse);
            Controls.Add(txtFileSource);
            Controls.Add(labelPb1);
            Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            Name = "UcSourceBrowseFile";
            Size = new System.Drawing.Size(1023, 150);
            ((System.ComponentModel.ISupportInitialize)txtFileSource.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PB_Components.LabelPb labelPb1;
        public PB_Components.TextBoxPb txtFileSource;
        private PB_Components.ButtonPb btnBrowse;
    }
}
