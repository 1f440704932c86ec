// 替身：框架通用工具与语言文字的另一个名字；成员都在 Regent.Common。
namespace Dorvitec.Common
{
    public class Utility : Regent.Common.Utility { }

    public class LanguageManager : Regent.Common.LanguageManager { }
}
