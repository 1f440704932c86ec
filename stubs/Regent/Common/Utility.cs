// 替身：框架的通用工具类 Regent.Common.Utility（src 的 Dorvitec.PosOne.Utility 由它派生）。只含 src 调用的成员。
using System.Windows.Forms;

namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 提示框。
        /// </summary>
        public static void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
