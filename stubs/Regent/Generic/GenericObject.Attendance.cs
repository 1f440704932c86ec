// 替身：框架的通用函数中考勤与补打用到的：读程序在注册表中的设置，销售方式是否为库存方式。
using System;
using Microsoft.Win32;

namespace Regent.Generic
{
    public partial class GenericObject
    {
        /// <summary>
        /// 销售方式是否为库存方式（“库存”或 1）。
        /// </summary>
        public static bool IsCheck(string customerMathod)
        {
            return customerMathod == "库存" || customerMathod == "1";
        }

        /// <summary>
        /// 程序在注册表中的设置（HKEY_CURRENT_USER\Software\Regent\PosOne\key 下的 name）；没有时为空字符串。
        /// </summary>
        public static object GetRegeditValue(string key, string name)
        {
            using (RegistryKey subKey = Registry.CurrentUser.OpenSubKey(@"Software\Regent\PosOne\" + key))
            {
                object value = subKey == null ? null : subKey.GetValue(name);
                return value ?? "";
            }
        }
    }
}
