// Stand-in for the DevExpress WinForms grid the tpp2 UI uses (DevExpress.XtraGrid and its Columns, Views.Base,
// Views.Grid, Views.Grid.ViewInfo, Views.BandedGrid namespaces): GridControl is a DataGridView in virtual mode whose
// main view (GridView, AdvBandedGridView) shows the rows of the DataSource list through its columns (FieldName,
// Caption, Visible, VisibleIndex, Width, DisplayFormat), with row handles, selection, sorting, the display-text and
// cell-style events, hit testing and XML layouts. Bands only order the columns; an expanded master row shows its detail
// view in a grid of its own under the row; a button editor without a text box is a button cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public class GridLevelNodeCollection : List<GridLevelNode> { }
    public class GridLevelTree : GridLevelNode { }
    public class ViewRepositoryCollection : List<BaseView> { }

    public class GridFormatRule
    {
        public GridColumn Column { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public FormatConditionRuleBase Rule { get; set; }
    }
    public class GridFormatRuleCollection : List<GridFormatRule> { }

    /// <summary>The grid: a DataGridView in virtual mode that its MainView fills and formats.</summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        object dataSource;
        BaseView mainView;
        GridControl focusedDetail;
        bool mouseDownHandled;

        public GridControl()
        {
            VirtualMode = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 20;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DoubleBuffered = true;
        }

        public new object DataSource { get => dataSource; set { dataSource = value; View?.Bind(); } }
        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                View?.Bind();
            }
        }
        /// <summary>The main view, or the detail view last clicked in one of its detail grids.</summary>
        public BaseView FocusedView => focusedDetail != null && !focusedDetail.IsDisposed ? focusedDetail.mainView : mainView;
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public object MenuManager { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public ToolTipController ToolTipController { get; set; }
        /// <summary>Makes a view by its registered name (RegisterAvailableViewsCore); the default view is a GridView.</summary>
        public BaseView CreateView(string name)
        {
            var views = new Registrator.InfoCollection();
            RegisterAvailableViewsCore(views);
            return views.Find(r => r.ViewName == name)?.CreateView(this);
        }
        protected virtual void RegisterAvailableViewsCore(Registrator.InfoCollection collection) { collection.Add(new Registrator.GridInfoRegistrator()); }
        protected virtual BaseView CreateDefaultView() => CreateView("GridView");
        ColumnView View => mainView as ColumnView;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { View?.Bind(); }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (View != null && e.ColumnIndex >= 0) e.Value = View.CellValue(e.RowIndex, (GridColumn)Columns[e.ColumnIndex].Tag, !(Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn));
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            View?.PushValue(e.RowIndex, (GridColumn)Columns[e.ColumnIndex].Tag, e.Value);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) (View as GridView)?.FormatCell(e.RowIndex, (GridColumn)Columns[e.ColumnIndex].Tag, e.CellStyle);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (View != null) e.Cancel |= View.RaiseShowingEditor();
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }
        protected override void OnCurrentCellChanged(EventArgs e) { base.OnCurrentCellChanged(e); View?.OnFocusChanged(); }
        protected override void OnSelectionChanged(EventArgs e) { base.OnSelectionChanged(e); View?.RaiseSelectionChanged(); }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (e.Column.Tag is GridColumn c) c.SetWidthFromGrid(e.Column.Width);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.Button == MouseButtons.Left) View?.ToggleSort((GridColumn)Columns[e.ColumnIndex].Tag);
            else if (e.Button == MouseButtons.Right) (View as GridView)?.RaisePopupMenuShowing();
        }

        protected override void OnClick(EventArgs e) { base.OnClick(e is MouseEventArgs m ? DXMouseEventArgs.GetMouseArgs(m) : e); }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            TakeFocus();
            base.OnMouseDown(e);
            DXMouseEventArgs dx = DXMouseEventArgs.GetMouseArgs(e);
            mainView?.RaiseMouseDown(dx);
            mouseDownHandled = dx.Handled;
        }

        /// <summary>A click in a detail grid makes its view the master grid's focused view and focuses its master row.</summary>
        void TakeFocus()
        {
            if (Parent is GridControl master) { master.focusedDetail = this; (master.View as GridView)?.FocusMasterRowOf(this); }
            else focusedDetail = null;
        }

        /// <summary>A button cell's click focuses its row and raises its editor's Click and ButtonClick, as the in-place button editor does.</summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            RepositoryItemButtonEdit b = e.RowIndex < 0 || e.ColumnIndex < 0 ? null : ((GridColumn)Columns[e.ColumnIndex].Tag).ButtonEdit;
            if (b == null || View == null || mouseDownHandled) return;
            TakeFocus();
            if (View.FocusedRowHandle != e.RowIndex) View.FocusedRowHandle = e.RowIndex;
            b.RaiseClick(this, EventArgs.Empty);
            b.RaiseButtonClick(this, new ButtonPressedEventArgs(b.Buttons.FirstOrDefault()));
        }

        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); (View as GridView)?.PlaceDetails(); FitScrollRange(); }

        /// <summary>Mono's grid scrolls by whole columns, so the end of its pixel scroll range can leave the last column cut off;
        /// the range is made to reach the first column from which the rest fit (Mono sets it again on each paint).</summary>
        void FitScrollRange()
        {
            ScrollBar bar = HorizontalScrollBar;
            if (!bar.Visible) return;
            int room = ClientSize.Width - (BorderStyle == BorderStyle.None ? 0 : 2) - (RowHeadersVisible ? RowHeadersWidth : 0) - (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0);
            List<DataGridViewColumn> shown = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            int rest = shown.Sum(c => c.Width), left = 0;
            foreach (DataGridViewColumn c in shown.TakeWhile(c => rest - left > room)) left += c.Width;
            if (bar.Maximum - bar.LargeChange + 1 < left) bar.LargeChange = bar.Maximum + 1 - left;
        }

        /// <summary>An expanded master row draws its cells in its top line, its detail grid covers the rest; a button cell draws
        /// its caption itself, since Mono's leaves out one wider than the cell.</summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var button = Columns[e.ColumnIndex] as DataGridViewButtonColumn;
            bool expanded = (View as GridView)?.GetVisibleDetailView(e.RowIndex) != null;
            if (button == null && !expanded) return;
            var top = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, expanded ? RowTemplate.Height : e.CellBounds.Height);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | (selected ? DataGridViewPaintParts.SelectionBackground : 0));   // Mono's PaintBackground leaves out the selection
            if (button != null) ControlPaint.DrawButton(e.Graphics, top, ButtonState.Normal);
            int align = (int)e.CellStyle.Alignment;
            TextRenderer.DrawText(e.Graphics, button?.Text ?? e.FormattedValue as string, e.CellStyle.Font, top, selected && button == null ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | (button != null ? TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPadding :
                TextFormatFlags.EndEllipsis | ((align & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : (align & 0x444) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left)));
            e.Handled = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            DXMouseEventArgs dx = DXMouseEventArgs.GetMouseArgs(e);
            mainView?.RaiseMouseUp(dx);
            mainView?.RaiseClick(dx);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e) { base.OnMouseDoubleClick(e); mainView?.RaiseDoubleClick(DXMouseEventArgs.GetMouseArgs(e)); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); ToolTipController?.ShowFor(this, e.Location); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal Action changed;
        bool allowEdit = true, allowFocus = true, readOnly, showCaption = true;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; changed?.Invoke(); } }
        public bool AllowFocus { get => allowFocus; set { allowFocus = value; changed?.Invoke(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; changed?.Invoke(); } }
        public bool ShowCaption { get => showCaption; set { showCaption = value; changed?.Invoke(); } }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A grid column: which field it shows, how, and where.</summary>
    public class GridColumn : Component
    {
        internal ColumnView view;
        string caption = "", fieldName = "";
        bool visible;
        int visibleIndex = -1, width = 75;
        ColumnSortOrder sortOrder;
        RepositoryItem defaultEdit;

        public GridColumn() { OptionsColumn.changed = Changed; }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public string CustomizationCaption { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public RepositoryItem RealColumnEdit => ColumnEdit ?? (defaultEdit ?? (defaultEdit = new RepositoryItemTextEdit()));
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; view?.RefreshData(); } }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                visibleIndex = value ? view?.Columns.Count(c => c.visible) ?? 0 : -1;
                Changed();
            }
        }

        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Changed(); } }

        public int Width
        {
            get => width;
            set
            {
                width = value;
                DataGridViewColumn dc = view?.GridColumnOf(this);
                if (dc != null && value > 0) dc.Width = value;
            }
        }

        internal void SetWidthFromGrid(int value) { width = value; }
        internal bool Editable => OptionsColumn.AllowEdit && OptionsColumn.AllowFocus && !OptionsColumn.ReadOnly;
        /// <summary>A button editor without a text box, shown as a button cell.</summary>
        internal RepositoryItemButtonEdit ButtonEdit =>
            ColumnEdit?.GetType() == typeof(RepositoryItemButtonEdit) && ((RepositoryItemButtonEdit)ColumnEdit).TextEditStyle != TextEditStyles.Standard ? (RepositoryItemButtonEdit)ColumnEdit : null;
        void Changed() { view?.BuildColumns(); }
        public override string ToString() => caption.Length > 0 ? caption : fieldName;
    }

    public class GridColumnCollection : NotifyList<GridColumn>
    {
        readonly ColumnView owner;
        internal GridColumnCollection(ColumnView owner) { this.owner = owner; }
        protected override void InsertItem(int index, GridColumn item) { item.view = owner; base.InsertItem(index, item); }
        public new void AddRange(IEnumerable<GridColumn> items) { foreach (GridColumn c in items) c.view = owner; base.AddRange(items); }
    }
}

namespace DevExpress.XtraGrid.Extensions
{
    public class ColumnViewDragDropSource { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum GridAnimationType { Default, NeverAnimate, AnimateAllContent, AnimateFocusedItem }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, int listSourceRowIndex, string displayText)
        {
            Column = column; Value = value; ListSourceRowIndex = listSourceRowIndex; DisplayText = displayText;
        }
        public GridColumn Column { get; }
        public object Value { get; }
        public int ListSourceRowIndex { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>A view of a grid control; only the control's MainView is shown.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        object tabControl;
        GridControl gridControl;
        protected int updateCount;
        protected bool initializing;

        public GridControl GridControl { get => gridControl; set { gridControl = value; OnGridControlChanged(); } }
        public string Name { get; set; }
        protected virtual string ViewName => "BaseView";
        public string ViewCaption { get; set; }
        public int DetailHeight { get; set; }
        public BaseView ParentView { get; internal set; }
        public object SourceRow { get; internal set; }
        internal GridControl Grid => gridControl != null && gridControl.MainView == this && !gridControl.IsDisposed ? gridControl : null;

        protected virtual void OnGridControlChanged() { }
        public virtual void RefreshData() { }
        public virtual void LayoutChanged() { }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) RefreshData(); }
        public virtual void SaveLayoutToXml(string xmlFile) { }
        public virtual void RestoreLayoutFromXml(string xmlFile) { }
        public void BeginInit() { initializing = true; }
        public virtual void EndInit() { initializing = false; }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        internal void RaiseClick(DXMouseEventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(DXMouseEventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseMouseDown(DXMouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(DXMouseEventArgs e) { MouseUp?.Invoke(this, e); }
    }

    /// <summary>A view of rows and columns: row handles are positions in the sorted row order, mapped to list indexes.</summary>
    public class ColumnView : BaseView
    {
        List<int> rows = new List<int>();
        IBindingList watched;
        int lastFocused = GridControl.InvalidRowHandle;

        public ColumnView() { Columns = CreateColumns(); }
        internal virtual GridColumnCollection CreateColumns()
        {
            var c = new GridColumnCollection(this);
            c.Changed += (s, e) => BuildColumns();
            return c;
        }

        public GridColumnCollection Columns { get; }
        /// <summary>
        /// The rules are stored here but never read, so they do not change how any cell looks.
        /// DevExpress applies its format rules to the cells they match.
        /// </summary>
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        BaseEdit activeEditor;
        /// <summary>
        /// Here this is non-null only after ShowEditor has made a hidden button editor for a button
        /// cell. Text and check cells are edited by the DataGridView's own editing control, so this
        /// stays null for them. In DevExpress, ActiveEditor returns the in-place editor of
        /// whichever cell is being edited.
        /// </summary>
        public BaseEdit ActiveEditor => activeEditor != null && !activeEditor.IsDisposed ? activeEditor : null;
        public int DataRowCount => rows.Count;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler EndSorting;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;

        IList List => Grid?.DataSource == null ? null : ListBindingHelper.GetList(Grid.DataSource) as IList;
        PropertyDescriptor Prop(string field) => List == null || string.IsNullOrEmpty(field) ? null : ListBindingHelper.GetListItemProperties(List).Find(field, false);
        protected override void OnGridControlChanged() { Bind(); }

        /// <summary>Follows the grid's data source and rebuilds the columns.</summary>
        internal void Bind()
        {
            if (watched != null) watched.ListChanged -= OnListChanged;
            watched = List as IBindingList;
            if (watched != null) watched.ListChanged += OnListChanged;
            BuildColumns();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && rows.Count == watched.Count)
            {
                int h = GetRowHandle(e.NewIndex);
                if (h >= 0 && Grid != null && h < Grid.RowCount) Grid.InvalidateRow(h);
            }
            else RefreshData();
        }

        public override void EndInit() { base.EndInit(); BuildColumns(); }

        internal virtual IEnumerable<GridColumn> VisibleColumns =>
            Columns.Where(c => c.Visible).Select((c, i) => new { c, i }).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c);

        internal DataGridViewColumn GridColumnOf(GridColumn c) => Grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Tag == c);

        /// <summary>Makes the grid's columns from the visible columns, then reloads the rows.</summary>
        internal void BuildColumns()
        {
            GridControl g = Grid;
            if (g == null || initializing) return;
            g.Columns.Clear();
            foreach (GridColumn c in VisibleColumns)
            {
                Type type = Prop(c.FieldName)?.PropertyType;
                DataGridViewColumn dc = type == typeof(bool) || c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn()
                    : c.ButtonEdit != null ? new DataGridViewButtonColumn { Text = c.ButtonEdit.Buttons.FirstOrDefault()?.Caption, UseColumnTextForButtonValue = true }
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                dc.Name = c.Name ?? c.FieldName;
                dc.HeaderText = c.OptionsColumn.ShowCaption ? c.ToString() : "";
                dc.MinimumWidth = Math.Max(2, c.MinWidth);
                dc.Width = Math.Max(dc.MinimumWidth, c.Width > 0 ? c.Width : 75);
                dc.Tag = c;
                dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                dc.ReadOnly = !c.Editable;
                dc.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)c.AppearanceCell.Alignment(ContentAlignment.MiddleLeft);
                if (c.ColumnEdit is RepositoryItemMemoEdit || c.ColumnEdit?.Appearance.TextOptions.WordWrap == WordWrap.Wrap)
                    dc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                g.Columns.Add(dc);
            }
            LayoutChanged();
            RefreshData();
        }

        /// <summary>Reloads the row order from the list (sorted by the sorted column) and resizes the grid to it.</summary>
        public override void RefreshData()
        {
            if (updateCount > 0) return;
            IList list = List;
            int n = list?.Count ?? 0;
            IEnumerable<int> order = Enumerable.Range(0, n);
            GridColumn sorted = Columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            PropertyDescriptor pd = sorted == null ? null : Prop(sorted.FieldName);
            if (pd != null)
            {
                var cmp = Comparer<object>.Create(CompareValues);
                order = sorted.SortOrder == ColumnSortOrder.Ascending ? order.OrderBy(i => pd.GetValue(list[i]), cmp) : order.OrderByDescending(i => pd.GetValue(list[i]), cmp);
            }
            rows = order.ToList();
            GridControl g = Grid;
            if (g == null) return;
            foreach (DataGridViewColumn dc in g.Columns)
                dc.HeaderCell.SortGlyphDirection = ((GridColumn)dc.Tag).SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending :
                    ((GridColumn)dc.Tag).SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            int count = g.ColumnCount == 0 ? 0 : n;
            if (g.RowCount != count) g.RowCount = count;
            g.Invalidate();
        }

        static int CompareValues(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
            return string.CompareOrdinal(a.ToString(), b.ToString());
        }

        /// <summary>
        /// Only one column is sorted at a time here: a header click clears the sort order of every
        /// other column before setting this one's. DevExpress keeps the other columns' sorting when
        /// the header is clicked with Shift, and adds this column to the sort.
        /// </summary>
        internal void ToggleSort(GridColumn c)
        {
            if (c == null || c.OptionsColumn.AllowSort == DefaultBoolean.False || !AllowSort) return;
            ColumnSortOrder next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (GridColumn other in Columns) other.SortOrder = ColumnSortOrder.None;
            c.SortOrder = next;
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        internal virtual bool AllowSort => true;

        public void ClearSorting()
        {
            BeginUpdate();
            foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None;
            EndUpdate();
        }

        internal object CellValue(int rowHandle, GridColumn c, bool display)
        {
            object v = GetRowCellValue(rowHandle, c.FieldName);
            if (!display) return v is bool ? v : false;
            var e = new CustomColumnDisplayTextEventArgs(c, v, GetDataSourceRowIndex(rowHandle), c.DisplayFormat.Format(v));
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        internal void PushValue(int rowHandle, GridColumn c, object value)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor pd = Prop(c.FieldName);
            if (row == null || pd == null || pd.IsReadOnly) return;
            try
            {
                if (value != null && !pd.PropertyType.IsInstanceOfType(value)) value = pd.Converter.ConvertFrom(value);
                pd.SetValue(row, value);
            }
            catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex is ArgumentException) { return; }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, c, value));
        }

        internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return e.Cancel;
        }

        internal void OnFocusChanged()
        {
            activeEditor?.Dispose();
            int now = FocusedRowHandle;
            if (now == lastFocused) return;
            int prev = lastFocused;
            lastFocused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }

        internal void RaiseSelectionChanged() { SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }

        /// <summary>A copy of this level template for one master row's detail: the same columns, options and handlers, rows of its own.</summary>
        internal ColumnView CloneFor(object sourceRow, BaseView parentView)
        {
            var v = (ColumnView)MemberwiseClone();
            v.rows = new List<int>();
            v.watched = null;
            v.lastFocused = GridControl.InvalidRowHandle;
            v.SourceRow = sourceRow;
            v.ParentView = parentView;
            return v;
        }

        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : GridControl.InvalidRowHandle;
        public int GetRowHandle(int dataSourceIndex) { int h = rows.IndexOf(dataSourceIndex); return h < 0 ? GridControl.InvalidRowHandle : h; }
        public object GetRow(int rowHandle) { int i = GetDataSourceRowIndex(rowHandle); IList list = List; return i >= 0 && list != null && i < list.Count ? list[i] : null; }
        public object GetRowCellValue(int rowHandle, string fieldName) { object row = GetRow(rowHandle); return row == null ? null : Prop(fieldName)?.GetValue(row); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column == null ? "" : (string)CellValue(rowHandle, column, true);

        public int FocusedRowHandle
        {
            get { DataGridViewCell c = Grid?.CurrentCell; return c == null ? GridControl.InvalidRowHandle : c.RowIndex; }
            set
            {
                GridControl g = Grid;
                if (g == null) return;
                if (value < 0 || value >= g.RowCount || g.ColumnCount == 0) { FocusInvalidRow(); return; }
                int col = g.CurrentCell?.ColumnIndex ?? 0;
                g.CurrentCell = g.Rows[value].Cells[col];
            }
        }

        public GridColumn FocusedColumn
        {
            get { DataGridViewCell c = Grid?.CurrentCell; return c == null ? null : (GridColumn)Grid.Columns[c.ColumnIndex].Tag; }
            set
            {
                GridControl g = Grid;
                DataGridViewColumn dc = GridColumnOf(value);
                if (g?.CurrentCell != null && dc != null) g.CurrentCell = g.Rows[g.CurrentCell.RowIndex].Cells[dc.Index];
            }
        }

        public void FocusInvalidRow()
        {
            GridControl g = Grid;
            if (g == null) return;
            g.CurrentCell = null;
            g.ClearSelection();
        }

        public int[] GetSelectedRows()
        {
            GridControl g = Grid;
            if (g == null) return new int[0];
            return g.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Concat(g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index))
                .Distinct().OrderBy(i => i).ToArray();
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsRowSelected(int rowHandle) => Grid != null && rowHandle >= 0 && rowHandle < Grid.RowCount && (Grid.Rows[rowHandle].Selected || Grid.Rows[rowHandle].Cells.Cast<DataGridViewCell>().Any(c => c.Selected));
        public void SelectRow(int rowHandle) { if (Grid != null && rowHandle >= 0 && rowHandle < Grid.RowCount) Grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle)
        {
            if (Grid == null || rowHandle < 0 || rowHandle >= Grid.RowCount) return;
            Grid.Rows[rowHandle].Selected = false;
            foreach (DataGridViewCell c in Grid.Rows[rowHandle].Cells) c.Selected = false;
        }
        public void ClearSelection() { Grid?.ClearSelection(); }
        public void SelectAll() { Grid?.SelectAll(); }
        /// <summary>Edits the focused cell; a button cell gets an in-place button editor with its column's settings and handlers,
        /// kept hidden: the cell keeps drawing its button, and each press on it reaches the grid again.</summary>
        public void ShowEditor()
        {
            GridControl g = Grid;
            RepositoryItemButtonEdit b = FocusedColumn?.ButtonEdit;
            if (b == null) { g?.BeginEdit(true); return; }
            activeEditor?.Dispose();
            var edit = new ButtonEdit { Bounds = g.GetCellDisplayRectangle(g.CurrentCell.ColumnIndex, g.CurrentCell.RowIndex, false), Visible = false };
            edit.Properties.Assign(b);
            g.Controls.Add(edit);
            activeEditor = edit;
        }

        public void DeleteSelectedRows()
        {
            IList list = List;
            if (list == null) return;
            foreach (int i in GetSelectedRows().Select(GetDataSourceRowIndex).Where(i => i >= 0).OrderByDescending(i => i).ToList()) list.RemoveAt(i);
            if (watched == null) RefreshData();
        }

        /// <summary>
        /// Only each column's name (or field name), VisibleIndex, Width and SortOrder are written,
        /// as a Layout element of Column elements. DevExpress serializes the whole view layout in
        /// its own XML format, so a file saved by one cannot be read by the other.
        /// </summary>
        public override void SaveLayoutToXml(string xmlFile)
        {
            new XElement("Layout", Columns.Select(c => new XElement("Column", new XAttribute("Name", c.Name ?? c.FieldName),
                new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width), new XAttribute("SortOrder", c.SortOrder)))).Save(xmlFile);
        }

        public override void RestoreLayoutFromXml(string xmlFile)
        {
            XElement layout = XElement.Load(xmlFile);
            initializing = true;
            try
            {
                foreach (XElement e in layout.Elements("Column"))
                {
                    GridColumn c = Columns.FirstOrDefault(x => (x.Name ?? x.FieldName) == (string)e.Attribute("Name"));
                    if (c == null) continue;
                    c.VisibleIndex = (int)e.Attribute("VisibleIndex");
                    c.Width = (int)e.Attribute("Width");
                    c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)e.Attribute("SortOrder"));
                }
            }
            finally { initializing = false; }
            BuildColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DetailMode { Default, Classic, Embedded }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GroupDrawMode { Default, Standard, Office2003, Office, Row }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum RowVisibleState { Hidden, Visible, Partially }

    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
    }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class DragOverGridEventArgs : EventArgs
    {
        public DragDropActions Action { get; set; }
        public Cursor Cursor { get; set; } = Cursors.Default;
        public bool Handled { get; set; }
        public object InsertIndicatorLocation { get; set; }
        public InsertType InsertType { get; set; }
        public static DragOverGridEventArgs GetDragOverGridEventArgs(DragOverEventArgs e) =>
            new DragOverGridEventArgs { Action = e.Action, InsertIndicatorLocation = e.InsertIndicatorLocation, InsertType = e.InsertType };
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public GridMenuType MenuType { get; set; }
        public XtraGrid.Menu.GridViewMenu Menu { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    /// <summary>
    /// Nothing here reads the behavior, detail, filter or menu option classes below, nor any
    /// customization option except AllowSort, so setting them has no effect. In DevExpress these
    /// options change editing, column moving, filtering, grouping, detail display and context
    /// menus.
    /// </summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool SmartVertScrollBar { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowChangeColumnParent { get; set; }
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public DetailMode DetailMode { get; set; }
        public bool EnableMasterViewMode { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowConditionalFormattingItem { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        internal Action changed;
        bool multiSelect;
        GridMultiSelectMode multiSelectMode;
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; changed?.Invoke(); } }
        /// <summary>
        /// CheckBoxRowSelect is handled like RowSelect here: only CellSelect changes the grid's
        /// selection mode, and no check box column is added. DevExpress adds a column of check
        /// boxes for selecting rows in that mode.
        /// </summary>
        public GridMultiSelectMode MultiSelectMode { get => multiSelectMode; set { multiSelectMode = value; changed?.Invoke(); } }
    }

    /// <summary>
    /// Only ColumnAutoWidth, RowAutoHeight, ShowIndicator and the even/odd row switches take effect
    /// here. ShowGroupPanel, ShowBands, NewItemRowPosition, ShowHorizontalLines and the other
    /// options are only stored. In DevExpress they show a group panel, band headers or a new-item
    /// row, or hide the grid lines.
    /// </summary>
    public class GridOptionsView
    {
        internal Action changed;
        bool columnAutoWidth = true, rowAutoHeight, showIndicator = true, evenRow, oddRow;
        public bool ColumnAutoWidth { get => columnAutoWidth; set { columnAutoWidth = value; changed?.Invoke(); } }
        public bool RowAutoHeight { get => rowAutoHeight; set { rowAutoHeight = value; changed?.Invoke(); } }
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; changed?.Invoke(); } }
        public bool EnableAppearanceEvenRow { get => evenRow; set { evenRow = value; changed?.Invoke(); } }
        public bool EnableAppearanceOddRow { get => oddRow; set { oddRow = value; changed?.Invoke(); } }
        public bool AllowHtmlDrawGroups { get; set; } = true;
        public GridAnimationType AnimationType { get; set; }
        public GroupDrawMode GroupDrawMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowBands { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
    }

    /// <summary>The appearances of a grid view's elements.</summary>
    public class GridViewAppearances : IEnumerable<AppearanceObject>
    {
        internal GridViewAppearances(Action changed)
        {
            foreach (AppearanceObject a in this) a.Changed += (s, e) => changed();
        }
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();

        public IEnumerator<AppearanceObject> GetEnumerator() =>
            new[] { ColumnFilterButton, EvenRow, FocusedRow, HeaderPanel, OddRow, Row, SelectedRow, ViewCaption }.AsEnumerable().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The table view: options, appearances, cell styles and hit testing over the grid control.</summary>
    public class GridView : ColumnView
    {
        Dictionary<object, GridControl> details = new Dictionary<object, GridControl>();

        public GridView()
        {
            Appearance = new GridViewAppearances(LayoutChanged);
            OptionsView.changed = LayoutChanged;
            OptionsSelection.changed = LayoutChanged;
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        protected override string ViewName => "GridView";
        public GridViewAppearances Appearance { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int FixedLineWidth { get; set; }
        public int RowSeparatorHeight { get; set; }
        public Padding UserCellPadding { get => userCellPadding; set { userCellPadding = value; LayoutChanged(); } }
        Padding userCellPadding;
        internal override bool AllowSort => OptionsCustomization.AllowSort;
        /// <summary>
        /// This property has only a setter here; a handle outside the grid's rows is ignored, and
        /// so is a scroll the grid refuses. DevExpress's TopRowIndex can also be read.
        /// </summary>
        public int TopRowIndex { set { try { if (Grid != null && value >= 0 && value < Grid.RowCount) Grid.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { } } }

        /// <summary>
        /// This event is never raised here, so every cell uses its column's editor. DevExpress
        /// raises it for each cell so that a handler can choose a different editor for that cell.
        /// </summary>
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellStyleEventHandler RowCellStyle;

        /// <summary>
        /// This is raised only from a right click on a column header. The arguments carry the
        /// default MenuType and a null Menu. DevExpress raises the event for rows, the footer, the
        /// group panel and other areas too, and passes the menu it is about to show.
        /// </summary>
        internal void RaisePopupMenuShowing() { PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs()); }

        /// <summary>Applies the view options and appearances to the grid control.</summary>
        public override void LayoutChanged()
        {
            GridControl g = Grid;
            if (g == null) return;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
            g.DefaultCellStyle.Padding = userCellPadding;
            if (Appearance.Row.HasFont) g.DefaultCellStyle.Font = Appearance.Row.Font;
            if (Appearance.HeaderPanel.HasFont) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            g.RowTemplate.Height = (Appearance.Row.HasFont ? Appearance.Row.Font : g.Font).Height + 6 + userCellPadding.Vertical;
            g.Invalidate();
        }

        /// <summary>Works out a cell's appearance (row, even/odd, column, selection) and lets RowCellStyle change it.</summary>
        internal void FormatCell(int rowHandle, GridColumn column, DataGridViewCellStyle style)
        {
            var a = new AppearanceObject();
            a.MergeFrom(Appearance.Row);
            if (OptionsView.EnableAppearanceEvenRow && rowHandle % 2 == 0) a.MergeFrom(Appearance.EvenRow);
            if (OptionsView.EnableAppearanceOddRow && rowHandle % 2 == 1) a.MergeFrom(Appearance.OddRow);
            a.MergeFrom(column.AppearanceCell);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column.FieldName), a));
            if (!a.BackColor.IsEmpty) style.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
            if (a.HasFont) style.Font = a.Font;
            AppearanceObject sel = rowHandle == FocusedRowHandle && !Appearance.FocusedRow.BackColor.IsEmpty ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (!sel.BackColor.IsEmpty) style.SelectionBackColor = sel.BackColor;
            if (!sel.ForeColor.IsEmpty) style.SelectionForeColor = sel.ForeColor;
        }

        /// <summary>
        /// Only RowCell, Column, RowIndicator, HScrollBar, VScrollBar, EmptyRow and None come out
        /// here; a point over an expanded master row's detail counts as a cell of that row.
        /// DevExpress also reports column edges, filter buttons, group rows, footers, row details
        /// and the other GridHitTest values.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            GridControl g = Grid;
            if (g == null) return info;
            DataGridView.HitTestInfo h = g.HitTest(point.X, point.Y);
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.HitTest = GridHitTest.RowCell; info.RowHandle = h.RowIndex; info.Column = (GridColumn)g.Columns[h.ColumnIndex].Tag; break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column; info.Column = (GridColumn)g.Columns[h.ColumnIndex].Tag; break;
                case DataGridViewHitTestType.RowHeader:
                    info.HitTest = GridHitTest.RowIndicator; info.RowHandle = h.RowIndex; break;
                case DataGridViewHitTestType.HorizontalScrollBar: info.HitTest = GridHitTest.HScrollBar; break;
                case DataGridViewHitTestType.VerticalScrollBar: info.HitTest = GridHitTest.VScrollBar; break;
                default: info.HitTest = g.ClientRectangle.Contains(point) ? GridHitTest.EmptyRow : GridHitTest.None; break;
            }
            return info;
        }

        public void MakeRowVisible(int rowHandle) { MakeRowVisibleCore(rowHandle, false); }

        protected virtual void MakeRowVisibleCore(int rowHandle, bool invalidate)
        {
            GridControl g = Grid;
            if (g == null || rowHandle < 0 || rowHandle >= g.RowCount || g.Rows[rowHandle].Displayed) return;
            try { g.FirstDisplayedScrollingRowIndex = rowHandle; } catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Partially is never returned here: a row the grid reports as displayed counts as Visible,
        /// even if it is only partly in view. DevExpress returns Partially for a row that is cut
        /// off at the edge of the view.
        /// </summary>
        public RowVisibleState IsRowVisible(int rowHandle) =>
            Grid != null && rowHandle >= 0 && rowHandle < Grid.RowCount && Grid.Rows[rowHandle].Displayed ? RowVisibleState.Visible : RowVisibleState.Hidden;

        /// <summary>An expanded master row's detail: a copy of its relation's level template, shown in a grid of its own under the row.</summary>
        public BaseView GetVisibleDetailView(int rowHandle) => GetRow(rowHandle) is object row && details.TryGetValue(row, out GridControl d) ? d.MainView : null;

        /// <summary>Shows the row's relation (its list properties named in the level tree, in their order) by the relation's template view.</summary>
        public void ExpandMasterRow(int rowHandle, int relationIndex)
        {
            GridControl g = Grid;
            object row = GetRow(rowHandle);
            if (g == null || row == null || details.ContainsKey(row)) return;
            List<GridLevelNode> nodes = g.LevelTree.Nodes;
            PropertyDescriptor relation = TypeDescriptor.GetProperties(row).Cast<PropertyDescriptor>().Where(p => nodes.Any(n => n.RelationName == p.Name)).ElementAtOrDefault(relationIndex);
            if (relation == null) return;
            var view = ((ColumnView)nodes.First(n => n.RelationName == relation.Name).LevelTemplate).CloneFor(row, this);
            if (view is GridView gv) gv.details = new Dictionary<object, GridControl>();
            var d = new GridControl();
            g.Controls.Add(d);
            d.MainView = view;
            d.DataSource = relation.GetValue(row);
            d.Height = Math.Min(DetailHeight > 0 ? DetailHeight : 350, d.ColumnHeadersHeight + d.RowCount * d.RowTemplate.Height + SystemInformation.HorizontalScrollBarHeight + 4);
            details[row] = d;
            SizeMasterRows();
            MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, relationIndex));
        }

        public void CollapseMasterRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null || !details.TryGetValue(row, out GridControl d)) return;
            details.Remove(row);
            d.Dispose();
            SizeMasterRows();
        }

        /// <summary>After a reload a detail whose row left the list goes, and the rows are sized for the details again.</summary>
        public override void RefreshData()
        {
            base.RefreshData();
            if (details.Count == 0 || updateCount > 0) return;
            var now = new HashSet<object>(Enumerable.Range(0, DataRowCount).Select(GetRow));
            foreach (object gone in details.Keys.Where(k => !now.Contains(k)).ToList())
            {
                details[gone].Dispose();
                details.Remove(gone);
            }
            SizeMasterRows();
        }

        void SizeMasterRows()
        {
            GridControl g = Grid;
            if (g == null) return;
            for (int h = 0; h < g.RowCount; h++)
            {
                int height = g.RowTemplate.Height + (GetRow(h) is object row && details.TryGetValue(row, out GridControl d) ? d.Height : 0);
                if (g.Rows[h].Height != height) g.Rows[h].Height = height;
            }
        }

        /// <summary>Puts each shown master row's detail grid in the row's lower part; the others are hidden.</summary>
        internal void PlaceDetails()
        {
            GridControl g = Grid;
            if (g == null || details.Count == 0) return;
            int left = (g.RowHeadersVisible ? g.RowHeadersWidth : 0) + 12;
            var shown = new HashSet<GridControl>();
            for (int h = 0; h < g.RowCount; h++)
            {
                Rectangle r = g.GetRowDisplayRectangle(h, false);
                if (r.Height == 0 || !(GetRow(h) is object row) || !details.TryGetValue(row, out GridControl d)) continue;
                d.SetBounds(left, r.Bottom - d.Height, Math.Max(0, r.Right - left), d.Height);
                shown.Add(d);
            }
            foreach (GridControl d in details.Values) d.Visible = shown.Contains(d);
        }

        internal void FocusMasterRowOf(GridControl detail)
        {
            object row = details.FirstOrDefault(kv => kv.Value == detail).Key;
            for (int h = 0; h < DataRowCount; h++)
                if (row != null && GetRow(h) == row && FocusedRowHandle != h) FocusedRowHandle = h;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None = 0, Column = 1, ColumnEdge = 2, ColumnButton = 3, ColumnFilterButton = 4, ColumnPanel = 5,
        RowCell = 8, RowIndicator = 9, Row = 12, RowDetail = 14, EmptyRow = 17,
        Footer = 18, HScrollBar = 19, VScrollBar = 20, MasterTabPageHeader = 21, RowEdge = 22, RowIndicatorEdge = 23, ViewCaption = 24
    }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRowCell => HitTest == GridHitTest.RowCell;
    }

    /// <summary>
    /// This only holds its view here; no layout is calculated. DevExpress's view info holds the
    /// calculated bounds of rows, cells and columns.
    /// </summary>
    public class GridViewInfo
    {
        public GridViewInfo(GridView view) { View = view; }
        public GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        /// <summary>
        /// RowIndex is never read here, so a band's columns always sit side by side in one line.
        /// AdvBandedGridView in DevExpress uses RowIndex to stack a band's columns in several
        /// lines.
        /// </summary>
        public int RowIndex { get; set; }
    }

    public class GridBandColumnCollection : NotifyList<BandedGridColumn> { }

    public class GridBandCollection : NotifyList<GridBand>
    {
        readonly Action changed;
        internal GridBandCollection(Action changed) { this.changed = changed; Changed += (s, e) => changed(); }
        protected override void InsertItem(int index, GridBand item) { item.changed = changed; base.InsertItem(index, item); }
        public new void AddRange(IEnumerable<GridBand> items) { foreach (GridBand b in items) b.changed = changed; base.AddRange(items); }
    }

    /// <summary>A band: a caption over columns or child bands; here it only orders the columns.</summary>
    public class GridBand : Component
    {
        internal Action changed;
        public GridBand()
        {
            Children = new GridBandCollection(() => changed?.Invoke());
            Columns.Changed += (s, e) => changed?.Invoke();
        }
        public string Caption { get; set; }
        public string Name { get; set; }
        public GridBandCollection Children { get; }
        public GridBandColumnCollection Columns { get; } = new GridBandColumnCollection();
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }

        internal IEnumerable<GridColumn> LeafColumns =>
            Children.Count > 0 ? Children.OrderBy(b => b.VisibleIndex).SelectMany(b => b.LeafColumns) : Columns.Where(c => c.Visible);
    }

    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(BuildColumns); }
        public GridBandCollection Bands { get; }
        internal override IEnumerable<GridColumn> VisibleColumns =>
            Bands.Count == 0 ? base.VisibleColumns : Bands.Where(b => b.VisibleIndex >= 0).OrderBy(b => b.VisibleIndex).SelectMany(b => b.LeafColumns);
    }

    public class AdvBandedGridView : BandedGridView { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.Handler
{
    public class AdvBandedGridHandler
    {
        public AdvBandedGridHandler(AdvBandedGridView view) { View = view; }
        public AdvBandedGridView View { get; }
    }
}
