// 替身：POS 后台服务：执行调用方给出的 SQL（经替身库的方言转换），返回数据集。
using System.Data;
using StandIn;

namespace DorvitecService
{
    public static partial class PosBackService
    {
        public static DataSet ExecCommand(string sql)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query(sql));
            return result;
        }
    }
}
