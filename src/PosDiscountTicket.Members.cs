using System.Data;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 折扣券窗口中 IDiscountTicket 要求、窗口本身没有的成员：券所适用的商品件数与按价格取商品的顺序（取自券的资料），
    /// 以及调用者给的代币券。
    /// </summary>
    public partial class PosDiscountTicket
    {
        private DataSet dsTokencoil;
        private int priceOrder;
        private int goodsQuantity;

        /// <summary>
        /// 按价格取商品的顺序（券资料的 PriceOrder）。
        /// </summary>
        public int PriceOrder
        {
            get { return priceOrder; }
        }

        /// <summary>
        /// 券适用的商品件数（券资料的 GoodsQuantity）。
        /// </summary>
        public int GoodsQuantity
        {
            get { return goodsQuantity; }
        }
    }
}
