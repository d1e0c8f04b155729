// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base): written from ThirdRails's callers, not from DevExpress's own code.
// A view reads its grid's DataSource (any list, BindingList, ObservableCollection, BindingSource or DataTable) into rows:
// a row handle is the row's place in the filtered and sorted order, GetDataSourceRowIndex its place in the list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Rows come from the grid's data source and are filtered by the find text, then sorted by
    /// group columns and sort columns; unlike DevExpress, where grouping makes group rows with
    /// negative handles, grouping here only sorts, so RowCount and DataRowCount are equal and every
    /// non-negative handle below RowCount names a data row.
    /// </summary>
    public enum ScrollVisibility { Auto, Never, Always }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        private int _lockCount;

        protected BaseView() { DataController = new BaseView_DataController(this); }

        public string Name { get; set; } = "";
        public BaseView_DataController DataController { get; }

        public GridControl GridControl
        {
            get => _gridControl;
            set { if (_gridControl != value) { _gridControl = value; OnDataSourceChanged(); } }
        }

        public virtual object GetRow(int rowHandle) => null;
        public virtual void RefreshData() { }

        // The control that shows the view inside its GridControl.
        internal abstract Control ViewControl { get; }
        internal virtual void OnDataSourceChanged() { }
        internal virtual IList GetVisibleRows() => new List<object>();

        internal bool IsLocked => _lockCount > 0 || (_gridControl?.IsLocked ?? false);
        internal void Lock() => _lockCount++;
        internal void Unlock() { if (_lockCount > 0) _lockCount--; OnUnlocked(); }
        internal virtual void OnUnlocked() { }

        void ISupportInitialize.BeginInit() => Lock();
        void ISupportInitialize.EndInit() => Unlock();
    }

    public class BaseView_DataController
    {
        private readonly BaseView _view;
        internal BaseView_DataController(BaseView view) { _view = view; }

        public IList GetAllFilteredAndSortedRows() => _view.GetVisibleRows();
    }

    public abstract class ColumnView : BaseView
    {
        private IList _list;
        private PropertyDescriptorCollection _properties;
        private readonly List<int> _rows = new List<int>();
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private bool _needsBind, _rowsDirty, _columnsDirty;
        private string _findText = "";
        private object _editedRow;

        protected ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public object DataSource => GridControl?.DataSource;
        public virtual int RowCount => _rows.Count;
        public int DataRowCount => _rows.Count;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowObjectEventHandler RowUpdated;
        public event EventHandler RowCountChanged;

        internal List<GridColumn> VisibleColumns =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleOrder).ThenBy(c => Columns.IndexOf(c)).ToList();

        internal IList List => _list;
        internal string FindText { get => _findText; set { _findText = value ?? ""; RefreshData(); } }

        public override object GetRow(int rowHandle) => IsDataRow(rowHandle) ? _list[_rows[rowHandle]] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : GridControl.InvalidRowHandle;

        public int GetRowHandle(int dataSourceIndex)
        {
            int handle = _rows.IndexOf(dataSourceIndex);
            return handle >= 0 ? handle : GridControl.InvalidRowHandle;
        }

        public virtual int FocusedRowHandle
        {
            get => _focusedRowHandle;
            set => SetFocusedRowHandle(value, true);
        }

        internal void SetFocusedRowHandle(int handle, bool moveControl)
        {
            if (handle != GridControl.NewItemRowHandle && (handle < 0 || handle >= _rows.Count))
                handle = _rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(handle, _rows.Count - 1));
            int previous = _focusedRowHandle;
            if (previous != handle) { CloseEditor(); CommitRow(); }
            _focusedRowHandle = handle;
            if (moveControl) ShowFocusedRow();
            if (previous == handle) return;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle));
            FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs());
        }

        public override void RefreshData() => RefreshData(-1);

        // Rebuilds the rows; the focus stays on its row object, or moves to the list row named.
        private void RefreshData(int focusListIndex)
        {
            if (IsLocked) { _rowsDirty = true; return; }
            _rowsDirty = false;
            object focused = focusListIndex >= 0 ? _list[focusListIndex] : GetFocusedRow();
            int oldCount = _rows.Count;
            BuildRows();
            ShowRows();
            int handle = focusListIndex < 0 && _focusedRowHandle == GridControl.NewItemRowHandle ? _focusedRowHandle : IndexOfRow(focused);
            SetFocusedRowHandle(handle >= 0 || handle == GridControl.NewItemRowHandle ? handle : Math.Max(0, _focusedRowHandle), true);
            if (oldCount != _rows.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override IList GetVisibleRows() => _rows.Where(i => i < _list.Count).Select(i => _list[i]).ToList();

        internal override void OnDataSourceChanged()
        {
            if (IsLocked) { _needsBind = true; return; }
            _needsBind = false;
            if (_list is IBindingList bindingList) bindingList.ListChanged -= OnListChanged;
            if (_list is INotifyCollectionChanged observable) observable.CollectionChanged -= OnCollectionChanged;
            object source = GridControl?.MainView == this ? DataSource : null;
            _list = source == null ? null : ListBindingHelper.GetList(source) as IList
                ?? (ListBindingHelper.GetList(source) is IEnumerable items ? items.Cast<object>().ToList() : null);
            _properties = _list == null ? null : ListBindingHelper.GetListItemProperties(_list);
            if (_list is IBindingList newBindingList) newBindingList.ListChanged += OnListChanged;
            else if (_list is INotifyCollectionChanged newObservable) newObservable.CollectionChanged += OnCollectionChanged;
            if (Columns.Count == 0 && AutoPopulate && _properties != null)
                Columns.AddRange(_properties.Cast<PropertyDescriptor>().Where(p => p.IsBrowsable)
                    .Select((p, i) => new GridColumn { FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = i }).ToArray());
            OnColumnsChanged();
            RefreshData();
        }

        internal virtual bool AutoPopulate => true;

        internal override void OnUnlocked()
        {
            if (IsLocked) return;
            if (_needsBind) OnDataSourceChanged();
            else
            {
                if (_columnsDirty) OnColumnsChanged();
                if (_rowsDirty) RefreshData();
            }
        }

        internal void OnColumnsChanged()
        {
            if (IsLocked) { _columnsDirty = true; return; }
            _columnsDirty = false;
            ShowColumns();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) => OnSourceChanged(e.ListChangedType);
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => OnSourceChanged(ListChangedType.Reset);

        private void OnSourceChanged(ListChangedType change)
        {
            Control control = ViewControl;
            if (control.InvokeRequired) { control.BeginInvoke((Action)(() => OnSourceChanged(change))); return; }
            if (change == ListChangedType.ItemChanged) { control.Invalidate(); return; }
            if (change == ListChangedType.Reset || change >= ListChangedType.PropertyDescriptorAdded)
            {
                // A BindingSource may have been handed another list: its items' properties are read again.
                _properties = ListBindingHelper.GetListItemProperties(_list);
                OnColumnsChanged();
            }
            RefreshData();
        }

        // Shows the rows, columns and focus on the view's control.
        internal abstract void ShowRows();
        internal abstract void ShowColumns();
        internal abstract void ShowFocusedRow();

        private void BuildRows()
        {
            _rows.Clear();
            if (_list == null) return;
            List<GridColumn> visible = _findText.Length > 0 ? VisibleColumns : null;
            for (int i = 0; i < _list.Count; i++)
                if (visible == null || visible.Any(c => GetDisplayText(c, GetListValue(i, c), c.ColumnEdit).IndexOf(_findText, StringComparison.CurrentCultureIgnoreCase) >= 0))
                    _rows.Add(i);
            var order = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex)
                .Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != Data.ColumnSortOrder.None).OrderBy(c => c.SortIndex)).ToList();
            if (order.Count == 0) return;
            var sorted = _rows.OrderBy(i => i, Comparer<int>.Create((a, b) =>
            {
                foreach (var column in order)
                {
                    int result = CompareValues(GetListValue(a, column), GetListValue(b, column));
                    if (result != 0) return column.SortOrder == Data.ColumnSortOrder.Descending ? -result : result;
                }
                return a.CompareTo(b);
            })).ToList();
            _rows.Clear();
            _rows.AddRange(sorted);
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        private int IndexOfRow(object row)
        {
            if (row == null) return -1;
            for (int i = 0; i < _rows.Count; i++)
            {
                object candidate = _list[_rows[i]];
                if (ReferenceEquals(candidate, row) || (candidate is DataRowView a && row is DataRowView b && a.Row == b.Row)) return i;
            }
            return -1;
        }

        // A list without change events may have shrunk since the rows were read: its missing rows are no rows.
        internal bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count && _rows[rowHandle] < (_list?.Count ?? 0);

        internal object GetRowCellValue(int rowHandle, GridColumn column) =>
            IsDataRow(rowHandle) ? GetListValue(_rows[rowHandle], column) : null;

        internal object GetListValue(int listIndex, GridColumn column)
        {
            object row = _list[listIndex];
            if (column.IsUnbound)
            {
                var e = new CustomColumnDataEventArgs(column, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            object value = row;
            foreach (string part in column.FieldName.Split('.'))
            {
                PropertyDescriptor property = FindProperty(value, part);
                if (property == null) return null;
                value = property.GetValue(value);
            }
            return value;
        }

        internal Type GetColumnType(GridColumn column)
        {
            if (column.IsUnbound) return column.UnboundDataType == typeof(void) ? typeof(object) : column.UnboundDataType;
            PropertyDescriptor property = column.FieldName.Contains(".") ? null : _properties?.Find(column.FieldName, true);
            return property?.PropertyType ?? typeof(object);
        }

        private PropertyDescriptor FindProperty(object component, string name)
        {
            if (component == null) return null;
            PropertyDescriptor property = _properties?.Find(name, false);
            if (property != null && (component is ICustomTypeDescriptor || property.ComponentType.IsInstanceOfType(component))) return property;
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(component);
            return properties.Find(name, false) ?? properties.Find(name, true);
        }

        // Writes an edited value back into the row object (or through CustomUnboundColumnData), then tells the callers.
        internal void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsDataRow(rowHandle)) return;
            int listIndex = _rows[rowHandle];
            object row = _list[listIndex];
            if (column.IsUnbound)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, row, value, false));
            else
            {
                string[] path = column.FieldName.Split('.');
                object target = row;
                for (int i = 0; i < path.Length - 1 && target != null; i++) target = FindProperty(target, path[i])?.GetValue(target);
                PropertyDescriptor property = FindProperty(target, path[path.Length - 1]);
                if (property == null || property.IsReadOnly) return;
                try { property.SetValue(target, ConvertValue(value, property.PropertyType)); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is NotSupportedException || ex is OverflowException) { return; }
                if (row is DataRowView view && view.IsEdit) view.EndEdit();
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column));
            if (_editedRow != null && !ReferenceEquals(_editedRow, row)) CommitRow();
            _editedRow = row;
            ViewControl.Invalidate();
        }

        // A row whose cells were edited is updated (RowUpdated) when the focus leaves it or the caller posts it.
        internal bool CommitRow()
        {
            object row = _editedRow;
            _editedRow = null;
            if (row != null) RowUpdated?.Invoke(this, new RowObjectEventArgs(row));
            return true;
        }

        internal static object ConvertValue(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string empty && empty.Length == 0 && target != typeof(string)))
                return type == typeof(object) || !type.IsValueType || target != type ? (type == typeof(DBNull) ? DBNull.Value : null) : Activator.CreateInstance(type);
            if (target.IsInstanceOfType(value)) return value;
            if (value is string text)
            {
                TypeConverter converter = TypeDescriptor.GetConverter(target);
                if (converter.CanConvertFrom(typeof(string))) return converter.ConvertFromString(null, CultureInfo.CurrentCulture, text);
            }
            if (target.IsEnum) return Enum.ToObject(target, value);
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        // Adds a row to the list (the list's own AddNew where it has one) and returns its handle.
        internal int AddNewRow()
        {
            if (_list == null || _list.IsFixedSize || _list.IsReadOnly) return GridControl.InvalidRowHandle;
            int index;
            if (_list is IBindingList bindingList && bindingList.AllowNew)
            {
                bindingList.ListChanged -= OnListChanged;
                try
                {
                    object added = bindingList.AddNew();
                    index = _list.IndexOf(added);
                    (added as IEditableObject)?.EndEdit();
                    (_list as ICancelAddNew)?.EndNew(index);
                }
                finally { bindingList.ListChanged += OnListChanged; }
            }
            else
            {
                Type type = ListBindingHelper.GetListItemType(_list);
                if (type == null || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return GridControl.InvalidRowHandle;
                index = _list.Add(Activator.CreateInstance(type));
            }
            RefreshData(index);
            int handle = GetRowHandle(index);
            OnNewRowAdded(handle);
            return handle;
        }

        internal virtual void OnNewRowAdded(int rowHandle) { }
        // An editor still open over the row is closed with its value before the focus leaves the row.
        internal virtual void CloseEditor() { }

        internal void RemoveRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle) || _list.IsFixedSize || _list.IsReadOnly) return;
            _list.RemoveAt(_rows[rowHandle]);
            RefreshData();
        }

        internal void SetFindText(string text) => FindText = text;

        internal string GetDisplayText(GridColumn column, object value, RepositoryItem editor)
        {
            string text = FormatValue(column, value, editor);
            if (CustomColumnDisplayText == null) return text;
            var e = new CustomColumnDisplayTextEventArgs(column, value, text);
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        internal string GetRowDisplayText(int rowHandle, GridColumn column) =>
            IsDataRow(rowHandle) ? GetDisplayText(column, GetRowCellValue(rowHandle, column), EditorOf(rowHandle, column)) : "";

        // The editor of a cell (a grid view may choose one per row).
        internal virtual RepositoryItem EditorOf(int rowHandle, GridColumn column) => column.ColumnEdit;

        private static string FormatValue(GridColumn column, object value, RepositoryItem editor)
        {
            if (value == null || value is DBNull || value is Image || value is Utils.Svg.SvgImage) return "";
            bool columnFormat = column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString);
            try { return !columnFormat && editor != null ? editor.GetDisplayText(value) : column.DisplayFormat.Format(value); }
            catch (FormatException) { return value.ToString(); }
        }

        // Prints the visible columns of the shown rows as a plain table.
        public void ShowPrintPreview()
        {
            // DevExpress previews through its own printing library and prints the grid with its
            // appearance; this stub prints only captions and display texts, in equal-width
            // columns, with no colors or borders.
            var columns = VisibleColumns;
            int next = 0;
            var document = new PrintDocument { DocumentName = Name };
            document.BeginPrint += (s, e) => next = 0;
            document.PrintPage += (s, e) =>
            {
                var font = SystemFonts.DefaultFont;
                float lineHeight = font.GetHeight(e.Graphics) + 4, y = e.MarginBounds.Top;
                float width = columns.Count == 0 ? 0 : e.MarginBounds.Width / (float)columns.Count;
                Action<Func<GridColumn, string>, Font> line = (text, lineFont) =>
                {
                    for (int c = 0; c < columns.Count; c++)
                        e.Graphics.DrawString(text(columns[c]), lineFont, Brushes.Black, new RectangleF(e.MarginBounds.Left + c * width, y, width, lineHeight));
                    y += lineHeight;
                };
                using (var bold = new Font(font, FontStyle.Bold)) line(c => c.DisplayCaption, bold);
                while (next < DataRowCount && y + lineHeight <= e.MarginBounds.Bottom)
                {
                    int handle = next++;
                    line(c => GetRowDisplayText(handle, c), font);
                }
                e.HasMorePages = next < DataRowCount;
            };
            using (var dialog = new PrintPreviewDialog { Document = document }) dialog.ShowDialog(GridControl?.FindForm());
        }
    }

    /// <summary>
    /// Unlike DevExpress, whose arguments also carry the cell's new Value, these arguments give
    /// only the row handle and the column.
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, object row, object value, bool isGetData)
        { Column = column; Row = row; Value = value; IsGetData = isGetData; }
        public GridColumn Column { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
        { Column = column; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        private readonly Action _defaultDraw;

        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, string displayText, Action defaultDraw)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; DisplayText = displayText; _defaultDraw = defaultDraw; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public string DisplayText { get; set; }
        public Graphics Graphics => Cache.Graphics;

        public void DefaultDraw() { _defaultDraw?.Invoke(); Handled = true; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// Empty in this stub, while DevExpress's arguments give the focused row object and its handle.
    /// </summary>
    public class FocusedRowObjectChangedEventArgs : EventArgs { }

    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(object row) { Row = row; }
        public object Row { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
}
