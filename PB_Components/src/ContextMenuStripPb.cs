using System.ComponentModel;
using System.Windows.Forms;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class ContextMenuStripPb : ContextMenuStrip
    {
        private System.ComponentModel.IContainer components;

        public ContextMenuStripPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public ContextMenuStripPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            this.BackColor = System.Drawing.Color.White;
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
