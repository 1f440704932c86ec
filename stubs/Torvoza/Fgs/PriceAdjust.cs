// 替身：Fgs 代理的调价单：到某日应执行而未执行的调价（表 PriceAdjust），执行时改商品售价（Goods.UnitPrice）。
using System;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static class PriceAdjust
    {
        /// <summary>
        /// 门店到 date 为止应执行、尚未执行的调价单行。
        /// </summary>
        public static DataTable SelectToExecute(string shopID, DateTime date, bool includeShop, bool includeCompany, string userID)
        {
            return Store.Query("select BillNo, ShopID, GoodsID, NewPrice, ExecuteDate from PriceAdjust where (ShopID=@p0 or (@p2=1 and ifnull(ShopID,'')=''))"
                + " and ExecuteDate<=@p1 and Executed=0 order by ExecuteDate, BillNo", shopID, date.ToString("yyyy-MM-dd"), includeCompany ? 1 : 0);
        }

        /// <summary>
        /// 执行一行调价：商品售价改为新价，该行记为已执行。
        /// </summary>
        public static void Execute(string billNo, string goodsID, decimal newPrice)
        {
            Store.InTransaction(cn =>
            {
                Store.Command(cn, "update Goods set UnitPrice=@p1 where GoodsID=@p0", new object[] { goodsID, newPrice }).ExecuteNonQuery();
                Store.Command(cn, "update PriceAdjust set Executed=1 where BillNo=@p0 and GoodsID=@p1", new object[] { billNo, goodsID }).ExecuteNonQuery();
            });
        }
    }
}
