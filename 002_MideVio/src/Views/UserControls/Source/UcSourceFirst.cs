using SelbeRio.Backup.Enums;

namespace MideVio.Views.UserControls.Source;

/// <summary>
/// First page of the source wizard: the source's name and its type. SourceWizardView reads both
/// and builds the pages that follow from the type's name.
/// </summary>
public partial class UcSourceFirst : UserControl
{
    public UcSourceFirst()
    {
        InitializeComponent();
        lblName.SetRequiredLabel(true);
        lblType.SetRequiredLabel(true);
        AddItemsType();
    }

    private void AddItemsType()
    {
        // Items are the raw enum names, which the wizard compares with its page branches. A local
        // folder (File) has no wizard page, so it is not offered.
        foreach (var valString in Enum.GetNames(typeof(SourceType)))
        {
            if (valString == nameof(SourceType.File))
                continue;
            cmbType.Properties.Items.Add(valString);
        }
    }
}
