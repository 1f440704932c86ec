// 替身：总部 Fgs 服务代理所用的实体。
namespace Torvoza.Fgs.Agent.FgsService
{
    /// <summary>
    /// 代币券（卷号）。
    /// </summary>
    public partial class TokenCoil
    {
    }
}
