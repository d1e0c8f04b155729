// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid.GridView): written from ThirdRails's callers, not from
// DevExpress's own code. The view drives a DataGridView in virtual mode: the cells ask the view for their values and
// texts, edits are written back into the row objects, and the control's focus, selection and mouse become the view's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.Customization;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        private readonly GridViewControl _control;
        private int _syncing, _eventDepth, _rowHeight = -1, _columnPanelRowHeight = -1;
        private ScrollVisibility _vertScrollVisibility;
        private RepositoryItem _editor;
        private ComboBox _combo;
        private int _styledRow = -1;
        private AppearanceObject _rowStyle;

        public GridView()
        {
            _control = new GridViewControl(this);
            SortInfo = new GridView_SortInfo(this);
            foreach (GridViewOptions options in new GridViewOptions[] { OptionsBehavior, OptionsCustomization, OptionsSelection, OptionsView })
                options.Changed += OnOptionsChanged;
            foreach (var appearance in new[] { Appearance.Row, Appearance.Empty, Appearance.HeaderPanel, Appearance.FocusedRow })
                appearance.Changed += (s, e) => ApplyOptions();
            WireControl();
            ApplyOptions();
        }

        internal override Control ViewControl => _control;

        public GridView_OptionsBehavior OptionsBehavior { get; } = new GridView_OptionsBehavior();
        public GridView_OptionsCustomization OptionsCustomization { get; } = new GridView_OptionsCustomization();
        public GridView_OptionsDetail OptionsDetail { get; } = new GridView_OptionsDetail();
        public GridView_OptionsMenu OptionsMenu { get; } = new GridView_OptionsMenu();
        public GridView_OptionsNavigation OptionsNavigation { get; } = new GridView_OptionsNavigation();
        public GridView_OptionsPrint OptionsPrint { get; } = new GridView_OptionsPrint();
        public GridView_OptionsSelection OptionsSelection { get; } = new GridView_OptionsSelection();
        public GridView_OptionsView OptionsView { get; } = new GridView_OptionsView();
        public GridView_Appearance Appearance { get; } = new GridView_Appearance();
        public GridView_FormatRules FormatRules { get; } = new GridView_FormatRules();
        public GridView_SortInfo SortInfo { get; }
        public BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public string NewItemRowText { get; set; } = "";
        public CustomizationForm CustomizationForm { get; private set; }
        public override int RowCount => DataRowCount + (OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom ? 1 : 0);

        public int RowHeight { get => _rowHeight; set { _rowHeight = value; ApplyOptions(); } }
        public int ColumnPanelRowHeight { get => _columnPanelRowHeight; set { _columnPanelRowHeight = value; ApplyOptions(); } }
        public ScrollVisibility VertScrollVisibility { get => _vertScrollVisibility; set { _vertScrollVisibility = value; ApplyOptions(); } }

        // The colours the rows are painted with.
        public GridView_Appearance PaintAppearance
        {
            get
            {
                // Only the Row colours and the Empty back colour are filled in here, from the
                // control's current styles. The other entries are new, blank objects, whereas
                // DevExpress fills every entry with the appearance actually used for painting.
                var paint = new GridView_Appearance();
                paint.Row.BackColor = _control.DefaultCellStyle.BackColor;
                paint.Row.ForeColor = _control.DefaultCellStyle.ForeColor;
                paint.Empty.BackColor = _control.BackgroundColor;
                return paint;
            }
        }

        public event RowHeightEventHandler CalcRowHeight;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event InitNewRowEventHandler InitNewRow;
        public event RowStyleEventHandler RowStyle;
        public event Data.SelectionChangedEventHandler SelectionChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;

        public GridColumn FocusedColumn
        {
            get => _control.CurrentCell?.OwningColumn.Tag as GridColumn;
            set
            {
                int index = ColumnIndex(value);
                if (index >= 0 && _control.CurrentCell != null) _control.CurrentCell = _control[index, _control.CurrentCell.RowIndex];
            }
        }

        public int TopRowIndex
        {
            get => Math.Max(0, _control.FirstDisplayedScrollingRowIndex);
            set { if (value >= 0 && value < _control.RowCount) _control.FirstDisplayedScrollingRowIndex = value; }
        }

        public bool IsFindPanelVisible => GridControl?.IsFindPanelVisible ?? false;
        public void ShowFindPanel() => GridControl?.ShowFindPanel();
        public void HideFindPanel() => GridControl?.HideFindPanel();
        public void ClearFindFilter() { GridControl?.ClearFindText(); FindText = ""; }
        /// <summary>
        /// Here this only refreshes the rows and removes no filter. DevExpress clears the filter
        /// conditions set on the columns.
        /// </summary>
        public void ClearColumnsFilter() => RefreshData();
        /// <summary>
        /// The body is empty in this stub. DevExpress clears the search text typed into the column
        /// headers.
        /// </summary>
        public void ClearInHeaderSearchText() { }
        /// <summary>
        /// The body is empty in this stub, so no group row changes state. DevExpress expands every
        /// group row in the view.
        /// </summary>
        public void ExpandAllGroups() { }

        public void ClearGrouping()
        {
            foreach (var column in Columns) column.GroupIndex = -1;
            RefreshData();
        }

        public void ClearSorting()
        {
            Lock();
            foreach (var column in Columns) column.SortOrder = Data.ColumnSortOrder.None;
            Unlock();
            RefreshData();
        }

        public void BeginDataUpdate() => Lock();
        public void EndDataUpdate() { Unlock(); RefreshData(); }
        public void Invalidate() => _control.Invalidate();

        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;

        public bool IsRowSelected(int rowHandle) =>
            OptionsSelection.MultiSelect ? IsDataRow(rowHandle) && rowHandle < _control.RowCount && _control.Rows[rowHandle].Selected : rowHandle == FocusedRowHandle;

        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect) return IsDataRow(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            return _control.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Where(IsDataRow).OrderBy(i => i).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (IsDataRow(rowHandle) && rowHandle < _control.RowCount) _control.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection() => _control.ClearSelection();

        public void MakeRowVisible(int rowHandle)
        {
            int index = RowIndex(rowHandle);
            if (index < 0 || index >= _control.RowCount || _control.DisplayedRowCount(false) == 0) return;
            int first = _control.FirstDisplayedScrollingRowIndex, shown = _control.DisplayedRowCount(false);
            if (index < first) _control.FirstDisplayedScrollingRowIndex = index;
            else if (index >= first + shown) _control.FirstDisplayedScrollingRowIndex = Math.Max(0, index - shown + 1);
        }

        public void ShowEditor()
        {
            if (_control.CurrentCell != null) _control.BeginEdit(true);
        }

        public void HideEditor()
        {
            CloseCombo(false);
            if (_control.IsCurrentCellInEditMode) { _control.CancelEdit(); _control.EndEdit(); }
        }

        public bool PostEditor()
        {
            CloseCombo(true);
            return !_control.IsCurrentCellInEditMode || _control.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        public bool UpdateCurrentRow() => PostEditor() && (!_control.IsCurrentCellInEditMode || _control.EndEdit()) && CommitRow();

        public GridHitInfo CalcHitInfo(Point point)
        {
            var hit = _control.HitTest(point.X - _control.Left, point.Y - _control.Top);
            var info = new GridHitInfo();
            if (hit.ColumnIndex >= 0) info.Column = _control.Columns[hit.ColumnIndex].Tag as GridColumn;
            if (hit.RowIndex >= 0)
            {
                info.RowHandle = RowHandleOf(hit.RowIndex);
                info.InRow = hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader;
                info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
            }
            return info;
        }

        public void ShowCustomization()
        {
            if (CustomizationForm != null) { CustomizationForm.Activate(); return; }
            CustomizationForm = new CustomizationForm(this);
            CustomizationForm.FormClosed += (s, e) => CustomizationForm = null;
            CustomizationForm.Show(GridControl?.FindForm());
        }

        public void HideCustomization() => CustomizationForm?.Close();

        // A dialog with a text box per visible column, or a combo box for a column with a combo box editor;
        // OK writes the values into the focused row.
        public void ShowEditForm()
        {
            int handle = FocusedRowHandle;
            if (!IsDataRow(handle)) return;
            var columns = VisibleColumns.Where(CanEdit).ToList();
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(6) };
            var boxes = columns.Select(c =>
            {
                layout.Controls.Add(new Label { Text = c.DisplayCaption, AutoSize = true, Anchor = AnchorStyles.Left });
                Control box;
                if (c.ColumnEdit is RepositoryItemComboBox item)
                {
                    // The editor works on a copy of the column's item, whose drop-down raises the column item's QueryPopUp;
                    // its binding to the row's field tells the handlers which field it edits and writes nothing itself.
                    var copy = new RepositoryItemComboBox { TextEditStyle = item.TextEditStyle };
                    copy.Items.AddRange(item.Items);
                    copy.QueryPopUp += (s, e) => item.RaiseQueryPopUp(s, e);
                    box = new XtraEditors.ComboBoxEdit(copy) { EditValue = EditValue(handle, c), Dock = DockStyle.Fill };
                    box.DataBindings.Add(new Binding("EditValue", GetRow(handle), c.FieldName, true, DataSourceUpdateMode.Never));
                }
                else box = new TextBox { Text = Convert.ToString(EditValue(handle, c)), Dock = DockStyle.Fill };
                layout.Controls.Add(box);
                return box;
            }).ToList();
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            using (var form = new Form { Text = "Edit", Size = new Size(400, 120 + 28 * columns.Count), StartPosition = FormStartPosition.CenterParent, AcceptButton = ok })
            {
                form.Controls.Add(layout);
                form.Controls.Add(ok);
                if (form.ShowDialog(GridControl?.FindForm()) != DialogResult.OK) return;
                for (int i = 0; i < columns.Count; i++) SetRowCellValue(handle, columns[i], ParseEditText(handle, columns[i], boxes[i].Text));
                CommitRow();
            }
        }

        public void SaveLayoutToXml(string xmlFile) =>
            new XElement("GridLayout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName), new XAttribute("VisibleIndex", c.VisibleIndex),
                new XAttribute("Width", c.Width), new XAttribute("SortOrder", c.SortOrder), new XAttribute("SortIndex", c.SortIndex),
                new XAttribute("GroupIndex", c.GroupIndex)))).Save(xmlFile);

        public void RestoreLayoutFromXml(string xmlFile)
        {
            var entries = XElement.Load(xmlFile).Elements("Column").ToList();
            Lock();
            try
            {
                foreach (var entry in entries.OrderBy(e => (int)e.Attribute("VisibleIndex")))
                {
                    var column = Columns.FirstOrDefault(c => c.Name == (string)entry.Attribute("Name")) ?? Columns.ColumnByFieldName((string)entry.Attribute("FieldName"));
                    if (column == null) continue;
                    column.VisibleIndex = (int)entry.Attribute("VisibleIndex");
                    column.Width = (int)entry.Attribute("Width");
                    column.SortOrder = (Data.ColumnSortOrder)Enum.Parse(typeof(Data.ColumnSortOrder), (string)entry.Attribute("SortOrder"));
                    column.SortIndex = (int)entry.Attribute("SortIndex");
                    column.GroupIndex = (int)entry.Attribute("GroupIndex");
                }
            }
            finally { Unlock(); }
            OnColumnsChanged();
            RefreshData();
        }

        internal override bool AutoPopulate => OptionsBehavior.AutoPopulateColumns;

        private bool CanAddRows => OptionsBehavior.AllowAddRows != DefaultBoolean.False && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly
            && List != null && !List.IsFixedSize && !List.IsReadOnly;

        /// <summary>
        /// Position Top is treated like Bottom here: RowHandleOf and RowIndex place the new item
        /// row after the last data row. DevExpress shows a Top new item row above the data rows.
        /// RowCount, however, counts the extra row only for Bottom.
        /// </summary>
        private bool ShowsNewItemRow => OptionsView.NewItemRowPosition != NewItemRowPosition.None && CanAddRows;

        private bool CanEdit(GridColumn column) =>
            OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !(column.ColumnEdit?.ReadOnly ?? false);

        // Row handles and the control's row indexes: the new item row is the last row of the control.
        private int RowHandleOf(int index) => index < 0 ? GridControl.InvalidRowHandle : index >= DataRowCount && ShowsNewItemRow ? GridControl.NewItemRowHandle : index;
        private int RowIndex(int rowHandle) => rowHandle == GridControl.NewItemRowHandle ? (ShowsNewItemRow ? DataRowCount : -1) : rowHandle;
        private int ColumnIndex(GridColumn column) => _control.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column)?.Index ?? -1;
        private GridColumn ColumnAt(int index) => index >= 0 && index < _control.Columns.Count ? _control.Columns[index].Tag as GridColumn : null;

        internal override void OnNewRowAdded(int rowHandle) => InitNewRow?.Invoke(this, new InitNewRowEventArgs());

        internal override RepositoryItem EditorOf(int rowHandle, GridColumn column)
        {
            if (CustomRowCellEdit == null) return column.ColumnEdit;
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }

        private object EditValue(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            return EditorOf(rowHandle, column) is RepositoryItemTextEdit text ? text.FormatValue(value) : value;
        }

        private object ParseEditText(int rowHandle, GridColumn column, object text)
        {
            if (EditorOf(rowHandle, column) is RepositoryItemTextEdit editor)
            {
                object parsed = editor.ParseValue(text);
                if (!ReferenceEquals(parsed, text)) return parsed;
            }
            Type type = GetColumnType(column);
            if (type == typeof(object)) type = GetRowCellValue(rowHandle, column)?.GetType() ?? typeof(object);
            try { return ConvertValue(text, type); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is NotSupportedException || ex is OverflowException) { return text; }
        }

        // Structural changes of the control asked for inside one of its own events wait until the event is over.
        private bool Defer(Action action)
        {
            if (_eventDepth == 0 || !_control.IsHandleCreated) return false;
            _control.BeginInvoke(action);
            return true;
        }

        private void InEvent(Action action)
        {
            _eventDepth++;
            try { action(); }
            finally { _eventDepth--; }
        }

        internal override void ShowColumns()
        {
            if (Defer(ShowColumns)) return;
            _syncing++;
            try
            {
                CloseCombo(false);
                _control.Columns.Clear();
                foreach (var column in VisibleColumns)
                {
                    bool check = column.ColumnEdit is RepositoryItemCheckEdit || (column.ColumnEdit == null && (GetColumnType(column) == typeof(bool) || GetColumnType(column) == typeof(bool?)));
                    DataGridViewColumn shown = check ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    shown.Tag = column;
                    shown.Name = column.Name;
                    shown.HeaderText = column.DisplayCaption;
                    shown.ToolTipText = column.ToolTip ?? "";
                    shown.SortMode = DataGridViewColumnSortMode.Programmatic;
                    shown.MinimumWidth = Math.Max(2, column.MinWidth);
                    shown.Width = Math.Max(shown.MinimumWidth, column.MaxWidth > 0 ? Math.Min(column.Width, column.MaxWidth) : column.Width);
                    shown.FillWeight = Math.Max(1, shown.Width);
                    shown.Frozen = column.Fixed == FixedStyle.Left;
                    if (column.OptionsColumn.FixedWidth || column.MaxWidth > 0 && column.MaxWidth <= column.MinWidth) shown.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    shown.HeaderCell.SortGlyphDirection = column.SortOrder == Data.ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : column.SortOrder == Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                    _control.Columns.Add(shown);
                }
            }
            finally { _syncing--; }
            ShowRows();
            ShowFocusedRow();
        }

        internal override void ShowRows()
        {
            if (Defer(ShowRows)) return;
            _syncing++;
            try
            {
                int count = _control.Columns.Count == 0 ? 0 : DataRowCount + (ShowsNewItemRow ? 1 : 0);
                if (_control.RowCount != count) _control.RowCount = count;
                if (CalcRowHeight != null)
                    for (int i = 0; i < count; i++)
                    {
                        var e = new RowHeightEventArgs(RowHandleOf(i), _control.RowTemplate.Height);
                        CalcRowHeight(this, e);
                        _control.Rows[i].Height = Math.Max(2, e.RowHeight);
                    }
                foreach (DataGridViewColumn shown in _control.Columns)
                    if (shown.Tag is GridColumn column)
                        shown.HeaderCell.SortGlyphDirection = column.SortOrder == Data.ColumnSortOrder.Ascending ? SortOrder.Ascending
                            : column.SortOrder == Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
            finally { _syncing--; }
            _control.Invalidate();
        }

        internal override void ShowFocusedRow()
        {
            if (Defer(ShowFocusedRow)) return;
            int index = RowIndex(FocusedRowHandle);
            _syncing++;
            try
            {
                if (index < 0 || index >= _control.RowCount) { if (_control.CurrentCell != null) _control.CurrentCell = null; }
                else if (_control.CurrentCell == null || _control.CurrentCell.RowIndex != index)
                {
                    int column = _control.CurrentCell?.ColumnIndex ?? 0;
                    _control.CurrentCell = _control[column, index];
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentOutOfRangeException) { }
            finally { _syncing--; }
        }

        private void OnOptionsChanged()
        {
            ApplyOptions();
            if (!IsLocked) { ShowRows(); ShowFocusedRow(); }
        }

        private void ApplyOptions()
        {
            _control.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            _control.RowHeadersVisible = OptionsView.ShowIndicator;
            _control.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            bool horizontal = OptionsView.ShowHorizontalLines != DefaultBoolean.False, vertical = OptionsView.ShowVerticalLines != DefaultBoolean.False;
            _control.CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                : vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            _control.MultiSelect = OptionsSelection.MultiSelect;
            _control.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            _control.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            _control.ScrollBars = VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
            _control.RowTemplate.Height = RowHeight > 0 ? RowHeight : 22;
            if (ColumnPanelRowHeight > 0)
            {
                _control.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                _control.ColumnHeadersHeight = ColumnPanelRowHeight;
            }
            var style = _control.DefaultCellStyle;
            style.BackColor = Appearance.Row.Options.UseBackColor ? Appearance.Row.BackColor : SystemColors.Window;
            style.ForeColor = Appearance.Row.Options.UseForeColor ? Appearance.Row.ForeColor : SystemColors.ControlText;
            style.SelectionBackColor = Appearance.FocusedRow.Options.UseBackColor ? Appearance.FocusedRow.BackColor : SystemColors.Highlight;
            style.SelectionForeColor = Appearance.FocusedRow.Options.UseForeColor ? Appearance.FocusedRow.ForeColor : SystemColors.HighlightText;
            if (Appearance.Row.Font != null) style.Font = Appearance.Row.Font;
            if (Appearance.HeaderPanel.Font != null) _control.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            _control.BackgroundColor = Appearance.Empty.Options.UseBackColor ? Appearance.Empty.BackColor : SystemColors.Window;
        }

        private void WireControl()
        {
            var c = _control;
            c.CellValueNeeded += (s, e) =>
            {
                int handle = RowHandleOf(e.RowIndex);
                var column = ColumnAt(e.ColumnIndex);
                object value = column == null || !IsDataRow(handle) ? null : GetRowCellValue(handle, column);
                e.Value = c.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)(value is bool b && b) : value;
            };
            c.CellFormatting += (s, e) =>
            {
                int handle = RowHandleOf(e.RowIndex);
                var column = ColumnAt(e.ColumnIndex);
                if (column == null) return;
                ApplyRowStyle(handle, e.CellStyle);
                if (c.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
                e.Value = handle == GridControl.NewItemRowHandle ? (e.ColumnIndex == 0 ? NewItemRowText : "")
                    : GetRowDisplayText(handle, column);
                e.FormattingApplied = true;
            };
            c.CellPainting += (s, e) =>
            {
                if (e.ColumnIndex < 0) return;
                var column = ColumnAt(e.ColumnIndex);
                var cache = new GraphicsCache(e.Graphics);
                if (e.RowIndex < 0)
                {
                    if (CustomDrawColumnHeader == null) return;
                    var header = new ColumnHeaderCustomDrawEventArgs(cache, e.CellBounds, AppearanceOf(e.CellStyle), column);
                    CustomDrawColumnHeader(this, header);
                    e.Handled = header.Handled;
                    return;
                }
                if (e.Value is Image || e.Value is SvgImage)
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
                    int side = Math.Min(16, Math.Min(e.CellBounds.Width, e.CellBounds.Height));
                    var bounds = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - side) / 2, e.CellBounds.Y + (e.CellBounds.Height - side) / 2, side, side);
                    if (e.Value is Image image) e.Graphics.DrawImage(image, bounds); else cache.DrawSvgImage((SvgImage)e.Value, bounds, null);
                    e.Handled = true;
                }
                if (CustomDrawCell == null || e.Handled) return;
                var cell = new RowCellCustomDrawEventArgs(cache, e.CellBounds, AppearanceOf(e.CellStyle), RowHandleOf(e.RowIndex), column,
                    Convert.ToString(e.FormattedValue), () => e.Paint(e.ClipBounds, DataGridViewPaintParts.All));
                CustomDrawCell(this, cell);
                e.Handled = cell.Handled;
            };
            c.CurrentCellChanged += (s, e) =>
            {
                if (_syncing == 0) InEvent(() => SetFocusedRowHandle(RowHandleOf(c.CurrentCell?.RowIndex ?? -1), false));
            };
            c.SelectionChanged += (s, e) =>
            {
                if (_syncing == 0) InEvent(() => SelectionChanged?.Invoke(this, new Data.SelectionChangedEventArgs()));
            };
            c.CellBeginEdit += (s, e) => InEvent(() =>
            {
                int handle = RowHandleOf(e.RowIndex);
                var column = ColumnAt(e.ColumnIndex);
                var showing = new CancelEventArgs(column == null || !CanEdit(column));
                if (!showing.Cancel) ShowingEditor?.Invoke(this, showing);
                if (showing.Cancel) { e.Cancel = true; return; }
                _editor = EditorOf(handle, column);
                if (_editor is RepositoryItemComboBox combo)
                {
                    e.Cancel = true;
                    c.BeginInvoke((Action)(() => ShowCombo(e.RowIndex, e.ColumnIndex, combo)));
                }
            });
            c.EditingControlShowing += (s, e) =>
            {
                var column = ColumnAt(c.CurrentCell.ColumnIndex);
                int handle = RowHandleOf(c.CurrentCell.RowIndex);
                if (e.Control is TextBox && column != null) e.Control.Text = IsDataRow(handle) ? Convert.ToString(EditValue(handle, column)) : "";
                InEvent(() => ShownEditor?.Invoke(this, EventArgs.Empty));
            };
            bool parsed = false;
            c.CellParsing += (s, e) =>
            {
                parsed = true;
                var column = ColumnAt(e.ColumnIndex);
                int handle = RowHandleOf(e.RowIndex);
                if (column == null || c.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
                e.Value = ParseEditText(handle, column, e.Value);
                e.ParsingApplied = true;
            };
            // Mono never raises CellParsing: the editing control's text is parsed when the value is pushed.
            c.CellValuePushed += (s, e) => InEvent(() =>
            {
                int handle = RowHandleOf(e.RowIndex);
                var column = ColumnAt(e.ColumnIndex);
                Push(handle, column, parsed || column == null || !(c.EditingControl is TextBox box) ? e.Value : ParseEditText(handle, column, box.Text));
                parsed = false;
            });
            c.CellEndEdit += (s, e) => InEvent(() => { _editor = null; HiddenEditor?.Invoke(this, EventArgs.Empty); });
            c.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (c.IsCurrentCellDirty && c.CurrentCell is DataGridViewCheckBoxCell) c.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            c.DataError += (s, e) => e.ThrowException = false;
            c.Leave += (s, e) => { if (_combo == null) InEvent(() => CommitRow()); };
            c.ColumnHeaderMouseClick += (s, e) =>
            {
                var column = ColumnAt(e.ColumnIndex);
                if (column == null) return;
                if (e.Button == MouseButtons.Right) { ShowMenu(GridMenuType.Column, new GridViewColumnMenu(this, column), e.Location, e.ColumnIndex, -1); return; }
                if (e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
                var order = column.SortOrder == Data.ColumnSortOrder.Ascending ? Data.ColumnSortOrder.Descending : Data.ColumnSortOrder.Ascending;
                if ((Control.ModifierKeys & Keys.Shift) == 0) ClearSorting();
                column.SortOrder = order;
            };
            c.CellMouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0) ShowMenu(GridMenuType.Row, null, e.Location, e.ColumnIndex, e.RowIndex);
            };
            c.MouseDown += (s, e) => MouseDown?.Invoke(this, GridControl?.ToGrid(c, e) ?? e);
            c.MouseMove += (s, e) => MouseMove?.Invoke(this, GridControl?.ToGrid(c, e) ?? e);
            c.DoubleClick += (s, e) => DoubleClick?.Invoke(this, GridControl?.ToGrid(c, e) ?? e);
            c.ParentChanged += (s, e) => { if (c.Parent is GridControl grid && !c.EventsHooked) { c.EventsHooked = true; grid.HookEvents(c); } };
        }

        private void Push(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return;
            if (rowHandle != GridControl.NewItemRowHandle) { SetRowCellValue(rowHandle, column, value); return; }
            _control.BeginInvoke((Action)(() =>
            {
                int handle = AddNewRow();
                if (IsDataRow(handle)) SetRowCellValue(handle, column, value);
            }));
        }

        private void ApplyRowStyle(int rowHandle, DataGridViewCellStyle style)
        {
            if (RowStyle == null) return;
            // RowStyle is raised once and its result is reused for as long as consecutive cells
            // belong to the same row handle. DevExpress raises the event each time it paints a
            // row, so if a handler's answer changes, this stub shows the change only after a
            // different row has been formatted.
            if (_styledRow != rowHandle || _rowStyle == null)
            {
                _styledRow = rowHandle;
                _rowStyle = new AppearanceObject();
                RowStyle(this, new RowStyleEventArgs(rowHandle, _rowStyle));
            }
            if (_rowStyle.Options.UseBackColor) style.BackColor = _rowStyle.BackColor;
            if (_rowStyle.Options.UseForeColor) style.ForeColor = _rowStyle.ForeColor;
            if (_rowStyle.Options.UseFont && _rowStyle.Font != null) style.Font = _rowStyle.Font;
            if (!OptionsSelection.EnableAppearanceFocusedRow && !OptionsSelection.MultiSelect)
            {
                style.SelectionBackColor = style.BackColor;
                style.SelectionForeColor = style.ForeColor;
            }
        }

        private static AppearanceObject AppearanceOf(DataGridViewCellStyle style)
        {
            var appearance = new AppearanceObject();
            appearance.BackColor = style.BackColor;
            appearance.ForeColor = style.ForeColor;
            appearance.Font = style.Font;
            return appearance;
        }

        private void ShowMenu(GridMenuType type, GridViewMenu menu, Point cellLocation, int columnIndex, int rowIndex)
        {
            Rectangle cell = _control.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            var location = new Point(cell.X + cellLocation.X, cell.Y + cellLocation.Y);
            var e = new PopupMenuShowingEventArgs(type, menu);
            PopupMenuShowing?.Invoke(this, e);
            e.Menu?.Show(_control, location);
        }

        // The drop-down of a combo box editor, over the cell; choosing an entry writes its value.
        private void ShowCombo(int rowIndex, int columnIndex, RepositoryItemComboBox item)
        {
            if (rowIndex >= _control.RowCount || columnIndex >= _control.Columns.Count) return;
            CloseCombo(false);
            int handle = RowHandleOf(rowIndex);
            var column = ColumnAt(columnIndex);
            object value = IsDataRow(handle) ? GetRowCellValue(handle, column) : null;
            _combo = new ComboBox { DropDownStyle = item.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList, Font = _control.Font };
            _combo.Bounds = _control.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            foreach (object entry in item.ListItems) _combo.Items.Add(entry);
            for (int i = 0; i < _combo.Items.Count; i++) if (Equals(item.ValueOf(_combo.Items[i]), value)) _combo.SelectedIndex = i;
            if (_combo.SelectedIndex < 0 && _combo.DropDownStyle == ComboBoxStyle.DropDown) _combo.Text = Convert.ToString(value);
            _combo.Tag = Tuple.Create(handle, column, item);
            _combo.SelectionChangeCommitted += (s, e) => _control.BeginInvoke((Action)(() => CloseCombo(true)));
            _combo.Leave += (s, e) => _control.BeginInvoke((Action)(() => CloseCombo(true)));
            _combo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) CloseCombo(false); else if (e.KeyCode == Keys.Enter) CloseCombo(true); };
            _control.Controls.Add(_combo);
            _combo.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
            _combo.DroppedDown = true;
        }

        internal override void CloseEditor() => CloseCombo(true);

        private void CloseCombo(bool commit)
        {
            var combo = _combo;
            if (combo == null) return;
            _combo = null;
            var (handle, column, item) = (Tuple<int, GridColumn, RepositoryItemComboBox>)combo.Tag;
            object value = combo.SelectedIndex >= 0 ? item.ValueOf(combo.SelectedItem) : combo.DropDownStyle == ComboBoxStyle.DropDown ? ParseEditText(handle, column, combo.Text) : null;
            bool changed = commit && (combo.SelectedIndex >= 0 || combo.DropDownStyle == ComboBoxStyle.DropDown) && !Equals(value, IsDataRow(handle) ? GetRowCellValue(handle, column) : null);
            _control.Controls.Remove(combo);
            combo.Dispose();
            _control.Focus();
            if (changed) Push(handle, column, value);
            _editor = null;
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }
    }

    internal class GridViewControl : DataGridView
    {
        private readonly GridView _view;

        internal GridViewControl(GridView view)
        {
            _view = view;
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BorderStyle = BorderStyle.None;
            DoubleBuffered = true;
        }

        internal bool EventsHooked { get; set; }

        // Enter moves to the next column where the view asks so.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && _view.OptionsNavigation.EnterMoveNextColumn && CurrentCell != null)
            {
                EndEdit();
                int column = CurrentCell.ColumnIndex + 1, row = CurrentCell.RowIndex;
                if (column >= ColumnCount) { column = 0; row++; }
                if (row < RowCount) CurrentCell = this[column, row];
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            // A click on a cell of the focused row edits it, as the grid's editors open on click.
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.Cell && CurrentCell != null
                && CurrentCell.RowIndex == hit.RowIndex && CurrentCell.ColumnIndex == hit.ColumnIndex && !(CurrentCell is DataGridViewCheckBoxCell) && !ReadOnly)
                BeginInvoke((Action)(() => { if (CurrentCell != null && !IsCurrentCellInEditMode) BeginEdit(true); }));
        }
    }
}
