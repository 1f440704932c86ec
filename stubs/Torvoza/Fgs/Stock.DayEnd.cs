// 替身：Fgs 代理的库存中日结用到的部分：门店库存为负的款（表 ShopStock；库中没有该表时为空）。
using System.Data;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class Stock
    {
        /// <summary>
        /// 门店数量为负的库存：货号、条码、名称、数量、售价。
        /// </summary>
        public static DataSet GetNegativeCStock(string shopID)
        {
            DataSet ds = new DataSet();
            DataTable table = new DataTable();
            foreach (string name in new[] { "PropertyID", "BarCode", "PropertyName", "Qty", "Price" }) table.Columns.Add(name);
            if (Tables.Exists("ShopStock"))
            {
                table = Store.Query("select s.GoodsID as PropertyID, (select min(b.Barcode) from Barcode b where b.GoodsID=s.GoodsID and b.ColorID=s.ColorID and b.SizeID=s.SizeID) as BarCode,"
                    + " g.GoodsName as PropertyName, s.Quantity as Qty, g.UnitPrice as Price from ShopStock s left join Goods g on g.GoodsID=s.GoodsID where s.ShopID=@p0 and s.Quantity<0", shopID);
            }
            ds.Tables.Add(table);
            return ds;
        }
    }
}
