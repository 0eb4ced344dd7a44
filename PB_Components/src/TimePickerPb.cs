/*
 * Turns a DateTimePicker into a compact 24-hour time entry with spin buttons, a fixed size, a bold
 * font and a shared Paint handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PB_Components;

[ToolboxItem(true)]
public class TimePickerPb : DateTimePicker
{
    #region Constructors

    private IContainer components = null;
    
    public TimePickerPb()
    {
        InitializeComponent();
        CustomInitialize();
    }

    public TimePickerPb(IContainer container)
    {
        container.Add(this);
        // Neither setup method reads what the other sets, so their order here does not change the
        // result.
        CustomInitialize();
        InitializeComponent();
    }

    private void CustomInitialize()
    {
        Size = new Size(61, 25);
        Font = new Font(Project.Project_Font, 10F, FontStyle.Bold);
        CustomFormat = "HH:mm";
        // CustomFormat is used only while Format is Custom; HH:mm shows 2:05 PM as 14:05.
        Format = DateTimePickerFormat.Custom;
        ShowUpDown = true;
        base.Paint += RadiusPainting.RadiusPaint;
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }
}
