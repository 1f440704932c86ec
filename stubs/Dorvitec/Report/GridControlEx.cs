// 替身：扩展表格的另一个名字；成员都在 Regent.Report.Component.GridControlEx。
namespace Dorvitec.Report.Component
{
    public partial class GridControlEx : Regent.Report.Component.GridControlEx
    {
    }
}
