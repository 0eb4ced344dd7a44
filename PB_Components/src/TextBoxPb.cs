using System.ComponentModel;
using DevExpress.XtraEditors;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class TextBoxPb : TextEdit
    {
        private System.ComponentModel.IContainer components;

        public TextBoxPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public TextBoxPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        /// <summary>
        /// When set, only digits can be typed (control keys such as Backspace still pass).
        /// </summary>
        public bool IsNumeric { get; set; }

        private void CustomInitialize()
        {
            this.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12f);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (IsNumeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);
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
