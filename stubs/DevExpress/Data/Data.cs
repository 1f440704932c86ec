// 替身：DevExpress.Data（汇总类型、排序方向、非绑定列类型）。
namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryMode { AllRows, Selection, Mixed }
}
namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Empty here; DevExpress's class builds filter criteria.
    /// </summary>
    public class CriteriaOperator
    {
    }
}
