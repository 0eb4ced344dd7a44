namespace MideVio.Views.UserControls.Source;

/// <summary>
/// Last page of the source wizard: a summary of the choices and a free description. The wizard
/// fills the value labels, shows Brand/Protocol only for the types that have them and shows the
/// progress panel while the source is saved.
/// </summary>
public partial class UcSourceDescription : UserControl
{
    public UcSourceDescription()
    {
        InitializeComponent();
    }
}
