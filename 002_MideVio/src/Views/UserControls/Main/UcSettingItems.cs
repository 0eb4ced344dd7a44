using MideVio.Properties;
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

    }
}
