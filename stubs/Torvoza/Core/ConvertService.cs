// 替身：框架核心的转换服务（同 Regent.Generic.GenericObject 的转换）。
namespace Torvoza.Core
{
    public static class ConvertService
    {
        public static string ConvertToString(object value) { return Regent.Generic.GenericObject.ConvertToString(value); }
        public static int ConvertToInt(object value) { return Regent.Generic.GenericObject.ConvertToInt(value); }
    }
}
