// 替身：总部通用数据代理 Torvoza.Com.Agent.Common：按表名取数据，答自替身库（没有该表时为空表）。
using System.Data;

namespace Torvoza.Com.Agent
{
    public static class Common
    {
        public static DataTable SelectTableDataByID(string table, string fields, string keyField, object keyValue)
        {
            return StandIn.Tables.ByID(table, fields, keyField, keyValue);
        }

        /// <summary>
        /// 同上；distinct 时去掉重复行。
        /// </summary>
        public static DataTable SelectTableDataByID(string table, string fields, string keyField, object keyValue, bool distinct)
        {
            DataTable result = StandIn.Tables.ByID(table, fields, keyField, keyValue);
            return distinct ? result.DefaultView.ToTable(true) : result;
        }

        public static DataTable GetTableData(string table, string fields, string where, bool distinct)
        {
            return StandIn.Tables.Where(table, fields, where);
        }
    }
}
