/*
 * Builds the designer layout of an icon beside title and value labels.
 */
namespace MideVio.Views.UserControls.Main;

public partial class UcInfo : System.Windows.Forms.UserControl
{
    public UcInfo()
    {
        InitializeComponent();
    }
}
