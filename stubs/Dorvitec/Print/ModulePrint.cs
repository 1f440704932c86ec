// 替身：报表打印的另一个名字；成员都在 Regent.Print.ModulePrint。
namespace Dorvitec.Print
{
    /// <summary>
    /// 报表所属模块。
    /// </summary>
    public enum Module
    {
        PosOne,
        QuabeNia,
        // 选项画面可设计的报表模块
        CZListTable,
        Guest,
        TurnCard,
        Account,
        DailyBalanceCheckCase,
        DailyBalanceCheckList,
        DailyBalanceCheck,
        ShoppingList
    }

    public partial class ModulePrint : Regent.Print.ModulePrint
    {
    }
}
