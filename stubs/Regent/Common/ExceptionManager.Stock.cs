// 替身：框架的异常提示的另一个名字（成员在 Regent.Common.ExceptionManager，见 Utility.Checkout.cs），及库存画面的模块与选项名称。
using System.Windows.Forms;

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
