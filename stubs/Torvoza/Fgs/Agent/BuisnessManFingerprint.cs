// 替身：Fgs 服务代理的人员指纹比对：在替身库表 SalesManFingerprint 中找门店里指纹相同的人员。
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
            result.Tables.Add(Store.Query("select m.SalesManID as NM27SUB, m.SalesManName from SalesMan m join SalesManFingerprint f on f.SalesManID=m.SalesManID where m.CustID=@p0 and f.Fingerprint=@p1 and m.Valid='1'", shopID, fingerprint));
            return result;
        }
    }
}
