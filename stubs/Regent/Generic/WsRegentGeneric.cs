// 替身：总部通用 Web 服务所用的实体（Regent.Generic.WsRegentGeneric）。
namespace Regent.Generic.WsRegentGeneric
{
    /// <summary>
    /// 一条多语言文字：键与文字。
    /// </summary>
    public partial class Property
    {
        public object key;
        public object value;

        public Property() { }

        public Property(object key, object value)
        {
            this.key = key;
            this.value = value;
        }
    }
}
