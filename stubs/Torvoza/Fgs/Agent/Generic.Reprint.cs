// 替身：Fgs 服务代理按表名、列、条件的通用取数（在替身库上查表或视图）。
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Generic
    {
        /// <summary>
        /// table 的 fields 列中符合 filter 的行；table 本身是 select 语句时接上 filter（以 where 开头）。
        /// </summary>
        public static DataSet GetTableData(string table, string fields, string filter)
        {
            DataSet result = new DataSet();
            if (table.TrimStart().StartsWith("select", System.StringComparison.OrdinalIgnoreCase))
            {
                result.Tables.Add(Store.Query(table + " " + filter));
            }
            else
            {
                result.Tables.Add(Tables.Where(table, fields, filter));
            }
            return result;
        }
    }
}
