// 替身：框架通用方法：表是否有行。
using System.Data;

namespace Regent.Common
{
    public static partial class GenericCommon
    {
        public static bool IsHasRow(DataTable table)
        {
            return table != null && table.Rows.Count > 0;
        }
    }
}
