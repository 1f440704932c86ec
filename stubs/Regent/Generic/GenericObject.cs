// 替身：框架的通用转换与表格帮助方法（Regent.Generic.GenericObject）。只含 src 调用的成员。
using System;
using System.Data;
using System.Globalization;
using System.IO;

namespace Regent.Generic
{
    public partial class GenericObject
    {
        /// <summary>
        /// 脱网状态：替身库总是在线。
        /// </summary>
        public static bool IsOffline { get; set; }

        /// <summary>
        /// 支付宝交易所用的固定值：0 退款行的筛选条件，1 交易记录表，2 门店支付宝商户表，3 付款行的筛选条件。
        /// </summary>
        public static readonly string[] ConstFly = { "PosPayCode='ALIPAY' and PayCash<0", "PayTrade", "AlipayPartner", "PosPayCode='ALIPAY'" };

        /// <summary>
        /// 本机注册表 HKEY_CURRENT_USER\Software\Regent Network 中的值；没有时为 defaultValue。
        /// </summary>
        public static object GetRegeditValue(string name, object defaultValue)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Regent Network"))
            {
                return key == null ? defaultValue : key.GetValue(name, defaultValue);
            }
        }

        public static decimal ConvertToDecimal(object value)
        {
            if (value == null || value == DBNull.Value) return 0m;
            if (value is decimal) return (decimal)value;
            decimal result;
            return decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0m;
        }

        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static int ConvertToInt(object value)
        {
            return (int)Math.Truncate(ConvertToDecimal(value));
        }

        public static bool ConvertToBoolean(object value)
        {
            if (value == null || value == DBNull.Value) return false;
            if (value is bool) return (bool)value;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            bool result;
            if (bool.TryParse(text, out result)) return result;
            return ConvertToDecimal(text) != 0m;
        }

        /// <summary>
        /// 表中第一条符合条件的行；没有时为 null。
        /// </summary>
        public static DataRow GetDataRowByDataTableSelect(DataTable table, string filter)
        {
            if (table == null) return null;
            DataRow[] rows = table.Select(filter);
            return rows.Length > 0 ? rows[0] : null;
        }

        public static bool IsHasRow(DataTable table)
        {
            return table != null && table.Rows.Count > 0;
        }

        /// <summary>
        /// 文字日志：写入程序目录下的 log.txt。
        /// </summary>
        public static void WriteTextLog(string text)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine);
        }
    }

    /// <summary>
    /// 转换与表格帮助方法的扩展写法。
    /// </summary>
    public static class GenericExtensions
    {
        public static decimal ConvertToDecimal(this object value) { return GenericObject.ConvertToDecimal(value); }
        public static string ConvertToString(this object value) { return GenericObject.ConvertToString(value); }
        public static int ConvertToInt(this object value) { return GenericObject.ConvertToInt(value); }
        public static bool ConvertToBoolean(this object value) { return GenericObject.ConvertToBoolean(value); }
        public static bool IsHasRow(this DataTable table) { return GenericObject.IsHasRow(table); }
        public static DataRow GetDataRowByDataTableSelect(this DataTable table, string filter) { return GenericObject.GetDataRowByDataTableSelect(table, filter); }
        public static void WriteTextLog(this string text) { GenericObject.WriteTextLog(text); }
    }

    /// <summary>
    /// 带一个对象的事件参数（处理者可写回 ObjectRegent）。
    /// </summary>
    public class ObjectEventArgs : EventArgs
    {
        public object ObjectRegent { get; set; }
    }

    /// <summary>
    /// 程序的运行方式：单店、BS、公司模式。
    /// </summary>
    public class VersionMode
    {
        public static readonly VersionMode Single = new VersionMode();
        public static readonly VersionMode Bs = new VersionMode();
        public static readonly VersionMode 公司模式 = new VersionMode();
    }
}
