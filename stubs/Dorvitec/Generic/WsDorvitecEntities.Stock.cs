// 替身：库存查询实体的另一个名字；成员都在 Regent.Generic.WsRegentGeneric / WsRegentModule。
namespace Dorvitec.Generic.WsDorvitecGeneric
{
    public partial class Goods : Regent.Generic.WsRegentGeneric.Goods
    {
    }

    public partial class Customer : Regent.Generic.WsRegentGeneric.Customer
    {
    }
}

namespace Dorvitec.Generic.WsDorvitecModule
{
    public partial class GoodsStock : Regent.Generic.WsRegentModule.GoodsStock
    {
    }
}
