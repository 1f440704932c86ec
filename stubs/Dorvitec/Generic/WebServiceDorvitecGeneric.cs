// 替身：通用 Web 服务代理的另一个名字；成员都在 Regent.Generic.WebServiceRegentGeneric。
namespace Dorvitec.Generic
{
    public partial class WebServiceDorvitecGeneric : Regent.Generic.WebServiceRegentGeneric
    {
    }
}
