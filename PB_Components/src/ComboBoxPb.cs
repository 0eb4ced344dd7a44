using System.ComponentModel;
using DevExpress.XtraEditors;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class ComboBoxPb : ComboBoxEdit
    {
        private System.ComponentModel.IContainer components;

        public ComboBoxPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public ComboBoxPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12f);
            this.EditValue = Project.Combobox_SelectItem;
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
