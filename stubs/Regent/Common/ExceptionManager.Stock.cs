// 替身：框架的异常提示：显示消息（细节不另记录）。
using System.Windows.Forms;

namespace Regent.Common
{
    public partial class ExceptionManager
    {
        public static void ShowMessage(string message, string caption, string detail)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace Dorvitec.Common
{
    /// <summary>
    /// ExceptionManager 的另一个名字；成员都在 Regent.Common.ExceptionManager。
    /// </summary>
    public partial class ExceptionManager : Regent.Common.ExceptionManager
    {
    }

    /// <summary>
    /// 模块与窗体名称。
    /// </summary>
    public static partial class ModuleNameDefine
    {
        public const string FORM_POS_STOCKSELECT = "PosshopCustom";
        public const string COLUMN_AVG_COST = "FLD_AVG_COST";
        public const string OPERATION_POSSTOCKQUERY_SETBATCHPRICE = "OPERATION_POSSTOCKQUERY_SETBATCHPRICE";
    }

    /// <summary>
    /// 选项名称。
    /// </summary>
    public static partial class OptionsDefine
    {
        public const string OPTIONS_ENABLE_COST = "OPTIONS_ENABLE_COST";
    }
}
