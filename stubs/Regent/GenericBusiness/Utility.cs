// 替身：框架业务工具类（系统日志等）；成员都在 Regent.Common.Utility。
namespace Regent.GenericBusiness
{
    public partial class Utility : Regent.Common.Utility
    {
    }
}
