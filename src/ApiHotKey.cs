using System;
using System.Windows.Forms;
using Torvoza.Controls;
using Regent.Generic;
using Regent.WinCom.Lib;
using Torvoza.Eip.BusinessControl.Common;
using System.Runtime.InteropServices;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// Thin wrapper over the Win32 hotkey calls. A registered hotkey is system-wide and posts
    /// WM_HOTKEY to the given window even when another application has focus.
    /// </summary>
    public class ApiHotKey
    {
        //如果函数执行成功，返回值不为0。
        //如果函数执行失败，返回值为0。要得到扩展错误信息，调用GetLastError。
        [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
        private static extern bool NativeRegisterHotKey(

            IntPtr hWnd,//要定义热键的窗口的句柄
            int id, //定义热键ID（不能与其它ID重复）           
            uint fsModifiers, //标识热键是否在按Alt、Ctrl、Shift、Windows等键时才会生效
            Keys vk //定义热键的内容
            );

        /// <summary>
        /// The handle and id must match the pair used when registering, or nothing is released.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
        private static extern bool NativeUnregisterHotKey(

            IntPtr hWnd,  //要取消热键的窗口的句柄
            int id         //要取消热键的ID
            );

        //定义了辅助键的名称（将数字转变为字符以便于记忆，也可去除此枚举而直接使用数值）
        public enum KeyModifiers
        {
            /// <summary>
            /// The values are bit flags that can be OR-ed together. For example, Control | Shift
            /// gives 2 | 4 = 6.
            /// </summary>
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            Windows = 8
        }

        /// <summary>
        /// Message id the window receives when a registered hotkey is pressed. The hotkey id
        /// arrives in WParam.
        /// </summary>
        public const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// 注册窗体在全局热键
        /// </summary>
        /// <param name="handle">要定义热键窗体啊的句柄</param>
        /// <param name="msgId">定义热键的ID值(自定义)，要与取消时一致</param>
        /// <param name="keyModifier"> 热键的组合的种类</param>
        /// <param name="key">实际热键</param>
        /// <returns>如果函数执行成功，返回true；如果函数执行失败，返回false。要得到扩展错误信息，调用GetLastError</returns>
        public static bool RegisterHotKey(IntPtr handle, int msgId, KeyModifiers keyModifier, Keys key)
        {
            // Registration fails when another window or process already holds the same key
            // combination. The caller must check the result.
            // 没有 user32 的系统（Mono 下的 Linux）不能注册全局热键：作注册失败。
            try
            {
                return NativeRegisterHotKey(handle, msgId, (uint)keyModifier, key);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// 取消窗体的已定义的全局热键
        /// </summary>
        /// <param name="handle">取消热键的窗口的句柄</param>
        /// <param name="msgId">定义热键的ID值(自定义)，要与定义时一致</param>
        /// <returns>如果函数执行成功，返回true；如果函数执行失败，返回false。要得到扩展错误信息，调用GetLastError</returns>
        public static bool UnRegisterHotKey(IntPtr handle, int msgId)
        {
            // Should be called before the window handle is destroyed, or the combination stays
            // taken until the window goes away.
            try
            {
                return NativeUnregisterHotKey(handle, msgId);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
