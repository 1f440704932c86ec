// 替身：尺码横排报表的预览（后场盘点单的打印）：把数据集写成文本文件放在 print 目录。
using System.Data;

namespace ReportManager
{
    public partial class SizeManager
    {
        /// <summary>
        /// 预览布局文件 path 的报表（数据集 data），返回写出的文件路径。
        /// </summary>
        public static string Preview(string path, DataSet data)
        {
            return Write("SizePreview_" + System.IO.Path.GetFileNameWithoutExtension(path.Replace('\\', '/')), "Preview " + path, data);
        }
    }
}
