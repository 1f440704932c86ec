// 替身：框架的后台服务入口（DorvitecService.PosBackService），在替身库上执行给定的 SQL。
using System.Data;
using StandIn;

namespace Dorvitec.Generic
{
    public static partial class DorvitecService
    {
        public static PosBackService PosBackService { get; } = new PosBackService();
    }

    public partial class PosBackService
    {
        /// <summary>
        /// 执行一条查询，结果放在一个 DataSet 的第一张表。
        /// </summary>
        public DataSet ExecCommand(string sql)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Store.Query(sql));
            return ds;
        }
    }
}
