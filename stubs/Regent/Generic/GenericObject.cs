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
        public static bool IsOffline { get { return false; } }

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
}
