namespace MideVio.Views.UserControls.Job.File
{
    partial class UcFileNetworkSelectDirectory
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
            this.treeListDirecotory = new DevExpress.XtraTreeList.TreeList();
            this.prbPleaseWait = new global::PB_Components.ProgressPanelPb(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeListDirecotory)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListDirecotory
            // 
            this.treeListDirecotory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListDirecotory.FixedLineWidth = 3;
            this.treeListDirecotory.HorzScrollStep = 5;
            this.treeListDirecotory.Location = new System.Drawing.Point(0, 0);
            this.treeListDirecotory.Margin = new System.Windows.Forms.Padding(5);
            this.treeListDirecotory.MinWidth = 32;
            this.treeListDirecotory.Name = "treeListDirecotory";
            this.treeListDirecotory.OptionsBehavior.ReadOnly = true;
            this.treeListDirecotory.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeListDirecotory.OptionsView.RootCheckBoxStyle = DevExpress.XtraTreeList.NodeCheckBoxStyle.Radio;
            this.treeListDirecotory.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeListDirecotory.Size = new System.Drawing.Size(1060, 691);
            this.treeListDirecotory.TabIndex = 0;
            this.treeListDirecotory.TreeLevelWidth = 29;
            this.treeListDirecotory.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
            // 
            // prbPleaseWait
            // 
            this.prbPleaseWait.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.prbPleaseWait.Appearance.Options.UseBackColor = true;
            this.prbPleaseWait.AutoHeight = true;
            this.prbPleaseWait.AutoWidth = true;
            this.prbPleaseWait.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.prbPleaseWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prbPleaseWait.Location = new System.Drawing.Point(0, 0);
            this.prbPleaseWait.Name = "prbPleaseWait";
            this.prbPleaseWait.Size = new System.Drawing.Size(1060, 691);
            this.prbPleaseWait.TabIndex = 7;
            this.prbPleaseWait.Text = "progressPanelPb1";
            this.prbPleaseWait.Visible = false;
            // 
            // UcFileNetworkSelectDirectory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.prbPleaseWait);
            this.Controls.Add(this.treeListDirecotory);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UcFileNetworkSelectDirectory";
            this.Size = new System.Drawing.Size(1060, 691);
            ((System.ComponentModel.ISupportInitialize)(this.treeListDirecotory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraTreeList.TreeList treeListDirecotory;
        private DevExpress.XtraTreeList.TreeList treeList1;
        public global::PB_Components.ProgressPanelPb prbPleaseWait;
    }
}
