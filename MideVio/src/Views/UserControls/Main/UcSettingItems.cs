using MideVio.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Main
{
    public partial class UcSettingItems : UserControl
    {
        public UcSettingItems()
        {
            InitializeComponent();
            // Square icon sized to the button height (51 by 51 from the designer), so this must
            // follow InitializeComponent.
            btnSetting.Image = new Bitmap(Resources.Setting, new Size()
            {
                Width = btnSetting.Size.Height,
                Height = btnSetting.Size.Height
            });
        }

        /// <summary>
        /// Mono lays the left menu out by each hosted control's preferred size, also where the host
        /// is not auto-sized (Windows keeps the host's size); this control has no preferred size of
        /// its own (0 by 0 under Mono), so there it gives its set height, and the menu gives the
        /// width as to the buttons.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return Type.GetType("Mono.Runtime") != null ? new Size(0, Height) : base.GetPreferredSize(proposedSize);
        }
    }
}
