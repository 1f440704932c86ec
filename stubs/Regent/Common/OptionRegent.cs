// 替身：框架的选项名（Options 表的 OptionName）。
namespace Regent.Common
{
    public static class OptionRegent
    {
        public static class Type
        {
            /// <summary>
            /// 区域会员积分倍数。
            /// </summary>
            public const string RegionVipIntegral = "RegionVipIntegral";
        }
    }
}
