// Stand-in for DevExpress WinForms (not the real library), built on System.Windows.Forms.
// This file: DevExpress.XtraCharts, only the pie chart the project draws. ChartControl paints its
// titles, the pie of each series' points (one slice per point, sized by its first value) with
// labels, and a legend; CalcHitInfo finds the slice under a point.
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType
    {
        Pie
    }

    public enum PieSeriesLabelPosition
    {
        Inside,
        Outside
    }

    public enum LegendMarkerMode
    {
        Marker,
        CheckBox,
        CheckBoxAndMarker,
        None
    }

    public class SeriesPoint
    {
        private double[] _values;
        private Color _color = Color.Empty;

        public SeriesPoint(string argument, params double[] values)
        {
            Argument = argument;
            _values = values;
        }

        internal Series Series { get; set; }

        public string Argument { get; }

        public double[] Values
        {
            get => _values;
            set
            {
                _values = value;
                Series?.OnChanged();
            }
        }

        public Color Color
        {
            get => _color;
            set
            {
                _color = value;
                Series?.OnChanged();
            }
        }

        public object Tag { get; set; }

        internal double Value => _values != null && _values.Length > 0 ? _values[0] : 0d;
    }

    public class SeriesPointCollection : IEnumerable<SeriesPoint>
    {
        private readonly List<SeriesPoint> _points = new();
        private readonly Series _series;

        internal SeriesPointCollection(Series series)
        {
            _series = series;
        }

        public int Count => _points.Count;

        public SeriesPoint this[int index] => _points[index];

        public int Add(SeriesPoint point)
        {
            point.Series = _series;
            _points.Add(point);
            _series.OnChanged();
            return _points.Count - 1;
        }

        public void Clear()
        {
            _points.Clear();
            _series.OnChanged();
        }

        public IEnumerator<SeriesPoint> GetEnumerator() => _points.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SeriesLabelBase
    {
        internal Series Series { get; set; }

        public Font Font { get; set; }

        /// <summary>
        /// The label text: {A} is the argument, {V} the value, {V:F0} the value in that format.
        /// </summary>
        public string TextPattern { get; set; }
    }

    public class PieSeriesLabel : SeriesLabelBase
    {
        public PieSeriesLabelPosition Position { get; set; }
    }

    public class ValueDataMemberCollection : List<string>
    {
        public void AddRange(params string[] members) => base.AddRange(members);
    }

    public class Series
    {
        public Series(string name, ViewType viewType)
        {
            Name = name;
            ViewType = viewType;
            Points = new SeriesPointCollection(this);
            Label = new PieSeriesLabel { Series = this };
        }

        internal ChartControl Chart { get; set; }

        public string Name { get; }

        public ViewType ViewType { get; }

        public SeriesPointCollection Points { get; }

        public SeriesLabelBase Label { get; }

        public string ArgumentDataMember { get; set; }

        public ValueDataMemberCollection ValueDataMembers { get; } = new();

        internal void OnChanged() => Chart?.Invalidate();
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly List<Series> _series = new();
        private readonly ChartControl _chart;

        internal SeriesCollection(ChartControl chart)
        {
            _chart = chart;
        }

        public int Count => _series.Count;

        public Series this[int index] => _series[index];

        public int Add(Series series)
        {
            series.Chart = _chart;
            _series.Add(series);
            _chart.Invalidate();
            return _series.Count - 1;
        }

        public IEnumerator<Series> GetEnumerator() => _series.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ChartTitle
    {
        public string Text { get; set; }

        public Font Font { get; set; }
    }

    public class ChartTitleCollection : List<ChartTitle>
    {
    }

    public class Legend
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;

        public LegendMarkerMode MarkerMode { get; set; }

        public int LegendID { get; set; }
    }

    public class BorderOptions
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public class ChartHitInfo
    {
        internal ChartHitInfo(SeriesPoint seriesPoint)
        {
            SeriesPoint = seriesPoint;
        }

        public SeriesPoint SeriesPoint { get; }

        public bool InSeriesPoint => SeriesPoint != null;
    }

    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);

    public class HotTrackEventArgs : EventArgs
    {
        public HotTrackEventArgs(ChartHitInfo hitInfo)
        {
            HitInfo = hitInfo;
        }

        public ChartHitInfo HitInfo { get; }
    }

    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);

    /// <summary>
    /// Lets a handler change the label text of a point before it is drawn.
    /// </summary>
    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        public CustomDrawSeriesPointEventArgs(Series series, SeriesPoint seriesPoint, string labelText)
        {
            Series = series;
            SeriesPoint = seriesPoint;
            LabelText = labelText;
        }

        public Series Series { get; }

        public SeriesPoint SeriesPoint { get; }

        public string LabelText { get; set; }
    }

    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] Palette =
        {
            Color.FromArgb(93, 151, 147), Color.FromArgb(148, 54, 155), Color.FromArgb(230, 145, 56),
            Color.FromArgb(76, 114, 176), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89)
        };

        private readonly List<(SeriesPoint Point, RectangleF Pie, float Start, float Sweep)> _slices = new();

        public ChartControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            Series = new SeriesCollection(this);
        }

        public SeriesCollection Series { get; }

        public ChartTitleCollection Titles { get; } = new();

        public Legend Legend { get; } = new();

        public BorderOptions BorderOptions { get; } = new();

        public event HotTrackEventHandler ObjectHotTracked;

        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;

        /// <summary>
        /// What lies under the point: the slice's series point, or none.
        /// </summary>
        public ChartHitInfo CalcHitInfo(Point point)
        {
            foreach (var slice in _slices)
            {
                var center = new PointF(slice.Pie.X + slice.Pie.Width / 2, slice.Pie.Y + slice.Pie.Height / 2);
                var dx = point.X - center.X;
                var dy = point.Y - center.Y;
                var radius = slice.Pie.Width / 2;
                if (dx * dx + dy * dy > radius * radius)
                {
                    continue;
                }

                var angle = (float)(Math.Atan2(dy, dx) * 180 / Math.PI);
                var fromStart = ((angle - slice.Start) % 360 + 360) % 360;
                if (fromStart <= slice.Sweep)
                {
                    return new ChartHitInfo(slice.Point);
                }
            }

            return new ChartHitInfo(null);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ObjectHotTracked?.Invoke(this, new HotTrackEventArgs(CalcHitInfo(e.Location)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            _slices.Clear();
            var area = new Rectangle(4, 4, Math.Max(0, Width - 8), Math.Max(0, Height - 8));

            foreach (var title in Titles)
            {
                var font = title.Font ?? Font;
                var size = TextRenderer.MeasureText(graphics, title.Text ?? string.Empty, font);
                TextRenderer.DrawText(graphics, title.Text, font, new Rectangle(area.X, area.Y, area.Width, size.Height),
                    ForeColor, TextFormatFlags.HorizontalCenter);
                area = new Rectangle(area.X, area.Y + size.Height + 4, area.Width, Math.Max(0, area.Height - size.Height - 4));
            }

            var points = Series.SelectMany(s => s.Points.Select(p => (Series: s, Point: p))).ToList();
            if (Legend.Visibility == DefaultBoolean.True && points.Count > 0)
            {
                area = DrawLegend(graphics, area, points.Select(p => p.Point).ToList());
            }

            foreach (var series in Series)
            {
                DrawPie(graphics, area, series);
            }

            if (BorderOptions.Visibility == DefaultBoolean.True)
            {
                graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            }
        }

        private Rectangle DrawLegend(Graphics graphics, Rectangle area, List<SeriesPoint> points)
        {
            var lineHeight = Font.Height + 4;
            var width = points.Max(p => TextRenderer.MeasureText(graphics, p.Argument ?? string.Empty, Font).Width) + lineHeight + 8;
            var x = area.Right - width;
            var y = area.Y + Math.Max(0, (area.Height - points.Count * lineHeight) / 2);
            for (var i = 0; i < points.Count; i++)
            {
                using (var brush = new SolidBrush(GetColor(points[i], i)))
                {
                    graphics.FillRectangle(brush, x, y + 2, lineHeight - 6, lineHeight - 6);
                }

                TextRenderer.DrawText(graphics, points[i].Argument, Font, new Point(x + lineHeight, y), ForeColor);
                y += lineHeight;
            }

            return new Rectangle(area.X, area.Y, Math.Max(0, area.Width - width - 8), area.Height);
        }

        private void DrawPie(Graphics graphics, Rectangle area, Series series)
        {
            var total = series.Points.Sum(p => Math.Max(0d, p.Value));
            var label = series.Label as PieSeriesLabel;
            var outside = label?.Position == PieSeriesLabelPosition.Outside;
            // Outside labels need room around the pie.
            var margin = outside ? Math.Min(area.Width, area.Height) / 5 : 0;
            var diameter = Math.Max(1, Math.Min(area.Width, area.Height) - 2 * margin);
            var pie = new RectangleF(area.X + (area.Width - diameter) / 2f, area.Y + (area.Height - diameter) / 2f, diameter, diameter);
            var start = -90f;
            for (var i = 0; i < series.Points.Count; i++)
            {
                var point = series.Points[i];
                var sweep = total > 0 ? (float)(Math.Max(0d, point.Value) / total * 360) : 0f;
                if (sweep > 0)
                {
                    using (var brush = new SolidBrush(GetColor(point, i)))
                    {
                        graphics.FillPie(brush, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                    }

                    _slices.Add((point, pie, start, sweep));
                    DrawLabel(graphics, series, point, label, pie, start + sweep / 2, outside);
                }

                start += sweep;
            }
        }

        private void DrawLabel(Graphics graphics, Series series, SeriesPoint point, SeriesLabelBase label, RectangleF pie, float angle, bool outside)
        {
            var args = new CustomDrawSeriesPointEventArgs(series, point, FormatLabel(label?.TextPattern, point));
            CustomDrawSeriesPoint?.Invoke(this, args);
            if (string.IsNullOrEmpty(args.LabelText))
            {
                return;
            }

            var font = label?.Font ?? Font;
            var radius = pie.Width / 2 * (outside ? 1.15f : 0.6f);
            var radians = angle * Math.PI / 180;
            var center = new PointF(pie.X + pie.Width / 2 + (float)(Math.Cos(radians) * radius),
                pie.Y + pie.Height / 2 + (float)(Math.Sin(radians) * radius));
            var size = TextRenderer.MeasureText(graphics, args.LabelText, font);
            var x = outside && Math.Cos(radians) < 0 ? center.X - size.Width : outside ? center.X : center.X - size.Width / 2f;
            TextRenderer.DrawText(graphics, args.LabelText, font, new Point((int)x, (int)(center.Y - size.Height / 2f)),
                outside ? ForeColor : Color.White);
        }

        private static string FormatLabel(string pattern, SeriesPoint point)
        {
            return Regex.Replace(pattern ?? "{V}", @"\{(A|V)(?::([^}]*))?\}", match => match.Groups[1].Value == "A"
                ? point.Argument
                : point.Value.ToString(match.Groups[2].Success ? match.Groups[2].Value : "G", CultureInfo.CurrentCulture));
        }

        private static Color GetColor(SeriesPoint point, int index) =>
            point.Color.IsEmpty ? Palette[index % Palette.Length] : point.Color;
    }
}
