// 替身：框架取数据库字段长度的业务类。长度取自替身库表结构中 varchar(n) 的 n。
using System;
using System.Data;
using System.Text.RegularExpressions;
using StandIn;

namespace Regent.LocalBusiness
{
    public class ColumnLengthBusiness
    {
        /// <summary>
        /// 字段长度；表结构没有给出长度时为 0（不限）。
        /// </summary>
        public int GetColumnLength(string tableName, string columnName)
        {
            DataTable columns = Store.Query("select name, type from pragma_table_info(@p0)", tableName);
            foreach (DataRow row in columns.Rows)
            {
                if (string.Equals(Convert.ToString(row["name"]), columnName, StringComparison.OrdinalIgnoreCase))
                {
                    Match m = Regex.Match(Convert.ToString(row["type"]), @"\((\d+)\)");
                    return m.Success ? int.Parse(m.Groups[1].Value) : 0;
                }
            }
            return 0;
        }
    }
}
