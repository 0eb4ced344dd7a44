// Stand-in for DevExpress WinForms (not the real library), built on System.Windows.Forms.
// This file: DevExpress.XtraWizard and DevExpress.XtraWaitForm. A WizardControl shows one page at a
// time between its docked controls and a command strip with Back, Next, Finish and Cancel buttons;
// CustomizeCommandButtons is raised whenever those buttons are laid out. A ProgressPanel is a
// "please wait" panel with a moving bar.
using System.Collections;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
    public class WizardPage : Panel
    {
        public string DescriptionText { get; set; }
    }

    public class WizardPageCollection : IEnumerable<WizardPage>
    {
        private readonly List<WizardPage> _pages = new();
        private readonly WizardControl _owner;

        internal WizardPageCollection(WizardControl owner)
        {
            _owner = owner;
        }

        public int Count => _pages.Count;

        public WizardPage this[int index] => _pages[index];

        public void Add(WizardPage page)
        {
            _pages.Add(page);
            _owner.OnPageAdded(page);
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (var page in pages)
            {
                Add(page);
            }
        }

        public void Remove(WizardPage page)
        {
            if (_pages.Remove(page))
            {
                _owner.OnPageRemoved(page);
            }
        }

        public void RemoveAt(int index) => Remove(_pages[index]);

        public IEnumerator<WizardPage> GetEnumerator() => _pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// One of the wizard's own command buttons.
    /// </summary>
    public class WizardButton
    {
        internal WizardButton(Button button)
        {
            Button = button;
        }

        internal Button Button { get; }

        public bool Visible
        {
            get => Button.Visible;
            set => Button.Visible = value;
        }
    }

    public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

    public class CustomizeCommandButtonsEventArgs : EventArgs
    {
        internal CustomizeCommandButtonsEventArgs(WizardButton prevButton, WizardButton nextButton,
            WizardButton finishButton, WizardButton cancelButton)
        {
            PrevButton = prevButton;
            NextButton = nextButton;
            FinishButton = finishButton;
            CancelButton = cancelButton;
        }

        public WizardButton PrevButton { get; }

        public WizardButton NextButton { get; }

        public WizardButton FinishButton { get; }

        public WizardButton CancelButton { get; }
    }

    public class WizardControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel _commandArea;
        private readonly WizardButton _prevButton;
        private readonly WizardButton _nextButton;
        private readonly WizardButton _finishButton;
        private readonly WizardButton _cancelButton;
        private int _selectedPageIndex = -1;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            _commandArea = new FlowLayoutPanel
            {
                Dock = DockStyle.Bottom,
                Height = 44,
                FlowDirection = FlowDirection.RightToLeft,
                Padding = new Padding(6)
            };
            _cancelButton = AddCommandButton("Cancel", (_, _) => FindForm()?.Close());
            _finishButton = AddCommandButton("Finish", (_, _) => FindForm()?.Close());
            _nextButton = AddCommandButton("Next >", (_, _) => SetNextPage());
            _prevButton = AddCommandButton("< Back", (_, _) => SetPreviousPage());
            Controls.Add(_commandArea);
        }

        public WizardPageCollection Pages { get; }

        /// <summary>
        /// The position of the page shown; -1 while there are no pages.
        /// </summary>
        public int SelectedPageIndex
        {
            get => _selectedPageIndex;
            set
            {
                if (value < 0 || value >= Pages.Count)
                {
                    return;
                }

                _selectedPageIndex = value;
                for (var i = 0; i < Pages.Count; i++)
                {
                    Pages[i].Visible = i == value;
                }

                PerformLayout();
            }
        }

        private WizardPage SelectedPage => _selectedPageIndex >= 0 ? Pages[_selectedPageIndex] : null;

        public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;

        public void SetNextPage() => SelectedPageIndex = _selectedPageIndex + 1;

        public void SetPreviousPage() => SelectedPageIndex = _selectedPageIndex - 1;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void OnPageAdded(WizardPage page)
        {
            page.Visible = false;
            Controls.Add(page);
            if (_selectedPageIndex < 0)
            {
                SelectedPageIndex = 0;
            }
            else
            {
                PerformLayout();
            }
        }

        internal void OnPageRemoved(WizardPage page)
        {
            Controls.Remove(page);
            var index = Math.Min(_selectedPageIndex, Pages.Count - 1);
            _selectedPageIndex = -1;
            SelectedPageIndex = index;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Controls placed by hand (not docked, not pages) stay above the page and the strip.
            if (e.Control is not WizardPage && e.Control != _commandArea && e.Control.Dock == DockStyle.None)
            {
                e.Control.BringToFront();
            }
        }

        /// <summary>
        /// The page takes the room that the docked controls leave; then the command buttons are
        /// laid out and offered to CustomizeCommandButtons.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var area = DisplayRectangle;
            var top = area.Top;
            var bottom = area.Bottom;
            foreach (Control control in Controls)
            {
                // Before the wizard shows, Visible is false for every child, so only a shown
                // wizard can tell a hidden docked control.
                if (control is WizardPage || (Visible && !control.Visible))
                {
                    continue;
                }

                if (control.Dock == DockStyle.Top)
                {
                    top = Math.Max(top, control.Bottom);
                }
                else if (control.Dock == DockStyle.Bottom)
                {
                    bottom = Math.Min(bottom, control.Top);
                }
            }

            var page = SelectedPage;
            if (page != null)
            {
                page.Bounds = new Rectangle(area.Left, top, area.Width, Math.Max(0, bottom - top));
            }

            var isFirst = _selectedPageIndex <= 0;
            var isLast = _selectedPageIndex >= Pages.Count - 1;
            _prevButton.Button.Enabled = !isFirst;
            _nextButton.Button.Visible = !isLast;
            _finishButton.Button.Visible = isLast;
            _cancelButton.Button.Visible = true;
            CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(_prevButton, _nextButton, _finishButton, _cancelButton));
        }

        private WizardButton AddCommandButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            _commandArea.Controls.Add(button);
            return new WizardButton(button);
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// A "please wait" panel: a moving bar with a caption and a description beside it.
    /// </summary>
    public class ProgressPanel : Panel
    {
        private const int BarWidth = 40;
        private readonly ProgressBar _bar;

        public ProgressPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            _bar = new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30 };
            Controls.Add(_bar);
            Appearance.Changed += (_, _) => Appearance.ApplyTo(this, Parent?.Font ?? DefaultFont);
            AppearanceCaption.Changed += (_, _) => Invalidate();
            AppearanceDescription.Changed += (_, _) => Invalidate();
        }

        public AppearanceObject Appearance { get; } = new();

        public AppearanceObject AppearanceCaption { get; } = new();

        public AppearanceObject AppearanceDescription { get; } = new();

        public string Caption { get; set; } = "Please Wait";

        public string Description { get; set; } = "Loading ...";

        public bool AutoHeight { get; set; }

        public bool AutoWidth { get; set; }

        public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleLeft;

        private Font CaptionFont => AppearanceCaption.Font ?? Font;

        private Font DescriptionFont => AppearanceDescription.Font ?? Font;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var barHeight = Math.Max(6, Height / 6);
            _bar.Bounds = new Rectangle(8, (Height - barHeight) / 2, BarWidth, barHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var left = 8 + BarWidth + 8;
            var textBounds = new Rectangle(left, 0, Math.Max(0, Width - left - 4), Height);
            var captionHeight = CaptionFont.Height;
            var descriptionHeight = DescriptionFont.Height;
            var top = (Height - captionHeight - descriptionHeight) / 2;
            TextRenderer.DrawText(e.Graphics, Caption, CaptionFont,
                new Rectangle(textBounds.X, top, textBounds.Width, captionHeight), ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, Description, DescriptionFont,
                new Rectangle(textBounds.X, top + captionHeight, textBounds.Width, descriptionHeight), ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
