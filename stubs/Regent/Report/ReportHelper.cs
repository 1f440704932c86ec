// 替身：报表服务的连接设置（操作员、报表服务账号）。报表在本机按模板打印，这些值只是记下。
namespace Regent.Report.Define
{
    public class ReportHelper
    {
        public static string Operator { get; set; }
        public static string WebUser { get; set; }
        public static string WebPassword { get; set; }
        public static string Locale { get; set; }
    }
}
