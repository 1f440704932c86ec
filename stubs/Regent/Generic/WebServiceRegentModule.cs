// 替身：总部业务模块 Web 服务的代理。各区域的方法写在 WebServiceRegentModule.区域.cs 中，都在替身库上执行 SQL。
namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 上一次调用的结果编号（小于 0 为失败）与消息。
        /// </summary>
        public int ReturnID { get; set; }
        public string ReturnMessage { get; set; }
    }
}
