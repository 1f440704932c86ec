// 替身：框架的全局值。
namespace Torvoza.Common
{
    public static partial class GlobalObject
    {
        public static string PcID { get; set; }
    }
}
