// 替身：报表服务连接设置的另一个名字；成员都在 Regent.Report.Define.ReportHelper。
namespace Dorvitec.Report.Define
{
    public class ReportHelper : Regent.Report.Define.ReportHelper
    {
    }
}
