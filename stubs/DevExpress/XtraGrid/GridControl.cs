// Stand-in for DevExpress (DevExpress.XtraGrid): written from ThirdRails's callers, not from DevExpress's own code.
// A GridControl holds its main view's control (a DataGridView for a GridView, a tile panel for a TileView), a find
// panel above it and an embedded navigator below; mouse and key events of the view's control are raised as its own.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        private object _dataSource;
        private BaseView _mainView;
        private int _lockCount;
        private readonly FindPanel _findPanel;

        public GridControl()
        {
            ViewCollection = new GridControl_ViewCollection(this);
            EmbeddedNavigator = new GridControlNavigator(this);
            _findPanel = new FindPanel(text => (MainView as ColumnView)?.SetFindText(text), () => HideFindPanel());
            Controls.Add(_findPanel);
            Controls.Add(EmbeddedNavigator.Strip);
        }

        protected override Size DefaultSize => new Size(400, 200);

        public object DataSource
        {
            get => _dataSource;
            set { _dataSource = value; MainView?.OnDataSourceChanged(); }
        }

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (_mainView == value) return;
                var old = _mainView;
                if (old != null) Controls.Remove(old.ViewControl);
                _mainView = value;
                old?.OnDataSourceChanged();
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                Controls.Add(value.ViewControl);
                value.ViewControl.Dock = DockStyle.Fill;
                value.ViewControl.BringToFront();
                if (value.GridControl != this) value.GridControl = this; else value.OnDataSourceChanged();
            }
        }

        /// <summary>
        /// This stub always returns the main view. In DevExpress, FocusedView is the view that has
        /// the focus, which in a master-detail grid can be a detail view.
        /// </summary>
        public BaseView FocusedView => MainView;

        // The grid counts as focused while its view's control (or an editor in it) has the focus.
        public new bool Focused => ContainsFocus;
        public GridControl_ViewCollection ViewCollection { get; }
        public GridControl_LevelTree LevelTree { get; } = new GridControl_LevelTree();
        public GridControlNavigator EmbeddedNavigator { get; }
        public bool UseEmbeddedNavigator { get => EmbeddedNavigator.Strip.Visible; set => EmbeddedNavigator.Strip.Visible = value; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BarManager MenuManager { get; set; }
        public GridControl_RepositoryItems RepositoryItems { get; } = new GridControl_RepositoryItems();

        // Raised for each view other than the main one that the grid holds.
        public event ViewOperationEventHandler ViewRegistered;

        protected override void OnCursorChanged(EventArgs e)
        {
            base.OnCursorChanged(e);
            if (MainView != null) MainView.ViewControl.Cursor = Cursor;
        }

        internal bool IsLocked => _lockCount > 0;

        public void BeginUpdate() => _lockCount++;

        public void EndUpdate()
        {
            if (_lockCount > 0) _lockCount--;
            MainView?.OnUnlocked();
        }

        public void ForceInitialize() => MainView?.OnUnlocked();

        public void RefreshDataSource() => MainView?.RefreshData();

        public void ShowPrintPreview() => (MainView as ColumnView)?.ShowPrintPreview();

        void ISupportInitialize.BeginInit() => BeginUpdate();

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
            foreach (var view in ViewCollection.Where(v => v != MainView)) ViewRegistered?.Invoke(this, new ViewOperationEventArgs(view));
        }

        internal bool IsFindPanelVisible => _findPanel.Visible;

        internal void ShowFindPanel() { _findPanel.Visible = true; _findPanel.FocusText(); }

        internal void HideFindPanel()
        {
            _findPanel.Visible = false;
            _findPanel.Clear();
        }

        internal void ClearFindText() => _findPanel.Clear();

        // Events of the view's control, raised as the grid's own in the grid's coordinates.
        internal MouseEventArgs ToGrid(Control source, MouseEventArgs e) =>
            new MouseEventArgs(e.Button, e.Clicks, e.X + source.Left, e.Y + source.Top, e.Delta);

        // Clicks come as mouse events with the pointer's place, as the callers read them.
        internal MouseEventArgs ToGrid(Control source, EventArgs e) =>
            e is MouseEventArgs m ? ToGrid(source, m) : new MouseEventArgs(MouseButtons.Left, 1, PointToClient(MousePosition).X, PointToClient(MousePosition).Y, 0);

        internal void HookEvents(Control source)
        {
            source.MouseDown += (s, e) => OnMouseDown(ToGrid(source, e));
            source.MouseUp += (s, e) => OnMouseUp(ToGrid(source, e));
            source.MouseMove += (s, e) => OnMouseMove(ToGrid(source, e));
            source.Click += (s, e) => OnClick(ToGrid(source, e));
            source.DoubleClick += (s, e) => OnDoubleClick(ToGrid(source, e));
            source.KeyDown += (s, e) => OnKeyDown(e);
            source.KeyUp += (s, e) => OnKeyUp(e);
            source.KeyPress += (s, e) => OnKeyPress(e);
        }
    }

    public class GridControl_ViewCollection : List<BaseView>
    {
        private readonly GridControl _grid;

        internal GridControl_ViewCollection(GridControl grid) { _grid = grid; }

        public new void Add(BaseView view) { base.Add(view); if (view.GridControl == null) view.GridControl = _grid; }
        public void AddRange(BaseView[] views) { foreach (var view in views) if (!Contains(view)) Add(view); }
    }

    // The editors the grid's columns and CustomRowCellEdit hand out.
    public class GridControl_RepositoryItems : List<RepositoryItem> { }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
    }

    // The master-detail levels are stored: the stand-in shows the main view only.
    public class GridControl_LevelTree
    {
        public GridControl_LevelTree_Nodes Nodes { get; } = new GridControl_LevelTree_Nodes();
    }

    public class GridControl_LevelTree_Nodes : List<GridLevelNode> { }

    // Conditional formatting is stored and not painted.
    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public object Rule { get; set; }
    }

    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view) { View = view; }
        public BaseView View { get; }
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    // The navigator under the rows: moves the focus, appends and removes rows unless a handler says Handled.
    public class GridControlNavigator
    {
        private readonly GridControl _grid;

        internal GridControlNavigator(GridControl grid)
        {
            _grid = grid;
            Strip = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
            // This stub builds only these six buttons. DevExpress's embedded navigator also has
            // previous-page and next-page buttons, plus edit, end-edit and cancel-edit buttons.
            foreach (var (type, text) in new[] { (NavigatorButtonType.First, "|<"), (NavigatorButtonType.Prev, "<"), (NavigatorButtonType.Next, ">"),
                (NavigatorButtonType.Last, ">|"), (NavigatorButtonType.Append, "+"), (NavigatorButtonType.Remove, "-") })
                Strip.Items.Add(new ToolStripButton(text, null, (s, e) => Click(type)) { ToolTipText = type.ToString() });
        }

        internal ToolStrip Strip { get; }

        public event NavigatorButtonClickEventHandler ButtonClick;

        private void Click(NavigatorButtonType type)
        {
            var e = new NavigatorButtonClickEventArgs(type);
            ButtonClick?.Invoke(this, e);
            if (e.Handled || !(_grid.MainView is ColumnView view)) return;
            int focused = view.FocusedRowHandle;
            switch (type)
            {
                case NavigatorButtonType.First: view.FocusedRowHandle = 0; break;
                case NavigatorButtonType.Prev: view.FocusedRowHandle = Math.Max(0, focused - 1); break;
                case NavigatorButtonType.Next: view.FocusedRowHandle = focused + 1; break;
                case NavigatorButtonType.Last: view.FocusedRowHandle = view.DataRowCount - 1; break;
                case NavigatorButtonType.Append: view.AddNewRow(); break;
                case NavigatorButtonType.Remove: view.RemoveRow(focused); break;
            }
        }
    }

    // A search box over the rows (grid and tree list): each change of its text filters them.
    internal class FindPanel : Panel
    {
        private readonly TextBox _text = new TextBox { Dock = DockStyle.Fill };

        internal FindPanel(Action<string> changed, Action close)
        {
            Dock = DockStyle.Top;
            Height = _text.PreferredHeight + 6;
            Padding = new Padding(3);
            Visible = false;
            var closeButton = new Button { Text = "×", Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat };
            closeButton.Click += (s, e) => close();
            _text.TextChanged += (s, e) => changed(_text.Text);
            _text.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) close(); };
            Controls.Add(_text);
            Controls.Add(closeButton);
        }

        internal void FocusText() => _text.Focus();
        internal void Clear() => _text.Text = "";
    }
}
