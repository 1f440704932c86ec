// 替身：框架业务工具类（系统日志）的另一个名字；成员都在 Regent.GenericBusiness.Utility。
namespace Dorvitec.GenericBusiness
{
    public partial class Utility : Regent.GenericBusiness.Utility
    {
    }
}
