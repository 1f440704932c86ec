// 替身：框架工具类 Utility 中库存查询画面所用的成员（条码换算、查询条件、扣减本机未上传的销售）。
using System;
using System.Data;
using StandIn;

namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 按选项换算扫入的条码：选项 BarcodeLength 为正数时只取前这么多位，否则原样。
        /// </summary>
        public static string GetBarcodeByOption(string barcode)
        {
            int length;
            string option = new Regent.Generic.WebServiceRegentGeneric().GetOptions("BarcodeLength");
            return int.TryParse(option, out length) && length > 0 && barcode.Length > length ? barcode.Substring(0, length) : barcode;
        }

        /// <summary>
        /// 从门店库存表 stock（列 ShopId、GoodsId、ColorId、SizeId、GoodsQty）中扣去本店在营业日 shopDate、班次 userShift
        /// 已存入本机的销售数量（表 ShopCheck / ShopCheckDetail，收银保存销售时写入）。goodsFilter 第一列限定商品。
        /// </summary>
        public static void GetStockSubtractLocal(DataTable stock, string shopId, DateTime shopDate, string userShift, DataTable goodsFilter)
        {
            SubtractLocal(stock, shopId, shopDate, userShift, Stocks.FirstColumn(goodsFilter));
        }

        /// <summary>
        /// 同上，限定为条码所属的商品。
        /// </summary>
        public static void GetStockSubtractLocal(DataTable stock, string shopId, DateTime shopDate, string userShift, string barcode)
        {
            DataRow goods = Stocks.Barcode(barcode);
            SubtractLocal(stock, shopId, shopDate, userShift, new System.Collections.Generic.List<string> { goods == null ? barcode : Convert.ToString(goods["GoodsID"]) });
        }

        private static void SubtractLocal(DataTable stock, string shopId, DateTime shopDate, string userShift, System.Collections.Generic.List<string> goodsIds)
        {
            if (stock == null || !stock.Columns.Contains("ShopId") || !stock.Columns.Contains("GoodsQty")) return;
            if (Convert.ToInt32(Store.Scalar("select count(*) from sqlite_master where name in ('ShopCheck', 'ShopCheckDetail')")) < 2) return;
            DataTable sold = Store.Query("select d.GoodsID, d.ColorID, d.SizeID, sum(d.Count) Count from ShopCheckDetail d join ShopCheck c on c.CheckID=d.CheckID"
                + " where c.ShopID=@p0 and date(c.CheckDate)=@p1 and c.UserShift=@p2 group by d.GoodsID, d.ColorID, d.SizeID", shopId, shopDate.ToString("yyyy-MM-dd"), userShift);
            foreach (DataRow row in sold.Rows)
            {
                string goodsId = Convert.ToString(row["GoodsID"]);
                if (goodsIds.Count > 0 && !goodsIds.Contains(goodsId)) continue;
                foreach (DataRow line in stock.Rows)
                {
                    if (Convert.ToString(line["ShopId"]) == shopId && Convert.ToString(line["GoodsId"]) == goodsId
                        && Convert.ToString(line["ColorId"]) == Convert.ToString(row["ColorID"]) && Convert.ToString(line["SizeId"]) == Convert.ToString(row["SizeID"]))
                    {
                        line["GoodsQty"] = Convert.ToInt32(line["GoodsQty"]) - Convert.ToInt32(row["Count"]);
                    }
                }
            }
        }
    }
}
