// 替身：通用 Web 服务实体的另一个名字；成员都在 Regent.Generic.WsRegentGeneric。
namespace Dorvitec.Generic.WsDorvitecGeneric
{
    public partial class Customer : Regent.Generic.WsRegentGeneric.Customer
    {
    }

    public partial class GoodsSizeClass : Regent.Generic.WsRegentGeneric.GoodsSizeClass
    {
    }
}
