// 替身：框架公共层中补打小票用到的：提示文字的键、程序的注册表键。
namespace Regent.Common
{
    /// <summary>
    /// 提示文字的键（GetCaption 按键取文字，没有时给回键）。
    /// </summary>
    public static class MessageId
    {
        public const string InputTip = "InputTip";
        public const string PromptInfo = "PromptInfo";
        public const string NonPermission = "NonPermission";
        public const string NonNumberPrint = "NonNumberPrint";
        public const string ReprintTicket = "ReprintTicket";
    }

    public static class AppConfig
    {
        /// <summary>
        /// 程序设置在注册表中的键。
        /// </summary>
        public const string BaseKey = @"Software\Regent\PosOne";
    }
}
