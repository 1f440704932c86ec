// 替身：总部 Web 服务的实体（多语言标签、商品、客户、库存行）。成员都在 Dorvitec 名下；
// Regent 名下的同名实体由它派生，数组因此可以交给两种调用者。
namespace Dorvitec.Generic.WsDorvitecGeneric
{
    /// <summary>
    /// 界面多语言：键与文字。
    /// </summary>
    public partial class Property
    {
        public string key { get; set; }
        public string value { get; set; }
    }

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

namespace Dorvitec.Generic.WsDorvitecModule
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
