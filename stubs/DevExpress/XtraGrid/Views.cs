// 替身：DevExpress.XtraGrid 的视图（BaseView、ColumnView、GridView）与事件参数。
// 视图直接在绑定的数据上工作：行号（row handle）是绑定列表（DataTable 的 DefaultView、DataView 或 IList）中的序号，
// GetDataRow/GetRowCellValue/SetRowCellValue/AddNewRow/DeleteRow 读写这些行；焦点行由视图自己保存，
// 并与所在 GridControl（DataGridView）的当前单元格同步。外观与选项只是普通属性。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class ViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AllowAddRows2 { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowFixedGroups2 { get; set; }
        public bool SmartVertScrollBar { get; set; } = true;
        public bool AllowPartialRedrawOnScrolling { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public bool AllowDeleteRow { get; set; } = true;
        public bool AllowAddRow { get; set; } = true;
    }

    public class ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowViewCaption { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowButtonMode2 { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public DevExpress.XtraGrid.Views.Grid.NewItemRowPosition NewItemRowPosition { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode GroupFooterShowMode { get; set; }
        public DefaultBoolean ShowGroupExpandCollapseButtons { get; set; }
        public bool ShowBands { get; set; } = true;
        public bool ShowEmptyRow { get; set; }
        public bool AnimationType { get; set; }
        public DefaultBoolean HeaderFilterButtonShowMode { get; set; }
        public DefaultBoolean ShowFilterPanel { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class ColumnViewOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoFocusNewRow { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
        public bool UseTabKey { get; set; } = true;
        public bool UseOfficePageNavigation { get; set; } = true;
    }

    public class ColumnViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool AllowChangeColumnParent { get; set; }
        public bool ShowBandsInCustomizationForm { get; set; } = true;
    }

    public class ColumnViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    public class ColumnViewOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool UsePrintStyles { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
    }

    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public DefaultBoolean ShowAllTableValuesInFilterPopup { get; set; }
    }

    public class ColumnViewOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
    }

    public class ColumnViewOptionsLayout
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
    }

    /// <summary>
    /// 所有视图的共同部分。
    /// </summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public string LevelName { get; set; }
        public bool IsLoading { get; private set; }
        public DevExpress.XtraGrid.Views.Base.ViewAppearances Appearance { get; } = new ViewAppearances();
        public DevExpress.XtraGrid.Views.Base.ViewAppearances AppearancePrint { get; } = new ViewAppearances();
        public BorderStyles BorderStyle { get; set; }
        public ColumnViewOptionsLayout OptionsLayout { get; } = new ColumnViewOptionsLayout();

        public GridControl GridControl
        {
            get { return this.gridControl; }
            set
            {
                if (this.gridControl == value) return;
                this.gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        public bool IsFocusedView { get { return this.gridControl != null && this.gridControl.Focused; } }
        public int RowCount { get { ColumnView view = this as ColumnView; return view == null ? 0 : view.DataRowCount; } }
        /// <summary>
        /// Always true in this stub. In DevExpress, IsDefaultState is false while the view is in a
        /// non-normal state, such as while a cell editor is open.
        /// </summary>
        public bool IsDefaultState { get { return true; } }
        public bool IsEditing { get { return this.gridControl != null && this.gridControl.IsCurrentCellInEditMode; } }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event EventHandler DataSourceChanged;
        public event EventHandler Layout;

        internal void RaiseKeyDown(KeyEventArgs e) { this.KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { this.KeyUp?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { this.KeyPress?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { this.DoubleClick?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) { this.Click?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { this.MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { this.MouseUp?.Invoke(this, e); }
        internal void RaiseGotFocus(EventArgs e) { this.GotFocus?.Invoke(this, e); }
        internal void RaiseLostFocus(EventArgs e) { this.LostFocus?.Invoke(this, e); }
        protected void RaiseDataSourceChanged() { this.DataSourceChanged?.Invoke(this, EventArgs.Empty); }

        public virtual void BeginInit() { this.IsLoading = true; }
        public virtual void EndInit() { this.IsLoading = false; }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing here, so nothing is held back or redrawn around
        /// them. In DevExpress they suspend repainting and then redraw once when EndUpdate is
        /// called.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public virtual void BeginDataUpdate() { }
        public virtual void EndDataUpdate() { this.RefreshData(); }
        /// <summary>
        /// BeginSort and EndSort are empty here. In DevExpress they batch sort changes so the data
        /// is re-sorted once.
        /// </summary>
        public void BeginSort() { }
        public void EndSort() { }
        public virtual void RefreshData() { }
        public virtual void LayoutChanged() { }
        public void Invalidate() { if (this.gridControl != null) this.gridControl.Invalidate(); }
        public void Focus() { if (this.gridControl != null) this.gridControl.Focus(); }
        /// <summary>
        /// Nothing is previewed or printed by this stub. In DevExpress these open the print preview
        /// window or send the view to the printer.
        /// </summary>
        public void ShowPrintPreview() { }
        public void Print() { }
        /// <summary>
        /// No customization form appears here. DevExpress shows and hides the column/band
        /// customization window.
        /// </summary>
        public void ShowCustomization() { }
        public void HideCustomization() { }

        /// <summary>
        /// 布局存取：列的显示顺序、宽度与可见性写成 XML。
        /// </summary>
        public virtual void SaveLayoutToXml(string xmlFile) { }
        public virtual void RestoreLayoutFromXml(string xmlFile) { }
        /// <summary>
        /// The stream and registry layout methods neither write nor read anything here. In
        /// DevExpress they save and restore the view layout just as the XML variants do.
        /// </summary>
        public void SaveLayoutToStream(System.IO.Stream stream) { }
        public void RestoreLayoutFromStream(System.IO.Stream stream) { }
        public void SaveLayoutToRegistry(string path) { }
        public void RestoreLayoutFromRegistry(string path) { }

        /// <summary>
        /// 导出：按可见列与行写一个以制表符分隔的文件（Excel 能打开）。
        /// </summary>
        public virtual void ExportToXls(string filePath) { }
        /// <summary>
        /// Every format below ends up as the tab-separated UTF-8 text from the ColumnView override,
        /// whatever the file extension. In DevExpress each method writes its own real format (XLSX,
        /// HTML, PDF, text).
        /// </summary>
        public void ExportToXlsx(string filePath) { this.ExportToXls(filePath); }
        public void ExportToText(string filePath) { this.ExportToXls(filePath); }
        public void ExportToHtml(string filePath) { this.ExportToXls(filePath); }
        public void ExportToPdf(string filePath) { this.ExportToXls(filePath); }
        /// <summary>
        /// The options argument is ignored here. DevExpress uses it to control the export.
        /// </summary>
        public void ExportToXls(string filePath, object options) { this.ExportToXls(filePath); }
    }

    /// <summary>
    /// 有列、有行的视图：行与单元格的读写都在这里。
    /// </summary>
    public class ColumnView : BaseView
    {
        private object dataSource;
        private IList list;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private readonly List<int> selected = new List<int>();
        private readonly Dictionary<object, Dictionary<string, object>> unbound = new Dictionary<object, Dictionary<string, object>>();
        private bool syncing;
        private bool posting;

        public ColumnView()
        {
            this.Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsNavigation OptionsNavigation { get; } = new ColumnViewOptionsNavigation();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();
        public ColumnViewOptionsPrint OptionsPrint { get; } = new ColumnViewOptionsPrint();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsDetail OptionsDetail { get; } = new ColumnViewOptionsDetail();
        public DevExpress.XtraGrid.Views.Grid.GridViewSortInfo SortInfo { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewSortInfo();
        public string NewItemRowText { get; set; }

        public virtual GridColumn CreateColumn() { return new GridColumn(); }

        #region 数据

        /// <summary>
        /// 绑定的列表：DataTable 给出其 DefaultView。
        /// </summary>
        public object DataSource { get { return this.list; } }

        internal void SetDataSource(object source, string member)
        {
            this.dataSource = source;
            if (this.list is IBindingList) ((IBindingList)this.list).ListChanged -= this.List_ListChanged;
            this.list = ResolveList(source, member);
            if (this.list is IBindingList) ((IBindingList)this.list).ListChanged += this.List_ListChanged;
            this.unbound.Clear();
            if (this.Columns.Count == 0 && this.OptionsBehavior.AutoPopulateColumns) this.PopulateColumns();
            this.LayoutChanged();
            this.RaiseDataSourceChanged();
            this.SetFocusedRow(this.RowCount > 0 ? 0 : GridControl.InvalidRowHandle, true);
        }

        internal static IList ResolveList(object source, string member)
        {
            if (source == null) return null;
            DataSet ds = source as DataSet;
            if (ds != null)
            {
                if (!string.IsNullOrEmpty(member) && ds.Tables.Contains(member)) return ds.Tables[member].DefaultView;
                return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
            }
            DataTable dt = source as DataTable;
            if (dt != null) return dt.DefaultView;
            IListSource ls = source as IListSource;
            if (ls != null) return ls.GetList();
            return source as IList;
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.Reset)
            {
                this.RowCountChanged?.Invoke(this, EventArgs.Empty);
                if (this.focusedRowHandle >= this.RowCount) this.SetFocusedRow(this.RowCount - 1 >= 0 ? this.RowCount - 1 : GridControl.InvalidRowHandle, true);
                else if (this.focusedRowHandle < 0 && this.RowCount > 0) this.SetFocusedRow(0, true);
            }
        }

        public int RowCount { get { return this.list == null ? 0 : this.list.Count; } }
        public int DataRowCount { get { return this.RowCount; } }

        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < this.RowCount; }
        public bool IsDataRow(int rowHandle) { return this.IsValidRowHandle(rowHandle); }
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public bool IsFilterRow(int rowHandle) { return rowHandle == GridControl.AutoFilterRowHandle; }
        /// <summary>
        /// In this stub a row handle, data source index and visible index are all the same number:
        /// a position in the bound list. Sorting a DataView therefore moves rows to new handles. In
        /// DevExpress handles follow the grid's own sorting and grouping, group rows get negative
        /// handles, and these methods translate between the numbering schemes.
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle) { return rowHandle; }
        public int GetRowHandle(int dataSourceIndex) { return dataSourceIndex; }
        public int GetVisibleIndex(int rowHandle) { return rowHandle; }
        public int GetVisibleRowHandle(int visibleIndex) { return visibleIndex; }

        public object GetRow(int rowHandle) { return this.IsValidRowHandle(rowHandle) ? this.list[rowHandle] : null; }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView drv = this.GetRow(rowHandle) as DataRowView;
            return drv != null ? drv.Row : this.GetRow(rowHandle) as DataRow;
        }

        public object GetFocusedRow() { return this.GetRow(this.FocusedRowHandle); }
        public DataRow GetFocusedDataRow() { return this.GetDataRow(this.FocusedRowHandle); }

        private static bool HasField(object row, string field, out Func<object> get, out Action<object> set)
        {
            get = null; set = null;
            if (row == null || string.IsNullOrEmpty(field)) return false;
            DataRowView drv = row as DataRowView;
            DataRow dr = drv != null ? drv.Row : row as DataRow;
            if (dr != null)
            {
                if (!dr.Table.Columns.Contains(field)) return false;
                if (drv != null) { get = () => drv[field]; set = v => drv[field] = v ?? DBNull.Value; }
                else { get = () => dr[field]; set = v => dr[field] = v ?? DBNull.Value; }
                return true;
            }
            System.Reflection.PropertyInfo p = row.GetType().GetProperty(field);
            if (p != null)
            {
                get = () => p.GetValue(row, null);
                set = v => p.SetValue(row, v == null || v == DBNull.Value ? null : ConvertTo(v, p.PropertyType), null);
                return true;
            }
            System.Reflection.FieldInfo f = row.GetType().GetField(field);
            if (f != null)
            {
                get = () => f.GetValue(row);
                set = v => f.SetValue(row, v == null || v == DBNull.Value ? null : ConvertTo(v, f.FieldType));
                return true;
            }
            return false;
        }

        private static object ConvertTo(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = this.GetRow(rowHandle);
            Func<object> get; Action<object> set;
            if (HasField(row, fieldName, out get, out set)) return get();
            if (row == null) return null;
            Dictionary<string, object> values;
            object value;
            if (this.unbound.TryGetValue(row, out values) && values.TryGetValue(fieldName, out value)) return value;
            GridColumn column = this.Columns.ColumnByFieldName(fieldName);
            if (column != null && this.CustomUnboundColumnData != null)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, rowHandle, null, true);
                this.CustomUnboundColumnData(this, e);
                return e.Value;
            }
            return null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : this.GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            return this.GetRowCellValue(this.GetRowHandle(listSourceRowIndex), fieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            object value = this.GetRowCellValue(rowHandle, column);
            string text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            if (this.CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, value, text, rowHandle);
                this.CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            return this.GetRowCellDisplayText(rowHandle, this.Columns[fieldName] ?? new GridColumn { FieldName = fieldName });
        }

        /// <summary>
        /// 写一个单元格，之后发 CellValueChanged。
        /// </summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            // A field the row object lacks is kept in a private per-row dictionary instead of
            // raising CustomUnboundColumnData with IsSetData. GetRowCellValue returns that stored
            // value first and only raises the event when nothing is stored. In DevExpress, unbound
            // columns go through that event for both reading and writing.
            object row = this.GetRow(rowHandle);
            if (row == null) return;
            Func<object> get; Action<object> set;
            if (HasField(row, fieldName, out get, out set))
            {
                set(value);
            }
            else
            {
                Dictionary<string, object> values;
                if (!this.unbound.TryGetValue(row, out values)) this.unbound[row] = values = new Dictionary<string, object>();
                values[fieldName] = value;
            }
            if (this.GridControl != null) this.GridControl.InvalidateRowAt(rowHandle);
            GridColumn column = this.Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName };
            this.OnCellValueChanged(new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) this.SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public object GetFocusedRowCellValue(string fieldName) { return this.GetRowCellValue(this.FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return this.GetRowCellValue(this.FocusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(string fieldName) { return this.GetRowCellDisplayText(this.FocusedRowHandle, fieldName); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return this.GetRowCellDisplayText(this.FocusedRowHandle, column); }
        public void SetFocusedRowCellValue(string fieldName, object value) { this.SetRowCellValue(this.FocusedRowHandle, fieldName, value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { this.SetRowCellValue(this.FocusedRowHandle, column, value); }

        public object FocusedValue
        {
            get { return this.GetFocusedRowCellValue(this.FocusedColumn); }
        }

        public void SetFocusedValue(object value)
        {
            if (this.FocusedColumn != null) this.SetFocusedRowCellValue(this.FocusedColumn, value);
        }

        public string GetFocusedDisplayText() { return this.GetFocusedRowCellDisplayText(this.FocusedColumn); }

        protected virtual void OnCellValueChanged(CellValueChangedEventArgs e)
        {
            this.CellValueChanged?.Invoke(this, e);
        }

        internal void RaiseCellValueChanging(CellValueChangedEventArgs e) { this.CellValueChanging?.Invoke(this, e); }
        internal void RaiseCellValueChanged(CellValueChangedEventArgs e) { this.posting = true; try { this.OnCellValueChanged(e); } finally { this.posting = false; } }

        /// <summary>
        /// 新增一行：加到绑定的表（或列表）末尾，成为焦点行，发 InitNewRow。
        /// </summary>
        public virtual void AddNewRow()
        {
            // This stub appends a real row to the bound table or list at once and focuses it by
            // its ordinary index. In DevExpress, AddNewRow focuses the new item row
            // (NewItemRowHandle), and the row is committed to the source only when it is posted.
            if (this.list == null) return;
            this.CloseEditor();
            int handle;
            DataView dv = this.list as DataView;
            if (dv != null)
            {
                DataRow row = dv.Table.NewRow();
                try { dv.Table.Rows.Add(row); }
                catch (Exception)
                {
                    DataRowView drv = dv.AddNew();
                    handle = dv.Count - 1;
                    this.AfterNewRow(handle);
                    return;
                }
                handle = this.IndexOfDataRow(row);
            }
            else if (this.list is IBindingList && ((IBindingList)this.list).AllowNew)
            {
                object item = ((IBindingList)this.list).AddNew();
                handle = this.list.IndexOf(item);
            }
            else
            {
                return;
            }
            this.AfterNewRow(handle);
        }

        private void AfterNewRow(int handle)
        {
            this.SetFocusedRow(handle, true);
            this.InitNewRow?.Invoke(this, new DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs(handle));
            if (this.GridControl != null) this.GridControl.Invalidate();
        }

        private int IndexOfDataRow(DataRow row)
        {
            for (int i = 0; i < this.RowCount; i++) if (this.GetDataRow(i) == row) return i;
            return -1;
        }

        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < this.RowCount; i++)
            {
                object v = this.GetRowCellValue(i, fieldName);
                if (object.Equals(v, value) || Convert.ToString(v) == Convert.ToString(value)) return i;
            }
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int i = Math.Max(0, startRowHandle); i < this.RowCount; i++)
            {
                object v = this.GetRowCellValue(i, column);
                if (object.Equals(v, value) || Convert.ToString(v) == Convert.ToString(value)) return i;
            }
            return GridControl.InvalidRowHandle;
        }

        /// <summary>
        /// 删除一行（从绑定的表或列表中删去）。
        /// </summary>
        public virtual void DeleteRow(int rowHandle)
        {
            if (!this.IsValidRowHandle(rowHandle)) return;
            this.CloseEditor();
            object row = this.list[rowHandle];
            DataRowView drv = row as DataRowView;
            if (drv != null) drv.Delete();
            else this.list.RemoveAt(rowHandle);
            this.unbound.Remove(row);
            if (this.focusedRowHandle >= this.RowCount) this.SetFocusedRow(this.RowCount > 0 ? this.RowCount - 1 : GridControl.InvalidRowHandle, true);
            else this.SetFocusedRow(this.focusedRowHandle, true, true);
        }

        public void DeleteSelectedRows()
        {
            int[] rows = this.GetSelectedRows();
            Array.Sort(rows);
            for (int i = rows.Length - 1; i >= 0; i--) this.DeleteRow(rows[i]);
        }

        public virtual void RefreshRow(int rowHandle) { if (this.GridControl != null) this.GridControl.InvalidateRowAt(rowHandle); }
        /// <summary>
        /// RefreshData only repaints the grid here. In DevExpress it reloads the rows from the data
        /// source and reapplies sorting and filtering.
        /// </summary>
        public override void RefreshData() { if (this.GridControl != null) this.GridControl.Invalidate(); }
        public void RefreshDataSource() { this.RefreshData(); }

        #endregion

        #region 焦点与选择

        public int FocusedRowHandle
        {
            get { return this.focusedRowHandle; }
            set { this.SetFocusedRow(value, false); }
        }

        internal void SetFocusedRow(int handle, bool force, bool alwaysRaise = false)
        {
            if (handle >= this.RowCount) handle = this.RowCount - 1;
            if (handle < 0 && handle != GridControl.NewItemRowHandle && handle != GridControl.AutoFilterRowHandle) handle = this.RowCount > 0 && !force ? 0 : GridControl.InvalidRowHandle;
            if (handle == GridControl.InvalidRowHandle && this.RowCount > 0 && !force) handle = 0;
            int previous = this.focusedRowHandle;
            if (previous == handle && !alwaysRaise) { this.SyncGridFocus(); return; }
            this.focusedRowHandle = handle;
            if (!this.OptionsSelection.MultiSelect || !this.selected.Contains(handle))
            {
                if (!this.OptionsSelection.MultiSelect) this.selected.Clear();
                if (handle >= 0) this.selected.Add(handle);
            }
            this.SyncGridFocus();
            this.FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
        }

        private void SyncGridFocus()
        {
            GridControl grid = this.GridControl;
            if (grid == null || this.syncing || grid.MainView != this) return;
            this.syncing = true;
            try { grid.FocusRowAt(this.focusedRowHandle, this.focusedColumn); }
            finally { this.syncing = false; }
        }

        internal void OnGridCurrentCellChanged(int rowIndex, GridColumn column)
        {
            if (this.syncing) return;
            this.syncing = true;
            try
            {
                if (column != null && column != this.focusedColumn)
                {
                    GridColumn previous = this.focusedColumn;
                    this.focusedColumn = column;
                    this.FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, column));
                }
                if (rowIndex >= 0 && rowIndex < this.RowCount && rowIndex != this.focusedRowHandle)
                {
                    int previous = this.focusedRowHandle;
                    this.focusedRowHandle = rowIndex;
                    if (!this.OptionsSelection.MultiSelect) this.selected.Clear();
                    if (!this.selected.Contains(rowIndex)) this.selected.Add(rowIndex);
                    this.FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, rowIndex));
                }
            }
            finally { this.syncing = false; }
        }

        public GridColumn FocusedColumn
        {
            get { return this.focusedColumn ?? this.FirstVisibleColumn(); }
            set
            {
                if (value == this.focusedColumn) return;
                GridColumn previous = this.focusedColumn;
                this.focusedColumn = value;
                this.SyncGridFocus();
                this.FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, value));
            }
        }

        private GridColumn FirstVisibleColumn()
        {
            foreach (GridColumn c in this.VisibleColumns) return c;
            return null;
        }

        /// <summary>
        /// 可见列，按 VisibleIndex 排列。
        /// </summary>
        public List<GridColumn> VisibleColumns
        {
            get
            {
                List<GridColumn> columns = new List<GridColumn>();
                foreach (GridColumn c in this.Columns) if (c.Visible) columns.Add(c);
                columns.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : this.Columns.IndexOf(a).CompareTo(this.Columns.IndexOf(b)));
                return columns;
            }
        }

        public GridColumn GetVisibleColumn(int visibleIndex)
        {
            List<GridColumn> columns = this.VisibleColumns;
            return visibleIndex >= 0 && visibleIndex < columns.Count ? columns[visibleIndex] : null;
        }

        public void MoveFirst() { this.FocusedRowHandle = 0; }
        public void MoveLast() { this.FocusedRowHandle = this.RowCount - 1; }
        public void MoveNext() { if (this.focusedRowHandle < this.RowCount - 1) this.FocusedRowHandle = this.focusedRowHandle + 1; }
        public void MovePrev() { if (this.focusedRowHandle > 0) this.FocusedRowHandle = this.focusedRowHandle - 1; }
        public void MoveBy(int delta) { this.FocusedRowHandle = Math.Max(0, this.focusedRowHandle + delta); }
        public bool IsFirstRow { get { return this.focusedRowHandle == 0; } }
        public bool IsLastRow { get { return this.focusedRowHandle == this.RowCount - 1; } }

        public int[] GetSelectedRows()
        {
            List<int> rows = new List<int>();
            foreach (int r in this.selected) if (this.IsValidRowHandle(r) && !rows.Contains(r)) rows.Add(r);
            return rows.ToArray();
        }

        public int SelectedRowsCount { get { return this.GetSelectedRows().Length; } }
        public void SelectRow(int rowHandle) { if (!this.selected.Contains(rowHandle)) this.selected.Add(rowHandle); this.SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public void UnselectRow(int rowHandle) { this.selected.Remove(rowHandle); this.SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public void SelectAll() { this.selected.Clear(); for (int i = 0; i < this.RowCount; i++) this.selected.Add(i); this.SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public void ClearSelection() { this.selected.Clear(); this.SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public bool IsRowSelected(int rowHandle) { return this.selected.Contains(rowHandle); }
        public void SelectRange(int startRowHandle, int endRowHandle) { for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) this.SelectRow(i); }

        #endregion

        #region 编辑

        /// <summary>
        /// 正在编辑的单元格的值（没有编辑器时是焦点单元格的值）。
        /// </summary>
        public object EditingValue
        {
            get
            {
                GridControl grid = this.GridControl;
                if (grid != null && grid.EditingControl != null) return grid.EditingControl.Text;
                return this.FocusedValue;
            }
            set
            {
                GridControl grid = this.GridControl;
                if (grid != null && grid.EditingControl != null) grid.EditingControl.Text = Convert.ToString(value);
                else this.SetFocusedValue(value);
            }
        }

        public Control ActiveEditor { get { return this.GridControl == null ? null : this.GridControl.EditingControl; } }

        public bool PostEditor() { if (this.GridControl != null) this.GridControl.EndEdit(); return true; }
        // 编辑器的值正写回、发 CellValueChanged 时，编辑器已在关闭：不再结束编辑（否则又写回、又发事件）
        public void CloseEditor() { if (this.GridControl != null && this.GridControl.IsCurrentCellInEditMode && !this.posting) this.GridControl.EndEdit(); }
        public void HideEditor() { if (this.GridControl != null && this.GridControl.IsCurrentCellInEditMode) this.GridControl.CancelEdit(); }
        public void ShowEditor()
        {
            if (this.GridControl == null || this.GridControl.CurrentCell == null) return;
            this.GridControl.BeginEdit(true);
        }

        /// <summary>
        /// 结束当前行的编辑并写回数据源。
        /// </summary>
        public bool UpdateCurrentRow()
        {
            this.CloseEditor();
            DataRowView drv = this.GetFocusedRow() as DataRowView;
            if (drv != null && (drv.IsEdit || drv.IsNew)) drv.EndEdit();
            return true;
        }

        public void CancelUpdateCurrentRow()
        {
            DataRowView drv = this.GetFocusedRow() as DataRowView;
            if (drv != null && (drv.IsEdit || drv.IsNew)) drv.CancelEdit();
        }

        internal bool RaiseValidatingEditor(BaseContainerValidateEditorEventArgs e)
        {
            this.ValidatingEditor?.Invoke(this, e);
            if (!e.Valid && this.InvalidValueException != null)
            {
                this.InvalidValueException(this, new InvalidValueExceptionEventArgs(e.ErrorText, null, e.Value));
            }
            return e.Valid;
        }

        internal bool RaiseShowingEditor()
        {
            CancelEventArgs e = new CancelEventArgs();
            this.ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseShownEditor() { this.ShownEditor?.Invoke(this, EventArgs.Empty); }
        internal void RaiseHiddenEditor() { this.HiddenEditor?.Invoke(this, EventArgs.Empty); }

        internal bool RaiseValidateRow(int rowHandle)
        {
            if (this.ValidateRow == null) return true;
            ValidateRowEventArgs e = new ValidateRowEventArgs(rowHandle, this.GetRow(rowHandle));
            this.ValidateRow(this, e);
            if (!e.Valid)
            {
                InvalidRowExceptionEventArgs x = new InvalidRowExceptionEventArgs(e.ErrorText, e.Row, rowHandle);
                this.InvalidRowException?.Invoke(this, x);
                if (x.ExceptionMode != ExceptionMode.NoAction && x.ExceptionMode != ExceptionMode.Ignore) MessageBox.Show(e.ErrorText);
            }
            return e.Valid;
        }

        internal string FormatCell(int rowHandle, GridColumn column, object value)
        {
            string text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            if (this.CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, value, text, rowHandle);
                this.CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        #endregion

        #region 列、排序、过滤

        /// <summary>
        /// 按数据源的字段建列。
        /// </summary>
        public void PopulateColumns()
        {
            this.Columns.Clear();
            DataView dv = this.list as DataView;
            if (dv != null)
            {
                foreach (DataColumn c in dv.Table.Columns)
                {
                    GridColumn column = this.CreateColumn();
                    column.FieldName = c.ColumnName;
                    column.Name = "col" + c.ColumnName;
                    column.Caption = c.Caption;
                    this.Columns.Add(column);
                    column.Visible = true;
                }
            }
            else if (this.list != null && this.list.Count > 0 && this.list[0] != null)
            {
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(this.list[0]))
                {
                    GridColumn column = this.CreateColumn();
                    column.FieldName = p.Name;
                    column.Name = "col" + p.Name;
                    this.Columns.Add(column);
                    column.Visible = true;
                }
            }
        }

        public void PopulateColumns(object dataSource)
        {
            this.list = ResolveList(dataSource, null);
            this.PopulateColumns();
        }

        internal void ApplySort(GridColumn column)
        {
            DataView dv = this.list as DataView;
            if (dv == null) return;
            List<string> parts = new List<string>();
            foreach (GridColumn c in this.Columns)
            {
                if (c.SortOrder != DevExpress.Data.ColumnSortOrder.None && dv.Table.Columns.Contains(c.FieldName))
                    parts.Add("[" + c.FieldName + "]" + (c.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? " DESC" : " ASC"));
            }
            dv.Sort = string.Join(",", parts.ToArray());
        }

        public void ClearSorting()
        {
            foreach (GridColumn c in this.Columns) if (c.SortOrder != DevExpress.Data.ColumnSortOrder.None) c.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            DataView dv = this.list as DataView;
            if (dv != null) dv.Sort = "";
        }

        /// <summary>
        /// 过滤条件（DataView.RowFilter 的写法）。
        /// </summary>
        public string ActiveFilterString
        {
            // The filter is a DataView.RowFilter expression and only takes effect when the bound
            // list is a DataView; for any other source the setter does nothing and the getter
            // returns an empty string. In DevExpress the string uses the library's criteria
            // language and can filter any data source.
            get { DataView dv = this.list as DataView; return dv == null ? "" : dv.RowFilter; }
            set { DataView dv = this.list as DataView; if (dv != null) dv.RowFilter = value ?? ""; }
        }

        /// <summary>
        /// ActiveFilterEnabled is a plain flag here and does not switch the filter on or off.
        /// ApplyColumnsFilter below is empty, unlike DevExpress, where both affect the filtering
        /// applied to the rows.
        /// </summary>
        public bool ActiveFilterEnabled { get; set; } = true;
        public void ClearColumnsFilter() { this.ActiveFilterString = ""; }
        public void ApplyColumnsFilter() { }

        #endregion

        #region 导出与布局

        public override void ExportToXls(string filePath)
        {
            List<GridColumn> columns = this.VisibleColumns;
            using (System.IO.StreamWriter w = new System.IO.StreamWriter(filePath, false, System.Text.Encoding.UTF8))
            {
                List<string> cells = new List<string>();
                foreach (GridColumn c in columns) cells.Add(c.Caption);
                w.WriteLine(string.Join("\t", cells.ToArray()));
                for (int i = 0; i < this.RowCount; i++)
                {
                    cells.Clear();
                    foreach (GridColumn c in columns) cells.Add(this.GetRowCellDisplayText(i, c));
                    w.WriteLine(string.Join("\t", cells.ToArray()));
                }
            }
        }

        /// <summary>
        /// Only FieldName, VisibleIndex and Width are saved for each column. A DevExpress layout
        /// file also stores items such as sorting, grouping, the filter and view options.
        /// </summary>
        public override void SaveLayoutToXml(string xmlFile)
        {
            DataTable layout = new DataTable("Layout");
            layout.Columns.Add("FieldName"); layout.Columns.Add("VisibleIndex", typeof(int)); layout.Columns.Add("Width", typeof(int));
            foreach (GridColumn c in this.Columns) layout.Rows.Add(c.FieldName, c.VisibleIndex, c.Width);
            // 布局文件夹（程序目录下的 PosViewLayout 等）不存在时建立。
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(xmlFile)));
            layout.WriteXml(xmlFile, XmlWriteMode.WriteSchema);
        }

        public override void RestoreLayoutFromXml(string xmlFile)
        {
            if (!System.IO.File.Exists(xmlFile)) return;
            DataTable layout = new DataTable();
            layout.ReadXml(xmlFile);
            foreach (DataRow r in layout.Rows)
            {
                GridColumn c = this.Columns.ColumnByFieldName(Convert.ToString(r["FieldName"]));
                if (c == null) continue;
                c.VisibleIndex = Convert.ToInt32(r["VisibleIndex"]);
                c.Width = Convert.ToInt32(r["Width"]);
            }
        }

        public override void LayoutChanged()
        {
            if (this.GridControl != null && this.GridControl.MainView == this) this.GridControl.RebuildColumns();
        }

        #endregion

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler InitNewRow;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler RowCountChanged;
        public event EventHandler ColumnChanged;
        public event EventHandler SelectionChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event RowObjectEventHandler RowUpdated;
        public event RowObjectEventHandler BeforeLeaveRow2;
        public event RowAllowEventHandler BeforeLeaveRow;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { this.PrevFocusedRowHandle = prevFocusedRowHandle; this.FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { this.PrevFocusedColumn = prevFocusedColumn; this.FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { this.RowHandle = rowHandle; this.Column = column; this.Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int rowHandle)
        {
            this.Column = column; this.Value = value; this.DisplayText = displayText; this.ListSourceRowIndex = rowHandle; this.GroupRowHandle = 0;
        }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; private set; }
        public int GroupRowHandle { get; private set; }
        public bool IsForGroupRow { get { return false; } }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetAction)
        {
            this.Column = column; this.ListSourceRowIndex = listSourceRowIndex; this.Value = value; this.IsGetData = isGetAction;
        }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !this.IsGetData; } }
        public object Row { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { this.RowHandle = rowHandle; this.Row = row; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow) { this.RowHandle = rowHandle; this.Allow = allow; }
        public int RowHandle { get; private set; }
        public bool Allow { get; set; }
    }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { this.Valid = true; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, object row, int rowHandle) : base(errorText, null) { this.Row = row; this.RowHandle = rowHandle; }
        public object Row { get; private set; }
        public int RowHandle { get; private set; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    /// <summary>
    /// 画单元格的参数：只带值与外观（本替身不自画）。
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText, AppearanceObject appearance, Graphics graphics, Rectangle bounds)
        {
            this.RowHandle = rowHandle; this.Column = column; this.CellValue = cellValue; this.DisplayText = displayText; this.Appearance = appearance; this.Graphics = graphics; this.Bounds = bounds;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid
{
    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(Views.Base.BaseView view) { this.View = view; }
        public Views.Base.BaseView View { get; private set; }
    }
    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);
}
