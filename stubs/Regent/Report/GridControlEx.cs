// 替身：框架报表组件的扩展表格（建在 DevExpress.XtraGrid.GridControl 替身上）：自带一个 GridView 作主视图，
// 绑定数据时按数据的列生成视图的列；商品、尺码、合计等设置只是保存的属性。
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Regent.Report.Component
{
    public partial class GridControlEx : GridControl
    {
        public GridControlEx()
        {
            this.MainView = new GridView(this);
        }

        /// <summary>
        /// 主视图。
        /// </summary>
        public GridView GridView
        {
            get { return this.MainView as GridView; }
        }

        /// <summary>
        /// 商品编号所在的列名。
        /// </summary>
        public string GoodsNoFieldName { get; set; }
        public string GoodsNo { get; set; }
        public string GoodsTable { get; set; }
        public bool ClearZero { get; set; }
        public string ExceptClearZeroColumns { get; set; }
        public string ExceptGroupSummaryColumns { get; set; }
        public char HeaderGroupSeparation { get; set; }
        public bool NeedHeaderGroup { get; set; }
        public bool NeedSummary { get; set; }
        public int SizeCount { get; set; }
        public object SizeList { get; set; }
    }
}
