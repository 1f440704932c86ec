/*
 * Private caption constants for PosCompanyStock: the Chinese header texts for the stock grid's
 * warehouse or customer, goods, colour, inner length, size and quantity columns, kept in one
 * partial so every part of the class reads them.
 */
namespace Dorvitec.PosOne
{
    /// <summary>
    /// 商品库存表格的列名（SetDatatable 按位置填行）与查询表的商品编号列。
    /// </summary>
    public partial class PosCompanyStock
    {
        private const string Word_SellID_A000 = "仓库/客户编号";

        private const string Word_Name_A000 = "仓库/客户名称";

        private const string Word_GMID_A000 = "商品编号";

        private const string Word_Name_A001 = "商品名称";

        private const string Word_ColorID_A000 = "颜色编号";

        private const string Word_ColorName = "颜色名称";

        private const string Word_LengthID = "内长";

        private const string Word_LengthName_A000 = "尺码";

        private const string Word_Quantity_A001 = "数量";

        private const string Word_Unit = "商品编号";
    }
}
