using System.ComponentModel;
using System.Windows.Forms;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class RadioButtonPb : RadioButton
    {
        private System.ComponentModel.IContainer components;

        public RadioButtonPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public RadioButtonPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            this.FlatStyle = FlatStyle.Flat;
            this.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            this.BackColor = System.Drawing.Color.FromArgb(242, 243, 247);
            this.UseVisualStyleBackColor = false;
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
