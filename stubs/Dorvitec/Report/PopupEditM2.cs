// 替身：报表框架的另一个名字；成员（含嵌套的枚举与委托）都在 Regent.Report.*。
namespace Dorvitec.Report.Define
{
    public partial class ReportHelper : Regent.Report.Define.ReportHelper
    {
    }

    public partial class ReportEvents : Regent.Report.Define.ReportEvents
    {
    }
}

namespace Dorvitec.Report.Component
{
    public class PopupEditM2 : Regent.Report.Component.PopupEditM2
    {
    }
}
