/*
 * Holds the state of a checkout dialog and builds its starting display. Callers configure it
 * through write-only properties and the parameterised constructor. They read results back through
 * getters: the paid amount, member, bank and deposit-card payment tables, returnable vouchers, and
 * Alipay payment and refund request/response objects. The constructor adds any member-creation fee
 * to the amount due and passes it through two carry/rounding steps. It then shows the result as
 * both paid and total, fills the payment grid, and focuses its first row. All amounts travel
 * between steps as strings and are parsed again with GenericObject.ConvertToDecimal each time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Windows;
using Dorvitec.Generic;
using QuabeNia;
using Dorvitec.LocalBusiness;
using DevExpress.XtraEditors.Controls;
using Dorvitec.Report.Generic;
using PosIO;
using DevExpress.XtraGrid.Columns;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : Regent.Windows.FormDialogRegent
    {
        #region Fields
        Dictionary dictionary = new Dictionary();
        /// <summary>
        /// 返回DataTable
        /// </summary>
        public DataTable dt = new DataTable();

        public string cheng = "0";
        /// <summary>
        /// Raw member code from the constructor, kept untrimmed; the vip flag records whether it
        /// had any non-blank content.
        /// </summary>
        string vipCode = "";
        string ToCustomerID = "";
        string LangID = "";
        private Dorvitec.Generic.WsDorvitecGeneric.Property[] ProductPropertys;
        /// <summary>
        /// Declared as the Regent type, but the constructor assigns a WebServiceDorvitecGeneric, so
        /// that type must derive from it.
        /// </summary>
        private Regent.Generic.WebServiceRegentGeneric web;
        /// <summary>
        /// Created for every dialog instance, including ones built with the parameterless
        /// constructor.
        /// </summary>
        WebServiceDorvitecModule posService = new WebServiceDorvitecModule();

        /// <summary>
        /// 会员储值支付方式
        /// </summary>
        private DataTable vipPayModeData = new DataTable();
        /// <summary>
        /// 是否显示提交提示
        /// </summary>
        int IsShowSubmitTip = -1;
        /// <summary>
        /// 回车返回系统默认按钮
        /// </summary>
        Control enterButton = null;
        /// <summary>
        /// 虚拟键盘对象
        /// </summary>
        ScreenKeyboard.ScreenKeyboard myKeyboard = null;
        /// <summary>
        /// 是否可以使用退抵用券兑换商品
        /// </summary>
        bool isReturnTot = false;
        /// <summary>
        /// true为有会员控制
        /// </summary>
        bool vip = false;
        /// <summary>
        /// 退货单可退的抵用券
        /// </summary>
        private DataTable dtBackTokin = new DataTable();
        PosIO.IShow pio;
        /// <summary>
        /// 全局
        /// </summary>
        private Regent.Generic.GlobalRegent global = null;

        /// <summary>
        /// Has no subscribers until a caller attaches one, so any code raising it must check for
        /// null first.
        /// </summary>
        public event EventHandler<ObjectEventArgs> RecalPrice = null;

        private DataTable dtCoupon = null;
        /// <summary>
        /// Set from the constructor's saleInfo argument and may be null; the constructor checks for
        /// null before reading PromoExchangeIntegral.
        /// </summary>
        private SaleInfo sale = null;
        private bool isShowSubmitTipSave = false;
        bool hideWebpayment = false;

        public bool HideWebPayment
        {
            get { return hideWebpayment; }
            set { hideWebpayment = value; }
        }
        private Dictionary<string, object> _ExtendedProperties = new Dictionary<string, object>();
        /// <summary>
        /// The dictionary reference cannot be replaced, but callers may add or remove entries
        /// freely.
        /// </summary>
        public Dictionary<string, object> ExtendedProperties { get { return _ExtendedProperties; } }
        private Guid _Guid = Guid.NewGuid();
        /// <summary>
        /// Generated once when the instance is created and never changes, so it distinguishes one
        /// dialog instance from another.
        /// </summary>
        public Guid Guid { get { return _Guid; } }
        //weixinpay
        private DataTable weixindt = null;
        private DataSet dsData = new DataSet();
        /// <summary>
        /// Static, so one value is shared by every PosCheck instance in the process.
        /// </summary>
        public static bool AllowSaveTemp;
        #endregion

        /// <summary>
        /// 微信返回数据行
        /// </summary>
        public DataTable DataTableWeiXin
        {
            get { return weixindt; }
        }

        private Torvoza.Taobao.Agent.AlipayAcquireCreateandpayResponse response = null;
        private Torvoza.Taobao.Agent.AlipayAcquireCreateandpayRequest request = null;
        /// <summary>
        /// Null until other code in this class assigns the Alipay exchange; callers only read it.
        /// </summary>
        public Torvoza.Taobao.Agent.AlipayAcquireCreateandpayResponse Response
        {
            get { return response; }
        }
        public Torvoza.Taobao.Agent.AlipayAcquireCreateandpayRequest Request
        {
            get { return request; }
        }
        /// <summary>
        /// 是否允许改变折扣
        /// </summary>
        private bool discountIdentical = false;
        /// <summary>
        /// 折扣值
        /// </summary>
        private decimal discount = 0;
        /// <summary>
        /// 是否点击支付
        /// </summary>
        private bool isPaymented = false;
        #region 属性
        /// <summary>
        /// 是否允许改变折扣
        /// </summary>
        public bool DiscountIdentical
        {
            get { return discountIdentical; }
            set { discountIdentical = value; }
        }
        /// <summary>
        /// 折扣 如果折扣不允许编辑则此值无效
        /// </summary>
        public decimal Discount
        {
            get { return discount; }
            set { discount = value; }
        }
        #endregion
        #region 变量

        /// <summary>
        /// Refund counterpart of the payment request/response pair, also read-only from outside.
        /// </summary>
        private Torvoza.Taobao.Agent.AlipayAcquireRefundResponse responseReturn = null;
        private Torvoza.Taobao.Agent.AlipayAcquireRefundRequest requestReturn = null;
        /// <summary>
        /// 用于根据小票退货时,退款返回
        /// </summary>
        public Torvoza.Taobao.Agent.AlipayAcquireRefundResponse ResponseReturn
        {
            get { return responseReturn; }
        }
        public Torvoza.Taobao.Agent.AlipayAcquireRefundRequest RequestReturn
        {
            get { return requestReturn; }
        }
        /// <summary>
        /// Only written through DsReturnByBill; nothing outside the class can read it back.
        /// </summary>
        private DataSet dsTemporaryTickets = null;
        /// <summary>
        /// 根据小票退货时,退款返回的消息
        /// </summary>
        public DataSet DsReturnByBill { set { dsTemporaryTickets = value; } }
        /// <summary>
        /// 标记是否会员营销退单。
        /// </summary>
        private bool _IsMarketVip = false;
        public bool IsMarketVip {
            set { _IsMarketVip = value; }
            
        }
        #endregion

        #region "重载构造函数"
        /// <summary>
        /// Leaves global, sale and web null and all amounts at zero, so only the fields' default
        /// values apply.
        /// </summary>
        public PosCheck()
        {
            InitializeComponent();

            btnCurrency.Focus();
        }
        
        bool hasMarketPromo = false;
        private bool isDepositMode = false;
        private bool canPromo = false;
        decimal paidAmount = 0;
        /// <summary>
        /// Both this and paidAmount are set to the adjusted amount in the constructor, so they
        /// start equal.
        /// </summary>
        decimal oldAmount = 0;
        private bool isReadonly = false;
        string strValue = "0";
        string strText = "";

        public bool IsDepositMode { set { isDepositMode = value; } }
        public bool CanPromo { set { canPromo = value; } }
        /// <summary>
        /// Amount flow: with slblAmount "100" and createVipFee 20, the text becomes "120". That
        /// value is passed through the channel carry mode, then through getcarryamount. The final
        /// value is displayed and stored.
        /// </summary>
        public PosCheck(string slblAmount, string CustomerID, string LanguageID, decimal discountAmount, bool isReturnTolin, string vip, GlobalDorvitec global,
            SaleInfo saleInfo, decimal createVipFee)
        {
            InitializeComponent();

            this.sale = saleInfo;

            this.global = global;
            web = new WebServiceDorvitecGeneric();
            // Must be set before the next line, which adds it to the amount due.
            this.createvipfee = createVipFee;
            slblAmount = (GenericObject.ConvertToDecimal(slblAmount) + this.createvipfee).ToString();

            isReturnTot = isReturnTolin;
            // True when the trimmed code is non-empty; passing null throws, because Trim is called
            // on it.
            this.vip = vip.Trim() != "";
            this.vipCode = vip;
            ToCustomerID = CustomerID;
            // The same language value is also copied into LangID further down.
            Language = LanguageID;
            // Order matters: channel carry mode is applied first, and getcarryamount works on its
            // result.
            slblAmount = GetPosSaleAmountCarryModeByChannelOptions(GenericObject.ConvertToDecimal(slblAmount)).ToString();
            slblAmount = getcarryamount(GenericObject.ConvertToDecimal(slblAmount)).ToString();      //根据盈亏状态改变金额
            //显示金额
            ugPaid.Text = slblAmount;
            ugTotal.Text = slblAmount;
            // A fresh dialog starts with paid equal to total, so no change is due.
            ugChange.Text = "0";

            // Read back from the edit box rather than the local string, so it holds whatever the
            // text parses to.
            paidAmount = GenericObject.ConvertToDecimal(ugPaid.Text);
            oldAmount = paidAmount;

            //显示折扣
            lblDiscountAmount.Text = discountAmount.ToString();

            LangID = LanguageID;

            // 设置焦点
            btnCurrency.Focus();

            FillPaymentData((paidAmount.ToString()));

            // 设置付款方式按钮表格选择时定位到第一行
            dgvList.Select();
            // Focuses the first payment row and the column keyed "掌柜", so keyboard input lands in
            // the grid straight away.
            gridView1.FocusedRowHandle = 0;
            gridView1.FocusedColumn = gridView1.Columns["掌柜"];
            // A zero or negative total, such as a return, hides the discount labels.
            if (GenericObject.ConvertToDecimal(slblAmount) <= 0)
            {
                lblDiscountAmount.Visible = false;
                lbDiscAmt.Visible = false;
            }

            if (saleInfo != null)
            {
                // The integral label and value appear only when the sale carries a positive
                // exchange integral.
                if (saleInfo.PromoExchangeIntegral > 0)
                {
                    label11.Visible = true;
                    ugIntegral.Visible = true;
                    ugIntegral.Text = GenericObject.ConvertToString(saleInfo.PromoExchangeIntegral);
                }
            }
        }
        #endregion

        #region FormPosCheck_Load(object sender, EventArgs e)
        private DataTable promoList = null;
        /// <summary>
        /// Assigned only by the parameterised constructor; zero otherwise.
        /// </summary>
        private decimal createvipfee = 0;
        public DataTable PromoList { set { promoList = value; } }
        #endregion

        /// <summary>
        /// 备注
        /// </summary>
        private string remarks = "";
        public string Remark { get { return remarks; } }
        #region PaySubmint(bool issubmit)
        /// <summary>
        /// 是否重新计算促销
        /// </summary>
        private bool hasRecal = false;
        /// <summary>
        /// Read-only outside; it stays false unless code elsewhere in the class sets it.
        /// </summary>
        public bool HasRecal
        {
            get { return hasRecal; }
        }
        /// <summary>
        /// 登记是否更改了金额
        /// </summary>
        private bool changeAmount = false;
        public bool ChangeAmount
        {
            get { return changeAmount; }
        }
        #endregion

        #region FormPosCheck_KeyDown(object sender, KeyEventArgs e)
        private string payPromoID = "";
        public string PayPromoID { get { return payPromoID; } }
        /// <summary>
        /// Exposes paidAmount, which the constructor initialises to the adjusted total.
        /// </summary>
        public decimal PayAmount { get { return paidAmount; } }
        #endregion

        public DataTable dataTableVipPayment { get { return vipPayModeData; } }
        public DataTable dataTableReturnTokin { get { return dtBackTokin; } }
        decimal integralExchangeAmount = 0;
        public decimal IntegralExchangeAmount { get { return integralExchangeAmount; } }
        decimal IntegralExchangeAmount_cardpay = 0;
        decimal valueCardJinterglRate = 0;
        /// <summary>
        /// Returns the card-payment exchange amount, not integralExchangeAmount; IntegralRate
        /// returns the value-card rate.
        /// </summary>
        public decimal IntegralExchange { get { return IntegralExchangeAmount_cardpay; } }
        public decimal IntegralRate { get { return valueCardJinterglRate; } }

        private bool cannotExchange = false;
        private string cannotResonExchange = "";
        /// <summary>
        /// 是否允许换购商品
        /// </summary>
        public bool CannotExchange { set { cannotExchange = value; } }
        public string CannotExchangeReson { set { cannotResonExchange = value; } }

        private bool cannotUseValueCard = false;

        public bool CannotUseValueCard { set { cannotUseValueCard = value; } }
        /// <summary>
        /// A positive value is written into the label. Zero or less hides both labels without
        /// updating the text. Nothing here makes them visible again, so a later positive value
        /// stays hidden.
        /// </summary>
        public decimal ReturnTokinAmount
        {
            set
            {
                if (value > 0)
                {
                    lblReturnTokinAmount.Text = value.ToString();
                }
                else
                {
                    lblReturnTokinAmount.Visible = false;
                    lbRtnTknAmt.Visible = false;
                }
            }
        }

        DataTable dsDV = new DataTable();
        /// <summary>
        /// Callers may replace this table wholesale, while DataTableBankCard only returns dsD.
        /// </summary>
        public DataTable dataTableDepossitCard { get { return dsDV; } set { dsDV = value; } }
        DataTable dsD = new DataTable();
        public bool Readonly
        {
            set
            {
                // Write-only; nothing here reads it back.
                isReadonly = value;
            }
        }
        public DataTable DataTableBankCard { get { return dsD; } }

        bool modifyReturnPrice = false;
        public bool CanModifyReturnPrice { set { modifyReturnPrice = value; } }
        bool isAddValue = false;
        public bool IsAddValueRestoreDpPrice { get { return isAddValue; } }
        DataTable dtBank = null;
        private TabaoBarcodeWaitForm waitForm = null;

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private PanelDorvitec panel1;
        private ButtonDorvitec btnSubmit;
        private ButtonDorvitec btnCurrency;
        private ButtonDorvitec btnCancel;
        private PanelDorvitec panel2;
        private DataGridViewDorvitec dgvList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private PanelDorvitec panel3;
        private LabelDorvitec label1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private ButtonDorvitec buttonDorvitec1;
        private ButtonDorvitec buttonDorvitec2;
        private DataGridViewDorvitec dataGridViewDorvitec1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private LabelDorvitec label2;
        private ButtonDorvitec buttonDorvitec3;
        private TextBoxDorvitec textBoxDorvitec1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private LabelDorvitec lblDiscountAmount;
        private LabelDorvitec lbDiscAmt;
        private ButtonDorvitec buttonDorvitec4;
        private ButtonDorvitec buttonDorvitec5;
        private LabelDorvitec lblReturnTokinAmount;
        private LabelDorvitec lbRtnTknAmt;
        private LabelDorvitec label3;
        private LabelDorvitec label4;
        private LabelDorvitec ugIntegral;
        private LabelDorvitec label11;
        private LabelDorvitec ugTotal;
        private LabelDorvitec label5;
        private LabelDorvitec ugChange;
        private LabelDorvitec label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TextEdit ugPaid;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        #endregion
    }
}
