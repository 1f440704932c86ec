// 替身：尺码横排报表的设计与预览。没有设计器：设计时把布局文件路径与数据集写成文本文件放在 print 目录。
using System.Data;

namespace ReportManager
{
    public partial class SizeManager : Regent.Print.ModulePrint
    {
        /// <summary>
        /// 设计布局文件 path 的报表（数据集 data），返回写出的文件路径。
        /// </summary>
        public static string DesignReport(string path, DataSet data)
        {
            return Write("SizeDesign_" + System.IO.Path.GetFileNameWithoutExtension(path.Replace('\\', '/')), "DesignReport " + path, data);
        }
    }
}
