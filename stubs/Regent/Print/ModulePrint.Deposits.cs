// 替身：框架报表的模板设计。没有设计器：打开设计时在替身库 ReportTemplate 中记下（没有时建立）该模块与打印类型的模板，
// 并把模板写成文本文件放在 print 目录。
using System;
using System.Data;
using System.IO;
using System.Text;
using StandIn;

namespace Regent.Print
{
    public partial class ModulePrint
    {
        public static void ShowDesign(Enum module, string printType, string title)
        {
            ShowDesign(module.ToString(), printType, title);
        }

        /// <summary>
        /// 设计一个报表模板：记下模板（标题、修改时间），并写出模板文件，返回文件路径。
        /// </summary>
        public static string ShowDesign(string module, string printType, string title)
        {
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            printType = printType ?? "";
            Store.Execute("insert or ignore into ReportTemplate (Module, PrintType, Title, Layout, ModifyDate) values (@p0, @p1, @p2, '', @p3)", module, printType, title, now);
            Store.Execute("update ReportTemplate set Title=@p2, ModifyDate=@p3 where Module=@p0 and PrintType=@p1", module, printType, title, now);
            DataSet data = new DataSet();
            data.Tables.Add(Store.Query("select Module, PrintType, Title, Layout, ModifyDate from ReportTemplate where Module=@p0 and PrintType=@p1", module, printType));
            data.Tables[0].TableName = "ReportTemplate";
            return Write("Design_" + module, "ShowDesign " + printType, data);
        }
    }
}
