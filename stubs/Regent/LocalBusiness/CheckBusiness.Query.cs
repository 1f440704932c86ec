// 替身：本地业务层的小票查询（查询菜单）：本地库与总部是同一个替身库，本地保存的小票都已在总部的数据里。
using System;
using System.Data;

namespace Regent.LocalBusiness
{
    public partial class CheckBusiness
    {
        /// <summary>
        /// 本地的销售单据明细（列同总部的单据列表，另有 UNIQUECODE、信用销售人）；条件同 Torvoza.Fgs.Agent.Check.GetSaleList。
        /// </summary>
        public DataTable GetLocalCheckData(string shopID, DateTime beginDate, DateTime endDate, string userShift, bool isOffline)
        {
            DataTable filter = Torvoza.Eip.BusinessCommon.GetFilterDataSet().Tables[0];
            Torvoza.Eip.BusinessCommon.AddFilter("SHOP_ID", shopID, filter);
            Torvoza.Eip.BusinessCommon.AddFilter("START_DATE", beginDate, filter);
            Torvoza.Eip.BusinessCommon.AddFilter("END_DATE", endDate, filter);
            Torvoza.Eip.BusinessCommon.AddFilter("USER_SHIFT", userShift, filter);
            return Torvoza.Fgs.Agent.Check.SaleRows(filter);
        }

        /// <summary>
        /// 本地尚未上传总部的小票的收款：替身库里没有这样的小票（本地与总部同库），所以是没有行的表（列 ShopID）。
        /// </summary>
        public DataTable GetPosPayment(string shopID, DateTime shopDate)
        {
            DataTable table = new DataTable("PosPayment");
            table.Columns.Add("ShopID", typeof(string));
            return table;
        }
    }
}
