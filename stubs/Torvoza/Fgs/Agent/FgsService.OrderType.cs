// 替身：Fgs 服务的单据类型。
namespace Torvoza.Fgs.Agent.FgsService
{
    public enum OrderType
    {
        Unknown,
        SalesCheck,
        DepositOrder
    }
}
