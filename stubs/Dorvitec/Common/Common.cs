// 替身：框架通用工具类的另一个名字；成员都在 Regent.Common.Utility。
namespace Dorvitec.Common
{
    public class Utility : Regent.Common.Utility { }
}
