// 替身：多语言管理在 Torvoza.Eip 下的名字；成员都在 Regent.Common.LanguageManager。
namespace Torvoza.Eip
{
    public class LanguageManager : Regent.Common.LanguageManager
    {
    }
}
