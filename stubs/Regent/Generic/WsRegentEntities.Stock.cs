// 替身：总部 Web 服务实体的另一个名字；成员都在 Dorvitec.Generic.WsDorvitecGeneric / WsDorvitecModule。
namespace Regent.Generic.WsRegentGeneric
{
    public partial class Property : Dorvitec.Generic.WsDorvitecGeneric.Property
    {
    }

    public partial class Goods : Dorvitec.Generic.WsDorvitecGeneric.Goods
    {
    }

    public partial class Customer : Dorvitec.Generic.WsDorvitecGeneric.Customer
    {
    }
}

namespace Regent.Generic.WsRegentModule
{
    public partial class GoodsStock : Dorvitec.Generic.WsDorvitecModule.GoodsStock
    {
    }
}
