/*
 * Saves and restores the weekday selection of the embedded base scheduling control as a
 * comma-separated string of its checked checkboxes' Tag values; the other pickers are public for
 * callers to read directly.
 */
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Svg;
using PB_Components;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Job.Database.MsSql
{
    public partial class UcMsSqlDatabaseScheduling : UserControl
    {

        public UcMsSqlDatabaseScheduling ()
        {
            InitializeComponent();
        }

        public string DaysOfWeek()
        {
            return GetDaysOfWeek(ucJobBaseScheduling1);
        }

        private string GetDaysOfWeek(UcJobBaseScheduling ucJobBaseScheduling)
        {
            var result = new StringBuilder();
            // Only direct child controls are scanned, in Controls order; boxes tagged A and B,
            // both checked, give "A,B,".
            foreach (var ctrl in ucJobBaseScheduling.Controls)
            {
                if (ctrl is CheckBoxPb cbPb && cbPb.Checked)
                {
                    result.Append($"{(ctrl as Control).Tag?.ToString()},");
                }
            }
            return result.ToString();
        }

        public void SetDaysOfWeek(string daysOfWeek)
        {
            SetDayOfWeek (ucJobBaseScheduling1, daysOfWeek);
        }


        private void SetDayOfWeek(UcJobBaseScheduling ucJobBaseScheduling, string daysOfWeek)
        {
            // The trailing comma from GetDaysOfWeek leaves an empty last entry. Boxes are only
            // checked here, never cleared.
            foreach (var day in daysOfWeek.Split(','))
            {
                foreach (var ctrl in ucJobBaseScheduling.Controls)
                {
                    if (ctrl is CheckBoxPb cbPb)
                    {
                        // A box with no Tag matches every entry; the break stops at the first
                        // match for each entry.
                        if ((cbPb).Tag == null || cbPb.Tag.Equals(day))
                        {
                            cbPb.Checked = true;
                            break;
                        }

                    }
                }
            }
        }
    }
}
