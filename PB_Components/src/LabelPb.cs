using System.ComponentModel;
using DevExpress.XtraEditors;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class LabelPb : LabelControl
    {
        private const string RequiredMark = "*";

        private System.ComponentModel.IContainer components;
        private bool _isRequired;

        public LabelPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public LabelPb(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
        }

        /// <summary>
        /// Marks the field this label names as required: a red star follows the text.
        /// </summary>
        public void SetRequiredLabel(bool isRequired = true)
        {
            _isRequired = isRequired;
            if (AutoSize)
            {
                Size = PreferredSize;
            }

            Invalidate();
        }

        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            var size = base.GetPreferredSize(proposedSize);
            if (_isRequired)
            {
                size.Width += TextRenderer.MeasureText(RequiredMark, Font).Width;
            }

            return size;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_isRequired)
            {
                return;
            }

            var textWidth = TextRenderer.MeasureText(e.Graphics, Text, Font).Width;
            TextRenderer.DrawText(e.Graphics, RequiredMark, Font,
                new System.Drawing.Point(Padding.Left + textWidth - TextRenderer.MeasureText(" ", Font).Width / 2, Padding.Top),
                System.Drawing.Color.Red);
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
