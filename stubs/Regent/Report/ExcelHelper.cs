// 替身：报表框架导出 Excel 的帮助类。
// 导出没有 Excel：表格写成制表符分隔的文本文件，放在替身库旁的 export 目录，文件名为所给名称与时间。
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace Regent.Report.Component
{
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
    /// 导出帮助类的另一个名字；成员都在 Regent.Report.Component.ExcelHelper。
    /// </summary>
    public class ExcelHelper : Regent.Report.Component.ExcelHelper
    {
    }
}
