/*
 * Looks up interface text by key through LanguageManager.GetLanguage, so screens in the Resource
 * namespace share one lookup point.
 */
using Regent.Common;

namespace Dorvitec.PosOne.Resource
{
    /// <summary>
    /// 按语言键取界面文字（日结选择画面的列标题等）：当前语言的文字，没有时给回键本身。
    /// </summary>
    public static class LangCodeAdd
    {
        public static string GetText(string key)
        {
            return LanguageManager.GetLanguage(key);
        }
    }
}
