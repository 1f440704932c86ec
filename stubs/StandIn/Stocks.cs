// 替身：库存查询的共用部分（门店、客户、仓库批次），供各库存 Web 服务与代理替身在替身库上取数。
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace StandIn
{
    /// <summary>
    /// 库存查询条件：商品编号（可多个）、颜色、内长、尺码，或一个条码。
    /// </summary>
    public sealed class StockFilter
    {
        public List<string> GoodsIds = new List<string>();
        public string ColorId = "";
        public string GoodsLong = "";
        public string SizeId = "";
        public string Barcode = "";
        /// <summary>
        /// 按条码查时列出该条码商品的全部颜色尺码，而不只是条码那一款。
        /// </summary>
        public bool WholeGoodsOfBarcode;
        /// <summary>
        /// 列出数量为 0 的行（负数总是列出）。
        /// </summary>
        public bool IncludeZero;
        /// <summary>
        /// 商品编号按前缀匹配。
        /// </summary>
        public bool LikeGoods;

        /// <summary>
        /// 取表第一列的每个非空值作商品编号。
        /// </summary>
        public StockFilter AddGoods(DataTable table)
        {
            if (table != null && table.Columns.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    this.AddGoods(Convert.ToString(row[0]));
                }
            }
            return this;
        }

        public StockFilter AddGoods(string goodsId)
        {
            if (!string.IsNullOrEmpty(goodsId) && goodsId.Trim() != "")
            {
                this.GoodsIds.Add(goodsId.Trim());
            }
            return this;
        }

        public StockFilter AddGoods(DataSet dataSet)
        {
            return this.AddGoods(dataSet != null && dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null);
        }
    }

    public static class Stocks
    {
        private const string GoodsColumns = "g.GoodsID, g.GoodsName, s.ColorID, c.ColorName, s.GoodsLong, s.SizeID, z.SizeName, g.UnitPrice, gc.CostPrice, gc.DpPrice, gc.BrandName, gc.SeasonName, gc.YearName, gc.LinesName, gc.TypeName";
        private const string GoodsJoins = " join Goods g on g.GoodsID=s.GoodsID left join Color c on c.ColorID=s.ColorID left join Size z on z.SizeID=s.SizeID left join GoodsClass gc on gc.GoodsID=s.GoodsID";

        /// <summary>
        /// 门店库存：shopIds 为空时取全部门店。
        /// </summary>
        public static DataTable ShopStock(IList<string> shopIds, StockFilter filter)
        {
            List<object> values = new List<object>();
            StringBuilder where = new StringBuilder(" where 1=1");
            In(where, values, "s.ShopID", shopIds);
            if (!Goods(where, values, filter, "s.GoodsID")) where.Append(" and 1=0");
            if (!filter.IncludeZero) where.Append(" and s.Quantity <> 0");
            return Store.Query("select s.ShopID, p.ShopName, " + GoodsColumns + ", s.Quantity from ShopStock s join Shop p on p.ShopID=s.ShopID" + GoodsJoins
                + where + " order by s.ShopID, s.GoodsID, s.ColorID, s.SizeID", values.ToArray());
        }

        /// <summary>
        /// 客户（专柜）库存：customerIds 为空时取门店 shopId 的全部客户。
        /// </summary>
        public static DataTable CustomerStock(string shopId, IList<string> customerIds, StockFilter filter)
        {
            List<object> values = new List<object>();
            StringBuilder where = new StringBuilder(" where 1=1");
            if (customerIds != null && customerIds.Count > 0)
            {
                In(where, values, "s.CustomerID", customerIds);
            }
            else if (!string.IsNullOrEmpty(shopId))
            {
                where.Append(" and u.ShopID=@p" + values.Count);
                values.Add(shopId);
            }
            if (!Goods(where, values, filter, "s.GoodsID")) where.Append(" and 1=0");
            if (!filter.IncludeZero) where.Append(" and s.Quantity <> 0");
            return Store.Query("select s.CustomerID, u.CustomerAbbrev, u.SupplierID, u.SupplierAbbrev, s.BillNo, " + GoodsColumns + ", s.Quantity from CustomerStock s join Customer u on u.CustomerID=s.CustomerID" + GoodsJoins
                + where + " order by s.CustomerID, s.GoodsID, s.ColorID, s.SizeID", values.ToArray());
        }

        /// <summary>
        /// 仓库库存：各批次数量按仓库与商品颜色尺码合计。warehouseIds 为空时取全部在用仓库。
        /// </summary>
        public static DataTable WarehouseStock(IList<string> warehouseIds, StockFilter filter)
        {
            List<object> values = new List<object>();
            StringBuilder where = new StringBuilder(" where w.Warehouse_Status=0");
            In(where, values, "s.Warehouse_ID", warehouseIds);
            if (!Goods(where, values, filter, "s.GoodsID")) where.Append(" and 1=0");
            DataTable table = Store.Query("select s.Warehouse_ID, w.Warehouse_Name, " + GoodsColumns + ", sum(s.Stock_Quantity) Quantity"
                + " from (select Goods_No GoodsID, ColorID, SizeID, GoodsLong, Warehouse_ID, Stock_Quantity from Goods_GoodsArriveBatch) s join Admin_Warehouse w on w.Warehouse_ID=s.Warehouse_ID" + GoodsJoins
                + where
                + " group by s.Warehouse_ID, s.GoodsID, s.ColorID, s.SizeID, s.GoodsLong order by s.Warehouse_ID, s.GoodsID, s.ColorID, s.SizeID", values.ToArray());
            if (!filter.IncludeZero)
            {
                foreach (DataRow row in table.Select("Quantity = 0"))
                {
                    table.Rows.Remove(row);
                }
            }
            return table;
        }

        /// <summary>
        /// 条码对应的商品、颜色、尺码；不是条码时为 null。
        /// </summary>
        public static DataRow Barcode(string barcode)
        {
            DataTable table = Store.Query("select GoodsID, ColorID, SizeID from Barcode where Barcode=@p0", barcode);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// 把商品条件加入 where；条码不存在时返回 false（查不到任何行）。
        /// </summary>
        private static bool Goods(StringBuilder where, List<object> values, StockFilter filter, string goodsColumn)
        {
            string colorId = filter.ColorId, sizeId = filter.SizeId;
            List<string> goodsIds = new List<string>(filter.GoodsIds);
            if (!string.IsNullOrEmpty(filter.Barcode))
            {
                DataRow barcode = Barcode(filter.Barcode);
                if (barcode == null) return false;
                goodsIds = new List<string> { Convert.ToString(barcode["GoodsID"]) };
                if (!filter.WholeGoodsOfBarcode)
                {
                    colorId = Convert.ToString(barcode["ColorID"]);
                    sizeId = Convert.ToString(barcode["SizeID"]);
                }
            }
            if (goodsIds.Count == 0) return false;
            if (filter.LikeGoods)
            {
                where.Append(" and (1=0");
                foreach (string goodsId in goodsIds)
                {
                    where.Append(" or " + goodsColumn + " like @p" + values.Count + " || '%'");
                    values.Add(goodsId);
                }
                where.Append(")");
            }
            else
            {
                In(where, values, goodsColumn, goodsIds);
            }
            if (!string.IsNullOrEmpty(colorId))
            {
                where.Append(" and s.ColorID=@p" + values.Count);
                values.Add(colorId);
            }
            if (!string.IsNullOrEmpty(filter.GoodsLong))
            {
                where.Append(" and s.GoodsLong=@p" + values.Count);
                values.Add(filter.GoodsLong);
            }
            if (!string.IsNullOrEmpty(sizeId))
            {
                where.Append(" and (s.SizeID=@p" + values.Count + " or z.SizeName=@p" + values.Count + ")");
                values.Add(sizeId);
            }
            return true;
        }

        private static void In(StringBuilder where, List<object> values, string column, IList<string> ids)
        {
            if (ids == null || ids.Count == 0) return;
            where.Append(" and " + column + " in (");
            for (int i = 0; i < ids.Count; i++)
            {
                where.Append((i > 0 ? "," : "") + "@p" + values.Count);
                values.Add(ids[i]);
            }
            where.Append(")");
        }

        /// <summary>
        /// 取表第一列的非空值。
        /// </summary>
        public static List<string> FirstColumn(DataTable table)
        {
            List<string> ids = new List<string>();
            if (table != null && table.Columns.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    string id = Convert.ToString(row[0]).Trim();
                    if (id != "") ids.Add(id);
                }
            }
            return ids;
        }

        public static List<string> FirstColumn(DataSet dataSet)
        {
            return FirstColumn(dataSet != null && dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null);
        }
    }
}
