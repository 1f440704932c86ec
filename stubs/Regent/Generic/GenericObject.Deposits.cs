// 替身：框架通用方法中补货、选项画面所用的部分：取编号、编号配名称、服务器库是否有时间戳列。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class GenericObject
    {
        /// <summary>
        /// 服务器库的表是否有时间戳列（替身库中任一表的定义含 timestamp）。
        /// </summary>
        public static bool IsHasTimestampColumn
        {
            get
            {
                return Convert.ToInt32(Store.Scalar("select count(*) from sqlite_master where type='table' and lower(sql) like '%timestamp%'")) > 0;
            }
        }

        /// <summary>
        /// 输入的编号（"/" 前）在表第一列中找到时给回 "编号/名称"（名称为第二列），找不到时给回原文。
        /// </summary>
        public static string GetTheName(DataTable table, string text)
        {
            string code = (text ?? "").Split('/')[0].Trim();
            foreach (DataRow row in table.Rows)
            {
                if (Convert.ToString(row[0]).Trim().Equals(code, StringComparison.OrdinalIgnoreCase))
                {
                    return Convert.ToString(row[0]).Trim() + "/" + Convert.ToString(row[1]).Trim();
                }
            }
            return text;
        }
    }
}
