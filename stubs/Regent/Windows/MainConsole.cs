// 替身：框架的主控台窗体（MainConsole）：工作区 GetAreaWork 是放子画面的面板（名为 areaWork）。
using System.Windows.Forms;

namespace Regent.Windows
{
    public class MainConsole : Form
    {
        private readonly Panel areaWork = new Panel { Name = "areaWork", Dock = DockStyle.Fill };

        public MainConsole()
        {
            this.Name = "MainConsole";
            this.Controls.Add(this.areaWork);
        }

        public Control GetAreaWork
        {
            get { return this.areaWork; }
        }
    }
}
