// 替身：框架的工具类 Utility（静态方法）。各画面所用的成员在按业务命名的分部文件中。
namespace Regent.Common
{
    public partial class Utility
    {
    }
}
