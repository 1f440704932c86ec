// 替身：Eip 业务公共方法中库存查询所用的查询条件表（字段、值），与选项缓存。
using System.Data;

namespace Torvoza.Eip
{
    public partial class BusinessCommon
    {
        public static void AddFilter(string fieldName, object value, DataTable filterTable)
        {
            filterTable.Rows.Add(fieldName, value);
        }
    }

    public static partial class CacheManager
    {
        /// <summary>
        /// 选项值（表 Options）；没有设置时为空串。
        /// </summary>
        public static string GetOption(string optionId)
        {
            return new Regent.Generic.WebServiceRegentGeneric().GetOptions(optionId);
        }
    }
}
