// Stand-in for DevExpress WinForms (not the real library), built on System.Windows.Forms.
// This file: the DevExpress.XtraEditors controls the project uses, each on the WinForms control
// it resembles, with the DevExpress-named members that the project's code sets and reads.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        TopCenter,
        TopLeft,
        TopRight,
        MiddleCenter,
        MiddleLeft,
        MiddleRight,
        BottomCenter,
        BottomLeft,
        BottomRight
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2
    }

    public class SimpleButton : Button
    {
        private readonly ControlToolTip _toolTip;
        private ImageLocation _imageLocation;

        public SimpleButton()
        {
            _toolTip = new ControlToolTip(this);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            UseVisualStyleBackColor = false;
            Appearance.Changed += (_, _) => Appearance.ApplyTo(this, Parent?.Font ?? DefaultFont);
        }

        public AppearanceObject Appearance { get; } = new();

        public string ToolTip
        {
            get => _toolTip.Text;
            set => _toolTip.Text = value;
        }

        /// <summary>
        /// Where the image sits; the text follows it on the other side.
        /// </summary>
        public ImageLocation ImageLocation
        {
            get => _imageLocation;
            set
            {
                _imageLocation = value;
                ImageAlign = value switch
                {
                    ImageLocation.TopCenter => ContentAlignment.TopCenter,
                    ImageLocation.TopLeft => ContentAlignment.TopLeft,
                    ImageLocation.TopRight => ContentAlignment.TopRight,
                    ImageLocation.MiddleLeft => ContentAlignment.MiddleLeft,
                    ImageLocation.MiddleRight => ContentAlignment.MiddleRight,
                    ImageLocation.BottomCenter => ContentAlignment.BottomCenter,
                    ImageLocation.BottomLeft => ContentAlignment.BottomLeft,
                    ImageLocation.BottomRight => ContentAlignment.BottomRight,
                    _ => ContentAlignment.MiddleCenter
                };
                TextImageRelation = value switch
                {
                    ImageLocation.MiddleLeft or ImageLocation.TopLeft or ImageLocation.BottomLeft => TextImageRelation.ImageBeforeText,
                    ImageLocation.MiddleRight or ImageLocation.TopRight or ImageLocation.BottomRight => TextImageRelation.TextBeforeImage,
                    ImageLocation.TopCenter => TextImageRelation.ImageAboveText,
                    ImageLocation.BottomCenter => TextImageRelation.TextAboveImage,
                    _ => TextImageRelation.Overlay
                };
            }
        }
    }

    public class LabelControl : Label
    {
        private readonly ControlToolTip _toolTip;
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            _toolTip = new ControlToolTip(this);
            AutoSize = true;
            Appearance.Changed += (_, _) => Appearance.ApplyTo(this, Parent?.Font ?? DefaultFont);
        }

        public AppearanceObject Appearance { get; } = new();

        public bool AllowHtmlString { get; set; }

        /// <summary>
        /// Horizontal (and Default) grow the label with its text; None and Vertical keep the
        /// designed size.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set
            {
                _autoSizeMode = value;
                AutoSize = value is LabelAutoSizeMode.Default or LabelAutoSizeMode.Horizontal;
            }
        }

        public string ToolTip
        {
            get => _toolTip.Text;
            set => _toolTip.Text = value;
        }
    }

    public class TextEdit : TextBox
    {
        private readonly ControlToolTip _toolTip;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            _toolTip = new ControlToolTip(this);
            Properties = properties;
            Properties.Changed += (_, _) => ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get; }

        public object EditValue
        {
            get => Text;
            set => Text = value?.ToString() ?? string.Empty;
        }

        public bool EnterMoveNextControl { get; set; }

        public string ToolTip
        {
            get => _toolTip.Text;
            set => _toolTip.Text = value;
        }

        public string ToolTipTitle
        {
            get => _toolTip.Title;
            set => _toolTip.Title = value;
        }

        public event EventHandler EditValueChanged;

        protected virtual void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this, Parent?.Font ?? DefaultFont);
            MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            PasswordChar = Properties.PasswordChar;
            ReadOnly = Properties.ReadOnly;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Enter moves on to the next control in tab order.
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                e.SuppressKeyPress = true;
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            WordWrap = true;
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TabStop = Properties.AllowFocused;
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
            Properties.Changed += (_, _) => Properties.Appearance.ApplyTo(this, Parent?.Font ?? DefaultFont);
        }

        public RepositoryItemComboBox Properties { get; }

        public object EditValue
        {
            get => Text;
            set => Text = value?.ToString() ?? string.Empty;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Without the text editor the value can only be picked from the list.
            if (Properties.TextEditStyle != TextEditStyles.Standard)
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit(this);
            Properties.Changed += (_, _) => Properties.Appearance.ApplyTo(this, Parent?.Font ?? DefaultFont);
        }

        public RepositoryItemSpinEdit Properties { get; }

        /// <summary>
        /// The number shown. The designer sets it before the limits, so the range widens to take
        /// it and the limits set afterwards bring it back inside.
        /// </summary>
        public object EditValue
        {
            get => Value;
            set
            {
                var number = Convert.ToDecimal(value ?? 0m);
                if (number > Maximum)
                {
                    Maximum = number;
                }

                if (number < Minimum)
                {
                    Minimum = number;
                }

                Value = number;
            }
        }
    }

    public class PictureEdit : PictureBox, ISupportInitialize
    {
        private readonly ControlToolTip _toolTip;

        public PictureEdit()
        {
            _toolTip = new ControlToolTip(this);
            Properties = new RepositoryItemPictureEdit();
            Properties.Changed += (_, _) => SizeMode = Properties.SizeMode switch
            {
                PictureSizeMode.Zoom or PictureSizeMode.Squeeze => PictureBoxSizeMode.Zoom,
                PictureSizeMode.Stretch => PictureBoxSizeMode.StretchImage,
                _ => PictureBoxSizeMode.Normal
            };
        }

        public RepositoryItemPictureEdit Properties { get; }

        public object EditValue
        {
            get => Image;
            set => Image = value as Image;
        }

        public string ToolTip
        {
            get => _toolTip.Text;
            set => _toolTip.Text = value;
        }

        public string ToolTipTitle
        {
            get => _toolTip.Title;
            set => _toolTip.Title = value;
        }

        public ToolTipIconType ToolTipIconType
        {
            get => _toolTip.IconType;
            set => _toolTip.IconType = value;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance.Changed += (_, _) => Appearance.ApplyTo(this, Parent?.Font ?? DefaultFont);
        }

        public AppearanceObject Appearance { get; } = new();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A panel with a caption bar on top (the Text); the children lie below the bar.
    /// </summary>
    public class GroupControl : PanelControl
    {
        private bool _showCaption = true;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            AppearanceCaption.Changed += (_, _) =>
            {
                PerformLayout();
                Invalidate();
            };
        }

        public AppearanceObject AppearanceCaption { get; } = new();

        public bool ShowCaption
        {
            get => _showCaption;
            set
            {
                _showCaption = value;
                PerformLayout();
                Invalidate();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                var rectangle = base.DisplayRectangle;
                var border = 1;
                var top = ShowCaption ? CaptionHeight : border;
                return new Rectangle(rectangle.X + border, rectangle.Y + top,
                    Math.Max(0, rectangle.Width - 2 * border), Math.Max(0, rectangle.Height - top - border));
            }
        }

        private int CaptionHeight => (AppearanceCaption.Font ?? Font).Height + 8;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            var borderColor = AppearanceCaption.BorderColor.IsEmpty ? SystemColors.ControlDark : AppearanceCaption.BorderColor;
            if (ShowCaption)
            {
                var captionBounds = new Rectangle(0, 0, Width, CaptionHeight);
                using (var captionBrush = new SolidBrush(AppearanceCaption.BackColor.IsEmpty ? SystemColors.ControlLight : AppearanceCaption.BackColor))
                {
                    e.Graphics.FillRectangle(captionBrush, captionBounds);
                }

                var textBounds = new Rectangle(6, 0, Math.Max(0, Width - 12), CaptionHeight);
                TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.Font ?? Font, textBounds,
                    AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }

            using (var borderPen = new Pen(borderColor))
            {
                e.Graphics.DrawRectangle(borderPen, bounds);
            }

            base.OnPaint(e);
        }
    }

    /// <summary>
    /// A docked layout panel.
    /// </summary>
    public class SidePanel : Panel
    {
        public SidePanel()
        {
            Appearance.Changed += (_, _) => Appearance.ApplyTo(this, Parent?.Font ?? DefaultFont);
        }

        public AppearanceObject Appearance { get; } = new();

        public bool AllowResize { get; set; }

        public int BorderThickness { get; set; }
    }

    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Two panels side by side (Horizontal) or stacked, with a splitter between them that the
    /// user can drag unless IsSplitterFixed. SplitterPosition is the size of the fixed panel.
    /// </summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private const int SplitterSize = 6;
        private bool _horizontal = true;
        private int _splitterPosition = 100;
        private SplitFixedPanel _fixedPanel = SplitFixedPanel.Panel1;
        private bool _dragging;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
            Controls.Add(Panel1);
            Controls.Add(Panel2);
        }

        public SplitGroupPanel Panel1 { get; }

        public SplitGroupPanel Panel2 { get; }

        public bool Horizontal
        {
            get => _horizontal;
            set
            {
                _horizontal = value;
                PerformLayout();
            }
        }

        public SplitFixedPanel FixedPanel
        {
            get => _fixedPanel;
            set
            {
                _fixedPanel = value;
                PerformLayout();
            }
        }

        public int SplitterPosition
        {
            get => _splitterPosition;
            set
            {
                _splitterPosition = Math.Max(0, value);
                PerformLayout();
            }
        }

        public bool IsSplitterFixed { get; set; }

        /// <summary>
        /// The splitter's position scales with the control, as DevExpress's does, so its panels
        /// keep their designed share when the form scales.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            _splitterPosition = (int)Math.Round(_splitterPosition * (Horizontal ? factor.Width : factor.Height));
            base.ScaleControl(factor, specified);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private int Length => Horizontal ? DisplayRectangle.Width : DisplayRectangle.Height;

        /// <summary>
        /// Size of Panel1 along the split direction.
        /// </summary>
        private int FirstPanelSize
        {
            get
            {
                var fixedSize = Math.Min(_splitterPosition, Math.Max(0, Length - SplitterSize));
                return FixedPanel == SplitFixedPanel.Panel2 ? Math.Max(0, Length - SplitterSize - fixedSize) : fixedSize;
            }
        }

        private Rectangle SplitterBounds
        {
            get
            {
                var area = DisplayRectangle;
                return Horizontal
                    ? new Rectangle(area.X + FirstPanelSize, area.Y, SplitterSize, area.Height)
                    : new Rectangle(area.X, area.Y + FirstPanelSize, area.Width, SplitterSize);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var area = DisplayRectangle;
            var first = FirstPanelSize;
            var second = Math.Max(0, Length - first - SplitterSize);
            if (Horizontal)
            {
                Panel1.Bounds = new Rectangle(area.X, area.Y, first, area.Height);
                Panel2.Bounds = new Rectangle(area.X + first + SplitterSize, area.Y, second, area.Height);
            }
            else
            {
                Panel1.Bounds = new Rectangle(area.X, area.Y, area.Width, first);
                Panel2.Bounds = new Rectangle(area.X, area.Y + first + SplitterSize, area.Width, second);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragging = !IsSplitterFixed && e.Button == MouseButtons.Left && SplitterBounds.Contains(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (IsSplitterFixed)
            {
                Cursor = Cursors.Default;
                return;
            }

            if (_dragging)
            {
                var first = Horizontal ? e.X - DisplayRectangle.X : e.Y - DisplayRectangle.Y;
                first = Math.Max(0, Math.Min(first, Length - SplitterSize));
                SplitterPosition = FixedPanel == SplitFixedPanel.Panel2 ? Length - SplitterSize - first : first;
            }

            Cursor = _dragging || SplitterBounds.Contains(e.Location)
                ? Horizontal ? Cursors.VSplit : Cursors.HSplit
                : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }
    }

    /// <summary>
    /// A list of items with a check box each. ItemCheck reports the item's new state.
    /// </summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private SelectionMode _selectionMode = SelectionMode.One;

        public CheckedListBoxControl()
        {
            Appearance.Changed += (_, _) => Appearance.ApplyTo(this, Parent?.Font ?? DefaultFont);
        }

        public AppearanceObject Appearance { get; } = new();

        /// <summary>
        /// The WinForms checked list takes only One or None; any multiple mode selects one item.
        /// </summary>
        public new SelectionMode SelectionMode
        {
            get => _selectionMode;
            set
            {
                _selectionMode = value;
                base.SelectionMode = value == SelectionMode.None ? SelectionMode.None : SelectionMode.One;
            }
        }

        public new event global::DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        public object GetItem(int index) => Items[index];

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            ItemCheck?.Invoke(this, new global::DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }
    }

    /// <summary>
    /// A progress bar that shows activity, not an amount.
    /// </summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            Properties = new RepositoryItemMarqueeProgressBar();
        }

        public RepositoryItemMarqueeProgressBar Properties { get; }

        public object EditValue { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }

    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Combo,
        Minus,
        Plus,
        OK,
        Delete,
        Undo,
        Redo,
        Search,
        Clear
    }

    public enum CameraMenuItemVisibility
    {
        Auto,
        Always,
        Never
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        StretchHorizontal,
        StretchVertical,
        Squeeze
    }

    public enum PopupBorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        Style3D
    }

    public enum ProgressViewStyle
    {
        Solid,
        Broken
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    /// <summary>
    /// A button of an editor (drop-down, spin); the stand-in editors draw their own.
    /// </summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        internal ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    /// <summary>
    /// The items of a combo box editor, kept in the WinForms combo box itself.
    /// </summary>
    public class ComboBoxItemCollection : IEnumerable<object>
    {
        private readonly ComboBox.ObjectCollection _items;

        internal ComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            _items = items;
        }

        public int Count => _items.Count;

        public object this[int index]
        {
            get => _items[index];
            set => _items[index] = value;
        }

        public int Add(object item) => _items.Add(item);

        public void Remove(object item) => _items.Remove(item);

        public void Clear() => _items.Clear();

        public IEnumerator<object> GetEnumerator() => _items.Cast<object>().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }

        public CheckState State { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor (its Properties). Every change raises Changed, and the editor
    /// built on a WinForms control applies it.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            Appearance.Changed += (_, _) => OnChanged();
        }

        public event EventHandler Changed;

        public AppearanceObject Appearance { get; } = new();

        public string Name { get; set; }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private char _passwordChar;
        private bool _readOnly;

        public int MaxLength
        {
            get => _maxLength;
            set
            {
                _maxLength = value;
                OnChanged();
            }
        }

        public char PasswordChar
        {
            get => _passwordChar;
            set
            {
                _passwordChar = value;
                OnChanged();
            }
        }

        public bool ReadOnly
        {
            get => _readOnly;
            set
            {
                _readOnly = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Text shown in a grid cell that holds no value.
        /// </summary>
        public string NullText { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private bool _allowFocused = true;

        public bool AllowFocused
        {
            get => _allowFocused;
            set
            {
                _allowFocused = value;
                OnChanged();
            }
        }
    }

    /// <summary>
    /// A text editor with buttons. In a grid column it draws as a button, and MouseDown is raised
    /// when the user presses it.
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public TextEditStyles TextEditStyle { get; set; }

        public EditorButtonCollection Buttons { get; } = new();

        public event MouseEventHandler MouseDown;

        internal void RaiseMouseDown(object sender, MouseEventArgs e) => MouseDown?.Invoke(sender, e);
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        internal RepositoryItemComboBox(ComboBox owner)
        {
            Items = new ComboBoxItemCollection(owner.Items);
        }

        public ComboBoxItemCollection Items { get; }

        public PopupBorderStyles PopupBorderStyle { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public AppearanceObject AppearanceItemSelected { get; } = new();

        public Padding ItemPadding { get; set; }
    }

    public class MaskSettings
    {
        public void Set(string name, object value)
        {
            Values[name] = value;
        }

        internal Dictionary<string, object> Values { get; } = new();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private readonly NumericUpDown _owner;

        internal RepositoryItemSpinEdit(NumericUpDown owner)
        {
            _owner = owner;
        }

        public decimal MinValue
        {
            get => _owner.Minimum;
            set => _owner.Minimum = value;
        }

        public decimal MaxValue
        {
            get => _owner.Maximum;
            set => _owner.Maximum = value;
        }

        public MaskSettings MaskSettings { get; } = new();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode _sizeMode;

        public PictureSizeMode SizeMode
        {
            get => _sizeMode;
            set
            {
                _sizeMode = value;
                OnChanged();
            }
        }

        public BorderStyles BorderStyle { get; set; }

        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    /// <summary>
    /// An activity bar; in a grid column it draws a moving block in the cell.
    /// </summary>
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public ProgressViewStyle ProgressViewStyle { get; set; }

        public Utils.Drawing.ProgressAnimationMode ProgressAnimationMode { get; set; }

        public int MaxHeight { get; set; }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }
}

namespace DevExpress.XtraEditors.CustomEditor
{
    /// <summary>
    /// A control that a grid cell can host. Nothing in the project calls through it.
    /// </summary>
    public interface IAnyControlEdit
    {
    }

    public class AnyControlEditViewInfo
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    // Imported by the views; nothing from it is used.
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraEditors.Container
{
    // Imported by the views; nothing from it is used.
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    // Imported by the views; nothing from it is used.
    internal static class NamespaceMarker
    {
    }
}
