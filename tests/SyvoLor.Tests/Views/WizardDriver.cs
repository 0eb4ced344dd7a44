using System.Reflection;
using EltaZa.DataAccessLayer.Repositories;
using MideVio.Views.WizardViews;

namespace SyvoLor.Tests;

/// <summary>
/// Drives a modal wizard as a user would, from a WinForms timer that ticks inside ShowDialog's
/// message loop: each step waits until its condition holds, then acts. Message boxes the app shows
/// are closed (their captions and texts kept in Messages); after the deadline every open form is
/// closed so a stuck wizard fails the test instead of hanging it.
/// </summary>
internal sealed class WizardDriver : IDisposable
{
    private readonly System.Windows.Forms.Timer _timer = new() { Interval = 50 };
    private readonly Queue<(Func<bool> Ready, Action Act)> _steps = new();
    private readonly DateTime _deadline = DateTime.Now.AddSeconds(60);

    public List<string> Messages { get; } = new();
    public Exception? Error { get; private set; }
    public int StepsLeft => _steps.Count;
    public Func<string>? Describe { get; set; }
    /// <summary>
    /// Questions are answered Yes instead of being closed.
    /// </summary>
    public bool AnswerYes { get; set; }

    public WizardDriver Then(Func<bool> ready, Action act)
    {
        _steps.Enqueue((ready, act));
        return this;
    }

    public WizardDriver Start()
    {
        _timer.Tick += Tick;
        _timer.Start();
        return this;
    }

    private void Tick(object? sender, EventArgs e)
    {
        var forms = Application.OpenForms.Cast<Form>().ToList();
        var messageBox = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
        if (messageBox != null)
        {
            Messages.Add(messageBox.Text + ": " + MessageText(messageBox));
            if (AnswerYes && Descendants<Button>(messageBox).FirstOrDefault(b => b.Text.Replace("&", "") == "Yes") is { } yes) yes.PerformClick();
            else messageBox.Close();
            return;
        }

        if (DateTime.Now > _deadline || Error != null)
        {
            if (Error == null && Describe != null) Messages.Add("stuck at " + Describe());
            forms.ForEach(f => f.Close());
            return;
        }

        if (_steps.Count == 0 || !_steps.Peek().Ready()) return;
        try
        {
            _steps.Dequeue().Act();
        }
        catch (Exception exception)
        {
            Error = exception;
        }
    }

    /// <summary>
    /// Mono's message box form keeps its text in a private field.
    /// </summary>
    private static string? MessageText(Form messageBox) =>
        messageBox.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
            .Where(f => f.FieldType == typeof(string))
            .Select(f => f.GetValue(messageBox) as string)
            .FirstOrDefault(text => !string.IsNullOrEmpty(text) && text != messageBox.Text);

    public void Dispose()
    {
        _timer.Stop();
        _timer.Dispose();
    }

    private static T Field<T>(BaseWizardView wizard, string name) =>
        (T)typeof(BaseWizardView).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(wizard)!;

    /// <summary>
    /// The user control on the wizard's current page.
    /// </summary>
    public static Control CurrentPage(BaseWizardView wizard)
    {
        var wizardControl = Field<DevExpress.XtraWizard.WizardControl>(wizard, "WizardControl");
        return wizardControl.Pages[wizardControl.SelectedPageIndex].Controls[0];
    }

    public static void PressNext(BaseWizardView wizard) => Field<Button>(wizard, "NextButton").PerformClick();

    /// <summary>
    /// A click on a control that has no PerformClick (the card panels).
    /// </summary>
    public static void Click(Control control) =>
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(control, new object[] { EventArgs.Empty });

    public static IEnumerable<T> Descendants<T>(Control control) where T : Control =>
        control.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : Array.Empty<T>()).Concat(Descendants<T>(c)));
}
