/*
 * A DevExpress SimpleButton given a fixed RGB back color, a Project_Font face at 8.5 points and
 * the shared RadiusPainting.RadiusPaint handler on Paint. Both constructors run
 * InitializeComponent and then CustomInitialize, so the custom look overrides the designer setup.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace PB_Components
{
    [ToolboxItem(true)]
    public sealed class ButtonPb : SimpleButton
    {

        /// <summary>
        /// Red, Green and Blue are combined into the back color in CustomInitialize.
        /// </summary>
        private const int Red = 93;
        private const int Green = 151;
        private const int Blue = 147;

        private System.ComponentModel.IContainer components;

        public ButtonPb()
        {
            InitializeComponent();
            CustomInitialize();
        }

        public ButtonPb(IContainer container)
        {
            // Registering with the container lets the container dispose this button along with its
            // other components.
            container.Add(this);
            InitializeComponent();
            CustomInitialize();
        }

        private void CustomInitialize()
        {
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(Red, Green, Blue);
            this.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            // Each constructor subscribes this handler once, so every instance gets exactly one
            // RadiusPaint call per paint.
            this.Paint += RadiusPainting.RadiusPaint;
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
            this.SuspendLayout();
            // 
            // ButtonPb
            // 
            this.ResumeLayout(false);
        }
    }
}
