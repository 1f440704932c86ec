// 替身：DevExpress 表格视图（建在 System.Windows.Forms.DataGridView 上）。
namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
    }
}
