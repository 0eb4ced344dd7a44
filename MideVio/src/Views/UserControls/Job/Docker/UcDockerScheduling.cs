/*
 * Reads and writes a job's schedule days as comma-separated checkbox tags held by the embedded
 * UcJobBaseScheduling control. DaysOfWeek builds that text from the checked boxes, and
 * SetDaysOfWeek checks boxes back from such text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using PB_Components;

namespace MideVio.Views.UserControls.Job.Docker
{
    public partial class UcDockerScheduling : UserControl
    {

        public UcDockerScheduling()
        {
            InitializeComponent();
        }



        public string DaysOfWeek()
        {
            return (GetDaysOfWeek(ucJobBaseScheduling1));
        }




        /// <summary>
        /// Scans only the direct children of the given control, in collection order, and each
        /// checked CheckBoxPb adds its Tag text plus a comma; boxes tagged A and B both checked
        /// give "A,B," with a trailing comma.
        /// </summary>
        private string GetDaysOfWeek(UcJobBaseScheduling ucJobBaseScheduling)
        {


            StringBuilder str = new StringBuilder();
            foreach (Control control in ucJobBaseScheduling.Controls)
            {
                if (control is CheckBoxPb checkbox && checkbox.Checked)
                {
                    str.Append($"{control?.Tag?.ToString()},");
                }
            }
            return (str.ToString());
        }

        public void SetDaysOfWeek(string daysOfWeek)
        {
            SetDayOfWeek(ucJobBaseScheduling1, daysOfWeek);
        }

        /// <summary>
        /// Only ever sets Checked to true, so boxes already checked stay checked. For each
        /// comma-separated part, the first matching checkbox is checked and the inner loop stops.
        /// </summary>
        private void SetDayOfWeek(UcJobBaseScheduling ucJobBaseScheduling, string daysOfWeek)
        {
            foreach (string s in daysOfWeek.Split(','))
            {
                foreach (Control control in ucJobBaseScheduling.Controls)
                {
                    if (control is CheckBoxPb checkBox)
                    {
                        if (checkBox.Tag == null || checkBox.Tag.Equals(s))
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
