// 替身：框架的表名、字段名与单据类型常量（商场的营销活动用到的部分）。
namespace RegentCommon
{
    public static partial class Table
    {
        public const string MarketActivity = "MarketActivity";
    }

    public static partial class Field
    {
        public const string MarketActivityDetail = "MarketActivityDetail";
        public const string ActivityID = "ActivityID";
        public const string ActivityName = "ActivityName";
        public const string ActivityDescription = "ActivityDescription";
        public const string BeginDate = "BeginDate";
        public const string EndDate = "EndDate";
        public const string MaxPrice = "MaxPrice";
        public const string CustomerID = "CustomerID";
        public const string EmployeeID = "EmployeeID";
        public const string ProductID = "ProductID";
        public const string ProductStatus = "ProductStatus";
    }

    public static partial class BillType
    {
        public const string MarketActivity = "MarketActivity";
    }
}
