// 替身：工具类 Utility 的另一个名字；成员都在 Regent.Common.Utility。
namespace Dorvitec.Common
{
    public partial class Utility : Regent.Common.Utility
    {
    }
}
