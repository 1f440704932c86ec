// 替身：框架控件库的事件参数：一个值，处理者可设 Cancel 拒绝它。
namespace Torvoza.Controls
{
    public class CommonCustomerEventArgs : System.ComponentModel.CancelEventArgs
    {
        public object Value { get; set; }
    }
}
