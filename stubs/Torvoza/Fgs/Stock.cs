// 替身：Fgs 代理的库存查询（门店、客户、仓库可用库存、附近门店、云仓），取自替身库的库存表。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Stock
    {
        /// <summary>
        /// 门店库存（customStock 为 false）或客户（专柜）库存（customStock 为 true）。
        /// 按条码（barcode）或商品编号表（filterTable 第一列；goodsId、colorId、goodsLong、sizeId 再加限制）查。
        /// allSizeOfBarcode：按条码查时列出该商品全部颜色尺码；sortByShop：按门店/客户排序；
        /// showCost 与 costRight：带成本价与成本金额；saleCalc：带可计算价与金额；
        /// allShop：门店库存取全部门店，否则只取本店；includeZero：列出数量为 0 的行；
        /// customers：客户库存只取这些客户（第一列），为空时取本店的全部客户。
        /// </summary>
        public static DataTable GetCustomerStock(string userId, string shopId, string barcode, string goodsId, string colorId, string goodsLong, string sizeId,
            DataTable filterTable, bool allSizeOfBarcode, bool customStock, bool sortByShop, bool showCost, bool costRight, bool saleCalc, bool allShop, bool includeZero, DataTable customers)
        {
            StockFilter filter = new StockFilter { ColorId = colorId, GoodsLong = goodsLong, SizeId = sizeId, Barcode = barcode, WholeGoodsOfBarcode = allSizeOfBarcode, IncludeZero = includeZero };
            if (string.IsNullOrEmpty(barcode))
            {
                filter.AddGoods(goodsId);
                if (filter.GoodsIds.Count == 0) filter.AddGoods(filterTable);
            }
            bool cost = showCost && costRight;
            DataTable table = new DataTable();
            if (!customStock)
            {
                DataTable rows = Stocks.ShopStock(allShop ? null : new string[] { shopId }, filter);
                foreach (string column in new string[] { "ShopId", "ShopName", "GoodsId", "GoodsName", "ColorId", "ColorName", "SizeId", "GoodsLong", "GoodsSize", "BrandName", "SeasonName", "YearName", "LinesName", "TypeName" })
                {
                    table.Columns.Add(column, typeof(string));
                }
                table.Columns.Add("GoodsQty", typeof(int));
                if (cost)
                {
                    table.Columns.Add("CostPrice", typeof(decimal));
                    table.Columns.Add("SalePrice", typeof(decimal), "GoodsQty*CostPrice");
                }
                if (saleCalc)
                {
                    table.Columns.Add("CostSalePrice", typeof(decimal));
                    table.Columns.Add("OriCostSalePrice", typeof(decimal), "GoodsQty*CostSalePrice");
                }
                foreach (DataRow row in rows.Select("", sortByShop ? "ShopID, GoodsID, ColorID, SizeID" : "GoodsID, ColorID, SizeID, ShopID"))
                {
                    DataRow newRow = table.NewRow();
                    newRow["ShopId"] = row["ShopID"];
                    newRow["ShopName"] = row["ShopName"];
                    Goods(newRow, row);
                    newRow["GoodsQty"] = row["Quantity"];
                    if (cost) newRow["CostPrice"] = row["CostPrice"];
                    if (saleCalc) newRow["CostSalePrice"] = row["DpPrice"];
                    table.Rows.Add(newRow);
                }
                return table;
            }

            DataTable customerRows = Stocks.CustomerStock(shopId, Stocks.FirstColumn(customers), filter);
            foreach (string column in new string[] { "FLD_CUSTOMER_ID", "FLD_CUSTOMER_ABBREV", "FLD_SUPPLIER_ID", "FLD_SUPPLIER_ABBREV", "FLD_BILLNO", "FLD_GOODS_ID", "FLD_GOODS_NAME", "FLD_COLOR_ID", "FLD_COLOR_TEXT", "FLD_GOODS_LONG", "FLD_GOODS_SIZE" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Columns.Add("FLD_STOCK_QTY", typeof(int));
            table.Columns.Add("FLD_TAG_PRICE", typeof(decimal));
            table.Columns.Add("FLD_RETAIL_PRICE", typeof(decimal), "FLD_TAG_PRICE");
            if (saleCalc)
            {
                table.Columns.Add("FLD_COST_PRICE", typeof(decimal));
                table.Columns.Add("FLD_STOCK_AMT", typeof(decimal), "FLD_COST_PRICE * FLD_STOCK_QTY");
            }
            table.Columns.Add("FLD_RETAIL_AMT", typeof(decimal), "FLD_RETAIL_PRICE * FLD_STOCK_QTY");
            foreach (DataRow row in customerRows.Select("", sortByShop ? "CustomerID, GoodsID, ColorID, SizeID" : "GoodsID, ColorID, SizeID, CustomerID"))
            {
                DataRow newRow = table.NewRow();
                newRow["FLD_CUSTOMER_ID"] = row["CustomerID"];
                newRow["FLD_CUSTOMER_ABBREV"] = row["CustomerAbbrev"];
                newRow["FLD_SUPPLIER_ID"] = row["SupplierID"];
                newRow["FLD_SUPPLIER_ABBREV"] = row["SupplierAbbrev"];
                newRow["FLD_BILLNO"] = row["BillNo"];
                newRow["FLD_GOODS_ID"] = row["GoodsID"];
                newRow["FLD_GOODS_NAME"] = row["GoodsName"];
                newRow["FLD_COLOR_ID"] = row["ColorID"];
                newRow["FLD_COLOR_TEXT"] = row["ColorName"];
                newRow["FLD_GOODS_LONG"] = row["GoodsLong"];
                newRow["FLD_GOODS_SIZE"] = row["SizeID"];
                newRow["FLD_STOCK_QTY"] = row["Quantity"];
                newRow["FLD_TAG_PRICE"] = row["UnitPrice"];
                if (saleCalc) newRow["FLD_COST_PRICE"] = row["CostPrice"];
                table.Rows.Add(newRow);
            }
            return table;
        }

        /// <summary>
        /// 仓库可用库存，按商品编号（goodsId，或 dsGoods 第一张表）查。dsWarehouse 第一张表列出仓库。
        /// </summary>
        public static DataSet GetWarehouseUsableStock(string userId, string customerId, DataSet dsWarehouse, string goodsId, DataSet dsGoods, string colorId, string goodsLong, string goodsSize,
            string shopId, bool withDpPrice, bool withRetailPrice, bool onlyThis)
        {
            StockFilter filter = new StockFilter { ColorId = colorId, GoodsLong = goodsLong, SizeId = goodsSize }.AddGoods(goodsId);
            if (filter.GoodsIds.Count == 0) filter.AddGoods(dsGoods);
            return WarehouseTable(Stocks.WarehouseStock(Stocks.FirstColumn(dsWarehouse), filter));
        }

        /// <summary>
        /// 仓库可用库存，按条码查；allOfGoods 为 true 时列出该商品全部颜色尺码。
        /// </summary>
        public static DataSet GetWarehouseUsableStock(string userId, string customerId, DataSet dsWarehouse, string barcode, string shopId, bool withDpPrice, bool withRetailPrice, bool allOfGoods, bool includeZero)
        {
            return WarehouseTable(Stocks.WarehouseStock(Stocks.FirstColumn(dsWarehouse), new StockFilter { Barcode = barcode, WholeGoodsOfBarcode = allOfGoods, IncludeZero = includeZero }));
        }

        /// <summary>
        /// 云仓（O2O 全渠道客户 o2oCustomerId 的仓库）按商品竖排的可用库存。
        /// exactGoodsNo 为 false 时商品编号按前缀匹配；showDpPrice 带批发价与金额；wholeGoodsOfBarcode 按条码查时列出全部颜色尺码。
        /// </summary>
        public static DataSet GetUsableVerticalStockByO2oKsCustomer(string userId, string o2oCustomerId, string barcode, string goodsId, string colorId, string goodsLong, string goodsSize,
            DataSet dsGoods, DateTime date, bool exactGoodsNo, bool includeZero, bool showDpPrice, bool wholeGoodsOfBarcode)
        {
            StockFilter filter = new StockFilter { Barcode = barcode, ColorId = colorId, GoodsLong = goodsLong, SizeId = goodsSize, IncludeZero = includeZero, WholeGoodsOfBarcode = wholeGoodsOfBarcode, LikeGoods = !exactGoodsNo && string.IsNullOrEmpty(barcode) };
            if (string.IsNullOrEmpty(barcode))
            {
                filter.AddGoods(goodsId);
                if (filter.GoodsIds.Count == 0) filter.AddGoods(dsGoods);
            }
            DataTable rows = Stocks.WarehouseStock(new string[] { string.IsNullOrEmpty(o2oCustomerId) ? "\u0001" : o2oCustomerId }, filter);
            DataTable table = new DataTable();
            foreach (string column in new string[] { "GoodsId", "GoodsName", "ColorId", "ColorName", "GoodsLong", "GoodsSize" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Columns.Add("Quantity", typeof(int));
            if (showDpPrice)
            {
                table.Columns.Add("DpPrice", typeof(decimal));
                table.Columns.Add("DpAmount", typeof(decimal), "ISNULL(Quantity,0) * ISNULL(DpPrice, 0)");
            }
            foreach (DataRow row in rows.Rows)
            {
                DataRow newRow = table.NewRow();
                newRow["GoodsId"] = row["GoodsID"];
                newRow["GoodsName"] = row["GoodsName"];
                newRow["ColorId"] = row["ColorID"];
                newRow["ColorName"] = row["ColorName"];
                newRow["GoodsLong"] = row["GoodsLong"];
                newRow["GoodsSize"] = row["SizeID"];
                newRow["Quantity"] = row["Quantity"];
                if (showDpPrice) newRow["DpPrice"] = row["DpPrice"];
                table.Rows.Add(newRow);
            }
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }

        private static void Goods(DataRow newRow, DataRow row)
        {
            newRow["GoodsId"] = row["GoodsID"];
            newRow["GoodsName"] = row["GoodsName"];
            newRow["ColorId"] = row["ColorID"];
            newRow["ColorName"] = row["ColorName"];
            newRow["SizeId"] = row["SizeID"];
            newRow["GoodsLong"] = row["GoodsLong"];
            newRow["GoodsSize"] = row["SizeName"];
            foreach (string column in new string[] { "BrandName", "SeasonName", "YearName", "LinesName", "TypeName" })
            {
                newRow[column] = row[column];
            }
        }

        private static DataSet WarehouseTable(DataTable rows)
        {
            DataTable table = new DataTable();
            foreach (string column in new string[] { "warehouse_no", "warehouse_name", "goods_no", "goods_name", "color_id", "color_name", "long", "size" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Columns.Add(Regent.Generic.GenericName.COLUMN_QUANTITY, typeof(int));
            table.Columns.Add(Regent.Generic.GenericName.COLUMN_DP_PRICE, typeof(decimal));
            table.Columns.Add(Regent.Generic.GenericName.COLUMN_RETAIL_PRICE, typeof(decimal));
            foreach (DataRow row in rows.Rows)
            {
                table.Rows.Add(row["Warehouse_ID"], row["Warehouse_Name"], row["GoodsID"], row["GoodsName"], row["ColorID"], row["ColorName"], row["GoodsLong"], row["SizeID"], row["Quantity"], row["DpPrice"], row["UnitPrice"]);
            }
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }
    }
}
