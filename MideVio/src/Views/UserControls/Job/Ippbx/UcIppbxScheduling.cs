/*
 * Reads and writes the day selection of two scheduling panels, one for full and one for
 * incremental backups, as comma-separated day names taken from each day checkbox's Tag. Checking
 * chbIncremental enables the incremental panels, and GetSidePanelVisible shows or hides them. A
 * string returned by DaysOfWeekFull or DaysOfWeekIncremental can be passed back to the matching
 * Set method.
 */
using PB_Components;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Job.Ippbx
{
    public partial class UcIppbxScheduling : UserControl
    {
        public UcIppbxScheduling()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the handler subscribes to chbIncremental,
            // which exists only once the designer code has created it.
            InitializeEventHandler();
        }

        private void InitializeEventHandler()
        {
            chbIncremental.CheckedChanged += (_, _) =>
            {
                sidePanelDifferential.Enabled = chbIncremental.Checked;
                sidePanel5.Enabled = chbIncremental.Checked;
            };
        }

        public string DaysOfWeekFull() => GetDaysOfWeek(ucJobBaseSchedulingFull);

        public string DaysOfWeekIncremental() => GetDaysOfWeek(ucJobBaseSchedulingInc);

        private string GetDaysOfWeek(Control sidePanel)
        {
            StringBuilder daysOfWeek = new StringBuilder();

            // Only direct children are scanned, in Controls order, so with Mon and Sat checked the
            // result is "Monday,Saturday," with a trailing comma; nothing checked gives an empty
            // string.
            foreach (Control control in sidePanel.Controls)
            {
                if (control is CheckBoxPb checkBoxPb && checkBoxPb.Checked)
                {
                    daysOfWeek.Append($"{control.Tag?.ToString()},");
                }
            }

            return daysOfWeek.ToString();
        }

        public void SetDaysOfWeekFull(string daysOfWeek)
        {
            SetDayOfWeek(ucJobBaseSchedulingFull, daysOfWeek);
        }

        public void SetDaysOfWeekInc(string daysOfWeek)
        {
            SetDayOfWeek(ucJobBaseSchedulingInc, daysOfWeek);
        }

        public void GetSidePanelVisible(bool show)
        {
            sidePanelDifferential.Visible = show;
            sidePanelDiffrentialChb.Visible = show;

        }

        private void SetDayOfWeek(UcJobBaseScheduling? ucJobBaseScheduling, string daysOfWeek)
        {
            // Each piece checks the first box whose Tag matches it and stops looking. Boxes that
            // are not named keep their current state, so this only adds days and never clears
            // them.
            foreach (var item in daysOfWeek.Split(','))
            {
                foreach (var control in ucJobBaseScheduling.Controls)
                {
                    if (control is CheckBoxPb checkBox)
                    {
                        if ((checkBox.Tag == null || checkBox.Tag.Equals(item)))
                        {
                            checkBox.Checked = true;

                            break;
                        }
                    }

                }
            }
        }
    }
}
