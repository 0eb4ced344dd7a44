using System.ComponentModel;
using DevExpress.XtraWaitForm;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class ProgressPanelPb : ProgressPanel
    {
        private System.ComponentModel.IContainer components;

        public ProgressPanelPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public ProgressPanelPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.AppearanceCaption.Font = new System.Drawing.Font(Project.Project_Font, 8f);
            this.AppearanceDescription.Font = new System.Drawing.Font(Project.Project_Font, 7.5f);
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
