/*
 * Hosts two day-of-week schedule editors, one full and one incremental, and converts their checked
 * day boxes to and from a comma-separated string of each box's Tag. The incremental editors are
 * enabled and shown only while the incremental box is checked, and that handler is attached once
 * in the constructor.
 */
using PB_Components;
using System.Text;

namespace MideVio.Views.UserControls.Job.Email
{
    public partial class UcEmailJobScheduling : UserControl
    {
        public UcEmailJobScheduling()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since the handler uses controls the designer
            // creates.
            InitializeEventHandler();
        }

        private void InitializeEventHandler()
        {
            chbIncremental.CheckedChanged += (_, _) =>
            {
                // Both incremental panels follow the box; the designer starts them disabled, and the
                // interval panel hidden.
                sidePanelIncremantal.Enabled = chbIncremental.Checked;
                sidePanelIncremantal.Visible = chbIncremental.Checked;
                sidePanel6.Enabled = chbIncremental.Checked;
            };
        }



        public string DaysOfWeekFull()
        {
            return GetDaysOfWeek(ucJobBaseSchedulingFull);
        }

        public string DaysOfWeekIncremental()
        {
            return GetDaysOfWeek(ucJobBaseSchedulingInc);
        }

        /// <summary>
        /// Appends each checked CheckBoxPb's Tag followed by a comma, so the string keeps a
        /// trailing comma. With nothing checked, it returns an empty string.
        /// </summary>
        private string GetDaysOfWeek(UcJobBaseScheduling ucJobBaseScheduling)
        {
            StringBuilder daysOfWeek = new();
            foreach (Control ctrl in ucJobBaseScheduling.Controls)
            {
                if (ctrl is CheckBoxPb cb && cb.Checked)
                {
                    daysOfWeek.Append($"{ctrl.Tag?.ToString()},");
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

        /// <summary>
        /// Only ever checks boxes and never clears them. The trailing comma gives an empty last
        /// entry, which matches only a box with a null Tag, and such a box matches every entry. A
        /// null argument throws on Split.
        /// </summary>
        private void SetDayOfWeek(UcJobBaseScheduling ucJobBaseScheduling, string daysOfWeek)
        {
            string[] days = daysOfWeek.Split(',');
            foreach (var day in days)
            {
                foreach (Control ctrl in ucJobBaseScheduling.Controls)
                {
                    if (ctrl is CheckBoxPb cb)
                    {
                        if (ctrl.Tag == null || ctrl.Tag.Equals(day))
                        {
                            cb.Checked = true;
                            // Stops at the first matching box for each entry.
                            break;
                        }
                    }
                }
            }
        }


    }
}
