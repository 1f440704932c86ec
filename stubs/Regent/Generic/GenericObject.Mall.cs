// 替身：框架通用方法中色码录入用到的部分：软键盘的隐藏与再显示。
using System;
using System.Windows.Forms;

namespace Regent.Generic
{
    public partial class GenericObject
    {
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
