// 替身：多语言管理的另一个名字；成员都在 Regent.Common.LanguageManager。
namespace Dorvitec.Common
{
    public class LanguageManager : Regent.Common.LanguageManager
    {
    }
}
