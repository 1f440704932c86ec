// 替身：总部业务 Web 服务（模块）的代理。每个方法都在替身库上执行 SQL。
namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
    }
}
