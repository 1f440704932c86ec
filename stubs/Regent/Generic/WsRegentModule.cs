// 替身：总部业务模块 Web 服务所用的实体。
namespace Regent.Generic.WsRegentModule
{
    /// <summary>
    /// 一张销售单（插件接口 IPosSaleExtendBySave 传递它）。
    /// </summary>
    public partial class ShopSales
    {
    }
}
