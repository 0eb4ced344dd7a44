using PB_Components;

namespace MideVio.Views.UserControls.Source
{
    partial class UcSourceFirst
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
            lblName = new PB_Components.LabelPb(components);
            txtName = new PB_Components.TextBoxPb(components);
            lblType = new PB_Components.LabelPb(components);
            cmbType = new PB_Components.ComboBoxPb(components);
            ((System.ComponentModel.ISupportInitialize)txtName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbType.Properties).BeginInit();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblName.Appearance.Options.UseFont = true;
            lblName.Location = new System.Drawing.Point(46, 7);
            lblName.Margin = new System.Windows.Forms.Padding(6);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(64, 33);
            lblName.TabIndex = 0;
            lblName.Text = "Name";
            // 
            // txtName
            // 
            txtName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtName.IsNumeric = false;
            txtName.Location = new System.Drawing.Point(33, 49);
            txtName.Margin = new System.Windows.Forms.Padding(6);
            txtName.Name = "txtName";
            txtName.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12F);
            txtName.Properties.Appearance.Options.UseFont = true;
            txtName.Size = new System.Drawing.Size(919, 60);
            txtName.TabIndex = 1;
            // 
            // lblType
            // 
            lblType.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
            lblType.Appearance.Options.UseFont = true;
            lblType.Location = new System.Drawing.Point(46, 125);
            lblType.Margin = new System.Windows.Forms.Padding(6);
            lblType.Name = "lblType";
            lblType.Size = new System.Drawing.Size(54, 33);
            lblType.TabIndex = 2;
            lblType.Text = "Type";
            // 
            // cmbType
            // 
            cmbType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbType.EditValue = "";
            cmbType.Location = new System.Drawing.Point(33, 167);
            cmbType.Margin = new System.Windows.Forms.Padding(6);
            cmbType.Name = "cmbType";
            cmbType.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12F);
            cmbType.Properties.Appearance.Options.UseFont = true;
            cmbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbType.Size = new System.Drawing.Size(919, 60);
            cmbType.TabIndex = 3;
            // 
            // UcSourceFirst
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(cmbType);
            Controls.Add(lblType);
            Controls.Add(txtName);
            Controls.Add(lblName);
            Margin = new System.Windows.Forms.Padding(6);
            Name = "UcSourceFirst";
            Size = new System.Drawing.Size(995, 572);
            ((System.ComponentModel.ISupportInitialize)txtName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbType.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PB_Components.LabelPb lblName;
        public PB_Components.TextBoxPb txtName;
        private PB_Components.LabelPb lblType;
        public PB_Components.ComboBoxPb cmbType;
    }
}
