// Stand-in for DevExpress WinForms (not the real library), built on System.Windows.Forms.
// This file: DevExpress.XtraGrid. A GridControl shows its GridView's rows in a WinForms
// DataGridView in virtual mode; the view keeps the columns (bound and unbound), the rows of the
// bound list, the focused row and the events the screens handle.
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The row handle that stands for no row.
        /// </summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly System.Windows.Forms.Timer _marqueeTimer;
        private object _dataSource;
        private BaseView _mainView;

        public GridControl()
        {
            Canvas = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                EnableHeadersVisualStyles = false
            };
            Canvas.CellValueNeeded += (_, e) => e.Value = View?.GetCanvasValue(e.RowIndex, e.ColumnIndex);
            Canvas.CellPainting += (_, e) => View?.PaintCell(e);
            Canvas.CellMouseDown += (_, e) => View?.OnCellMouseDown(e);
            Canvas.ColumnWidthChanged += (_, e) => View?.OnCanvasColumnWidthChanged(e.Column);
            Controls.Add(Canvas);

            _marqueeTimer = new System.Windows.Forms.Timer { Interval = 60 };
            _marqueeTimer.Tick += (_, _) => View?.InvalidateMarqueeColumns();
        }

        internal DataGridView Canvas { get; }

        private GridView View => _mainView as GridView;

        /// <summary>
        /// The rows to show: a list or any sequence of objects; each public property is a field.
        /// </summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (InvokeRequired && IsHandleCreated)
                {
                    Invoke(new Action(() => DataSource = value));
                    return;
                }

                _dataSource = value;
                View?.OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (_mainView == value)
                {
                    return;
                }

                _mainView = value;
                if (value != null && value.GridControl != this)
                {
                    value.GridControl = this;
                }

                View?.OnDataSourceChanged();
            }
        }

        public List<BaseView> ViewCollection { get; } = new();

        public GridLevelTree LevelTree { get; } = new();

        public RepositoryItemCollection RepositoryItems { get; } = new();

        public ControlNavigator EmbeddedNavigator { get; } = new();

        public void RefreshDataSource() => View?.RefreshData();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void SetMarqueeRunning(bool running) => _marqueeTimer.Enabled = running;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _marqueeTimer.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }

        public List<GridLevelNode> Nodes { get; } = new();
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new();
    }

    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class GridColumn
    {
        private string _caption;
        private int _width = 75;
        private bool _visible;
        private int _visibleIndex = -1;

        public GridColumn()
        {
            AppearanceHeader.Changed += (_, _) => View?.OnColumnChanged();
            AppearanceCell.Changed += (_, _) => View?.OnColumnChanged();
        }

        internal GridView View { get; set; }

        public string Name { get; set; }

        public string FieldName { get; set; }

        public string Caption
        {
            get => _caption ?? FieldName;
            set
            {
                _caption = value;
                View?.OnColumnChanged();
            }
        }

        public int Width
        {
            get => _width;
            set
            {
                _width = value;
                View?.OnColumnChanged();
            }
        }

        /// <summary>
        /// Shown columns stand in VisibleIndex order; showing a column puts it last.
        /// </summary>
        public bool Visible
        {
            get => View == null ? _visible : View.VisibleColumns.Contains(this);
            set
            {
                if (View == null)
                {
                    _visible = value;
                    return;
                }

                View.SetColumnVisible(this, value);
            }
        }

        /// <summary>
        /// The position among the shown columns; setting it moves the column there and shifts the
        /// others, -1 hides it.
        /// </summary>
        public int VisibleIndex
        {
            get => View == null ? (_visible ? _visibleIndex : -1) : View.VisibleColumns.IndexOf(this);
            set
            {
                if (View == null)
                {
                    _visibleIndex = value;
                    _visible = value >= 0;
                    return;
                }

                View.SetColumnVisibleIndex(this, value);
            }
        }

        public UnboundColumnType UnboundType { get; set; }

        public RepositoryItem ColumnEdit
        {
            get => _columnEdit;
            set
            {
                _columnEdit = value;
                View?.OnColumnChanged();
            }
        }

        private RepositoryItem _columnEdit;

        public OptionsColumn OptionsColumn { get; } = new();

        public AppearanceObject AppearanceHeader { get; } = new();

        public AppearanceObject AppearanceCell { get; } = new();

        internal bool IsUnbound => UnboundType != UnboundColumnType.Bound;

        /// <summary>
        /// Where a column added to a view goes: visible at the index it was given (or last).
        /// </summary>
        internal int PendingVisibleIndex => _visible ? _visibleIndex : -1;

        internal bool PendingVisible => _visible;

        internal void SetWidthSilently(int width) => _width = width;
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _columns = new();
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public int Count => _columns.Count;

        public GridColumn this[int index] => _columns[index];

        /// <summary>
        /// The column with this field name (or name); null when there is none.
        /// </summary>
        public GridColumn this[string fieldName] =>
            _columns.FirstOrDefault(c => c.FieldName == fieldName) ?? _columns.FirstOrDefault(c => c.Name == fieldName);

        public void Add(GridColumn column)
        {
            _columns.Add(column);
            _view.OnColumnAdded(column);
        }

        public void Clear()
        {
            foreach (var column in _columns)
            {
                column.View = null;
            }

            _columns.Clear();
            _view.OnColumnsCleared();
        }

        public IEnumerator<GridColumn> GetEnumerator() => _columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Auto,
        Always,
        Never
    }

    public enum GridAnimationType
    {
        Default,
        NeverAnimate,
        AnimateAllContent,
        AnimateFocusedItem
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => _gridControl;
            set
            {
                if (_gridControl == value)
                {
                    return;
                }

                _gridControl = value;
                if (value != null && value.MainView == null)
                {
                    value.MainView = this;
                }

                OnGridControlChanged();
            }
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        protected virtual void OnGridControlChanged()
        {
        }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>
    /// Lets a handler paint a cell itself; Handled keeps the grid from painting it.
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column, object cellValue)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public Graphics Graphics { get; }

        public Rectangle Bounds { get; }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object CellValue { get; }

        public bool Handled { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    /// <summary>
    /// Asks for (IsGetData) or hands over (IsSetData) the value of an unbound column in a row.
    /// </summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }

        public int ListSourceRowIndex { get; }

        public object Row { get; }

        public bool IsGetData { get; }

        public bool IsSetData => !IsGetData;

        public object Value { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    [Flags]
    public enum ScrollStyleFlags
    {
        None = 0,
        LiveVertScroll = 1,
        LiveHorzScroll = 2
    }

    public class GridOptionsBehavior
    {
        public bool AutoPopulateColumns { get; set; } = true;

        public DefaultBoolean AllowPixelScrolling { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsView
    {
        public GridAnimationType AnimationType { get; set; }
    }

    public class GridOptionsEditForm
    {
        public int PopupEditFormWidth { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>
    /// Lets a handler pick the editor (RepositoryItem) of one cell.
    /// </summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public RepositoryItem RepositoryItem { get; set; }
    }

    /// <summary>
    /// The rows of the grid's data source as a table. A row handle is the row's position in the
    /// bound list.
    /// </summary>
    public class GridView : BaseView
    {
        private IList _rows = new List<object>();
        private ScrollVisibility _vertScrollVisibility;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        internal List<GridColumn> VisibleColumns { get; } = new();

        public GridOptionsBehavior OptionsBehavior { get; } = new();

        public GridOptionsView OptionsView { get; } = new();

        public GridOptionsEditForm OptionsEditForm { get; } = new();

        public int DetailHeight { get; set; }

        public ScrollStyleFlags ScrollStyle { get; set; }

        public ScrollVisibility VertScrollVisibility
        {
            get => _vertScrollVisibility;
            set
            {
                _vertScrollVisibility = value;
                if (Canvas != null)
                {
                    Canvas.ScrollBars = value == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
                }
            }
        }

        internal int RowCount => _rows.Count;

        /// <summary>
        /// The row the user is on: the current row of the table, else the first row;
        /// GridControl.InvalidRowHandle when there are no rows.
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                var current = Canvas?.CurrentCellAddress.Y ?? -1;
                if (current >= 0 && current < _rows.Count)
                {
                    return current;
                }

                return _rows.Count > 0 ? 0 : GridControl.InvalidRowHandle;
            }
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        private DataGridView Canvas => GridControl?.Canvas;

        private object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : null;

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var column = Columns[fieldName];
            return column != null ? GetRowCellValue(rowHandle, column) : GetFieldValue(GetRow(rowHandle), fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null)
            {
                return null;
            }

            if (!column.IsUnbound)
            {
                return GetFieldValue(row, column.FieldName);
            }

            var e = new CustomColumnDataEventArgs(column, rowHandle, row, null, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        /// <summary>
        /// Writes the value into the row object (or hands it to CustomUnboundColumnData for an
        /// unbound column) and repaints the row.
        /// </summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null)
            {
                return;
            }

            var column = Columns[fieldName];
            if (column != null && column.IsUnbound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rowHandle, row, value, false));
            }
            else
            {
                // A [ReadOnly] property takes the code's value too; only one with no setter cannot.
                var property = row.GetType().GetProperty(fieldName);
                if (property == null || !property.CanWrite)
                {
                    return;
                }

                property.SetValue(row, ConvertTo(value, property.PropertyType));
            }

            if (Canvas != null && rowHandle < Canvas.RowCount)
            {
                Canvas.InvalidateRow(rowHandle);
            }
        }

        /// <summary>
        /// The handle of the first row whose field holds the value, else
        /// GridControl.InvalidRowHandle.
        /// </summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (var i = 0; i < _rows.Count; i++)
            {
                if (Equals(GetRowCellValue(i, fieldName), value))
                {
                    return i;
                }
            }

            return GridControl.InvalidRowHandle;
        }

        /// <summary>
        /// Reads the data source again and repaints.
        /// </summary>
        public void RefreshData()
        {
            var canvas = Canvas;
            if (canvas != null && canvas.InvokeRequired && canvas.IsHandleCreated)
            {
                canvas.Invoke(new Action(RefreshData));
                return;
            }

            _rows = ReadRows(GridControl?.DataSource);
            UpdateRowCount();
            canvas?.Invalidate();
        }

        public override void BeginInit()
        {
        }

        public override void EndInit()
        {
        }

        protected override void OnGridControlChanged()
        {
            if (Canvas != null)
            {
                VertScrollVisibility = _vertScrollVisibility;
            }

            OnDataSourceChanged();
        }

        internal void OnDataSourceChanged()
        {
            var dataSource = GridControl?.DataSource;
            if (OptionsBehavior.AutoPopulateColumns && Columns.Count == 0)
            {
                PopulateColumns(dataSource);
            }

            _rows = ReadRows(dataSource);
            SyncColumns();
            UpdateRowCount();
            Canvas?.Invalidate();
        }

        internal void OnColumnAdded(GridColumn column)
        {
            column.View = this;
            if (column.PendingVisible)
            {
                var index = column.PendingVisibleIndex;
                VisibleColumns.Insert(index < 0 || index > VisibleColumns.Count ? VisibleColumns.Count : index, column);
            }

            SyncColumns();
        }

        internal void OnColumnsCleared()
        {
            VisibleColumns.Clear();
            SyncColumns();
        }

        internal void SetColumnVisible(GridColumn column, bool visible)
        {
            if (visible && !VisibleColumns.Contains(column))
            {
                VisibleColumns.Add(column);
            }
            else if (!visible)
            {
                VisibleColumns.Remove(column);
            }

            SyncColumns();
        }

        internal void SetColumnVisibleIndex(GridColumn column, int index)
        {
            VisibleColumns.Remove(column);
            if (index >= 0)
            {
                VisibleColumns.Insert(Math.Min(index, VisibleColumns.Count), column);
            }

            SyncColumns();
        }

        internal void OnColumnChanged() => SyncColumns();

        internal object GetCanvasValue(int rowIndex, int columnIndex)
        {
            var column = Canvas.Columns[columnIndex].Tag as GridColumn;
            return column == null ? null : GetRowCellValue(rowIndex, column);
        }

        internal void OnCanvasColumnWidthChanged(DataGridViewColumn canvasColumn)
        {
            if (canvasColumn.Tag is GridColumn column)
            {
                column.SetWidthSilently(canvasColumn.Width);
            }
        }

        /// <summary>
        /// A press on a cell makes its row the focused row; on a button column it raises the
        /// button editor's MouseDown.
        /// </summary>
        internal void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            Canvas.CurrentCell = Canvas[e.ColumnIndex, e.RowIndex];
            if (Canvas.Columns[e.ColumnIndex].Tag is not GridColumn column)
            {
                return;
            }

            if (GetCellEditor(e.RowIndex, column) is RepositoryItemButtonEdit button)
            {
                button.RaiseMouseDown(button, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
        }

        internal void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || Canvas.Columns[e.ColumnIndex].Tag is not GridColumn column)
            {
                return;
            }

            var value = GetRowCellValue(e.RowIndex, column);
            var editor = GetCellEditor(e.RowIndex, column);
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            e.PaintBackground(e.CellBounds, selected);

            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, e.RowIndex, column, value);
            CustomDrawCell?.Invoke(this, args);
            if (args.Handled)
            {
                e.Handled = true;
                return;
            }

            var bounds = Rectangle.Inflate(e.CellBounds, -2, -2);
            switch (editor)
            {
                case RepositoryItemButtonEdit:
                    ControlPaint.DrawButton(e.Graphics, bounds, ButtonState.Normal);
                    TextRenderer.DrawText(e.Graphics, "...", Canvas.Font, bounds, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    e.Handled = true;
                    break;
                case RepositoryItemMarqueeProgressBar marquee:
                    PaintMarquee(e.Graphics, bounds, marquee);
                    e.Handled = true;
                    break;
                case RepositoryItemTextEdit textEdit when value == null && textEdit.NullText != null:
                    TextRenderer.DrawText(e.Graphics, textEdit.NullText, Canvas.Font, bounds, SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    e.Handled = true;
                    break;
            }
        }

        internal void InvalidateMarqueeColumns()
        {
            if (Canvas == null)
            {
                return;
            }

            foreach (DataGridViewColumn canvasColumn in Canvas.Columns)
            {
                if (canvasColumn.Tag is GridColumn { ColumnEdit: RepositoryItemMarqueeProgressBar })
                {
                    Canvas.InvalidateColumn(canvasColumn.Index);
                }
            }
        }

        private RepositoryItem GetCellEditor(int rowHandle, GridColumn column)
        {
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, e);
            return e.RepositoryItem;
        }

        private static void PaintMarquee(Graphics graphics, Rectangle bounds, RepositoryItemMarqueeProgressBar marquee)
        {
            var height = marquee.MaxHeight > 0 ? Math.Min(marquee.MaxHeight, bounds.Height) : bounds.Height;
            var bar = new Rectangle(bounds.X, bounds.Y + (bounds.Height - height) / 2, bounds.Width, height);
            var blockWidth = Math.Max(10, bar.Width / 4);
            var travel = Math.Max(1, bar.Width - blockWidth);
            var step = (Environment.TickCount / 15) % (2 * travel);
            // PingPong runs back and forth; otherwise the block starts again from the left.
            var offset = marquee.ProgressAnimationMode == Utils.Drawing.ProgressAnimationMode.PingPong && step > travel
                ? 2 * travel - step
                : step % travel;
            using (var frame = new Pen(SystemColors.ControlDark))
            {
                graphics.DrawRectangle(frame, bar.X, bar.Y, bar.Width - 1, bar.Height - 1);
            }

            graphics.FillRectangle(SystemBrushes.Highlight, bar.X + offset, bar.Y + 1, blockWidth, Math.Max(1, bar.Height - 2));
        }

        private void PopulateColumns(object dataSource)
        {
            var itemType = GetItemType(dataSource);
            if (itemType == null)
            {
                return;
            }

            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(itemType))
            {
                if (!property.IsBrowsable)
                {
                    continue;
                }

                Columns.Add(new GridColumn
                {
                    FieldName = property.Name,
                    Caption = Regex.Replace(property.DisplayName, "(?<=[a-z0-9])(?=[A-Z])", " "),
                    Visible = true,
                    VisibleIndex = Columns.Count
                });
            }
        }

        private static Type GetItemType(object dataSource)
        {
            if (dataSource == null || dataSource is string)
            {
                return null;
            }

            var enumerableType = dataSource.GetType().GetInterfaces()
                .Concat(new[] { dataSource.GetType() })
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (enumerableType != null && enumerableType.GetGenericArguments()[0] != typeof(object))
            {
                return enumerableType.GetGenericArguments()[0];
            }

            return (dataSource as IEnumerable)?.Cast<object>().FirstOrDefault(o => o != null)?.GetType();
        }

        private static IList ReadRows(object dataSource) => dataSource switch
        {
            null => new List<object>(),
            IList list => list,
            IListSource listSource => listSource.GetList(),
            IEnumerable sequence => sequence.Cast<object>().ToList(),
            _ => new List<object> { dataSource }
        };

        private static object GetFieldValue(object row, string fieldName)
        {
            if (row == null || fieldName == null)
            {
                return null;
            }

            return TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }

            var target = Nullable.GetUnderlyingType(type) ?? type;
            return target == typeof(string) ? value.ToString() : Convert.ChangeType(value, target);
        }

        private void UpdateRowCount()
        {
            var canvas = Canvas;
            if (canvas == null)
            {
                return;
            }

            var count = canvas.ColumnCount > 0 ? _rows.Count : 0;
            if (canvas.RowCount != count)
            {
                canvas.RowCount = 0;
                canvas.RowCount = count;
            }
        }

        /// <summary>
        /// Shows the visible columns in their order, with their captions, widths and appearance.
        /// </summary>
        private void SyncColumns()
        {
            var canvas = Canvas;
            if (canvas == null)
            {
                return;
            }

            var current = canvas.Columns.Cast<DataGridViewColumn>().Select(c => c.Tag).ToList();
            if (!current.SequenceEqual(VisibleColumns))
            {
                canvas.RowCount = 0;
                canvas.Columns.Clear();
                foreach (var column in VisibleColumns)
                {
                    canvas.Columns.Add(new DataGridViewTextBoxColumn { Tag = column, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
            }

            foreach (DataGridViewColumn canvasColumn in canvas.Columns)
            {
                var column = (GridColumn)canvasColumn.Tag;
                canvasColumn.HeaderText = column.Caption;
                canvasColumn.FillWeight = Math.Max(1, column.Width);
                canvasColumn.MinimumWidth = 20;
                if (column.AppearanceHeader.Font != null)
                {
                    canvasColumn.HeaderCell.Style.Font = column.AppearanceHeader.Font;
                }

                canvasColumn.HeaderCell.Style.Alignment = column.AppearanceHeader.TextOptions.ToCellAlignment();
                canvasColumn.DefaultCellStyle.Alignment = column.AppearanceCell.TextOptions.ToCellAlignment();
            }

            UpdateRowCount();
            GridControl.SetMarqueeRunning(VisibleColumns.Any(c => c.ColumnEdit is RepositoryItemMarqueeProgressBar));
        }
    }
}
