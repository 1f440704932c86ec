// 替身库的通用表查询：按表名、列、条件取数据（代理类 SelectTableDataByID / GetTableData 共用）。
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace StandIn
{
    public static class Tables
    {
        /// <summary>
        /// 库中是否有该表（或视图）。
        /// </summary>
        public static bool Exists(string table)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from sqlite_master where type in ('table','view') and name=@p0", table)) > 0;
        }

        private static DataTable Empty(string fields)
        {
            DataTable table = new DataTable();
            foreach (string field in (fields ?? "").Split(','))
            {
                if (field.Trim() != "" && field.Trim() != "*" && !table.Columns.Contains(field.Trim()))
                    table.Columns.Add(field.Trim());
            }
            return table;
        }

        private static string Columns(string fields)
        {
            return string.IsNullOrWhiteSpace(fields) || !Regex.IsMatch(fields, @"^[\w\s,]+$") ? "*" : fields;
        }

        /// <summary>
        /// select fields from table where keyField = keyValue；库中没有该表时为只有所问列的空表。
        /// </summary>
        public static DataTable ByID(string table, string fields, string keyField, object keyValue)
        {
            if (!Exists(table) || !Regex.IsMatch(keyField ?? "", @"^\w+$"))
                return Empty(fields);
            return Store.Query("select " + Columns(fields) + " from \"" + table + "\" where \"" + keyField + "\"=@p0", keyValue);
        }

        /// <summary>
        /// select fields from table where 条件（调用者给的 SQL 条件，按原样交给库）。
        /// </summary>
        public static DataTable Where(string table, string fields, string where)
        {
            if (!Exists(table))
                return Empty(fields);
            return Store.Query("select " + Columns(fields) + " from \"" + table + "\"" + (string.IsNullOrWhiteSpace(where) ? "" : " where " + where));
        }
    }
}
