using System.ComponentModel;
using DevExpress.XtraEditors;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class TextBoxMemoPb : MemoEdit
    {
        private System.ComponentModel.IContainer components;

        public TextBoxMemoPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public TextBoxMemoPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10f);
        }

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
            this.components = new System.ComponentModel.Container();
        }
    }
}
