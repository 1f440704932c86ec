// 替身：多语言管理的另一个名字；成员都在 Regent.Common.LanguageManager。字符串的语言查找 "键".R()。
namespace Dorvitec.Common
{
    public class LanguageManager : Regent.Common.LanguageManager
    {
    }

    /// <summary>
    /// 框架的字符串扩展：按当前语言取键的文字，语言表中没有时给回键本身。
    /// </summary>
    public static class LanguageExtensions
    {
        public static string R(this string key)
        {
            return Regent.Common.LanguageManager.GetLanguage(key);
        }
    }
}
