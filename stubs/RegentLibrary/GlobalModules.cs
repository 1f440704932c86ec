// 替身：框架库的全局模块。GlobalEvt.ReplaceVariable 把消息模板中的变量 {1}…{19} 换成所给的值。
namespace RegentLibrary
{
    public static class GlobalModules
    {
        public static readonly GlobalEvent GlobalEvt = new GlobalEvent();
    }

    public class GlobalEvent
    {
        /// <summary>
        /// 模板中的 {1}…{n} 依次换成 values。
        /// </summary>
        public string ReplaceVariable(string content, params string[] values)
        {
            string text = content ?? "";
            for (int i = 0; i < values.Length; i++)
                text = text.Replace("{" + (i + 1) + "}", values[i] ?? "");
            return text;
        }
    }
}
