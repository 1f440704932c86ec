// 替身：业务模块 Web 服务的实体：门店销售目标完成率（Regent 名下持有成员，Dorvitec 名下派生）。
namespace Regent.Generic.WsRegentModule
{
    public partial class PosCompleteRate
    {
        public decimal DiscountAmount { get; set; }
        public decimal SaleTargetAmount { get; set; }
        public decimal BalanceAmount { get; set; }
        public decimal CompleteRate { get; set; }
    }
}

namespace Dorvitec.Generic.WsDorvitecModule
{
    public partial class PosCompleteRate : Regent.Generic.WsRegentModule.PosCompleteRate
    {
    }
}
