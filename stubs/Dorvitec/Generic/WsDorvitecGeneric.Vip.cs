// 替身：通用 Web 服务实体的另一个名字（会员 (VIP)）；成员都在 Regent.Generic.WsRegentGeneric。
namespace Dorvitec.Generic.WsDorvitecGeneric
{
    public partial class CustomerVip : Regent.Generic.WsRegentGeneric.CustomerVip
    {
    }

}
