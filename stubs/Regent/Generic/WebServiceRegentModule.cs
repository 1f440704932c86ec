// 替身：总部业务模块 Web 服务的代理。每个方法都在替身库上执行 SQL。
namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 上一次调用的结果编号与消息。
        /// </summary>
        public int ReturnID { get; set; }
        public string ReturnMessage { get; set; }
    }
}
