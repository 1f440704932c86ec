// 替身：框架通用方法中商场单据用到的部分：取“编号    名称”文字中的编号，软键盘的隐藏与再显示。
using System;
using System.Windows.Forms;

namespace Regent.Generic
{
    public partial class GenericObject
    {
        /// <summary>
        /// 取分隔符之前的编号，如 "S001    中心店" 得 "S001"；没有分隔符时为整段文字。
        /// </summary>
        public static string SplitID(string text, string separator)
        {
            text = text ?? "";
            int index = text.IndexOf(separator, StringComparison.Ordinal);
            return (index < 0 ? text : text.Substring(0, index)).Trim();
        }

        private static Form hiddenKeyboard;

        /// <summary>
        /// 暂时隐藏打开着的软键盘（弹消息框时不挡住它）。
        /// </summary>
        public static void ScreenKeyboardHide()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is ScreenKeyboard.ScreenKeyboard && form.Visible)
                {
                    hiddenKeyboard = form;
                    form.Hide();
                    return;
                }
            }
        }

        /// <summary>
        /// 再显示 ScreenKeyboardHide 隐藏的软键盘。
        /// </summary>
        public static void ScreenKeyboardShow()
        {
            if (hiddenKeyboard != null && !hiddenKeyboard.IsDisposed)
            {
                hiddenKeyboard.Show();
            }
            hiddenKeyboard = null;
        }
    }
}
