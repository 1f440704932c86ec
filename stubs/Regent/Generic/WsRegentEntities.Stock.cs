// 替身：总部 Web 服务中库存查询所用的实体（商品、客户、库存行）。成员都在 Regent 名下；
// Dorvitec 名下的同名实体由它派生，代理返回 Dorvitec 名下的数组，两种调用者都能接收。
namespace Regent.Generic.WsRegentGeneric
{
    public partial class Goods
    {
        public string GoodsId { get; set; }
        public string GoodsName { get; set; }
    }

    public partial class Customer
    {
        public string CustomerId { get; set; }
        public string CustomerAbbrev { get; set; }
    }
}

namespace Regent.Generic.WsRegentModule
{
    /// <summary>
    /// 一行库存：仓库或客户、商品、颜色、内长、尺码、数量与价格。
    /// </summary>
    public partial class GoodsStock
    {
        public string WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public string CustomerId { get; set; }
        public string CustomerAbbrev { get; set; }
        public string GoodsId { get; set; }
        public string GoodsName { get; set; }
        public string ColorId { get; set; }
        public string ColorName { get; set; }
        public string GoodsLong { get; set; }
        public string GoodsSize { get; set; }
        public int Quantity { get; set; }
        public decimal DpPrice { get; set; }
        public decimal RetailPrice { get; set; }
    }
}
