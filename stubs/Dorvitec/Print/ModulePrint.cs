// 替身：报表打印的另一个名字；成员都在 Regent.Print.ModulePrint。
namespace Dorvitec.Print
{
    /// <summary>
    /// 报表所属模块。
    /// </summary>
    public enum Module
    {
        PosOne,
        QuabeNia
    }

    public partial class ModulePrint : Regent.Print.ModulePrint
    {
    }
}
