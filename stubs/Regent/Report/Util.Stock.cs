// 替身：报表框架的工具（Regent.Report.Generic.Util）：报表的基础语言改为 ReportHelper.Locale。
using System;
using System.Globalization;
using System.Threading;

namespace Regent.Report.Generic
{
    public static partial class Util
    {
        public static void ResetBaseLocale()
        {
            CultureInfo culture;
            try
            {
                culture = string.IsNullOrEmpty(Regent.Report.Define.ReportHelper.Locale) ? CultureInfo.CurrentUICulture : new CultureInfo(Regent.Report.Define.ReportHelper.Locale);
            }
            catch (ArgumentException)
            {
                culture = CultureInfo.CurrentUICulture;
            }
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
