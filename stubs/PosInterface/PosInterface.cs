// 替身：外部插件程序集 PosInterface.dll 的接口与基础配置。程序在运行目录找 PosInterface.dll，没有时走自己的路径。
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace PosInterface
{
    /// <summary>
    /// 按进货单检查库存（插件实现）。
    /// </summary>
    public interface ICheckStockOfOrder
    {
        bool CheckStockOfOrder();
    }

    /// <summary>
    /// 按进货单检查订货数量（插件实现）。
    /// </summary>
    public interface ICheckQuantityOfOrder
    {
        bool CheckQuantityOfOrder();
    }

    /// <summary>
    /// 界面基础配置：字体取设置 BaseFontName、BaseFontSize，没有时为系统默认字体。
    /// </summary>
    public class BaseConfigManager
    {
        private static BaseConfigManager instance;

        public Font font;

        private BaseConfigManager()
        {
            string name = ConfigurationManager.AppSettings["BaseFontName"];
            float size;
            if (!string.IsNullOrEmpty(name) && float.TryParse(ConfigurationManager.AppSettings["BaseFontSize"], out size))
            {
                this.font = new Font(name, size);
            }
            else
            {
                this.font = Control.DefaultFont;
            }
        }

        public static BaseConfigManager GetInstance()
        {
            if (instance == null)
            {
                instance = new BaseConfigManager();
            }
            return instance;
        }
    }
}
