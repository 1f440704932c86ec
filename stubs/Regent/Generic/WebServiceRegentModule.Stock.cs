// 替身：业务模块 Web 服务中的库存查询（仓库、客户，按商品或条码），取自替身库的库存表。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;
using Dorvitec.Generic.WsDorvitecModule;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 全部仓库中 dsGoods 第一张表所列商品的库存。
        /// </summary>
        public GoodsStock[] GetWarehouseStockByUser2(string userId, DataSet dsGoods)
        {
            return this.Warehouse(null, new StockFilter().AddGoods(dsGoods));
        }

        /// <summary>
        /// 门店 customerId 的客户（专柜）中 dsGoods 所列商品的库存。
        /// </summary>
        public GoodsStock[] GetCustomerStockByUser2(string customerId, string userId, DataSet dsGoods)
        {
            return this.Customer(customerId, new StockFilter().AddGoods(dsGoods));
        }

        /// <summary>
        /// 全部仓库中条码那一款的库存。
        /// </summary>
        public GoodsStock[] GetWarehouseBarcodeStockByUser(string userId, string barcode)
        {
            return this.Warehouse(null, new StockFilter { Barcode = barcode });
        }

        /// <summary>
        /// 客户（专柜）中条码那一款的库存。
        /// </summary>
        public GoodsStock[] GetCustomerBarcodeStockByUser(string customerId, string userId, string barcode)
        {
            return this.Customer(customerId, new StockFilter { Barcode = barcode });
        }

        /// <summary>
        /// 同 GetCustomerBarcodeStockByUser（选项 CustomerStockUseName 为 1 时调用；客户名称同样带出）。
        /// </summary>
        public GoodsStock[] GetCustomerBarcodeStockByUserEx(string customerId, string userId, string barcode)
        {
            return this.Customer(customerId, new StockFilter { Barcode = barcode });
        }

        /// <summary>
        /// 所选仓库中一个商品（可限颜色、内长、尺码）的库存，带批发价与零售价。
        /// </summary>
        public GoodsStock[] GetWarehouseStock(string userId, string goodsId, string colorId, string goodsLong, string goodsSize, DataSet dsWarehouse, string shopId, bool bOnlyThis)
        {
            return this.Warehouse(Stocks.FirstColumn(dsWarehouse), new StockFilter { ColorId = colorId, GoodsLong = goodsLong, SizeId = goodsSize }.AddGoods(goodsId));
        }

        /// <summary>
        /// 所选仓库中 dsGoods 所列商品的库存，带批发价与零售价。
        /// </summary>
        public GoodsStock[] GetWarehouseStockByUser3HasCustomerPrice(string userId, DataSet dsGoods, DataSet dsWarehouse, string shopId)
        {
            return this.Warehouse(Stocks.FirstColumn(dsWarehouse), new StockFilter().AddGoods(dsGoods));
        }

        /// <summary>
        /// 所选仓库中条码那一款的库存。
        /// </summary>
        public GoodsStock[] GetWarehouseBarcodeStockByUser2HasCustomerPrice(string userId, string barcode, DataSet dsWarehouse, string shopId)
        {
            return this.Warehouse(Stocks.FirstColumn(dsWarehouse), new StockFilter { Barcode = barcode });
        }

        /// <summary>
        /// 所选仓库中条码商品的库存：all 为 true 时列出该商品全部颜色尺码，否则只列条码那一款。
        /// </summary>
        public GoodsStock[] GetWarehouseBarcodeAllStockByUser2HasCustomerPrice(string userId, string barcode, DataSet dsWarehouse, string shopId, bool all)
        {
            return this.Warehouse(Stocks.FirstColumn(dsWarehouse), new StockFilter { Barcode = barcode, WholeGoodsOfBarcode = all });
        }

        private GoodsStock[] Warehouse(IList<string> warehouseIds, StockFilter filter)
        {
            List<GoodsStock> list = new List<GoodsStock>();
            foreach (DataRow row in Stocks.WarehouseStock(warehouseIds, filter).Rows)
            {
                GoodsStock stock = Stock(row);
                stock.WarehouseId = Convert.ToString(row["Warehouse_ID"]);
                stock.WarehouseName = Convert.ToString(row["Warehouse_Name"]);
                list.Add(stock);
            }
            return this.Return(list);
        }

        private GoodsStock[] Customer(string shopId, StockFilter filter)
        {
            List<GoodsStock> list = new List<GoodsStock>();
            foreach (DataRow row in Stocks.CustomerStock(shopId, null, filter).Rows)
            {
                GoodsStock stock = Stock(row);
                stock.CustomerId = Convert.ToString(row["CustomerID"]);
                stock.CustomerAbbrev = Convert.ToString(row["CustomerAbbrev"]);
                list.Add(stock);
            }
            return this.Return(list);
        }

        private static GoodsStock Stock(DataRow row)
        {
            return new GoodsStock
            {
                GoodsId = Convert.ToString(row["GoodsID"]),
                GoodsName = Convert.ToString(row["GoodsName"]),
                ColorId = Convert.ToString(row["ColorID"]),
                ColorName = Convert.ToString(row["ColorName"]),
                GoodsLong = Convert.ToString(row["GoodsLong"]),
                GoodsSize = Convert.ToString(row["SizeID"]),
                Quantity = Convert.ToInt32(row["Quantity"]),
                DpPrice = row["DpPrice"] == DBNull.Value ? 0m : Convert.ToDecimal(row["DpPrice"]),
                RetailPrice = row["UnitPrice"] == DBNull.Value ? 0m : Convert.ToDecimal(row["UnitPrice"]),
            };
        }

        private GoodsStock[] Return(List<GoodsStock> list)
        {
            this.ReturnID = list.Count > 0 ? 1 : 0;
            this.ReturnMessage = list.Count > 0 ? "" : "没有库存";
            return list.ToArray();
        }
    }
}
