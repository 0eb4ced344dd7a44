namespace MideVio.Views.UserControls.Job.File
{
    partial class UcFileSelectDirectory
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
            treeListDirecotory = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)treeListDirecotory).BeginInit();
            SuspendLayout();
            // 
            // treeListDirecotory
            // 
            treeListDirecotory.Dock = System.Windows.Forms.DockStyle.Fill;
            treeListDirecotory.FixedLineWidth = 3;
            treeListDirecotory.HorzScrollStep = 5;
            treeListDirecotory.Location = new System.Drawing.Point(0, 0);
            treeListDirecotory.Margin = new System.Windows.Forms.Padding(5);
            treeListDirecotory.MinWidth = 32;
            treeListDirecotory.Name = "treeListDirecotory";
            treeListDirecotory.OptionsBehavior.ReadOnly = true;
            treeListDirecotory.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            treeListDirecotory.OptionsView.RootCheckBoxStyle = DevExpress.XtraTreeList.NodeCheckBoxStyle.Tri;
            treeListDirecotory.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            treeListDirecotory.Size = new System.Drawing.Size(1060, 691);
            treeListDirecotory.TabIndex = 0;
            treeListDirecotory.TreeLevelWidth = 29;
            treeListDirecotory.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
            // 
            // UcJobSelectDirectory
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(treeListDirecotory);
            Margin = new System.Windows.Forms.Padding(5);
            Name = "UcJobSelectDirectory";
            Size = new System.Drawing.Size(1060, 691);
            ((System.ComponentModel.ISupportInitialize)treeListDirecotory).EndInit();
            ResumeLayout(false);
        }

        #endregion

        public DevExpress.XtraTreeList.TreeList treeListDirecotory;
        private DevExpress.XtraTreeList.TreeList treeList1;
    }
}
