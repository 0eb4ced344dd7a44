using System.ComponentModel;
using System.Windows.Forms;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class CheckBoxPb : CheckBox
    {
        private System.ComponentModel.IContainer components;

        public CheckBoxPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public CheckBoxPb(IContainer container)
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

        /// <summary>
        /// Windows scales the padding with the bounds when the form around auto-scales; Mono scales
        /// the bounds only, which leaves a scaled-down box no room for its text.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            if (Type.GetType("Mono.Runtime") != null)
                this.Padding = new Padding((int)Math.Round(Padding.Left * factor.Width), (int)Math.Round(Padding.Top * factor.Height),
                    (int)Math.Round(Padding.Right * factor.Width), (int)Math.Round(Padding.Bottom * factor.Height));
            base.ScaleControl(factor, specified);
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
