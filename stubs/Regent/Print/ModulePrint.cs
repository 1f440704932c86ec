// 替身：框架的报表打印（模板打印与打印预览）。没有打印机：每份单据写成文本文件，放在替身库旁的 print 目录，
// 文件名为单据名与时间，内容为数据集各表各行。
using System;
using System.Data;
using System.IO;
using System.Text;

namespace Regent.Print
{
    /// <summary>
    /// 报表所属模块。
    /// </summary>
    public enum Module
    {
        PosOne,
        QuabeNia
    }

    public partial class ModulePrint
    {
        /// <summary>
        /// 按模板直接打印。
        /// </summary>
        public static void DirectPrint(Enum module, string reportName, DataSet data)
        {
            Write(reportName, "DirectPrint " + module, data);
        }

        /// <summary>
        /// 打印预览（预览后打印）。
        /// </summary>
        public static void ShowPrintPreview(Enum module, string reportName, DataSet data, string title)
        {
            Write(reportName, "ShowPrintPreview " + module + " " + title, data);
        }

        public static void ShowPrintPreview(string reportName, string reportFile, DataSet data, string title)
        {
            Write(reportName, "ShowPrintPreview " + reportFile + " " + title, data);
        }

        /// <summary>
        /// 写出一份单据，返回文件路径。
        /// </summary>
        protected static string Write(string reportName, string how, DataSet data)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(reportName + " (" + how.Trim() + ")");
            foreach (DataTable table in data.Tables)
            {
                text.AppendLine("[" + table.TableName + "]");
                foreach (DataRow row in table.Rows)
                {
                    StringBuilder line = new StringBuilder();
                    foreach (DataColumn column in table.Columns)
                    {
                        if (line.Length > 0) line.Append("; ");
                        line.Append(column.ColumnName).Append('=').Append(Convert.ToString(row[column]));
                    }
                    text.AppendLine(line.ToString());
                }
            }
            string name = Path.Combine(StandIn.Store.Folder("print"), reportName + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string file = name + ".txt";
            for (int i = 2; File.Exists(file); i++) file = name + "_" + i + ".txt";
            File.WriteAllText(file, text.ToString(), Encoding.UTF8);
            return file;
        }
    }
}
