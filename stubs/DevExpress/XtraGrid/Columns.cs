// 替身：DevExpress.XtraGrid.Columns 与汇总项。列按 FieldName 取绑定数据；汇总值由视图按行计算。
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString) { this.FilterString = filterString; }
        public string FilterString { get; set; } = "";
        public static ColumnFilterInfo Empty { get { return new ColumnFilterInfo(); } }
    }

    /// <summary>
    /// 表格列。
    /// </summary>
    public class GridColumn : Component
    {
        private string caption;
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        private ColumnSortOrder sortOrder;

        public GridColumn()
        {
            this.SummaryItem = new GridColumnSummaryItem();
            this.SummaryItem.Column = this;
        }

        internal ColumnView OwnerView { get; set; }
        public ColumnView View { get { return this.OwnerView; } }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public string CustomizationCaption { get; set; }
        public Type ColumnType { get; set; }
        public int AbsoluteIndex { get { return this.OwnerView == null ? -1 : this.OwnerView.Columns.IndexOf(this); } }

        public string Caption
        {
            get { return this.caption ?? this.FieldName; }
            set { this.caption = value; this.Changed(); }
        }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                if (this.visible == value) return;
                this.visible = value;
                if (value && this.visibleIndex < 0) this.visibleIndex = this.OwnerView == null ? 0 : this.OwnerView.Columns.IndexOf(this);
                if (!value) this.visibleIndex = -1;
                this.Changed();
            }
        }

        public int VisibleIndex
        {
            get { return this.visibleIndex; }
            set { this.visibleIndex = value; this.visible = value >= 0; this.Changed(); }
        }

        public int Width
        {
            get { return this.width; }
            set { this.width = value; this.Changed(); }
        }

        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public RepositoryItem RealColumnEdit { get { return this.ColumnEdit; } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItem SummaryItem { get; private set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public int GroupIndex { get; set; } = -1;
        public int SortIndex { get; set; } = -1;
        public FixedStyle Fixed { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public ColumnFilterInfo FilterInfo { get; set; } = new ColumnFilterInfo();
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public DevExpress.XtraGrid.ColumnGroupInterval GroupInterval { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return this.sortOrder; }
            set { this.sortOrder = value; if (this.OwnerView != null) this.OwnerView.ApplySort(this); }
        }

        /// <summary>
        /// 合计一栏显示的文字。
        /// </summary>
        public string SummaryText { get { return this.SummaryItem.SummaryText; } }

        public void BestFit() { }

        private void Changed()
        {
            if (this.OwnerView != null) this.OwnerView.LayoutChanged();
        }

        public override string ToString() { return this.Caption; }
    }

    public class GridColumnCollection : CollectionBase
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[int index] { get { return (GridColumn)this.List[index]; } }

        /// <summary>
        /// 按 FieldName 找列，找不到再按列名。
        /// </summary>
        public GridColumn this[string fieldName]
        {
            get { return this.ColumnByFieldName(fieldName) ?? this.ColumnByName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in this.List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in this.List) if (c.Name == name) return c;
            return null;
        }

        public int Add(GridColumn column) { return this.List.Add(column); }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) this.List.Add(c); }
        public GridColumn AddField(string fieldName) { GridColumn c = this.view.CreateColumn(); c.FieldName = fieldName; this.Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { GridColumn c = this.AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { GridColumn c = this.AddVisible(fieldName); c.Caption = caption; return c; }
        public int IndexOf(GridColumn column) { return this.List.IndexOf(column); }
        public bool Contains(GridColumn column) { return this.List.Contains(column); }
        public void Remove(GridColumn column) { this.List.Remove(column); }
        public GridColumn Insert(int index, GridColumn column) { this.List.Insert(index, column); return column; }

        protected override void OnInsertComplete(int index, object value)
        {
            ((GridColumn)value).OwnerView = this.view;
            this.view.LayoutChanged();
        }

        protected override void OnRemoveComplete(int index, object value) { this.view.LayoutChanged(); }
        protected override void OnClearComplete() { this.view.LayoutChanged(); }
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, Alphabetical, DisplayText }

    /// <summary>
    /// 汇总项：SummaryValue 在读取时按视图的行计算（Sum、Count、Average、Min、Max）。
    /// </summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            this.SummaryType = summaryType; this.FieldName = fieldName; this.DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
        public object Tag { get; set; }
        public SummaryMode Mode { get; set; }
        internal ColumnView View { get; set; }
        internal Columns.GridColumn Column { get; set; }

        public object SummaryValue
        {
            get
            {
                ColumnView view = this.View ?? (this.Column != null ? this.Column.View : null);
                if (view == null || this.SummaryType == SummaryItemType.None || this.SummaryType == SummaryItemType.Custom) return null;
                string fieldName = string.IsNullOrEmpty(this.FieldName) && this.Column != null ? this.Column.FieldName : this.FieldName;
                decimal sum = 0, min = 0, max = 0;
                int count = 0;
                for (int i = 0; i < view.RowCount; i++)
                {
                    object v = view.GetRowCellValue(i, fieldName);
                    if (this.SummaryType == SummaryItemType.Count) { count++; continue; }
                    decimal d;
                    if (v == null || v == DBNull.Value || !decimal.TryParse(Convert.ToString(v), out d)) continue;
                    if (count == 0) { min = d; max = d; }
                    sum += d; min = Math.Min(min, d); max = Math.Max(max, d); count++;
                }
                switch (this.SummaryType)
                {
                    case SummaryItemType.Count: return count;
                    case SummaryItemType.Sum: return sum;
                    case SummaryItemType.Average: return count == 0 ? 0m : sum / count;
                    case SummaryItemType.Min: return min;
                    default: return max;
                }
            }
        }

        /// <summary>
        /// 一并设置统计方式与显示格式。
        /// </summary>
        public void SetSummary(SummaryItemType summaryType, string displayFormat)
        {
            this.SummaryType = summaryType;
            this.DisplayFormat = displayFormat;
        }

        public string SummaryText
        {
            get
            {
                object v = this.SummaryValue;
                if (v == null) return "";
                return string.IsNullOrEmpty(this.DisplayFormat) ? Convert.ToString(v) : string.Format(this.DisplayFormat.Contains("{") ? this.DisplayFormat : "{0:" + this.DisplayFormat + "}", v);
            }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { this.SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, Columns.GridColumn showInColumn, string displayFormat) : base(summaryType, fieldName, displayFormat)
        {
            this.ShowInColumn = showInColumn;
        }
        public Columns.GridColumn ShowInColumn { get; set; }
        public string ShowInGroupColumnFooterName { get; set; }
        public Columns.GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridSummaryItemCollection : CollectionBase
    {
        internal ColumnView View { get; set; }
        public GridSummaryItem this[int index] { get { return (GridSummaryItem)this.List[index]; } }
        public int Add(GridSummaryItem item) { item.View = this.View; return this.List.Add(item); }
        public GridSummaryItem Add(SummaryItemType type, string fieldName) { GridSummaryItem i = new GridSummaryItem(type, fieldName, ""); this.Add(i); return i; }
        public GridSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { GridSummaryItem i = new GridSummaryItem(type, fieldName, displayFormat); this.Add(i); return i; }
        public void AddRange(GridSummaryItem[] items) { foreach (GridSummaryItem i in items) this.Add(i); }
    }

    public class GridColumnSummaryItemCollection : CollectionBase
    {
        public GridColumnSummaryItem this[int index] { get { return (GridColumnSummaryItem)this.List[index]; } }
        public int Add(GridColumnSummaryItem item) { return this.List.Add(item); }
        public void AddRange(GridColumnSummaryItem[] items) { foreach (GridColumnSummaryItem i in items) this.List.Add(i); }
    }

    public class GridGroupSummaryItemCollection : GridSummaryItemCollection
    {
        public new GridGroupSummaryItem this[int index] { get { return (GridGroupSummaryItem)this.List[index]; } }
        public void AddRange(GridGroupSummaryItem[] items) { foreach (GridGroupSummaryItem i in items) this.Add(i); }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, Columns.GridColumn showInColumn) { GridGroupSummaryItem i = new GridGroupSummaryItem(type, fieldName, showInColumn, ""); this.Add(i); return i; }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, Columns.GridColumn showInColumn, string displayFormat) { GridGroupSummaryItem i = new GridGroupSummaryItem(type, fieldName, showInColumn, displayFormat); this.Add(i); return i; }
    }
}
