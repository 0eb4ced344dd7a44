namespace MideVio;

/// <summary>
/// The desktop app's shared values: the ones of the controls (font, combo placeholder) from
/// PB_Components.Project, plus the window caption and the wizard button texts the screens read.
/// </summary>
public class Project : PB_Components.Project
{
    public const string Project_Name = "SyvoLor Desktop";

    public const string Project_Title = Project_Name;

    public const string BaseWizardView_Next = "Next";

    public const string BaseWizardView_Back = "Back";

    public const string BaseWizardView_Close = "Close";
}
