using System.ComponentModel;
using DevExpress.XtraEditors;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class CheckedListBoxPb : CheckedListBoxControl
    {
        private System.ComponentModel.IContainer components;

        public CheckedListBoxPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public CheckedListBoxPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            this.CheckOnClick = true;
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
