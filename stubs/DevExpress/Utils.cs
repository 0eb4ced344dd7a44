// Stand-in for DevExpress WinForms (not the real library): a small replacement built on plain
// System.Windows.Forms that holds only the types and members that PB_Components and MideVio use.
// This file: DevExpress.Utils (appearances, tool tips, enums), DevExpress.Utils.Drawing,
// DevExpress.Data and the namespaces that are imported but from which nothing is used.
using System.ComponentModel;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum ToolTipIconType
    {
        None,
        Application,
        Asterisk,
        Error,
        Exclamation,
        Hand,
        Information,
        Question,
        Warning,
        WindowsLogo
    }

    /// <summary>
    /// Which of the appearance's values apply. The values apply as soon as they are set, so these
    /// flags only hold what the designer writes.
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        private HorzAlignment _hAlignment;

        internal event EventHandler Changed;

        public HorzAlignment HAlignment
        {
            get => _hAlignment;
            set
            {
                _hAlignment = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        internal DataGridViewContentAlignment ToCellAlignment() => HAlignment switch
        {
            HorzAlignment.Center => DataGridViewContentAlignment.MiddleCenter,
            HorzAlignment.Far => DataGridViewContentAlignment.MiddleRight,
            _ => DataGridViewContentAlignment.MiddleLeft
        };
    }

    /// <summary>
    /// Colours and font of a control or of one of its parts. The owner listens to Changed and
    /// applies the values to the WinForms control it is built on.
    /// </summary>
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Color _borderColor = Color.Empty;
        private Font _font;
        private FontStyle _fontStyleDelta = FontStyle.Regular;

        public AppearanceObject()
        {
            TextOptions.Changed += (_, _) => OnChanged();
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new();

        public TextOptions TextOptions { get; } = new();

        public Color BackColor
        {
            get => _backColor;
            set
            {
                _backColor = value;
                OnChanged();
            }
        }

        public Color ForeColor
        {
            get => _foreColor;
            set
            {
                _foreColor = value;
                OnChanged();
            }
        }

        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                OnChanged();
            }
        }

        public Font Font
        {
            get => _font;
            set
            {
                _font = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Styles added to the font, e.g. Underline on top of a regular font; Regular takes them
        /// away again.
        /// </summary>
        public FontStyle FontStyleDelta
        {
            get => _fontStyleDelta;
            set
            {
                _fontStyleDelta = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The font to show: Font (or the fallback when no font is set) with FontStyleDelta added;
        /// null when neither a font nor a style delta was set.
        /// </summary>
        internal Font GetFont(Font fallback)
        {
            if (_fontStyleDelta == FontStyle.Regular)
            {
                return _font;
            }

            var baseFont = _font ?? fallback;
            return baseFont == null ? null : new Font(baseFont, baseFont.Style | _fontStyleDelta);
        }

        /// <summary>
        /// Puts the set colours and font on the control; unset values leave the control's own.
        /// </summary>
        internal void ApplyTo(Control control, Font fallbackFont)
        {
            if (!_backColor.IsEmpty)
            {
                control.BackColor = _backColor;
            }

            if (!_foreColor.IsEmpty)
            {
                control.ForeColor = _foreColor;
            }

            var font = GetFont(fallbackFont);
            if (font != null)
            {
                control.Font = font;
            }
        }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Shows the tool tip text of a control while the mouse rests on it. One WinForms ToolTip per
    /// control, so each control keeps its own title and icon.
    /// </summary>
    internal sealed class ControlToolTip
    {
        private readonly Control _owner;
        private ToolTip _toolTip;
        private string _text;
        private string _title;
        private ToolTipIconType _iconType;

        public ControlToolTip(Control owner)
        {
            _owner = owner;
            _owner.Disposed += (_, _) => _toolTip?.Dispose();
        }

        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                Update();
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                Update();
            }
        }

        public ToolTipIconType IconType
        {
            get => _iconType;
            set
            {
                _iconType = value;
                Update();
            }
        }

        private void Update()
        {
            _toolTip ??= new ToolTip();
            _toolTip.ToolTipTitle = _title ?? string.Empty;
            _toolTip.ToolTipIcon = _iconType switch
            {
                ToolTipIconType.Information or ToolTipIconType.Asterisk => ToolTipIcon.Info,
                ToolTipIconType.Warning or ToolTipIconType.Exclamation => ToolTipIcon.Warning,
                ToolTipIconType.Error or ToolTipIconType.Hand => ToolTipIcon.Error,
                _ => ToolTipIcon.None
            };
            _toolTip.SetToolTip(_owner, _text);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>
    /// The drawing surface handed to custom editors.
    /// </summary>
    public class GraphicsCache
    {
        internal GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        internal Graphics Graphics { get; }
    }

    public enum ProgressAnimationMode
    {
        Default,
        Cycle,
        PingPong
    }
}

namespace DevExpress.Utils.Svg
{
    // Imported by the views; nothing from it is used.
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Utils.Extensions
{
    // Imported by the views and presenters; nothing from it is used.
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Skins
{
    // Imported by the views; nothing from it is used.
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// The value type of a grid column that gets its values from CustomUnboundColumnData.
    /// </summary>
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}
