namespace MideVio;

/// <summary>
/// The desktop app's shared values as the screens and presenters of namespace MideVio read them
/// under the name Project: those of the controls (font, combo placeholder, from
/// PB_Components.Project) and of the app (UtilsDesktopApp), plus the window caption and the wizard
/// button texts.
/// </summary>
public class Project : Presenters.Common.UtilsDesktopApp
{
    public const string Project_Name = "SyvoLor Desktop";

    public const string Project_Title = Project_Name;

    public const string BaseWizardView_Next = "Next";

    public const string BaseWizardView_Back = "Back";

    public const string BaseWizardView_Close = "Close";
}
