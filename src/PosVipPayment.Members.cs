/*
 * Exposes the payment dialog's state to its caller as properties over fields kept elsewhere in the
 * partial class, plus an event for asking the caller about amounts.
 */
using System;
using System.Data;
using Regent.Generic;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 收银窗口（PosCheck.PaymentDialogs.cs 的 PaymentForm）按名字经反射读写的会员卡付款窗口成员：付款明细表、原单的会员付款、
    /// 付款金额、是否清除输入，以及积分赠送事件。
    /// </summary>
    public partial class PosVipPayment
    {
        /// <summary>
        /// 账户押金等改动应收时向收银窗口询问金额（收银窗口写回新的应收）。
        /// </summary>
        public event EventHandler<ObjectEventArgs> DiscountEvent;

        /// <summary>
        /// 会员卡付款明细（收银窗口的会员储值付款表，确定后交回收银窗口保存）。
        /// </summary>
        public DataTable VipTable
        {
            // The getter and setter share one field, so the caller and the dialog work on the same
            // DataTable instance.
            get { return this.dataTableVipPayment; }
            set { this.dataTableVipPayment = value; }
        }

        /// <summary>
        /// 原单的会员付款（退货时载入表格）。
        /// </summary>
        public DataTable DataTableCustomerVip
        {
            set { this.DtVipPay = value; }
        }

        /// <summary>
        /// 会员卡付款合计（确定时算出）。
        /// </summary>
        public decimal ReturnAmount
        {
            // Holds a meaningful total only after the dialog has calculated Payment.
            get { return this.Payment; }
        }

        /// <summary>
        /// 取消时是否要收银窗口清除已输入的付款：本窗口不改应收，所以不要求。
        /// </summary>
        public bool IsClearInput
        {
            // Constant false, whatever the dialog's state.
            get { return false; }
        }
    }
}
