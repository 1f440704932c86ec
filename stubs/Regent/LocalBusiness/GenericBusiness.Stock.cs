// 替身：本地业务（GenericBusiness）：画面选项的本地保存，及脱机时的本店库存，都在替身库上。
using System;
using System.Data;
using StandIn;

namespace Regent.LocalBusiness
{
    public partial class GenericBusiness
    {
        /// <summary>
        /// 读本地保存的值（表 LocalGeneric）；没有时为 defaultValue。
        /// </summary>
        public object GetValue(string key, object defaultValue)
        {
            object value = Store.Scalar("select GenericValue from LocalGeneric where GenericKey=@p0", key);
            return value == null || value == DBNull.Value ? defaultValue : value;
        }

        /// <summary>
        /// 保存本地值。
        /// </summary>
        public void WriteGeneric(string key, string value)
        {
            Store.Execute("insert or replace into LocalGeneric (GenericKey, GenericValue) values (@p0, @p1)", key, value);
        }

        /// <summary>
        /// 脱机：本店一个商品（可限颜色、内长、尺码）的库存。
        /// </summary>
        public DataTable GetCustomerStock(string userId, string shopId, string goodsId, string colorId, string goodsLong, string goodsSize, DateTime date)
        {
            return LocalStock(shopId, new StockFilter { ColorId = colorId, GoodsLong = goodsLong, SizeId = goodsSize, IncludeZero = true }.AddGoods(goodsId));
        }

        /// <summary>
        /// 脱机：本店一个商品的库存。
        /// </summary>
        public DataTable GetCustomerStockByGoods(string userId, string shopId, string goodsId, DateTime date)
        {
            return LocalStock(shopId, new StockFilter { IncludeZero = true }.AddGoods(goodsId));
        }

        /// <summary>
        /// 脱机：本店条码那一款的库存。
        /// </summary>
        public DataTable GetCustomerStockByBarcode(string userId, string shopId, string barcode, DateTime date)
        {
            return LocalStock(shopId, new StockFilter { Barcode = barcode, IncludeZero = true });
        }

        /// <summary>
        /// 脱机：本店条码商品的库存；allOfGoods 为 true 时列出该商品全部颜色尺码。
        /// </summary>
        public DataTable GetCustomerStockByBarcode(string userId, string shopId, string barcode, DateTime date, bool allOfGoods)
        {
            return LocalStock(shopId, new StockFilter { Barcode = barcode, WholeGoodsOfBarcode = allOfGoods, IncludeZero = true });
        }

        private static DataTable LocalStock(string shopId, StockFilter filter)
        {
            DataTable rows = Stocks.ShopStock(new string[] { shopId }, filter);
            DataTable table = new DataTable();
            foreach (string column in new string[] { "ShopName", "ColorName", "GoodsId", "GoodsName", "ColorId", "SizeId", "GoodsLong", "GoodsSize" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Columns.Add("GoodsQty", typeof(int));
            table.Columns.Add("CostPrice", typeof(decimal));
            foreach (DataRow row in rows.Rows)
            {
                table.Rows.Add(row["ShopName"], row["ColorName"], row["GoodsID"], row["GoodsName"], row["ColorID"], row["SizeID"], row["GoodsLong"], row["SizeName"], row["Quantity"], row["CostPrice"]);
            }
            return table;
        }
    }
}
