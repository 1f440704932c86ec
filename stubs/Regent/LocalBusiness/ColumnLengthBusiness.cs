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
            // 表名只许字母、数字、下划线（pragma 不能带参数）；本机的 SQLite 没有表值函数 pragma_table_info。
            if (!Regex.IsMatch(tableName ?? "", @"^\w+$"))
            {
                return 0;
            }
            DataTable columns = Store.Query("pragma table_info(" + tableName + ")");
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
