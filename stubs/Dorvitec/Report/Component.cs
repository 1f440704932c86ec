// 替身：报表组件的另一个名字（Dorvitec.Report.*）；成员都在 Regent.Report 的同名类。
namespace Dorvitec.Report.Define
{
    public class ReportEvents : Regent.Report.Define.ReportEvents { }
    public class ReportHelper : Regent.Report.Define.ReportHelper { }
}

namespace Dorvitec.Report.Component
{
    public class PopupEditM2 : Regent.Report.Component.PopupEditM2 { }
    public class PopupEditS : Regent.Report.Component.PopupEditS { }
    public class GridControlEx : Regent.Report.Component.GridControlEx { }
    public class DateEdit : Regent.Report.Component.DateEdit { }
}
