// 替身：总部销售调换服务（Fgs 代理）：调出与调入的色码数量，取自替身库 CustomerExchange。
using System;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class CustomerExchange
    {
        /// <summary>
        /// 门店某货品某颜色、长度、尺码列已记的调换数量之和（调出为负、调入为正）。
        /// </summary>
        public static int GetColorSizeQuantity(string shopID, string goodsID, string colorID, string longID, string sizeColumn)
        {
            object qty = Store.Scalar("select sum(Qty) from CustomerExchange where ShopID=@p0 and GoodsID=@p1 and ColorID=@p2 and LongID=@p3 and SizeColumn=@p4",
                shopID, goodsID, colorID, longID ?? "", sizeColumn);
            return qty == null || qty == DBNull.Value ? 0 : Convert.ToInt32(qty);
        }
    }
}
