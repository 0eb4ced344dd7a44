/*
 * A card that flips IsSelected on each panel click, or sets it through Select, and redraws its
 * background color and check icon to match.
 */
using PB_Components;

namespace MideVio.Views.UserControls.Job
{
    public partial class UcSourceCardView : UserControl
    {
        public UcSourceCardView()
        {
            InitializeComponent();
            // Added before any parent handler, so parents see the toggled state.
            pnlMain.Click += SelectEvent;
        }

        private void SelectEvent(object sender, EventArgs e)
        {
            IsSelected = !IsSelected;
            SelectingEffect();
        }

        public void Select(bool select = true)
        {
            IsSelected = select;
            SelectingEffect();
        }

        private void SelectingEffect()
        {
            pnlMain.BackColor = IsSelected ? Color.FromArgb(249, 239, 249) : Color.FromArgb(241, 249, 249);
            picSelected.Visible = IsSelected;
        }
    }
}
