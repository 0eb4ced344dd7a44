/*
 * A DateTimePicker preset to 122x25 pixels, a 13.5-point Project_Font face and a day/month/year
 * format edited with spin buttons, sharing the RadiusPaint handler. CustomInitialize runs before
 * InitializeComponent, which creates the components container that Dispose later releases.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PB_Components
{
    [ToolboxItem(true)]
    public class DatePickerPb : DateTimePicker
    {
        private System.ComponentModel.IContainer components;

        public DatePickerPb()
        {
            CustomInitialize();
            InitializeComponent();
        }

        public DatePickerPb(IContainer container)
        {
            container.Add(this);
            CustomInitialize();
            InitializeComponent();
        }

        private void CustomInitialize()
        {
            this.Size = new System.Drawing.Size(122, 25);
            this.Font = new System.Drawing.Font(Project.Project_Font, 13.5f);
            this.CustomFormat = "dd/MM/yyyy";
            // CustomFormat only takes effect once Format is Custom.
            this.Format = DateTimePickerFormat.Custom;
            // Spin buttons replace the drop-down calendar.
            this.ShowUpDown = true;
            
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
            this.components = new System.ComponentModel.Container();
        }
    }
}
