// 替身：Fgs 服务代理的通用取数：在替身库上查表（或视图）。
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Generic
    {
        /// <summary>
        /// table 的 fields 列（空为全部列）中符合 filter 的行。table 本身是 select 语句时接上 filter。
        /// </summary>
        public static DataSet GetTableData(string table, string fields, string filter)
        {
            string sql;
            string where = (filter ?? "").Trim();
            if (table.TrimStart().StartsWith("select", System.StringComparison.OrdinalIgnoreCase))
            {
                sql = table + " " + where;
            }
            else
            {
                if (where.Length > 0 && !where.StartsWith("where", System.StringComparison.OrdinalIgnoreCase)) where = "where " + where;
                sql = "select " + (string.IsNullOrEmpty(fields) ? "*" : fields) + " from " + table + " " + where;
            }
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query(sql));
            return result;
        }
    }
}
