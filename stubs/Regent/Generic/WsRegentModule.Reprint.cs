// 替身：总部业务模块 Web 服务的单据类型。
namespace Regent.Generic.WsRegentModule
{
    public enum OrderType
    {
        Unknown,
        PreOrder,
        FULLORDER,
        DepositOrder,
        SalesCheck
    }
}
