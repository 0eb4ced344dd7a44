/*
 * A clickable card that toggles a selected state, shown by a tinted panel background and a visible
 * check image.
 */
namespace MideVio.Views.UserControls.Restore;

public partial class UcItemRestoreCardView : System.Windows.Forms.UserControl
{
    public bool IsSelected;
    
    public UcItemRestoreCardView()
    {
        InitializeComponent();
        pnlMain.Click += SelectEvent;
        // Child labels and icons get the same handler, so a click anywhere on the card toggles it;
        // only controls present after InitializeComponent are wired.
        foreach (System.Windows.Forms.Control control in pnlMain.Controls)
        {
            control.Click += SelectEvent;
        }
    }

    private void SelectEvent(object? sender, System.EventArgs e)
    {
        IsSelected = !IsSelected;
        SelectingEffect();
    }

    /// <summary>
    /// Sets the state instead of toggling it, so Select(false) always clears the selection.
    /// </summary>
    public void Select(bool select = true)
    {
        IsSelected = select;
        SelectingEffect();
    }

    private void SelectingEffect()
    {
        pnlMain.BackColor = IsSelected ? System.Drawing.Color.FromArgb(249, 239, 249) : System.Drawing.Color.FromArgb(241, 249, 249);
        picSelected.Visible = IsSelected;
    }
}
