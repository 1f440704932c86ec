// 替身：客流计数器插件的接口（IFootFall）：读出计数器文件中的进店记录，上传后按 ID 标记。插件由 PluginManager 按名取得，这里没有安装。
using System.Data;

namespace PosIO
{
    public interface IFootFall
    {
        string FilePath { get; set; }
        string ID { get; set; }
        DataTable GetData();
        void UpdateUpFlag();
    }
}
