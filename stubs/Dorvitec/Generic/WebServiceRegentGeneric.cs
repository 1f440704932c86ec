// 替身：通用 Web 服务代理在 Dorvitec.Generic 下的旧名字；成员都在 Regent.Generic.WebServiceRegentGeneric。
namespace Dorvitec.Generic
{
    public partial class WebServiceRegentGeneric : Regent.Generic.WebServiceRegentGeneric
    {
    }
}
