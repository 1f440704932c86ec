// 替身：框架的异常提示（不带详情的一种）：把出错信息告诉操作员。
using System.Windows.Forms;

namespace Regent.Common
{
    public partial class ExceptionManager
    {
        public static void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
