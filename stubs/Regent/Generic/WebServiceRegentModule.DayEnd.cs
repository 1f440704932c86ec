// 替身：业务 Web 服务（模块）中日结单的数据：一个门店一个营业日期的小票按付款方式汇总，取自替身库的
// ShopCheck、ShopCheckPayment、ShopCheckDetail、SaleStatus。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 日结单数据：表 DTBask（门店、日期、单数、数量、金额；RKnocking 销售单数、EKnocking 换货单数、CKnocking 退货单数）
        /// 与表 DTPayment（各付款方式的金额与单数）。date 是营业日期的文字（调用者按本机格式给出）。
        /// </summary>
        public DataSet GetShopDailyData(string shopID, string date, WsRegentModule.OrderType orderType)
        {
            string day = Convert.ToDateTime(date).ToString("yyyy-MM-dd");
            DataSet ds = new DataSet();
            DataTable bask = Store.Query("select s.ShopID, s.ShopName, @p1 as BalanceDate, count(c.CheckID) as CheckCount,"
                + " ifnull(sum(c.TotalCount),0) as TotalCount, ifnull(sum(c.TotalAmount),0) as TotalAmount,"
                + " ifnull(sum(case when ifnull(t.IsReturn,0)=0 then 1 else 0 end),0) as RKnocking,"
                + " ifnull(sum(case when t.IsReturn=1 and exists (select 1 from ShopCheckDetail d where d.CheckID=c.CheckID and d.Count>0) then 1 else 0 end),0) as EKnocking,"
                + " ifnull(sum(case when t.IsReturn=1 and not exists (select 1 from ShopCheckDetail d where d.CheckID=c.CheckID and d.Count>0) then 1 else 0 end),0) as CKnocking"
                + " from Shop s left join ShopCheck c on c.ShopID=s.ShopID and c.CheckDate=@p1 left join SaleStatus t on t.SaleStatusID=c.SaleStatusID"
                + " where s.ShopID=@p0 group by s.ShopID, s.ShopName", shopID, day);
            bask.TableName = "DTBask";
            ds.Tables.Add(bask);
            DataTable payment = Store.Query("select p.PayWayID, p.PayWayName, sum(p.Amount) as Amount, count(distinct p.CheckID) as CheckCount"
                + " from ShopCheckPayment p join ShopCheck c on c.CheckID=p.CheckID where c.ShopID=@p0 and c.CheckDate=@p1"
                + " group by p.PayWayID, p.PayWayName order by p.PayWayID", shopID, day);
            payment.TableName = "DTPayment";
            ds.Tables.Add(payment);
            this.ReturnID = payment.Rows.Count;
            this.ReturnMessage = "";
            return ds;
        }

        /// <summary>
        /// 扩展的日结单数据（选项 PrintDayBalanceModel=1）：GetShopDailyData 的两表，另加表 DTGoods（各商品的数量与金额）。
        /// </summary>
        public DataSet GetShopDailyDataEx(string shopID, string date, WsRegentModule.OrderType orderType)
        {
            DataSet ds = this.GetShopDailyData(shopID, date, orderType);
            DataTable goods = Store.Query("select d.GoodsID, d.GoodsName, sum(d.Count) as Count, sum(d.Amount) as Amount"
                + " from ShopCheckDetail d join ShopCheck c on c.CheckID=d.CheckID where c.ShopID=@p0 and c.CheckDate=@p1"
                + " group by d.GoodsID, d.GoodsName order by d.GoodsID", shopID, Convert.ToDateTime(date).ToString("yyyy-MM-dd"));
            goods.TableName = "DTGoods";
            ds.Tables.Add(goods);
            return ds;
        }
    }
}
