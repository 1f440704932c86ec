// 替身：业务模块 Web 服务的售货员实体（Regent.Generic.WsRegentModule.SalesMan）；Dorvitec 的同名类由它派生。
namespace Regent.Generic.WsRegentModule
{
    public partial class SalesMan
    {
        public string SalesManId { get; set; }
        public string SalesManName { get; set; }
    }
}
