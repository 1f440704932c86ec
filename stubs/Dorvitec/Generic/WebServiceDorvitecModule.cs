// 替身：业务模块 Web 服务代理的另一个名字；成员都在 Regent.Generic.WebServiceRegentModule。
namespace Dorvitec.Generic
{
    public partial class WebServiceDorvitecModule : Regent.Generic.WebServiceRegentModule
    {
    }
}
