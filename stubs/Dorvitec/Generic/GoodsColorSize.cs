// 替身：色码录入用到的框架类型：门店业务类型（按编号使用）与货品颜色实体。
namespace Dorvitec.Generic
{
    /// <summary>
    /// 门店业务类型。程序按编号使用（0 小票录入、2 小票查询、7 订货、11 调换、0x2b 网购、0x2c 默认……）。
    /// </summary>
    public enum ShopWorkType
    {
    }
}

namespace Dorvitec.Generic.WsDorvitecGeneric
{
    public partial class GoodsColor
    {
        public string ColorId { get; set; }
        public string ColorName { get; set; }
    }
}
