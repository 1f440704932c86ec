// 替身：总部业务 Web 服务（模块）的代理。每个方法都在替身库上执行 SQL；各区域的方法在 WebServiceRegentModule.*.cs。
namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 上一次调用的结果编号（大于 0 成功并有数据，0 无数据，小于 0 出错）与消息。
        /// </summary>
        public int ReturnID { get; set; }
        public string ReturnMessage { get; set; }
    }
}
