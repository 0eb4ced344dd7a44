using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PB_Components
{
    /// <summary>
    /// A panel with rounded corners and a border in BorderColor. The designers also set the
    /// colour's parts one by one (BorderColorRed, BorderColorGreen, BorderColorBlue).
    /// </summary>
    [ToolboxItem(true)]
    public class PanelPb : Panel
    {
        private const int Red = 93;
        private const int Green = 151;
        private const int Blue = 147;

        private System.ComponentModel.IContainer components;
        private Color _borderColor = Color.FromArgb(Red, Green, Blue);

        public PanelPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public PanelPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        public int BorderColorRed
        {
            get => BorderColor.R;
            set => BorderColor = Color.FromArgb(value, BorderColor.G, BorderColor.B);
        }

        public int BorderColorGreen
        {
            get => BorderColor.G;
            set => BorderColor = Color.FromArgb(BorderColor.R, value, BorderColor.B);
        }

        public int BorderColorBlue
        {
            get => BorderColor.B;
            set => BorderColor = Color.FromArgb(BorderColor.R, BorderColor.G, value);
        }

        private void CustomInitialize()
        {
            this.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.Paint += RadiusPainting.RadiusPaint;
            this.Paint += (_, e) => BorderPainting.PaintBorder(this, e, BorderColor);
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
