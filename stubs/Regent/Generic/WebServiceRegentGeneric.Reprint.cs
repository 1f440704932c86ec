// 替身：通用 Web 服务代理的小票打印次数：每次记录的打印记入替身库表 BillPrint。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 小票已记录的打印次数。
        /// </summary>
        public int GetBillPrintQuantity(string shopID, string checkID)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from BillPrint where ShopID=@p0 and CheckID=@p1", shopID, checkID));
        }

        /// <summary>
        /// 记录一次小票打印。
        /// </summary>
        public void BillPrint(string shopID, string checkID)
        {
            GlobalRegent session = GlobalRegent.GlobalRegentObject;
            Store.Execute("insert into BillPrint (ShopID, CheckID, UserID, PrintTime) values (@p0, @p1, @p2, datetime('now','localtime'))", shopID, checkID, session == null ? "" : session.UserID);
        }
    }
}
