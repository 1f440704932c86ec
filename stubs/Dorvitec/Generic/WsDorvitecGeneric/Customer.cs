// 替身：通用 Web 服务的实体：客户（门店）。
namespace Dorvitec.Generic.WsDorvitecGeneric
{
    public partial class Customer
    {
        public string CustomerId { get; set; }
        public string CustomerAbbrev { get; set; }
    }
}
