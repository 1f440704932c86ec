// 替身：框架核心的转换服务（同 Regent.Generic.GenericObject 的转换）。
namespace Torvoza.Core
{
    public static class ConvertService
    {
        public static string ConvertToString(object value) { return Regent.Generic.GenericObject.ConvertToString(value); }
        public static int ConvertToInt(object value) { return Regent.Generic.GenericObject.ConvertToInt(value); }
        public static decimal ConvertToDecimal(object value) { return Regent.Generic.GenericObject.ConvertToDecimal(value); }
        public static bool ConvertToBool(object value) { return Regent.Generic.GenericObject.ConvertToBoolean(value); }
    }

    /// <summary>
    /// SendKeys 所用的键。
    /// </summary>
    public static class KeyService
    {
        public const string Tab = "{TAB}";
        public const string Enter = "{ENTER}";
    }
}
