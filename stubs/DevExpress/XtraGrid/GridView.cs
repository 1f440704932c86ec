// 替身：DevExpress.XtraGrid.Views.Grid.GridView（表格视图）、带区视图与点击信息。
// 行与单元格的读写在 ColumnView；这里是表格视图自己的选项、合计与事件。
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum ScrollVisibility { Never, Always, Auto }

    public class GridOptionsView : ColumnViewOptionsView
    {
    }

    public class GridViewSortInfo : CollectionBase
    {
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { this.Clear(); foreach (GridColumnSortInfo i in infos) this.List.Add(i); }
        public int Add(GridColumnSortInfo info) { return this.List.Add(info); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, DevExpress.Data.ColumnSortOrder sortOrder) { this.Column = column; this.SortOrder = sortOrder; column.SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>
    /// 表格视图。
    /// </summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            this.GroupSummary = new GridGroupSummaryItemCollection { View = this };
        }

        public GridView(GridControl grid) : this()
        {
            this.GridControl = grid;
        }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridGroupSummaryItemCollection GroupSummary { get; private set; }
        public string GroupPanelText { get; set; }
        public string GroupFormat { get; set; }
        public int IndicatorWidth { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int GroupRowHeight { get; set; } = -1;
        public int LevelIndent { get; set; } = -1;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public int TopRowIndex { get; set; }
        public int GroupCount { get { return 0; } }
        public int FixedLineWidth { get; set; }
        public bool ShowDeleteMessage { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get { return this.OptionsView.GroupFooterShowMode; } set { this.OptionsView.GroupFooterShowMode = value; } }

        /// <summary>
        /// 给焦点行的一个单元格标上错误文字（显示在行头）。
        /// </summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            if (this.GridControl != null && this.FocusedRowHandle >= 0 && this.FocusedRowHandle < this.GridControl.Rows.Count) this.GridControl.Rows[this.FocusedRowHandle].ErrorText = errorText ?? "";
        }

        public void ClearColumnErrors() { this.SetColumnError(null, ""); }
        public GridColumn PreviewFieldName2 { get; set; }
        public string PreviewFieldName { get; set; }

        public override void AddNewRow()
        {
            base.AddNewRow();
        }

        public void BestFitColumns()
        {
            if (this.GridControl != null && this.GridControl.MainView == this) this.GridControl.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        public void BestFitColumns(bool useRowsLimit) { this.BestFitColumns(); }
        public void UpdateTotalSummary() { }
        public void UpdateGroupSummary() { }
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandMasterRow(int rowHandle) { }
        public void CollapseMasterRow(int rowHandle) { }
        public bool IsGroupRow(int rowHandle) { return false; }
        public int GetParentRowHandle(int rowHandle) { return GridControl.InvalidRowHandle; }
        public int GetChildRowCount(int groupRowHandle) { return 0; }
        public int GetChildRowHandle(int groupRowHandle, int childIndex) { return GridControl.InvalidRowHandle; }
        public void ShowFindPanel() { }
        public void HideFindPanel() { }
        public void MakeRowVisible(int rowHandle) { this.FocusedRowHandle = rowHandle; }
        public void MakeRowVisible(int rowHandle, bool invalidate) { this.FocusedRowHandle = rowHandle; }
        public void MakeColumnVisible(GridColumn column) { }
        public void InvalidateRow(int rowHandle) { this.RefreshRow(rowHandle); }
        public void InvalidateRowCell(int rowHandle, GridColumn column) { this.RefreshRow(rowHandle); }
        public void InvalidateFooter() { }
        public void CopyToClipboard() { }
        public void ShowColumnsCustomization() { }
        public void SelectCell(int rowHandle, GridColumn column) { this.FocusedRowHandle = rowHandle; this.FocusedColumn = column; }

        /// <summary>
        /// 鼠标位置对应的行与列。
        /// </summary>
        public ViewInfo.GridHitInfo CalcHitInfo(Point pt)
        {
            ViewInfo.GridHitInfo info = new ViewInfo.GridHitInfo();
            GridControl grid = this.GridControl;
            if (grid == null) return info;
            DataGridView.HitTestInfo hit = grid.HitTest(pt.X, pt.Y);
            info.HitPoint = pt;
            if (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader)
            {
                info.RowHandle = hit.RowIndex;
                info.Column = hit.ColumnIndex >= 0 ? grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
                info.HitTest = hit.Type == DataGridViewHitTestType.Cell ? ViewInfo.GridHitTest.RowCell : ViewInfo.GridHitTest.RowIndicator;
            }
            else if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                info.Column = hit.ColumnIndex >= 0 ? grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
                info.HitTest = ViewInfo.GridHitTest.Column;
            }
            return info;
        }

        public ViewInfo.GridHitInfo CalcHitInfo(int x, int y) { return this.CalcHitInfo(new Point(x, y)); }

        internal void RaiseRowStyle(RowStyleEventArgs e) { this.RowStyle?.Invoke(this, e); }
        internal void RaiseRowCellStyle(RowCellStyleEventArgs e) { this.RowCellStyle?.Invoke(this, e); }
        internal bool HasRowStyle { get { return this.RowStyle != null || this.RowCellStyle != null; } }
        internal void RaiseRowClick(RowClickEventArgs e) { this.RowClick?.Invoke(this, e); }
        internal void RaiseRowCellClick(RowCellClickEventArgs e) { this.RowCellClick?.Invoke(this, e); }

        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellCustomDrawEventHandler RowCellCustomDraw;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EventHandler CustomDrawEmptyForeground;
        public event EventHandler TopRowChanged;
        public event EventHandler CustomSummaryCalculate;
        public event EventHandler GroupRowCollapsed;
        public event EventHandler GroupRowExpanded;
        public event EventHandler MasterRowExpanded;
        public event EventHandler CustomRowCellEdit;
    }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { this.RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, FocusedCell = 4, GridFocused = 8, Even = 16, Odd = 32, Dirty = 64 }

    /// <summary>
    /// 行样式：处理者改 Appearance 的颜色，表格按它着色。
    /// </summary>
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state) { this.RowHandle = rowHandle; this.Appearance = appearance; this.State = state; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public GridRowCellState State { get; private set; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : RowStyleEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance, object cellValue) : base(rowHandle, appearance, GridRowCellState.Default) { this.Column = column; this.CellValue = cellValue; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class IndicatorObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public bool IsRowIndicator { get; set; } = true;
        public int ImageIndex { get; set; } = -1;
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds) { this.RowHandle = rowHandle; this.Graphics = graphics; this.Bounds = bounds; this.Info = new IndicatorObjectInfoArgs { Bounds = bounds }; }
        public int RowHandle { get; private set; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
        public AppearanceObject Appearance { get { return this.Info.Appearance; } }
        public bool Handled { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { this.RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { this.RowHandle = rowHandle; this.Column = column; this.CellValue = cellValue; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public bool Allow { get; set; } = true;
        public ViewInfo.GridHitInfo HitInfo { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Row, RowIndicator, Column, ColumnButton, Footer, RowFooter, GroupPanel, EmptyRow }

    public class GridHitInfo
    {
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public Point HitPoint { get; set; }
        public bool InRow { get { return this.HitTest == GridHitTest.RowCell || this.HitTest == GridHitTest.RowIndicator || this.HitTest == GridHitTest.Row; } }
        public bool InRowCell { get { return this.HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return this.HitTest == GridHitTest.Column; } }
        public bool InColumnPanel { get { return this.HitTest == GridHitTest.Column; } }
        public bool InGroupRow { get { return false; } }
        public bool InFooter { get { return this.HitTest == GridHitTest.Footer; } }
        public bool IsValid { get { return true; } }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// 带区：列的上层标题。显示时按列平铺。
    /// </summary>
    public class GridBand : System.ComponentModel.Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridBandCollection Children { get; } = new GridBandCollection();
        public BandedGridColumnCollection Columns { get; } = new BandedGridColumnCollection();
        public GridBandOptions OptionsBand { get; } = new GridBandOptions();
        public DevExpress.XtraGrid.Columns.FixedStyle Fixed { get; set; }
        public int RowCount { get; set; } = 1;
    }

    public class GridBandOptions
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class GridBandCollection : CollectionBase
    {
        public GridBand this[int index] { get { return (GridBand)this.List[index]; } }
        public GridBand this[string name] { get { foreach (GridBand b in this.List) if (b.Name == name || b.Caption == name) return b; return null; } }
        public int Add(GridBand band) { return this.List.Add(band); }
        public GridBand AddBand(string caption) { GridBand b = new GridBand { Caption = caption }; this.Add(b); return b; }
        public void AddRange(GridBand[] bands) { foreach (GridBand b in bands) this.List.Add(b); }
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public bool AutoFillDown { get; set; }
    }

    public class BandedGridColumnCollection : CollectionBase
    {
        public BandedGridColumn this[int index] { get { return (BandedGridColumn)this.List[index]; } }
        public int Add(BandedGridColumn column) { return this.List.Add(column); }
        public void AddRange(BandedGridColumn[] columns) { foreach (BandedGridColumn c in columns) this.List.Add(c); }
    }

    public class BandedGridOptionsView : GridOptionsView
    {
    }

    /// <summary>
    /// 带区表格视图：行与列同 GridView。
    /// </summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl grid) : base(grid) { }
        public GridBandCollection Bands { get; } = new GridBandCollection();
        public override GridColumn CreateColumn() { return new BandedGridColumn(); }
        public int BandPanelRowHeight { get; set; }
    }

    public class AdvBandedGridView : BandedGridView
    {
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class BandedGridHitInfo : DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo
    {
        public GridBand Band { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : ColumnView
    {
        public string CardCaptionFormat { get; set; }
        public int CardWidth { get; set; }
    }
}
