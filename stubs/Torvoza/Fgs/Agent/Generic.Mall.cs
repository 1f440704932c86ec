// 替身：总部通用服务（Fgs 代理）中商场单据用到的方法：取新单号、查单据是否已执行。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Generic
    {
        /// <summary>
        /// 单据类型代码 → 主表。
        /// </summary>
        private static readonly Dictionary<string, string> BillTables = new Dictionary<string, string>
        {
            { ScBackstoreApply.BillTypeCode, ScBackstoreApply.dtMainName },
        };

        /// <summary>
        /// 新单号：类型代码-门店-四位顺序号，顺序号取该门店已有单号的最大号加一。
        /// </summary>
        public static string GetNewBillNo(string billTypeCode, string tableName, string keyColumn, string shopID)
        {
            string prefix = billTypeCode + "-" + shopID + "-";
            object max = Store.Scalar("select max(cast(substr(" + keyColumn + ", @p0) as integer)) from " + tableName + " where " + keyColumn + " like @p1",
                prefix.Length + 1, prefix + "%");
            return prefix + ((max == null || max == DBNull.Value ? 0 : Convert.ToInt32(max)) + 1).ToString("0000");
        }

        /// <summary>
        /// 单据是否已执行（主表 Posted）。
        /// </summary>
        public static bool IsPosted(string billTypeCode, string keyColumn, string billID)
        {
            string table;
            if (!BillTables.TryGetValue(billTypeCode, out table))
            {
                return false;
            }
            object posted = Store.Scalar("select Posted from " + table + " where " + keyColumn + "=@p0", billID);
            return posted != null && posted != DBNull.Value && Convert.ToBoolean(posted);
        }
    }
}
