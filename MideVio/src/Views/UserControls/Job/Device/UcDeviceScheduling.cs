/*
 * Reads and writes a comma-separated day selection through the CheckBoxPb controls that sit
 * directly in the embedded UcJobBaseScheduling, using each box's Tag as its day text.
 */
using DevExpress.XtraEditors;
using PB_Components;
using System.Text;

namespace MideVio.Views.UserControls.Job.Device;

public partial class UcDeviceScheduling : UserControl
{
    public UcDeviceScheduling()
    {
        InitializeComponent();
    }

    public string DaysOfWeek()
    {
        return GetDaysOfWeek(ucJobBaseScheduling1);
    }
    string GetDaysOfWeek(UcJobBaseScheduling ucJobBaseScheduling)
    {
        StringBuilder stringBuilder = new StringBuilder();
        foreach (Control control in ucJobBaseScheduling.Controls)
        {
            if (control is CheckBoxPb checkBox)
            {
                if (checkBox.Checked)
                {
                    // Each checked box adds its Tag and a comma, so Tags "Mon" and "Tue" give
                    // "Mon,Tue,"; with none checked the result is empty.
                    stringBuilder.Append($"{control.Tag?.ToString()},");
                }
            }
        }
        return stringBuilder.ToString();
    }
    public void SetDaysOfWeek(string daysOfWeek)
    {
        SetDayOfWeek(ucJobBaseScheduling1, daysOfWeek);
    }
    void SetDayOfWeek(UcJobBaseScheduling ucJobBaseScheduling, string daysOfWeek)
    {
        // Boxes are only checked, never cleared; break stops at the first matching box per token,
        // and a null-Tag box matches every token.
        foreach (var t in daysOfWeek.Split(','))
        foreach (Control control in ucJobBaseScheduling.Controls)
            if (control is CheckBoxPb checkBox)
                if (checkBox.Tag == null || checkBox.Tag.Equals(t))
                {
                    checkBox.Checked = true;
                    break;
                }
    }
}
