// Stand-in for DevExpress (DevExpress.XtraGrid.Columns): written from ThirdRails's callers, not from DevExpress's own code.
// A column names a field of the row objects (or is unbound and filled by CustomUnboundColumnData) and says how the
// main view shows and edits it; appearance and sizes beyond width are stored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// DevExpress's FixedStyle also has a Right member for columns pinned to the right edge. This
    /// stub has only None and Left, so ShowColumns can freeze columns on the left side only.
    /// </summary>
    public enum FixedStyle { None, Left }

    public class GridColumn : Component
    {
        internal const int AppendIndex = int.MaxValue;
        private string _fieldName = "", _caption = "";
        private int _visibleIndex = -1, _width = 75;
        private RepositoryItem _columnEdit;
        private ColumnSortOrder _sortOrder;
        private UnboundColumnType _unboundType;
        private Type _unboundDataType;

        public GridColumn() { }

        internal ColumnView View { get; set; }
        internal int GroupIndex { get; set; } = -1;
        internal int SortIndex { get; set; }

        public string Name { get; set; } = "";
        public string FieldName { get => _fieldName; set { _fieldName = value ?? ""; Changed(); } }
        public string Caption { get => _caption; set { _caption = value ?? ""; Changed(); } }
        public string ToolTip { get; set; }
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;
        public RepositoryItem ColumnEdit { get => _columnEdit; set { _columnEdit = value; Changed(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public GridColumn_ImageOptions ImageOptions { get; } = new GridColumn_ImageOptions();
        public GridColumn_OptionsColumn OptionsColumn { get; } = new GridColumn_OptionsColumn();
        public FixedStyle Fixed { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int Width { get => _width; set { _width = value; Changed(); } }

        public bool Visible
        {
            get => _visibleIndex >= 0;
            set { if (value != Visible) { _visibleIndex = value ? AppendIndex : -1; Changed(); } }
        }

        public int VisibleIndex
        {
            get => !Visible ? -1 : View != null ? View.VisibleColumns.IndexOf(this) : _visibleIndex == AppendIndex ? 0 : _visibleIndex;
            set
            {
                if (value < 0 || View == null) { _visibleIndex = value < 0 ? -1 : value; Changed(); return; }
                // Inside a view the column moves to that place and the others shift.
                var order = View.VisibleColumns.Where(c => c != this).ToList();
                order.Insert(Math.Min(value, order.Count), this);
                for (int i = 0; i < order.Count; i++) order[i]._visibleIndex = i;
                Changed();
            }
        }

        internal int VisibleOrder => _visibleIndex;

        public ColumnSortOrder SortOrder
        {
            get => _sortOrder;
            set
            {
                if (value == _sortOrder) return;
                _sortOrder = value;
                // Here an unsorted column keeps SortIndex 0, and each newly sorted column gets one
                // more than the highest index in the view, so the first gets 1. In DevExpress,
                // SortIndex is -1 for an unsorted column and sorted columns count from 0.
                SortIndex = value == ColumnSortOrder.None ? 0 : (View?.Columns.Max(c => c.SortIndex) ?? 0) + 1;
                View?.RefreshData();
            }
        }

        // Unbound columns take their values from CustomUnboundColumnData; naming a data type makes a column unbound.
        public UnboundColumnType UnboundType
        {
            get => _unboundType;
            set { _unboundType = value; if (value == UnboundColumnType.Bound) _unboundDataType = null; Changed(); }
        }

        public Type UnboundDataType
        {
            get => _unboundDataType ?? typeof(void);
            set
            {
                _unboundDataType = value == typeof(void) ? null : value;
                if (_unboundDataType != null && _unboundType == UnboundColumnType.Bound) _unboundType = UnboundColumnType.Object;
                Changed();
            }
        }

        internal bool IsUnbound => _unboundType != UnboundColumnType.Bound;
        internal string DisplayCaption => string.IsNullOrEmpty(_caption) ? _fieldName : _caption;

        // Groups the view's rows by this column (group values come first in the order).
        public void Group()
        {
            if (View == null) return;
            GroupIndex = View.Columns.Max(c => c.GroupIndex) + 1;
            View.RefreshData();
        }

        private void Changed() => View?.OnColumnsChanged();
    }

    public class TileViewColumn : GridColumn { }

    public class GridColumn_ImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class GridColumn_OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view) { _view = view; }

        /// <summary>
        /// Add and Clear hide List's methods, so they run only through a GridColumnCollection
        /// reference. Calls through List or IList, and Insert, Remove and the indexer setter, do
        /// not set View or notify the view. In DevExpress, every column that enters the collection
        /// is attached.
        /// </summary>
        public new GridColumn Add(GridColumn column)
        {
            Attach(column);
            base.Add(column);
            _view.OnColumnsChanged();
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns) Attach(column);
            base.AddRange(columns);
            _view.OnColumnsChanged();
        }

        public GridColumn AddVisible(string fieldName, string caption) =>
            Add(new GridColumn { FieldName = fieldName, Caption = caption, Visible = true });

        public new void Clear()
        {
            foreach (var column in this) column.View = null;
            base.Clear();
            _view.OnColumnsChanged();
        }

        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        private void Attach(GridColumn column)
        {
            column.View = _view;
            if (string.IsNullOrEmpty(column.Name)) column.Name = "col" + column.FieldName;
        }
    }
}
