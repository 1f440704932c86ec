// 替身：框架的异常提示：把出错信息告诉操作员，详情写入文本日志。
using System.Windows.Forms;

namespace Regent.Common
{
    public class ExceptionManager
    {
        public static void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMessage(string message, string caption, string detail)
        {
            Regent.Generic.GenericObject.WriteTextLog(caption + ": " + detail);
            ShowMessage(message, caption);
        }
    }
}
