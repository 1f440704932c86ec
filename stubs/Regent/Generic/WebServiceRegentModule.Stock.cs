// 替身：业务模块 Web 服务中按客户取色码库存的方法（色码录入检查可用量），取自替身库 CustomerStock。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 客户某货品某颜色、长度、尺码列（SizeValue#n）的库存数量。
        /// </summary>
        public int GetCustomerStockByGoods(string customerID, string goodsID, string colorID, string longID, string sizeColumn)
        {
            return StockOf(customerID, goodsID, colorID, longID, sizeColumn, "Qty");
        }

        /// <summary>
        /// 同上，但为可用量：库存减去已订未发的数量。
        /// </summary>
        public int GetCustomerStockByGoodsEx(string customerID, string goodsID, string colorID, string longID, string sizeColumn)
        {
            return StockOf(customerID, goodsID, colorID, longID, sizeColumn, "Qty - OrderQty");
        }

        private static int StockOf(string customerID, string goodsID, string colorID, string longID, string sizeColumn, string expression)
        {
            int sizeNo;
            int.TryParse(sizeColumn.Replace("SizeValue#", ""), out sizeNo);
            object qty = Store.Scalar("select sum(" + expression + ") from CustomerStock where CustomerID=@p0 and GoodsID=@p1 and ColorID=@p2 and LongID=@p3 and SizeNo=@p4",
                customerID, goodsID, colorID, longID ?? "", sizeNo);
            return qty == null || qty == DBNull.Value ? 0 : Convert.ToInt32(qty);
        }
    }
}
