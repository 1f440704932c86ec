// 替身：总部价格服务（Fgs 代理）：按商品取零售价，取自替身库 Goods。
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Price
    {
        /// <summary>
        /// 商品的零售价：一行，列名 Regent.Common.ReturnNameDefine.GetColumnData。
        /// </summary>
        public static DataTable GetPriceByRetail(string goodsID, string colorID, string shopID, string sizeID, Regent.Common.GlobalTradeType tradeType)
        {
            return Store.Query("select UnitPrice as " + Regent.Common.ReturnNameDefine.GetColumnData + " from Goods where GoodsID=@p0", goodsID);
        }
    }
}
