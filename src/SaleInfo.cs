/*
 * Holds the state of a sale as plain settable values: flags, a linked CheckID string, a decimal
 * PromoExchangeIntegral, DataTables for sale details, deposits and refund payments, and a
 * DsTokenCoil DataSet. It runs no logic, so callers may set and read properties in any order, and
 * every value starts as false, zero or null.
 */
using System.Data;


namespace Dorvitec.PosOne
{
    public class SaleInfo
    {
        public bool IsHighToLow
        {
            get; set;
        }

        public bool IsReturnChangedGoods
        {
            get; set;
        }



        /// <summary>
        /// 关联的小票
        /// </summary>
        public string CheckID
        {
            get; set;
        }



        public decimal PromoExchangeIntegral
        {
            get; set;
        }


        /// <summary>
        /// SaleDetail, DepositPay and DtReturnPayment hand out the table reference itself, so rows
        /// changed through one holder show up for every other holder of this object.
        /// </summary>
        public DataTable SaleDetail
        {
            get; set;
        }


        //优惠活动
        public bool IsPromo
        {
            set; get;
        }

        //已收定金
        public DataTable DepositPay
        {
            get; set;
        }

        /// <summary>
        /// These two flags use explicit backing fields but act like the auto-properties: setting
        /// them runs no check, and both may be true at once.
        /// </summary>
        private bool isReturnByBill;
        public bool IsReturnByBill
        {
            get { return isReturnByBill; }
            set { isReturnByBill = value; }
        }

        private bool isChangeByBill;
        public bool IsChangeByBill
        {
            get { return isChangeByBill; }
            set { isChangeByBill = value; }
        }

        /// <summary>
        /// 退款付款方式表
        /// </summary>
        public DataTable DtReturnPayment
        {
            get; set;
        }

        /// <summary>
        /// 卷号卷段表
        /// </summary>
        private DataTable tableTokenCoil;

        /// <summary>
        /// 卷号卷段DataSet对象。目前仅POS之间共享处理数据时会用到本参数。
        /// </summary>
        public DataSet DsTokenCoil
        {
            get; set;
        }

        public string CheckOrderAppPayID
        {
            get; set;
        }

    }
}
