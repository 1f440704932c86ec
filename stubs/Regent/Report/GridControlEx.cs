// 替身：报表框架的尺码横排表格（GridControlEx，内含一个 GridView）与导出 Excel 的帮助类。
// 导出没有 Excel：表格写成制表符分隔的文本文件，放在替身库旁的 export 目录，文件名为所给名称与时间。
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Regent.Report.Component
{
    public class GridControlEx : UserControl
    {
        private readonly GridControl gridControl;
        private readonly GridView gridView;

        public GridControlEx()
        {
            this.gridControl = new GridControl();
            this.gridView = new GridView();
            this.gridControl.MainView = this.gridView;
            this.gridView.GridControl = this.gridControl;
            this.gridControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.gridControl);
        }

        /// <summary>
        /// 表格的视图。
        /// </summary>
        public GridView GridView
        {
            get { return this.gridView; }
        }

        /// <summary>
        /// 表格的数据。
        /// </summary>
        public DataTable DataSource
        {
            get { return this.gridControl.DataSource as DataTable; }
            set { this.gridControl.DataSource = value; }
        }

        public bool ClearZero { get; set; }
        public string ExceptClearZeroColumns { get; set; }
        public string ExceptGroupSummaryColumns { get; set; }
        public string GoodsNo { get; set; }
        public string GoodsNoFieldName { get; set; }
        public string GoodsTable { get; set; }
        public char HeaderGroupSeparation { get; set; }
        public bool NeedHeaderGroup { get; set; }
        public bool NeedSummary { get; set; }
        /// <summary>
        /// 尺码数与尺码名称（导出时的尺码标题）。
        /// </summary>
        public int SizeCount { get; set; }
        public ArrayList SizeList { get; set; }
    }

    public class ExcelHelper
    {
        /// <summary>
        /// 表头上方的条件行。
        /// </summary>
        public ArrayList FilterString { get; set; }

        /// <summary>
        /// 导出表格中显示的列，返回写出的文件路径。
        /// </summary>
        public string toExcel(GridControlEx grid, string fileName, string sheetName)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(sheetName);
            foreach (object line in this.FilterString ?? new ArrayList())
            {
                text.AppendLine(Convert.ToString(line));
            }
            StringBuilder header = new StringBuilder();
            foreach (GridColumn column in grid.GridView.Columns)
            {
                if (column.Visible)
                {
                    header.Append(column.Caption == "" ? column.FieldName : column.Caption).Append('\t');
                }
            }
            text.AppendLine(header.ToString().TrimEnd('\t'));
            if (grid.DataSource != null)
            {
                foreach (DataRow row in grid.DataSource.Rows)
                {
                    StringBuilder line = new StringBuilder();
                    foreach (GridColumn column in grid.GridView.Columns)
                    {
                        if (column.Visible)
                        {
                            line.Append(Convert.ToString(row[column.FieldName])).Append('\t');
                        }
                    }
                    text.AppendLine(line.ToString().TrimEnd('\t'));
                }
            }
            string file = Path.Combine(StandIn.Store.Folder("export"), fileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls");
            File.WriteAllText(file, text.ToString(), Encoding.UTF8);
            return file;
        }
    }
}

namespace Dorvitec.Report.Component
{
    /// <summary>
    /// 尺码横排表格的另一个名字；成员都在 Regent.Report.Component.GridControlEx。
    /// </summary>
    public class GridControlEx : Regent.Report.Component.GridControlEx
    {
    }

    /// <summary>
    /// 导出帮助类的另一个名字；成员都在 Regent.Report.Component.ExcelHelper。
    /// </summary>
    public class ExcelHelper : Regent.Report.Component.ExcelHelper
    {
    }
}
