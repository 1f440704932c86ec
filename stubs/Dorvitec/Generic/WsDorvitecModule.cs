// 替身：业务模块 Web 服务所用的实体（Dorvitec.Generic.WsDorvitecModule）：售货员、付款方式。
namespace Dorvitec.Generic.WsDorvitecModule
{
    public partial class SalesMan : Regent.Generic.WsRegentModule.SalesMan
    {
    }

    /// <summary>
    /// 门店的一种付款方式；Display=1 的显示在收银的付款列表里。
    /// </summary>
    public partial class PosPayWay
    {
        public string ClassID { get; set; }
        public string ClassName { get; set; }
        public int Display { get; set; }
    }
}
