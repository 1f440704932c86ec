// 替身：框架的常用取值（Dorvitec.GenericBusiness.KnownStringValue）。系统选项以 "1" 表示开启。
namespace Dorvitec.GenericBusiness
{
    public static partial class KnownStringValue
    {
        public const string OptionTrueValue = "1";
        public const string OptionFalseValue = "0";
    }
}
