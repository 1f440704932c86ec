// 替身：框架的打印与本地设置（Regent.IO）。没有打印机：打印的文档写成文本文件，放进替身库旁边的 print 目录，
// 文件名为 文档名_时间.txt。打印设置取自替身库表 PrintSetting；界面文字取自 Language 表。
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using StandIn;

namespace Regent.IO
{
    /// <summary>
    /// 一个打印模板的设置。
    /// </summary>
    public class TemplateConfig
    {
        public string TemplateName { get; set; }
    }

    public class TemplateConfigs
    {
        public TemplateConfig GetTemplateConfig(string templateName)
        {
            return new TemplateConfig { TemplateName = templateName };
        }
    }

    public class LocalSettingValues
    {
        public TemplateConfigs TemplateConfig { get; } = new TemplateConfigs();
    }

    /// <summary>
    /// 本机的设置。
    /// </summary>
    public class LocalSetting
    {
        public static LocalSetting Current { get; } = new LocalSetting();
        public LocalSettingValues Setting { get; } = new LocalSettingValues();
    }

    /// <summary>
    /// 读出的打印设置：RowFilter 的第 0 张表为模板，第 1 张表为打印机（第 5 列为打印机名）。
    /// </summary>
    public class PrintSetting
    {
        public DataSet RowFilter { get; set; }
    }

    public class PrintHelper
    {
        private readonly int copies;

        public PrintHelper(int copies)
        {
            this.copies = copies;
        }

        /// <summary>
        /// 模板的打印设置（表 PrintSetting）；没有该模板时打印机为 "PRN"。
        /// </summary>
        public PrintSetting ReadPrintSetting(TemplateConfig config)
        {
            DataSet ds = new DataSet();
            DataTable template = ds.Tables.Add("Template");
            template.Columns.Add("TemplateName");
            template.Columns.Add("Copies", typeof(int));
            template.Rows.Add(config.TemplateName, this.copies);
            DataTable printer = Store.Query("select TemplateName, PaperWidth, Copies, FontName, PrinterName from PrintSetting where TemplateName=@p0", config.TemplateName);
            if (printer.Rows.Count == 0)
                printer.Rows.Add(config.TemplateName, 0, this.copies, "", "PRN");
            printer.TableName = "Printer";
            ds.Tables.Add(printer);
            return new PrintSetting { RowFilter = ds };
        }
    }

    /// <summary>
    /// 收银小票的打印：文本写进 print 目录。
    /// </summary>
    public static class PosPrintCls
    {
        /// <summary>
        /// printer 形如 "PrintName#打印机名"；返回写出的文件。
        /// </summary>
        public static string PreviewPrint(string printer, string content)
        {
            string name = (printer ?? "").StartsWith("PrintName#") ? printer.Substring("PrintName#".Length) : printer;
            string file = Path.Combine(Store.Folder("print"), "PosSale_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".txt");
            File.WriteAllText(file, "打印机: " + name + Environment.NewLine + content, Encoding.UTF8);
            return file;
        }
    }

    /// <summary>
    /// 资源类别的文字：表 Language 中键为 "类别.*" 的行（列 LanguageID, Key, Text, Text）。
    /// </summary>
    public static class Get
    {
        public static DataSet ResType(string resType)
        {
            string language = Regent.Generic.GlobalRegent.GlobalRegentObject == null ? "" : Regent.Generic.GlobalRegent.GlobalRegentObject.LanguageID;
            DataSet ds = new DataSet();
            ds.Tables.Add(Store.Query("select LanguageID, Key, Text, Text as Caption from Language where LanguageID=@p0 and Key like @p1", language, resType + ".%"));
            return ds;
        }
    }

    public class FieldTranslation
    {
        private readonly string text;
        public FieldTranslation(string text) { this.text = text; }
        public string GetModuleValue() { return this.text; }
    }

    public class RegentLanguage
    {
        /// <summary>
        /// 字段在某模块中的文字（表 Language 键 "模块.字段"）；没有时为字段名。
        /// </summary>
        public FieldTranslation FieldTranslator(string field, string module)
        {
            return new FieldTranslation(Regent.Common.LanguageManager.GetLanguage(module, field));
        }
    }

    public static class GlobalVariables
    {
        public static RegentLanguage RegentLanguage { get; } = new RegentLanguage();
    }

    /// <summary>
    /// 按窗体名给控件换上当前语言的文字（表 Language 键 "窗体名.控件名"）。
    /// </summary>
    public static class LanguageManagementPos
    {
        public static void DealContral(Control form)
        {
            Deal(form.Name, form);
        }

        private static void Deal(string formName, Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                string text = Regent.Common.LanguageManager.Find(Regent.Common.LanguageManager.LanguageID, formName + "." + control.Name);
                if (text != null) control.Text = text;
                Deal(formName, control);
            }
        }
    }

    /// <summary>
    /// 表的说明（打印时作标题）。
    /// </summary>
    public class DbTable
    {
        public string Description { get; set; }
    }

    public static class DbTableName
    {
        public static readonly DbTable PosSalePayment = new DbTable { Description = "收银付款" };
    }
}

namespace Regent
{
    /// <summary>
    /// 框架的资源文字：表 Language 中当前语言的该键；没有时为键本身。
    /// </summary>
    public static class Res
    {
        public static string Get(string key)
        {
            return Regent.Common.LanguageManager.GetLanguage(key);
        }
    }
}
