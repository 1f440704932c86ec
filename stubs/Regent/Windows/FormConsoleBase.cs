// 替身：框架的控制台窗体（收银主窗口的基类）：单据窗体以它为父窗体打开。
namespace Regent.Windows
{
    public class FormConsoleBase : DevExpress.XtraEditors.XtraForm
    {
    }
}
