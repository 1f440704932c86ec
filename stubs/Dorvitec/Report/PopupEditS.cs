// 替身：单选弹出编辑框的另一个名字；成员都在 Regent.Report.Component.PopupEditS。
namespace Dorvitec.Report.Component
{
    public partial class PopupEditS : Regent.Report.Component.PopupEditS
    {
    }
}
