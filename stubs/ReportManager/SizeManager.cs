// 替身：框架的色码报表管理器。打印预览把单据数据写成文本放进替身库旁的 print/（按报表名与时间命名）；
// 报表设计器没有替身，只提示。
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using StandIn;

namespace ReportManager
{
    public static partial class SizeManager
    {
        /// <summary>
        /// 按报表文件名打印数据集的每张表；返回写出的文件。
        /// </summary>
        public static string Preview(string reportPath, DataSet data)
        {
            string name = Path.GetFileNameWithoutExtension(reportPath.Replace('\\', '/'));
            StringBuilder text = new StringBuilder();
            text.AppendLine(name);
            foreach (DataTable table in data.Tables)
            {
                text.AppendLine();
                text.AppendLine("[" + table.TableName + "]");
                foreach (DataColumn column in table.Columns)
                {
                    text.Append(column.ColumnName).Append('\t');
                }
                text.AppendLine();
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    foreach (object value in row.ItemArray)
                    {
                        text.Append(Convert.ToString(value)).Append('\t');
                    }
                    text.AppendLine();
                }
            }
            string file = Path.Combine(Store.Folder("print"), name + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");
            File.WriteAllText(file, text.ToString(), Encoding.UTF8);
            return file;
        }

        public static void DesignReport(string reportPath, DataSet data)
        {
            MessageBox.Show("没有报表设计器（替身）：" + reportPath, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
