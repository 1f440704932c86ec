// 替身：异常提示的另一个名字；成员都在 Regent.Common.ExceptionManager。
namespace Dorvitec.Common
{
    public class ExceptionManager : Regent.Common.ExceptionManager
    {
    }
}
