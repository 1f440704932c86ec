// 替身：Fgs 服务代理的库存部分中的门店盘点过账：以盘点数量校正客户的账面库存（替身库的 CustomerStock 表），并记下校正。
using System;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Stock
    {
        /// <summary>
        /// 上一次过账的结果编号与消息：1 成功，-1 被拒绝。
        /// </summary>
        public static int ReturnID { get; set; }
        public static string ReturnMessage { get; set; }

        /// <summary>
        /// 把客户该停盘日期的盘点写成新的账面库存：盘点范围内每个商品、颜色、尺码的库存改为实盘数量（未盘到的为 0），
        /// 每一行写入 StockCorrection。isGoods 为真时只校正 dsGoods 第一个表第一列的商品。
        /// checkUnPosted 为真时，到停盘日期为止有未记账单据则拒绝。替身库没有库存流水，reload（重新扫描流水）不改变结果。
        /// </summary>
        public static void UpdateShopStocktakeToStockEx(string customerID, string stocktakeDate, bool isGoods, DataSet dsGoods, string userID, bool reload, bool checkUnPosted)
        {
            ReturnID = -1;
            if (checkUnPosted && Convert.ToInt32(Store.Scalar("select count(*) from Bill where CustomerID=@p0 and BillDate<=@p1 and Posted=0", customerID, stocktakeDate)) > 0)
            {
                ReturnMessage = "客户[" + customerID + "]到停盘日期[" + stocktakeDate + "]有未记账单据，不能校正库存";
                return;
            }
            DataTable lines = Regent.Generic.WebServiceRegentModule.StocktakeLines(customerID, stocktakeDate, isGoods ? dsGoods : null);
            if (lines == null)
            {
                ReturnMessage = "客户[" + customerID + "]停盘日期[" + stocktakeDate + "]没有盘点单";
                return;
            }
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Store.InTransaction(cn =>
            {
                foreach (DataRow line in lines.Rows)
                {
                    object[] key = new object[] { customerID, line["GoodsID"], line["ColorID"], line["SizeID"], line["GoodsLong"], line["CountQty"] };
                    if (Store.Command(cn, "update CustomerStock set Quantity=@p5 where CustomerID=@p0 and GoodsID=@p1 and ColorID=@p2 and SizeID=@p3 and GoodsLong=@p4", key).ExecuteNonQuery() == 0)
                    {
                        Store.Command(cn, "insert into CustomerStock (CustomerID, GoodsID, ColorID, SizeID, GoodsLong, Quantity) values (@p0, @p1, @p2, @p3, @p4, @p5)", key).ExecuteNonQuery();
                    }
                    Store.Command(cn, "insert into StockCorrection (CustomerID, CorrectDate, GoodsID, ColorID, SizeID, GoodsLong, BookQuantity, CountQuantity, UserID, CorrectTime) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                        new object[] { customerID, stocktakeDate, line["GoodsID"], line["ColorID"], line["SizeID"], line["GoodsLong"], line["BookQty"], line["CountQty"], userID, now }).ExecuteNonQuery();
                }
            });
            ReturnID = 1;
            ReturnMessage = "";
        }
    }
}
