// 替身：总部 Fgs 服务的折扣券查询。数据取自替身库表 DiscountTicket。
using System;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static class DiscountTicket
    {
        /// <summary>
        /// 按券号（或手工单号）查一张本店当天可用、未使用、会员相符的折扣券，结果在数据集的表 DiscountTicketInfo；
        /// 没有这样的券时抛出异常（调用者显示其消息）。商品表（goods）随请求送出，这里不用。
        /// </summary>
        public static DataSet GetInfo(string ticketNo, string manualID, string shopID, string vip, DateTime shopDate, DataSet goods)
        {
            DataTable info = Store.Query("select DiscountTicketNo, ManualID, DiscountTicketBalance, CheckOnlyPrice, UnitPriceType, ifnull(Vip,'') as Vip, PriceOrder, GoodsQuantity"
                + " from DiscountTicket where ((@p0<>'' and DiscountTicketNo=@p0) or (@p1<>'' and ManualID=@p1)) and (ifnull(ShopID,'')='' or ShopID=@p2)"
                + " and (ifnull(Vip,'')='' or Vip=@p3) and @p4 between BeginDate and EndDate and ifnull(Used,0)=0",
                ticketNo ?? "", manualID ?? "", shopID ?? "", vip ?? "", shopDate.ToString("yyyy-MM-dd"));
            if (info.Rows.Count == 0)
                throw new ApplicationException("折扣券不存在、已使用或不能在本店使用: " + (string.IsNullOrEmpty(ticketNo) ? manualID : ticketNo));
            info.TableName = "DiscountTicketInfo";
            DataSet ds = new DataSet();
            ds.Tables.Add(info);
            return ds;
        }
    }
}
