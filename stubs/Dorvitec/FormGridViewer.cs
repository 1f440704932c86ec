// 替身：框架表格查看窗的另一个名字；成员都在 Torvoza.Eip.GridViewerForm。
namespace Dorvitec
{
    public partial class FormGridViewer : Torvoza.Eip.GridViewerForm
    {
        public FormGridViewer(System.Data.DataTable table)
            : base(table)
        {
        }
    }
}
