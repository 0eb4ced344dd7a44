namespace MideVio.Views.UserControls;

/// <summary>
/// Header band of every wizard: the current page's title and description, and the validation
/// message that BaseWizardView.ErrorMessage writes.
/// </summary>
public partial class UcWizardHeader : UserControl
{
    public UcWizardHeader()
    {
        InitializeComponent();
    }
}
