// 替身：Fgs 代理的通用取表与仓库查询，在替身库上执行。
using System;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Generic
    {
        /// <summary>
        /// 取表 tableName 中字段 fieldName 等于 value 的行。替身库没有该表或字段时为空表。
        /// </summary>
        public static DataTable GetDataTable(string tableName, string fieldName, object value)
        {
            if (!HasColumn(tableName, fieldName)) return new DataTable(tableName);
            return Store.Query("select * from " + tableName + " where " + fieldName + "=@p0", value);
        }

        internal static bool HasTable(string tableName)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from sqlite_master where type in ('table','view') and name=@p0 collate nocase", tableName)) > 0;
        }

        internal static bool HasColumn(string tableName, string columnName)
        {
            if (!HasTable(tableName)) return false;
            return Convert.ToInt32(Store.Scalar("select count(*) from pragma_table_info(@p0) where name=@p1 collate nocase", tableName, columnName)) > 0;
        }
    }

    public static partial class Warehouse
    {
        /// <summary>
        /// 编号为 warehouseId 的在用仓库。
        /// </summary>
        public static DataTable GetWarehouseByUserEx(string userId, string warehouseId, bool includeStopped)
        {
            return Store.Query("select Warehouse_ID, Warehouse_Name from Admin_Warehouse where Warehouse_ID=@p0" + (includeStopped ? "" : " and Warehouse_Status=0"), warehouseId);
        }
    }
}
