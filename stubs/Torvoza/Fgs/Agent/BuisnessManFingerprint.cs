// 替身：Fgs 服务代理的人员指纹比对：在替身库表 SalesMan 中找门店里指纹相同的人员。
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static class BuisnessManFingerprint
    {
        /// <summary>
        /// 门店中指纹与 fingerprint 相同的人员；NM27SUB 为人员编号。
        /// </summary>
        public static DataSet Verify(string shopID, string fingerprint)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query("select SalesManID as NM27SUB, SalesManName from SalesMan where CustID=@p0 and Fingerprint=@p1 and Valid='1'", shopID, fingerprint));
            return result;
        }
    }
}
