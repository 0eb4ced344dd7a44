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
        // Items are the raw enum names of the types the wizard has pages for; it compares the
        // combo text with these names.
        foreach (var valString in new[]
                 {
                     nameof(SourceType.PbAgent), nameof(SourceType.NetworkFileShare), nameof(SourceType.MsSqlDatabase),
                     nameof(SourceType.Device), nameof(SourceType.Ippbx), nameof(SourceType.MySqlDatabase),
                     nameof(SourceType.Email), nameof(SourceType.Docker), nameof(SourceType.PbVMAgent)
                 })
            cmbType.Properties.Items.Add(valString);
    }
}
