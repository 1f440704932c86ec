using System;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec;
using DevExpress.XtraEditors;
using Dorvitec.Common;
using Torvoza.Controls;
using Dorvitec.PosOne.Properties;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 二次确认付款码的窗口。
    /// </summary>
    public partial class PosPayConfirmForm : Torvoza.Controls.Form
    {
        /// <summary>
        /// The paymentCode field is never read or written here.
        /// </summary>
        private string paymentCode;             // 付款码（用于二次确认）
        private int tradeNoLen;                 // 交易码长度（用于二次确认）
        private PayType payType;                // 支付方式

        /// <summary>
        /// 支付方式。
        /// </summary>
        public enum PayType
        {
            /// <summary>
            /// 支付宝支付。
            /// </summary>
            Alipay,

            /// <summary>
            /// 微信支付。
            /// </summary>
            WeiXinPay
        }

        private object customer;
        /// <summary>
        /// 客户事件参数类型。
        /// </summary>
        public object ResultObject => customer;

        EventHandler<CommonCustomerEventArgs> eventHandlerBeforeOK;
        /// <summary>
        /// 操作确认事件（操作已确认，并在关闭窗口前触发）。
        /// </summary>
        public event EventHandler<CommonCustomerEventArgs> BeforeOK { add { this.eventHandlerBeforeOK += value; } remove { this.eventHandlerBeforeOK -= value; } }

        /// <summary>
        /// 交易号。
        /// </summary>
        public string TradeNo { get { return this.txtTradeNo.Text; } }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="tranNoLen">交易码长度。</param>
        public PosPayConfirmForm(int tranNoLen)
            : this(tranNoLen, PayType.Alipay)
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="tranNoLen">交易码长度。</param>
        /// <param name="payType">支付方式。</param>
        public PosPayConfirmForm(int tranNoLen, PayType payType)
        {
            // The length and pay type are stored before InitializeComponent, because the
            // TextChanged and Load handlers read them later.
            this.tradeNoLen = tranNoLen;
            this.payType = payType;
            InitializeComponent();
            this.Icon = Properties.Resources.DorvitecLogoIcon;
        }

        /// <summary>
        /// 窗口初始化。
        /// </summary>
        private void PosPayConfirmForm_Load(object sender, EventArgs e)
        {
            // Only the sample links for the chosen wallet are shown. For any other PayType value,
            // every link keeps its designer visibility.
            switch (this.payType)
            {
                case PayType.Alipay:
                    this.lblClickHint.Visible = true;
                    this.linkAlipay.Visible = true;
                    this.linkAlipayPhone.Visible = true;
                    this.linkWeiXin180.Visible = false;
                    this.linkWeiXin.Visible = false;
                    this.linkWeiXinPhone.Visible = false;
                    this.link135.Visible = false;
                    this.linkBoc18.Visible = false;
                    break;
                case PayType.WeiXinPay:
                    this.lblClickHint.Visible = false;
                    this.linkAlipay.Visible = false;
                    this.linkAlipayPhone.Visible = false;
                    this.linkWeiXin180.Visible = true;
                    this.linkWeiXin.Visible = true;
                    this.linkWeiXinPhone.Visible = true;
                    this.link135.Visible = true;
                    this.linkBoc18.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 输入付款码
        /// </summary>
        private void txtTradeNo_TextChanged(object sender, EventArgs e)
        {
            // OK is enabled only for an empty box or an exact length match. An empty code is
            // allowed through, so callers reading TradeNo must handle an empty string. If
            // tradeNoLen is zero or negative, only the empty case can ever enable OK. Example:
            // with tradeNoLen 18, 17 or 19 characters keep OK disabled.
            this.btnOK.Enabled = this.txtTradeNo.Text.Length == 0 || this.txtTradeNo.Text.Length == this.tradeNoLen;
        }

        /// <summary>
        ///  点击确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // BeforeOK handlers run before DialogResult is set, so they see the confirmed code
            // while the window is still open. The sender passed to them is null, not this form.
            // A handler that sets Cancel keeps the window open for another code.
            if (eventHandlerBeforeOK != null)
            {
                var args = new CommonCustomerEventArgs(TradeNo);
                eventHandlerBeforeOK(null, args);
                if (args.Cancel) return;
            }

            // ResultObject returns this string, and it is set only on the OK path. After Cancel it
            // is still null.
            this.customer = TradeNo;
            // Setting DialogResult closes the modal dialog. btnOK has no DialogResult of its own
            // in the designer (it would close the dialog before BeforeOK could refuse the code).
            this.DialogResult = DialogResult.OK;        // 结束
        }

        /// <summary>
        /// 显示支付宝付款码示例
        /// </summary>
        private void linkAlipay_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link handlers only swap the sample image. They do not change the expected length
            // or the OK state.
            this.pictureSample.EditValue = Properties.Resources.SampleAlipay;
        }

        /// <summary>
        /// 显示支付宝手机付款码示例
        /// </summary>
        private void linkAlipayPhone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pictureSample.EditValue = Properties.Resources.SampleAlipayPhone;
        }

        /// <summary>
        /// 显示微信付款码示例
        /// </summary>
        private void linkWeiXin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pictureSample.EditValue = Properties.Resources.SampleWeiXin;
        }

        /// <summary>
        /// 显示微信手机付款码示例
        /// </summary>
        private void linkWeiXinPhone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pictureSample.EditValue = Properties.Resources.SampleWeiXinPhone;
        }

        /// <summary>
        /// 显示中行 18 付款码示例
        /// </summary>
        private void linkBoc18_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pictureSample.EditValue = Properties.Resources.SampleBoc18;
        }

        /// <summary>
        /// 显示 135 付款码示例
        /// </summary>
        private void link135_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pictureSample.EditValue = Properties.Resources.Sample135;
        }

        /// <summary>
        /// 显示微信 180 付款码示例
        /// </summary>
        private void linkWeiXin180_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pictureSample.EditValue = Properties.Resources.SampleWeiXin180;
        }
    }
}
