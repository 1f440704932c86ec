// 替身：框架的通用换算与判断（GenericObject）中库存查询画面所用的成员。
using System;
using System.Data;

namespace Regent.Generic
{
    public partial class GenericObject
    {
        /// <summary>
        /// 选项取值"是"。
        /// </summary>
        public const string YES = "1";

        /// <summary>
        /// "编号-名称" 形式的文字取分隔符前的编号；没有分隔符时取整段。
        /// </summary>
        public static string SplitID(string text, string separator)
        {
            if (string.IsNullOrEmpty(text)) return "";
            int index = text.IndexOf(separator, StringComparison.Ordinal);
            return (index < 0 ? text : text.Substring(0, index)).Trim();
        }

    }

    /// <summary>
    /// 库存表格的列名。
    /// </summary>
    public static partial class GenericName
    {
        public const string COLUMN_WAREHOUSE_ID = "WarehouseId";
        public const string COLUMN_WAREHOUSE_NAME = "WarehouseName";
        public const string COLUMN_GOODS_ID = "GoodsId";
        public const string COLUMN_GOODS_NAME = "GoodsName";
        public const string COLUMN_COLOR_ID = "ColorId";
        public const string COLUMN_COLOR_NAME = "ColorName";
        public const string COLUMN_GOODS_YARM = "GoodsLong";
        public const string COLUMN_GOODS_SIZE = "GoodsSize";
        public const string COLUMN_QUANTITY = "Quantity";
        public const string COLUMN_DP_PRICE = "DpPrice";
        public const string COLUMN_COST_PRICE = "CostPrice";
        public const string COLUMN_RETAIL_PRICE = "RetailPrice";
        public const string COLUMN_RETAIL_PRICE1 = "RetailPrice1";
    }

    public static partial class GenericOption
    {
        /// <summary>
        /// 款式分开计库存：库存格显示 ncstyle 的 style_stock。
        /// </summary>
        public const string OPTION_FGS_POS_STYLE_SEPARAT_STOCK = "FGS_POS_STYLE_SEPARAT_STOCK";
    }

    public static partial class GenericRight
    {
        public const string POS_M_CAN_EDIT_REMARK = "POS_M_CAN_EDIT_REMARK";
    }

    public static partial class GenericDatabase
    {
        /// <summary>
        /// 管理员帐号。
        /// </summary>
        public const string ADMIN = "admin";
    }
}
