// 替身：本地业务层的小票查询（查询菜单）：本地库与总部是同一个替身库，本地保存的小票都已在总部的数据里。
using System;
using System.Data;

namespace Regent.LocalBusiness
{
    public partial class CheckBusiness
    {
        /// <summary>
        /// 本地尚未上传总部的销售单据明细：替身库里没有这样的小票（本地与总部同库），所以是没有行的表（列 CHECK_ID）。
        /// </summary>
        public DataTable GetLocalCheckData(string shopID, DateTime beginDate, DateTime endDate, string userShift, bool isOffline)
        {
            DataTable table = new DataTable("LocalCheckData");
            table.Columns.Add("CHECK_ID", typeof(string));
            return table;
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
