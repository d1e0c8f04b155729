// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid and its menus, hit info, drawing and customization types):
// written from ThirdRails's callers, not from DevExpress's own code. Options that the DataGridView can show are applied;
// the others are stored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMenuType { User, Summary, Column, Group, Row }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GroupDrawMode { Default, Standard, Office, Office2003 }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum NewItemRowPosition { None, Top, Bottom }

    [Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    // Options whose change the view shows at once.
    public abstract class GridViewOptions
    {
        internal event Action Changed;
        protected void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(); }
    }

    public class GridView_OptionsBehavior : GridViewOptions
    {
        private bool _editable = true, _readOnly;
        private DefaultBoolean _allowAddRows, _allowDeleteRows;
        public bool Editable { get => _editable; set => Set(ref _editable, value); }
        public bool ReadOnly { get => _readOnly; set => Set(ref _readOnly, value); }
        public DefaultBoolean AllowAddRows { get => _allowAddRows; set => Set(ref _allowAddRows, value); }
        public DefaultBoolean AllowDeleteRows { get => _allowDeleteRows; set => Set(ref _allowDeleteRows, value); }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class GridView_OptionsCustomization : GridViewOptions
    {
        private bool _allowColumnMoving = true;
        public bool AllowColumnMoving { get => _allowColumnMoving; set => Set(ref _allowColumnMoving, value); }
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public class GridView_OptionsDetail { public bool EnableMasterViewMode { get; set; } = true; }

    public class GridView_OptionsMenu
    {
        public bool ShowConditionalFormattingItem { get; set; }
        public bool ShowFooterItem { get; set; }
    }

    public class GridView_OptionsNavigation { public bool EnterMoveNextColumn { get; set; } }

    public class GridView_OptionsPrint
    {
        public string RtfPageHeader { get; set; }
        public string RtfReportFooter { get; set; }
        public string RtfReportHeader { get; set; }
    }

    public class GridView_OptionsSelection : GridViewOptions
    {
        private bool _multiSelect, _focusedRow = true;
        public bool MultiSelect { get => _multiSelect; set => Set(ref _multiSelect, value); }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedRow { get => _focusedRow; set => Set(ref _focusedRow, value); }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridView_OptionsView : GridViewOptions
    {
        private bool _columnAutoWidth = true, _showColumnHeaders = true, _showIndicator = true;
        private DefaultBoolean _horizontalLines, _verticalLines;
        private NewItemRowPosition _newItemRowPosition;
        public bool ColumnAutoWidth { get => _columnAutoWidth; set => Set(ref _columnAutoWidth, value); }
        public bool ShowColumnHeaders { get => _showColumnHeaders; set => Set(ref _showColumnHeaders, value); }
        public bool ShowIndicator { get => _showIndicator; set => Set(ref _showIndicator, value); }
        public DefaultBoolean ShowHorizontalLines { get => _horizontalLines; set => Set(ref _horizontalLines, value); }
        public DefaultBoolean ShowVerticalLines { get => _verticalLines; set => Set(ref _verticalLines, value); }
        public NewItemRowPosition NewItemRowPosition { get => _newItemRowPosition; set => Set(ref _newItemRowPosition, value); }
        public bool RowAutoHeight { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public GroupDrawMode GroupDrawMode { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
    }

    public class GridView_Appearance
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public class GridView_SortInfo
    {
        private readonly GridView _view;
        internal GridView_SortInfo(GridView view) { _view = view; }
        public void Clear() => _view.ClearSorting();
    }

    public class GridView_FormatRules : List<GridFormatRule> { }

    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column)
            : base(cache, bounds, appearance) { Info = new GridColumnInfoArgs(column?.DisplayCaption ?? ""); }
        public GridColumnInfoArgs Info { get; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>
    /// This stub has no members. DevExpress's InitNewRowEventArgs has a RowHandle property with the
    /// new row's handle, so handlers here must find that row another way.
    /// </summary>
    public class InitNewRowEventArgs : EventArgs { }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }

    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu) { MenuType = menuType; Menu = menu; }
        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    public class GridColumnInfoArgs
    {
        internal GridColumnInfoArgs(string caption) { Caption = caption; }
        public string Caption { get; set; }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu
    {
        public GridViewMenu_Items Items { get; } = new GridViewMenu_Items();

        internal void Show(Control control, Point location)
        {
            if (Items.Count == 0) return;
            var strip = new ContextMenuStrip();
            strip.Items.AddRange(Items.Select(i => (ToolStripItem)i.ToMenuItem()).ToArray());
            strip.Closed += (s, e) => control.BeginInvoke((Action)strip.Dispose);
            strip.Show(control, location);
        }
    }

    public class GridViewMenu_Items : List<DXMenuItem> { }

    // The header's menu: sorting, grouping, the column chooser and the find panel.
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(Views.Grid.GridView view, GridColumn column)
        {
            Column = column;
            if (column != null)
            {
                Items.Add(new DXMenuItem("Sort Ascending", (s, e) => { view.ClearSorting(); column.SortOrder = Data.ColumnSortOrder.Ascending; }));
                Items.Add(new DXMenuItem("Sort Descending", (s, e) => { view.ClearSorting(); column.SortOrder = Data.ColumnSortOrder.Descending; }));
                Items.Add(new DXMenuItem("Clear Sorting", (s, e) => view.ClearSorting()));
                Items.Add(new DXMenuItem("Group By This Column", (s, e) => column.Group()));
            }
            Items.Add(new DXMenuItem("Clear Grouping", (s, e) => view.ClearGrouping()));
            Items.Add(new DXMenuItem("Column Chooser", (s, e) => view.ShowCustomization()));
            Items.Add(new DXMenuItem("Find Panel", (s, e) => { if (view.IsFindPanelVisible) view.HideFindPanel(); else view.ShowFindPanel(); }));
        }

        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Customization
{
    // The column chooser: a check per column shows or hides it.
    public class CustomizationForm : Form
    {
        internal CustomizationForm(ColumnView view)
        {
            Text = "Customization";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Size = new Size(220, 300);
            StartPosition = FormStartPosition.CenterParent;
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (var column in view.Columns) list.Items.Add(new ColumnEntry(column), column.Visible);
            list.ItemCheck += (s, e) => ((ColumnEntry)list.Items[e.Index]).Column.Visible = e.NewValue == CheckState.Checked;
            Controls.Add(list);
        }

        private class ColumnEntry
        {
            internal ColumnEntry(GridColumn column) { Column = column; }
            internal GridColumn Column { get; }
            public override string ToString() => Column.DisplayCaption;
        }
    }
}
