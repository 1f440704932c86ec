// 替身：框架 DorvitecLibWindows 的设置、版本与设置键（挂单用到的部分）。设置取自程序的 App.config。
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using StandIn;

namespace DorvitecLibWindows
{
    public static partial class Config
    {
        /// <summary>
        /// App.config 中的设置，没有时为空串。系统虚拟目录（CommandKey.SYSVirtualPath）是一个目录：
        /// 相对路径（空串即程序目录本身）以程序目录为准，与替身库 StandInDatabase 的规则相同；
        /// 它以目录分隔符结尾，调用者直接在后面接子目录名。
        /// </summary>
        public static string GetValue(string key)
        {
            string value = ConfigurationManager.AppSettings[key] ?? "";
            if (key == CommandKey.SYSVirtualPath)
            {
                if (!System.IO.Path.IsPathRooted(value))
                {
                    value = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value);
                }
                if (!value.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    value += System.IO.Path.DirectorySeparatorChar;
                }
            }
            return value;
        }

        /// <summary>
        /// 服务器时间（替身库的当前时间），style 4 为日期与时间 yyyy-MM-dd HH:mm:ss，其余为日期 yyyy-MM-dd。
        /// </summary>
        public static string GetServerDate(int style)
        {
            return Convert.ToString(Store.Scalar(style == 4 ? "select datetime('now','localtime')" : "select date('now','localtime')"));
        }

        /// <summary>
        /// 平台类型：设置 PlatformType。
        /// </summary>
        public static string PlatformType
        {
            get { return ConfigurationManager.AppSettings["PlatformType"] ?? ""; }
        }

        /// <summary>
        /// 本机的 IPv4 地址。
        /// </summary>
        public static string ClientIP
        {
            get
            {
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return address.ToString();
                    }
                }
                return IPAddress.Loopback.ToString();
            }
        }

        /// <summary>
        /// 扩展信息：取回挂单时放入的客户、导购员等名称，供界面读取。
        /// </summary>
        public static class Extends
        {
            public static Dictionary<string, string> cacheForLoad = new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// 设置键。
    /// </summary>
    public static partial class CommandKey
    {
        /// <summary>
        /// 系统虚拟目录。
        /// </summary>
        public const string SYSVirtualPath = "SYSVirtualPath";
        /// <summary>
        /// 系统虚拟目录下挂单文件所在的子目录。
        /// </summary>
        public const string desktopPath = "desktopPath";
    }

    public partial class Version
    {
        /// <summary>
        /// 产品类型。
        /// </summary>
        public enum SctTypeEnum
        {
            /// <summary>
            /// 零售收银。
            /// </summary>
            RETAIL
        }
    }
}
