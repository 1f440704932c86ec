// 替身：总部通用 Web 服务的代理。每个方法都在替身库上执行 SQL。
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 上一次调用的结果编号与消息。
        /// </summary>
        public int ReturnID { get; set; }
        public string ReturnMessage { get; set; } = "";

        /// <summary>
        /// 按条码或商品编号取商品：编号、名称、颜色、尺码、条码、单价。
        /// 只给商品编号时取该商品的第一个条码。
        /// </summary>
        public DataTable GetGoodsByBarcode(string code)
        {
            const string select = "select g.GoodsID, g.GoodsName, b.ColorID, c.ColorName, b.SizeID, s.SizeName, b.Barcode, g.UnitPrice, g.Unit, g.PicturePath"
                + " from Barcode b join Goods g on g.GoodsID=b.GoodsID left join Color c on c.ColorID=b.ColorID left join Size s on s.SizeID=b.SizeID";
            DataTable table = Store.Query(select + " where b.Barcode=@p0", code);
            if (table.Rows.Count == 0)
            {
                table = Store.Query(select + " where b.GoodsID=@p0 order by b.Barcode limit 1", code);
            }
            return table;
        }
    
        /// <summary>
        /// 商品图片：一行（GoodsID, Picture），Picture 为 base64 编码的图片；没有图片时为空表。
        /// </summary>
        public DataTable GetGoodsPicture(string goodsID)
        {
            return Store.Query("select GoodsID, Picture from GoodsPicture where GoodsID=@p0", goodsID);
        }
    }
}
