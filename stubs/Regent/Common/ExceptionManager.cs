// 替身：框架的异常提示：显示消息，详情附在其下。
using System.Windows.Forms;

namespace Regent.Common
{
    public partial class ExceptionManager
    {
        public static void ShowMessage(string message, string caption, string detail)
        {
            MessageBox.Show(message + "\r\n\r\n" + detail, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
