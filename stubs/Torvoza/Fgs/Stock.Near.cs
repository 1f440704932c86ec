// 替身：Fgs 代理的附近门店库存（按查询条件表），取自替身库的门店库存与 NearShop。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Stock
    {
        /// <summary>
        /// 附近门店库存。条件表每行一个条件（FieldName、FieldValue），认得的字段：
        /// Barcode、GoodsId、ColorId、GoodsLong、GoodsSize、ShopId（可多行；没有时取 UserId 所属门店及其附近门店）、UserId、IncludeZero。
        /// 其他字段名不认得，查询出错。
        /// </summary>
        public static DataSet GetStockData(DataSet filterDataSet)
        {
            StockFilter filter = new StockFilter();
            List<string> shopIds = new List<string>();
            string userId = "";
            foreach (DataRow row in filterDataSet.Tables[0].Rows)
            {
                string field = Convert.ToString(row["FieldName"]);
                string value = Convert.ToString(row["FieldValue"]);
                switch (field)
                {
                    case "Barcode": filter.Barcode = value; break;
                    case "GoodsId": filter.AddGoods(value); break;
                    case "ColorId": filter.ColorId = value; break;
                    case "GoodsLong": filter.GoodsLong = value; break;
                    case "GoodsSize": filter.SizeId = value; break;
                    case "ShopId": shopIds.Add(value); break;
                    case "UserId": userId = value; break;
                    case "IncludeZero": filter.IncludeZero = value == "1"; break;
                    default: throw new ArgumentException("库存查询不认得条件字段 " + field);
                }
            }
            if (shopIds.Count == 0)
            {
                foreach (DataRow row in Store.Query("select ShopID from Users where UserID=@p0 union select n.NearShopID from NearShop n join Users u on u.ShopID=n.ShopID where u.UserID=@p0", userId).Rows)
                {
                    shopIds.Add(Convert.ToString(row[0]));
                }
            }
            DataTable rows = Stocks.ShopStock(shopIds.Count == 0 ? new List<string> { "\u0001" } : shopIds, filter);
            DataTable table = new DataTable();
            foreach (string column in new string[] { "ShopId", "ShopName", "GoodsId", "GoodsName", "ColorId", "ColorName", "GoodsLong", "GoodsSize" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Columns.Add("Quantity", typeof(int));
            foreach (DataRow row in rows.Rows)
            {
                table.Rows.Add(row["ShopID"], row["ShopName"], row["GoodsID"], row["GoodsName"], row["ColorID"], row["ColorName"], row["GoodsLong"], row["SizeID"], row["Quantity"]);
            }
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }
    }
}
