// 替身：框架 Regent.WinCom.Lib 的设置读取与本机环境（网卡地址）。设置取自程序的 App.config，没有时取 Options 表。
using System;
using System.Configuration;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Regent.WinCom.Lib
{
    public static class Config
    {
        public static string GetConfigString(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (!string.IsNullOrEmpty(value)) return value;
            return Convert.ToString(StandIn.Store.Scalar("select OptionValue from Options where OptionName=@p0", key));
        }
    }

    public class EnvManager
    {
        private static readonly EnvManager instance = new EnvManager();

        public static EnvManager Instance() { return instance; }

        /// <summary>
        /// 本机第一个 IPv4 地址与第一块有地址的网卡的 MAC。
        /// </summary>
        public void GetMac(out string ip, out string mac)
        {
            ip = IPAddress.Loopback.ToString();
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (address.AddressFamily == AddressFamily.InterNetwork) { ip = address.ToString(); break; }
            }
            mac = "";
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string text = nic.GetPhysicalAddress().ToString();
                if (text.Length > 0 && text.Trim('0').Length > 0) { mac = text; break; }
            }
        }
    }
}
