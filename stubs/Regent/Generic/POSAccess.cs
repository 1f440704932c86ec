// 替身：框架的存储过程调用。过程按名字放在 data/procedures/名字.sql，参数以 @参数名 引用（调用者写的 :参数名 照此换写）。
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using StandIn;

namespace Regent.Generic.Common
{
    public class POSAccess
    {
        public POSAccess(string procedure, string sql)
        {
            this.Procedure = procedure;
            this.SqlString = sql;
        }

        public string Procedure { get; private set; }
        public string SqlString { get; private set; }
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public void SetSqlString(string sql) { this.SqlString = sql; }

        public void AddParameter(string name, object value) { this.Parameters[name] = value; }
    }

    public static class POSOperation
    {
        /// <summary>
        /// 会员卡记下客户端令牌。
        /// </summary>
        public static void ClientTokenSaveVipCard(string vip, string token)
        {
            Store.Execute("update VipCard set ClientToken=@p1 where VipID=@p0", vip, token);
        }
    }
}

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 调用者的网卡地址与设备名（随调用记下）。
        /// </summary>
        public string Mac { get; set; }
        public string DeviceName { get; set; }

        public object CreatePOSQueryDataAccess(string procedure, string sql, int timeout)
        {
            return new Common.POSAccess(procedure, sql);
        }

        /// <summary>
        /// 执行过程 data/procedures/名字.sql；成功为 0，过程不存在或出错为 -1。
        /// </summary>
        public int Execute(Common.POSAccess access, out DataSet dataSet, int timeout)
        {
            dataSet = new DataSet();
            string file = Path.Combine(Store.DataFolder, "procedures", access.Procedure + ".sql");
            if (!File.Exists(file)) return -1;
            try
            {
                using (SqliteConnection cn = Store.Open())
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(file), cn))
                {
                    foreach (KeyValuePair<string, object> p in access.Parameters)
                        cmd.Parameters.AddWithValue("@" + p.Key, p.Value ?? DBNull.Value);
                    DataTable table = new DataTable();
                    using (SqliteDataReader reader = cmd.ExecuteReader()) table.Load(reader);
                    dataSet.Tables.Add(table);
                }
                return 0;
            }
            catch (SqliteException)
            {
                return -1;
            }
        }
    }
}

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 库中的表（或视图）是否有该列。
        /// </summary>
        public bool IsExistColumn(string table, string column)
        {
            if (!StandIn.Tables.Exists(table)) return false;
            foreach (DataRow row in Store.Query("select name from pragma_table_info(@p0)", table).Rows)
                if (string.Equals(Convert.ToString(row["name"]), column, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }
    }
}
