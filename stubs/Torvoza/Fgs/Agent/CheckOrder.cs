// 替身：Fgs 服务代理的小票（CheckOrder）读取：收银保存在替身库的小票，按补打所用的表名给出。
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static class CheckOrder
    {
        /// <summary>
        /// 小票数据：Shop_SalesCheck 表头、Check_Order 明细（ProductID、ColorID、SizeID、Type 条码类型）、Check_Payment 付款。
        /// </summary>
        public static DataSet GetDataForSizeVertical(string checkID, FgsService.OrderType orderType)
        {
            DataSet result = new DataSet();
            DataTable master = Store.Query("select c.CheckID, c.ShopID, s.ShopName, c.MachineID, c.CheckDate, c.OperDate, c.UserID, u.UserName, c.VipID, c.ManualID,"
                + " c.TotalCount, c.TotalAmount, c.DiscountAmount, c.PayAmount, c.ChangeAmount, '' as ReponseINFO"
                + " from ShopCheck c left join Shop s on s.ShopID=c.ShopID left join Users u on u.UserID=c.UserID where c.CheckID=@p0", checkID);
            master.TableName = "Shop_SalesCheck";
            DataTable order = Store.Query("select d.RowNo, d.GoodsID as ProductID, d.GoodsName as ProductName, d.ColorID, c.ColorName, d.SizeID, z.SizeName, '1' as Type,"
                + " d.Count as Quantity, d.RetailPrice, d.Price, d.Amount, d.SalesManID"
                + " from ShopCheckDetail d left join Color c on c.ColorID=d.ColorID left join Size z on z.SizeID=d.SizeID where d.CheckID=@p0 order by d.RowNo", checkID);
            order.TableName = "Check_Order";
            DataTable payment = Store.Query("select RowNo, PayWayID, PayWayName, Amount, CardNo from ShopCheckPayment where CheckID=@p0 order by RowNo", checkID);
            payment.TableName = "Check_Payment";
            result.Tables.Add(master);
            result.Tables.Add(order);
            result.Tables.Add(payment);
            return result;
        }

        /// <summary>
        /// 门店最近的 count 张小票，供选择补打。
        /// </summary>
        public static DataSet GetCheckOrderListForRePrint(string shopID, int count)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query("select CheckID, ManualID, OperDate, UserID, TotalCount, TotalAmount from ShopCheck where ShopID=@p0 order by OperDate desc, CheckID desc limit @p1", shopID, count));
            return result;
        }
    }
}
