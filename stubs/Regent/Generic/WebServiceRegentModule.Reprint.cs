// 替身：总部业务模块 Web 服务中补打小票用到的方法：读收银保存在替身库的小票（ShopCheck、ShopCheckDetail、ShopCheckPayment）。
using System;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 门店有这张小票。
        /// </summary>
        public bool IsExistsShopSales(string checkID, string shopID, bool isCheck)
        {
            this.ReturnID = 1;
            return Convert.ToInt32(Store.Scalar("select count(*) from ShopCheck where CheckID=@p0 and ShopID=@p1", checkID, shopID)) > 0;
        }

        /// <summary>
        /// 门店有手工单号为 manualID 的小票。
        /// </summary>
        public bool IsExistsShopSalesByManualId(string manualID, string shopID, bool isCheck)
        {
            this.ReturnID = 1;
            return Convert.ToInt32(Store.Scalar("select count(*) from ShopCheck where ManualID=@p0 and ManualID<>'' and ShopID=@p1", manualID, shopID)) > 0;
        }

        /// <summary>
        /// 手工单号（或小票号本身）对应的小票号；没有时为空字符串。
        /// </summary>
        public string GetCheckIDByManualID(string manualID)
        {
            this.ReturnID = 1;
            return Convert.ToString(Store.Scalar("select CheckID from ShopCheck where (ManualID=@p0 and ManualID<>'') or CheckID=@p0 order by OperDate desc limit 1", manualID));
        }

        /// <summary>
        /// 补打用的小票数据（按小票号，小票号为空时按手工单号）：ShopSalesMaster 表头、ShopSalesDetail 明细、ShopSalesPayment 付款。
        /// </summary>
        public DataSet GetShopSalesForSizeVertical2(string checkID, string manualID, WsRegentModule.OrderType orderType)
        {
            string key = string.IsNullOrEmpty(checkID) ? this.GetCheckIDByManualID(manualID) : checkID;
            DataSet result = new DataSet();
            DataTable master = Store.Query("select c.CheckID as CheckId, c.ManualID, c.ShopID, s.ShopName, c.MachineID, c.CheckDate, c.OperDate as Operdate, c.UserID, u.UserName,"
                + " c.VipID as VipId, c.TotalCount, c.TotalAmount as totalmoney, c.DiscountAmount as ReduceMoney, 0 as carriage, 0 as BalanceMoney, c.PayAmount, c.ChangeAmount"
                + " from ShopCheck c left join Shop s on s.ShopID=c.ShopID left join Users u on u.UserID=c.UserID where c.CheckID=@p0", key);
            master.TableName = "ShopSalesMaster";
            DataTable detail = Store.Query("select d.RowNo, d.GoodsID as CommodityCode, d.GoodsName as CommodityName, '1' as QualityGoodsFlag, d.ColorID as ColorId, c.ColorName,"
                + " d.SizeID as SizeId, z.SizeName, abs(d.Count) as commodityCount, d.RetailPrice, d.Price as saleprice, d.Amount, d.SalesManID,"
                + " case when d.Count<0 then '1' else '0' end as Returnflag, '0' as ChangeGoodsFlag, 0 as ChangeGoodsCount, '0' as RejectGoodsFlag,"
                + " d.Count as Commoditycount, d.Amount as commodityMoney, d.Price as CommodityPrice, d.Count as CommodityConut"
                + " from ShopCheckDetail d left join Color c on c.ColorID=d.ColorID left join Size z on z.SizeID=d.SizeID where d.CheckID=@p0 order by d.RowNo", key);
            detail.TableName = "ShopSalesDetail";
            DataTable payment = Store.Query("select RowNo, PayWayID, PayWayName, Amount, CardNo from ShopCheckPayment where CheckID=@p0 order by RowNo", key);
            payment.TableName = "ShopSalesPayment";
            result.Tables.Add(master);
            result.Tables.Add(detail);
            result.Tables.Add(payment);
            this.ReturnID = master.Rows.Count;
            return result;
        }

        /// <summary>
        /// 门店最近的 count 张小票，供选择补打。
        /// </summary>
        public DataSet GetShopSalesListForRePrint(string shopID, int count)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query("select CheckID as CheckId, ManualID, OperDate as Operdate, UserID, TotalCount, TotalAmount as totalmoney from ShopCheck where ShopID=@p0 order by OperDate desc, CheckID desc limit @p1", shopID, count));
            this.ReturnID = result.Tables[0].Rows.Count;
            return result;
        }

        /// <summary>
        /// 门店是否打印小票（门店选项 IsPrintPosSmallBill，未设时打印）。
        /// </summary>
        public bool IsPrintPosSmallBill(string shopID)
        {
            this.ReturnID = 1;
            return Convert.ToString(Store.Scalar("select ifnull(max(OptionValue),'1') from Options where OptionName='IsPrintPosSmallBill'")) == "1";
        }
    }
}
