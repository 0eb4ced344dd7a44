using System.ComponentModel;
using DevExpress.XtraEditors;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class NumberPickerPb : SpinEdit
    {
        private System.ComponentModel.IContainer components;

        public NumberPickerPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public NumberPickerPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        /// <summary>
        /// When set, a typed number above MaxValue is brought back to MaxValue at once, not only
        /// when the picker loses focus (a number below MinValue may still grow while typing).
        /// </summary>
        public bool IsLimitation { get; set; }

        private void CustomInitialize()
        {
            this.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10f, System.Drawing.FontStyle.Bold);
            this.TextChanged += (_, _) =>
            {
                if (!IsLimitation || !decimal.TryParse(Text, out var typed))
                {
                    return;
                }

                if (typed > Maximum)
                {
                    Value = Maximum;
                    Text = Maximum.ToString();
                }
            };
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
