/*
 * Base form for step-by-step wizards that hides the WizardControl's built-in buttons and navigates
 * with its own Next and Back buttons. A subclass fills Pages and then calls InitializeWizard,
 * which loads the pages, shows the first page's title and description in a shared header and
 * creates the buttons. Next and Back keep the header text and button labels in step with the
 * selected page, close the form past either end, and do nothing while ErrorMessage is set.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraWizard;
using PB_Components;
using MideVio.Views.UserControls;

namespace MideVio.Views.WizardViews;

public partial class BaseWizardView : Form
{
    private string _errorMessage;
    /// <summary>
    /// Must hold at least one page before InitializeWizard runs, since it reads Pages[0]; list
    /// order is navigation order.
    /// </summary>
    protected List<WizardPagePb> Pages = new();
    protected readonly WizardControl WizardControl = new WizardControl();
    protected readonly ButtonPb NextButton = new ButtonPb();
    protected readonly ButtonPb BackButton = new ButtonPb();
    protected readonly UcWizardHeader UcWizardHeader = new() { Dock = DockStyle.Top };
    /// <summary>
    /// Stops InitializeButtons from attaching the Click handlers a second time.
    /// </summary>
    private bool _buttonsInitialized;
    public string TextButtonInFinishStep { get; set; }
    public string ErrorMessage
    {
        get => _errorMessage;
        // Null restores the neutral gray header; any other value, even an empty string, tints it
        // light red and blocks Next and Back.
        set
        {
            _errorMessage = value;
            UcWizardHeader.lblErrorMessage.Text = value;
            UcWizardHeader.grbWizardHeader.Appearance.BackColor = value == null
                ? Color.FromArgb(242, 243, 247)
                : Color.FromArgb(255, 235, 238);
        }
    }

    public BaseWizardView()
    {
        // Pads the header by 2% of its width on each side, 5% of its height on top and 9% below,
        // measured before InitializeComponent runs.
        UcWizardHeader.Padding = new Padding(
            (int)(UcWizardHeader.grbWizardHeader.Width * 0.02),
            (int)(UcWizardHeader.grbWizardHeader.Height * 0.05),
            (int)(UcWizardHeader.grbWizardHeader.Width * 0.02),
            (int)(UcWizardHeader.grbWizardHeader.Height * 0.09));
        InitializeComponent();
    }

    protected void InitializeWizard()
    {
        WizardControl.Pages.AddRange(Pages.ToArray());
        WizardControl.Dock = DockStyle.Fill;
        foreach (WizardPagePb page in WizardControl.Pages)
        {
            // Clears the built-in page captions so only the shared header shows title and
            // description.
            page.Text = string.Empty;
            page.DescriptionText = string.Empty;
        }

        UcWizardHeader.lblTitle.Text = Pages[0].Title;
        UcWizardHeader.lblDescription.Text = Pages[0].Description;
        WizardControl.CustomizeCommandButtons += WizardControl_CustomizeCommandButtons;

        WizardControl.Controls.Add(UcWizardHeader);
        Controls.Add(WizardControl);
        InitializeButtons();
    }

    private void InitializeButtons()
    {
        if (_buttonsInitialized)
        {
            return;
        }

        var width = WizardControl.Width;
        var height = WizardControl.Height;
        // Each button takes about 48.7% of the control's width: at 1000 wide, 510 minus 23 gives
        // 487, and a height of 800 gives 50.
        var buttonWidth = (int)((width * 0.51f) - (width * 0.023f));
        var buttonHeight = (int)(height * 0.0625f);

        // With a single page the first step is also the last, so Next starts with the finish
        // label.
        NextButton.Text = Pages.Count == 1 ? TextButtonInFinishStep : Project.BaseWizardView_Next;
        NextButton.Cursor = Cursors.Hand;
        NextButton.Size = new Size(buttonWidth,
            buttonHeight);
        NextButton.Click += NextButton_Click;
        _buttonsInitialized = true;

        BackButton.Text = Project.BaseWizardView_Close;
        BackButton.Cursor = Cursors.Hand;
        BackButton.Appearance.BackColor = Color.FromArgb(242, 243, 247);
        BackButton.Size = new Size(buttonWidth,
            buttonHeight);
        BackButton.Click += BackButton_Click;

        WizardControl.Controls.Add(NextButton);
        WizardControl.Controls.Add(BackButton);
    }

    private void WizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
    {
        // Hides the control's own buttons whenever it lays them out, then re-anchors the custom
        // ones to the bottom-right corner.
        e.FinishButton.Visible = false;
        e.CancelButton.Visible = false;
        e.NextButton.Visible = false;
        e.PrevButton.Visible = false;

        var width = WizardControl.Width;
        var height = WizardControl.Height;
        var paddingX = (int)(width * 0.01f);
        var paddingY = (int)(height * 0.01f);
        var gap = (int)(width * 0.01f);

        NextButton.Location = new Point(
            width - NextButton.Width - paddingX,
            height - NextButton.Height - paddingY);
        // Back sits left of Next with a 1% gap: at width 1000 with 487-wide buttons, Next lands at
        // x 503 and Back at x 6.
        BackButton.Location = new Point(
            width - BackButton.Width - paddingX - NextButton.Width - gap,
            height - BackButton.Height - paddingY);
    }

    private void NextButton_Click(object sender, EventArgs e)
    {
        Next();
    }

    protected virtual void Next()
    {
        if (ErrorMessage != null) return;
        if (WizardControl.SelectedPageIndex != Pages.Count - 1)
        {
            WizardControl.SetNextPage();
            UcWizardHeader.lblTitle.Text = Pages[WizardControl.SelectedPageIndex].Title;
            UcWizardHeader.lblDescription.Text = Pages[WizardControl.SelectedPageIndex].Description;
            NextButton.Text = WizardControl.SelectedPageIndex == Pages.Count - 1
                ? TextButtonInFinishStep
                : Project.BaseWizardView_Next;

            if (WizardControl.SelectedPageIndex > 0)
                BackButton.Text = Project.BaseWizardView_Back;
        }
        else
        {
            // Next on the last page finishes the wizard by closing the form.
            Close();
        }
    }

    private void BackButton_Click(object sender, EventArgs e)
    {
        Back();
    }

    protected virtual void Back()
    {
        if (ErrorMessage != null) return;
        if (WizardControl.SelectedPageIndex == 0)
        {
            // On the first page the Back button reads Close and dismisses the form.
            Close();
        }
        else
        {
            WizardControl.SetPreviousPage();
            UcWizardHeader.lblTitle.Text = Pages[WizardControl.SelectedPageIndex].Title;
            UcWizardHeader.lblDescription.Text = Pages[WizardControl.SelectedPageIndex].Description;

            // Returning to the first page restores the Close label; leaving the last page restores
            // the Next label.
            if (WizardControl.SelectedPageIndex == 0)
                BackButton.Text = Project.BaseWizardView_Close;
            if (WizardControl.SelectedPageIndex != Pages.Count - 1)
                NextButton.Text = Project.BaseWizardView_Next;
        }
    }
}
