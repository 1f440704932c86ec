// 替身：框架业务层的工具类的另一个名字；成员都在 Regent.Common.Utility。
namespace Regent.GenericBusiness
{
    public partial class Utility : Regent.Common.Utility
    {
    }
}
