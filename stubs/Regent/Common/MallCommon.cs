// 替身：框架的交易类型与返回列名常量。
namespace Regent.Common
{
    public enum GlobalTradeType
    {
        PosSale
    }

    public static partial class ReturnNameDefine
    {
        public const string GetColumnData = "ColumnData";
    }
}
