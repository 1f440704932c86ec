// 替身：通用 Web 服务中库存查询画面所用的方法（选项、多语言、商品与客户列表、服务器时间），取自替身库。
using System;
using System.Collections.Generic;
using System.Data;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 用户可查的商品（编号、名称）。
        /// </summary>
        public Dorvitec.Generic.WsDorvitecGeneric.Goods[] GetGoodsListByUser(string userId)
        {
            List<Dorvitec.Generic.WsDorvitecGeneric.Goods> list = new List<Dorvitec.Generic.WsDorvitecGeneric.Goods>();
            foreach (DataRow row in Store.Query("select GoodsID, GoodsName from Goods order by GoodsID").Rows)
            {
                list.Add(new Dorvitec.Generic.WsDorvitecGeneric.Goods { GoodsId = Convert.ToString(row["GoodsID"]), GoodsName = Convert.ToString(row["GoodsName"]) });
            }
            this.SetReturn(list.Count, "没有可查询的商品");
            return list.ToArray();
        }

        /// <summary>
        /// 按编号取用户可查的一个商品；没有时为 null。
        /// </summary>
        public Dorvitec.Generic.WsDorvitecGeneric.Goods GetGoodsByUser(string userId, string goodsId)
        {
            DataTable table = Store.Query("select GoodsID, GoodsName from Goods where GoodsID=@p0", goodsId);
            this.SetReturn(table.Rows.Count, "商品 " + goodsId + " 不存在");
            return table.Rows.Count == 0 ? null : new Dorvitec.Generic.WsDorvitecGeneric.Goods { GoodsId = Convert.ToString(table.Rows[0]["GoodsID"]), GoodsName = Convert.ToString(table.Rows[0]["GoodsName"]) };
        }

        /// <summary>
        /// 用户所属门店的客户（专柜）。
        /// </summary>
        public Dorvitec.Generic.WsDorvitecGeneric.Customer[] GetCustomerListByUser(string userId)
        {
            List<Dorvitec.Generic.WsDorvitecGeneric.Customer> list = new List<Dorvitec.Generic.WsDorvitecGeneric.Customer>();
            foreach (DataRow row in Store.Query("select c.CustomerID, c.CustomerAbbrev from Customer c join Users u on u.ShopID=c.ShopID where u.UserID=@p0 order by c.CustomerID", userId).Rows)
            {
                list.Add(new Dorvitec.Generic.WsDorvitecGeneric.Customer { CustomerId = Convert.ToString(row["CustomerID"]), CustomerAbbrev = Convert.ToString(row["CustomerAbbrev"]) });
            }
            this.SetReturn(list.Count, "没有可查询的客户");
            return list.ToArray();
        }

        private void SetReturn(int count, string emptyMessage)
        {
            this.ReturnID = count > 0 ? 1 : 0;
            this.ReturnMessage = count > 0 ? "" : emptyMessage;
        }
    }
}

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 一个商品的全部条码及其颜色、尺码（含名称）。
        /// </summary>
        public DataTable GetGoodsBarcodeByGoodsID(string goodsId)
        {
            DataTable table = Store.Query("select b.Barcode, b.GoodsID, b.ColorID, c.ColorName, b.SizeID, s.SizeName from Barcode b left join Color c on c.ColorID=b.ColorID left join Size s on s.SizeID=b.SizeID where b.GoodsID=@p0 order by b.ColorID, b.SizeID", goodsId);
            this.SetReturn(table.Rows.Count, "商品 " + goodsId + " 不存在");
            return table;
        }
    }
}
