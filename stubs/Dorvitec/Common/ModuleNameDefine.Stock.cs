// 替身：框架的模块与选项名称（库存查询画面所用的）。
namespace Dorvitec.Common
{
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
