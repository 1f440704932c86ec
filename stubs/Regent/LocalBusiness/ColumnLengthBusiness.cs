// 替身：框架取数据库字段长度的业务类。长度取自替身库表结构中 varchar(n) 的 n。
using System;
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
            string create = Convert.ToString(Store.Scalar("select sql from sqlite_master where type='table' and lower(name)=lower(@p0)", tableName));
            Match m = Regex.Match(create, @"[(,]\s*" + Regex.Escape(columnName) + @"\s+\w+\s*\((\d+)\)", RegexOptions.IgnoreCase);
            return m.Success ? int.Parse(m.Groups[1].Value) : 0;
        }
    }
}
