// 替身：报表组件的另一个名字（Dorvitec.Report.*）；成员都在 Regent.Report 的同名类。
namespace Dorvitec.Report.Define
{
}

namespace Dorvitec.Report.Component
{
    public class PopupEditS : Regent.Report.Component.PopupEditS { }
    public class GridControlEx : Regent.Report.Component.GridControlEx { }
    public class DateEdit : Regent.Report.Component.DateEdit { }
}
