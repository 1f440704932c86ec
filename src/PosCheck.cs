using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DorvitecCommon;
using Torvoza.Core;
using Torvoza.Core.Core;
using Torvoza.Core.Core.Print;
using Torvoza.Core.Core.Security;
using Torvoza.Fgs.Agent;
using Torvoza.General.Agent;
using Torvoza.General.Agent.Models;
using Torvoza.General.Agent.Models.Contract;
using Torvoza.WeiXin.Agent;
using Torvoza.WeiXin.Agent.WeiXinEnum;
using Dorvitec.Generic;
using Dorvitec.Localize;
using Dorvitec.Report.Generic.GenericDefine;
using Dorvitec.Window;
using Torvoza.Component.HqStruct;
using Torvoza.Component;
using Torvoza.Fgs.Agent.HttpConnections;
using Newtonsoft.Json;
using Torvoza.General.Agent.Components;
using Torvoza.AM.Agent;
using DevExpress.XtraEditors;
using Torvoza.Eip.CheckVipAmount;
using Dorvitec.Controller.Window;
using Dorvitec.BasicOperation;
using System.IO;
using Torvoza.SuperDog.Common;
using System.Linq;
using Torvoza.InnoApi.Pay;
using DorvitecDefine;
using Torvoza.ValueCard;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using Dorvitec.PosOne.Sale.Control;
using Torvoza.Pos.InnoAppPay;
using DorvitecZip;
using System.Collections;
using Dorvitec.GenericControl;
using Dorvitec.DynSql;
using Torvoza.General.Agent.Model;
using Torvoza.General.Agent.Component;
using Torvoza.Eip.Interfaces;
using Torvoza.Com.Agent.Model;
using Dorvitec.Print;
using Torvoza.Com.Agent.Components;
using Torvoza.Core.Core.BarCode;
using Torvoza.Component.Business;
using Torvoza.Taobao.Agent;
using Torvoza.Controls.BarCode;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Torvoza.PosBusiness;
using Torvoza.Controls;
using Dorvitec.Print.Common.Model;
using Torvoza.General.Agent.Models.ConsigneeUploadInfo;
using Torvoza.General.Agent.Models.BillExpress;
using Torvoza.PosOne.Exchange;
using Dorvitec.Print.Models;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 收银对话框
    /// </summary>
    public partial class PosCheck : Dorvitec.Windows.FormDialogDorvitec
    {
        #region 变量
        /// <summary>
        /// 业务类
        /// </summary>
        SaleBLL saleBLL = new SaleBLL();
        POSBLL posbll = new POSBLL();
        /// <summary>
        /// 折扣券单号
        /// </summary>
        private string discountTicketID = "";
        /// <summary>
        /// 不显示在线支付按钮
        /// </summary>
        private bool hideWebPayment = false;
        /// <summary>
        /// 积分兑换默认的积分对应的金额
        /// </summary>
        private decimal integralExchangeAmount = 0;
        /// <summary>
        /// 不可以使用积分的原因
        /// </summary>
        private string cannotExchangeReson = "不能使用积分";
        /// <summary>
        /// 积分兑换默认的积分数量
        /// </summary>
        private decimal integralExchange = 0;
        /// <summary>
        /// 积分兑换默认的积分金额比例
        /// </summary>
        private decimal integralRate = 0;
        /// <summary>
        /// 原始金额
        /// </summary>
        private decimal totalAmountOriginal = 0;
        /// <summary>
        /// 可改变金额数据
        /// </summary>
        private DataTable dataTableChangeAmount;
        /// <summary>
        /// 抵用券列表
        /// </summary>
        private DataTable dataTableVoucher;
        /// <summary>
        /// 支付方式
        /// </summary>
        private DataTable dataTablePayment;
        /// <summary>
        /// 用于IC卡支付
        /// </summary>
        private DataTable dataTableBill;
        /// <summary>
        /// 储值卡存储过程
        /// </summary>
        private DataTable dataTableDpp;
        /// <summary>
        /// 会员积分卡
        /// </summary>
        private DataTable dataTableVip;
        /// <summary>
        /// 银行卡
        /// </summary>
        private DataTable dataTableBank;
        /// <summary>
        /// 优惠卷
        /// </summary>
        private DataTable dataTablePromtcpn;
        /// <summary>
        /// 积分费用
        /// </summary>
        private DataTable dataTableVipMe;
        /// <summary>
        /// 账款
        /// </summary>
        private DataTable dataTableBankCard;
        /// <summary>
        /// 折扣券
        /// </summary>
        private DataTable dataTableDiscount;
        private AlipayAcquireCreateandpayResponse response;
        private AlipayAcquireCreateandpayRequest request;
        private AlipayAcquireRefundResponse responseReturn;
        private AlipayAcquireRefundRequest requestReturn;
        private bool isMarketVip;
        private DataTable promoList;
        private bool isDepositMode;
        private bool canPromo;
        private bool cannotExchange;
        private bool cannotUseValueCard;
        private bool cannotUseTokenCoil;

        public event EventHandler<ObjectEventArgs> RecalPrice;
        public event EventHandler<ObjectEventArgs> CalDetailIntegral;

        /// <summary>
        /// 折扣券单号
        /// </summary>
        public string DiscountTicketID
        {
            get { return discountTicketID; }
            set { discountTicketID = value; }
        }
        /// <summary>
        /// 不显示在线支付按钮
        /// </summary>
        public bool HideWebPayment
        {
            get { return hideWebPayment; }
            set { hideWebPayment = value; }
        }
        public Dictionary<string, object> ExtendedProperties { get { return extendedProperties; } }
        public Guid Guid { get { return guid; } }
        /// <summary>
        /// 支付宝小程序支付请求
        /// </summary>
        public AlipayAcquireCreateandpayResponse Response { get { return response; } }
        /// <summary>
        /// 支付宝小程序支付请求
        /// </summary>
        public AlipayAcquireCreateandpayRequest Request { get { return request; } }
        /// <summary>
        /// 退货
        /// </summary>
        public bool DiscountIdentical { get; set; }
        /// <summary>
        /// 折扣额度
        /// </summary>
        public decimal Discount { get; set; }
        private bool hasRecal;
        /// <summary>
        /// 支付宝小程序退款
        /// </summary>
        public AlipayAcquireRefundResponse ResponseReturn { get { return responseReturn; } }
        /// <summary>
        /// 支付宝小程序退款
        /// </summary>
        public AlipayAcquireRefundRequest RequestReturn { get { return requestReturn; } }
        /// <summary>
        /// 退货
        /// </summary>
        private DataTable dtReturnByBill;
        public DataSet DsReturnByBill
        {
            set { dtReturnByBill = value.Tables["WareGoods"]; }
        }
        /// <summary>
        /// 是否是营销会员
        /// </summary>
        public bool IsMarketVip { set { isMarketVip = value; } }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get { return txtRemark.Text; } }

        public DataTable PromoList { set { promoList = value; } }
        #endregion

        #region 属性
        /// <summary>
        /// 是否曾经进入过再计算
        /// </summary>
        public bool HasRecal { get { return hasRecal; } }
        /// <summary>
        /// true:如果核算出实收金额，则自动（收银）设置显示的金额；反之，则关闭
        /// </summary>
        public bool ChangeAmount { get { return MainGlobal.AutoSetTotalAmount; } }
        /// <summary>
        /// 策划活动编号
        /// </summary>
        public string PayPromoID { get; set; }
        /// <summary>
        /// 收银金额
        /// </summary>
        public decimal PayAmount
        {
            get { return 0; }
        }

        /// <summary>
        /// 是否押金模式
        /// </summary>
        public bool IsDepositMode { set { isDepositMode = value; } }

        /// <summary>
        /// 是否可以进行优惠
        /// </summary>
        public bool CanPromo { set { canPromo = value; } }
        public DataTable dataTableVipPayment { get { return dataTableBill; } }

        public DataTable dataTableReturnTokin { get { return dataTableVoucher; } }
        /// <summary>
        /// 可以是积分兑换成的金额
        /// </summary>
        public decimal IntegralExchangeAmount
        {
            get
            {
                return integralExchangeAmount;
            }
        }
        /// <summary>
        /// 可以兑换的积分 
        /// </summary>
        public decimal IntegralExchange
        {
            get { return integralExchange; }
        }
        /// <summary>
        /// 积分金额比例
        /// </summary>
        public decimal IntegralRate
        {
            get
            {
                return integralRate;
            }
        }

        /// <summary>
        /// 是否不可以使用积分
        /// </summary>
        public bool CannotExchange { set { cannotExchange = value; } }
        /// <summary>
        /// 不可以使用积分的原因
        /// </summary>
        public string CannotExchangeReson
        {
            set { this.cannotExchangeReson = value; }
        }
        /// <summary>
        /// 不使用储值卡
        /// </summary>
        public bool CannotUseValueCard { set { cannotUseValueCard = value; } }
        /// <summary>
        /// 不使用代币券
        /// </summary>
        public bool CannotUseTokenCoil { set { cannotUseTokenCoil = value; } }
        /// <summary>
        /// 可退货的价格
        /// </summary>
        public decimal ReturnTokinAmount { set { returnTokinAmount = value; } }

        /// <summary>
        /// 用以押金转销售的储值卡交易
        /// </summary>
        public DataTable dataTableDepossitCard
        {
            get { return dataTableDpp; }
            set { dataTableDpp = value; }
        }
        /// <summary>
        /// 付款列表只读
        /// </summary>
        public bool Readonly { set { gv.OptionsBehavior.ReadOnly = value; } }

        /// <summary>
        /// 银行卡数据
        /// </summary>
        public DataTable DataTableBankCard
        {
            get
            {
                return dataTableBankCard;
            }
        }

        /// <summary>
        /// 可以在付款界面修改RetailPrice
        /// </summary>
        public bool CanModifyReturnPrice
        {
            set { gcPayment.Enabled = !value; }
        }
        /// <summary>
        /// 加价回滚零售价
        /// </summary>
        public bool IsAddValueRestoreDpPrice => MainGlobal.IsAddValueRestoreDpPrice;

        /// <summary>
        /// 应收金额
        /// </summary>
        public decimal TotalAmount
        {
            get { return txtTotalAmount.Text.ToSafeDecimal(); }
            set { txtTotalAmount.Text = value.ToString("0.00"); }
        }

        /// <summary>
        /// 原始应收金额
        /// </summary>
        public decimal TotalAmountOriginal
        {
            get { return totalAmountOriginal; }
            set { totalAmountOriginal = value; }
        }

        /// <summary>
        /// 金额小数位数
        /// </summary>
        public int DecimalDigits
        {
            get { return decimalDigits; }
            set { decimalDigits = value; }
        }

        #endregion

        #region 构造函数
        static PosCheck()
        {
            AllowSaveTemp = true;
        }

        public PosCheck()
        {
            Language.Handler(this);
            InitializeComponent();
            LoadData();
        }

        public PosCheck(string slblAmount, string CustomerID, string LanguageID, decimal discountAmount, bool isReturnTolin, string vip, GlobalDorvitec global, SaleInfo saleInfo, decimal createVipFee)
        {
            Language.Handler(this);
            InitializeComponent();
            this.lciBillPayCount.Visibility = this.lciDeposit.Visibility = this.lciUserDefine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.discountAmount = discountAmount;
            this.vip = vip;
            LoadData(saleInfo);
            if (MainGlobal.PrintSetting)
                rePrint = BillPrinting.Instance.BillInformation(posbll.GetBillType());
            //水单管理处理
            if (WaterBill.Instance.UseWaterBill)
            {
                dInfo = new Dorvitec.Windows.DialogInfomation(Language.StringByTableName("FormComplexQuery"), "WaterBill");
                dInfo.GetControlSetting(this.rePrint as Control);
                barCode1.Visible = false;
                tlpBarCode.Visible = false;
            }
            txtIntegral.Visible = vip != "";
            this.lblIntegral.Enabled = vip != "";
            this.txtIntegralBalance.Visible = vip != "";
            this.gcIntegral.Visible = vip != "";
            this.gridViewPromotion.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            if (isReturnTolin)
            {
                this.txtIntegral.Enabled = false;
                this.txtIntegral.Properties.ReadOnly = true;
                this.txtIntegralBalance.Enabled = false;
                this.txtIntegralBalance.Properties.ReadOnly = true;
            }
            else
            {
                if (MainGlobal.SystemOption.Check(EipOptionKey.PosIntegralBalance))
                {
                    this.txtIntegralBalance.Enabled = true;
                    this.txtIntegralBalance.Properties.ReadOnly = false;
                }
            }
            if (vip == "")
            {
                this.txtIntegral.Enabled = false;
                this.txtIntegral.Properties.ReadOnly = true;
                this.txtIntegralBalance.Enabled = false;
                this.txtIntegralBalance.Properties.ReadOnly = true;
            }
            this.DialogResult = DialogResult.No;

            //代币券退货
            if (dtReturnByBill != null && dtReturnByBill.Rows.Count > 0)
            {
                for (int t = 0; t < dtReturnByBill.Rows.Count; t++)
                {
                    if (dtReturnByBill.Rows[t]["WareCode"].ToString() == POSBLL.GetCreateVipWareID())
                    {
                        //不可退货的会员及会员费用
                        createVipFee += decimal.Parse(dtReturnByBill.Rows[t]["WarePrice"].ToString());
                        dtReturnByBill.Rows.RemoveAt(t);
                        t--;
                    }
                }
                dtReturnByBill.DefaultView.RowFilter = "WareMode = '0'";
                foreach (DataRowView drv in dtReturnByBill.DefaultView)
                {
                    drv["ReturnCount"] = 1;
                    drv["CauseCode"] = (int)RefundReasonType.TokinCoilReturn;
                }
            }
            this.createVipFee = createVipFee;
            DataTable dt = saleBLL.SetDataByBill(vip, saleDate_begin, saleDate_end);
            this.createVipFee += decimal.Parse(dt.Rows.Count > 0 ? dt.Rows[0]["POSIntegral"].ToString() : "0");
            if (dtReturnByBill != null && dtReturnByBill.Rows.Count > 0 && this.createVipFee == 0 && dtReturnByBill.AsEnumerable().Any(r => r["BillNo"].ToSafeString().IsEquals(Sale.ExchangeBillID)))
            {
                this.createVipFee = dtReturnByBill.AsEnumerable().FirstOrDefault(r => r["BillNo"].ToSafeString().IsEquals(Sale.ExchangeBillID))["POSIntegral"].ToSafeDecimal();
            }
        }

        public PosCheck(string slblAmount, string CustomerID, string LanguageID, decimal discountAmount, bool isReturnTolin, string vip, GlobalDorvitec global, SaleInfo saleInfo, string ShopID)
        {
            Language.Handler(this);
            InitializeComponent();
            this.lciBillPayCount.Visibility = this.lciDeposit.Visibility = this.lciUserDefine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.discountAmount = discountAmount;
            this.vip = vip;
            LoadData(saleInfo);
            if (MainGlobal.PrintSetting)
                rePrint = BillPrinting.Instance.BillInformation(posbll.GetBillType());

            //水单管理处理
            if (WaterBill.Instance.UseWaterBill)
            {
                dInfo = new Dorvitec.Windows.DialogInfomation(Language.StringByTableName("FormComplexQuery"), "WaterBill");
                dInfo.GetControlSetting(this.rePrint as Control);
                barCode1.Visible = false;
                tlpBarCode.Visible = false;
            }
            txtIntegral.Visible = vip != "";
            this.lblIntegral.Enabled = vip != "";
            this.txtIntegralBalance.Visible = vip != "";
            this.gcIntegral.Visible = vip != "";
            this.gridViewPromotion.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            gridViewDiscount.OptionsBehavior.ReadOnly = true;
            if (isReturnTolin)
            {
                this.txtIntegral.Enabled = false;
                this.txtIntegral.Properties.ReadOnly = true;
                this.txtIntegralBalance.Enabled = false;
                this.txtIntegralBalance.Properties.ReadOnly = true;
            }
            else
            {
                if (MainGlobal.SystemOption.Check(EipOptionKey.PosIntegralBalance))
                {
                    this.txtIntegralBalance.Enabled = true;
                    this.txtIntegralBalance.Properties.ReadOnly = false;
                }
            }
            if (vip == "")
            {
                this.txtIntegral.Enabled = false;
                this.txtIntegral.Properties.ReadOnly = true;
                this.txtIntegralBalance.Enabled = false;
                this.txtIntegralBalance.Properties.ReadOnly = true;
            }
            this.DialogResult = DialogResult.No;

            if (dtReturnByBill != null && dtReturnByBill.Rows.Count > 0)
            {
                for (int t = 0; t < dtReturnByBill.Rows.Count; t++)
                {
                    if (dtReturnByBill.Rows[t]["WareCode"].ToString() == POSBLL.GetCreateVipWareID())
                    {
                        //不可退货的会员及会员费用
                        createVipFee += decimal.Parse(dtReturnByBill.Rows[t]["WarePrice"].ToString());
                        dtReturnByBill.Rows.RemoveAt(t);
                        t--;
                    }
                }
                dtReturnByBill.DefaultView.RowFilter = "WareMode = '0'";
                foreach (DataRowView drv in dtReturnByBill.DefaultView)
                {
                    drv["ReturnCount"] = 1;
                    drv["CauseCode"] = FormSaleEx.LocalGeneralLocate.RefundReason.Find(drv["WareCode"].ToSafeString());
                }
            }
            if (MainGlobal.SystemOption.Check(EipOptionKey.PosIncreaseSalesOpportunities))
                this.createVipFee = 0;
            DataTable dt = saleBLL.SetDataByBill(vip, saleDate_begin, saleDate_end);
            if (!MainGlobal.SystemOption.Check(EipOptionKey.PosIncreaseSalesOpportunities))
                this.createVipFee += decimal.Parse(dt.Rows.Count > 0 ? dt.Rows[0]["POSIntegral"].ToString() : "0");
            if (dtReturnByBill != null && dtReturnByBill.Rows.Count > 0 && this.createVipFee == 0 && dtReturnByBill.AsEnumerable().Any(r => r["BillNo"].ToSafeString().IsEquals(Sale.ExchangeBillID)))
            {
                this.createVipFee = dtReturnByBill.AsEnumerable().FirstOrDefault(r => r["BillNo"].ToSafeString().IsEquals(Sale.ExchangeBillID))["POSIntegral"].ToSafeDecimal();
            }
        }
        #endregion

        /// <summary>
        /// 判断是否都是可以收银的卡
        /// </summary>
        /// <param name="IsTokenCoil"></param>
        /// <returns></returns>
        public bool IsDeposit(bool IsTokenCoil)
        {
            DataRow[] dr;
            if (dataTableBill != null && dataTableBill.Rows.Count > 0)
            {
                dr = dataTableBill.Select(EnumBillPayment.PaymentShortName + "='" + dataTableBill.Rows[0][EnumBillPayment.PaymentShortName].ToString() + "'");
                foreach (DataRow d in dr)
                {
                    if (IsTokenCoil)
                    {
                        if (!(d[EnumBillPayment.Payment].ToString() == EnumPaymentKind.TokenCoil))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (d[EnumBillPayment.Payment].ToString() != EnumPaymentKind.Deposit &&
                            d[EnumBillPayment.Payment].ToString() != EnumPayment.ValueCard)
                        {
                            return false;
                        }
                    }
                }
            }
            dr = null;
            return true;
        }
        private void gv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Tab && e.KeyCode != Keys.Enter || gv.FocusedColumn.FieldName != "Amount")
                return;
            int rowindex = gv.FocusedRowHandle;
            DataRow dr = gv.GetFocusedDataRow();
            if (dr != null && dr["Type"].ToString().Trim().Equals("") && dataTableChangeAmount != null && dataTableChangeAmount.Rows.Count > 0)
            {
                if (rowindex + 1 == gv.RowCount - 1)
                {
                    txtCash.Focus();
                    return;
                }
                else if (rowindex + 1 > gv.RowCount - 1)
                {
                    e.Handled = false;
                    return;
                }

                if (e.KeyCode == Keys.Enter)
                {
                    dr["Amount"] = dr["PayAmount"].ToString();
                }
            }
        }

        private void gv_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "Payment" && e.CellValue != null)
            {
                if (e.CellValue.Equals(EnumPaymentKind.Deposit) || e.CellValue.Equals(EnumPaymentKind.Voucher) ||
                    e.CellValue.Equals(EnumPaymentKind.TokenCoil) || e.CellValue.Equals(EnumPaymentKind.ValueCard))
                    e.Appearance.BackColor = Color.LightGreen;
                else if (e.CellValue.Equals(EnumPaymentKind.Card) || e.CellValue.Equals(EnumPayment.BankCard) ||
                         e.CellValue.Equals(EnumPayment.OtherPayment))
                    e.Appearance.BackColor = Color.LightCyan;
                else
                    e.Appearance.BackColor = Color.White;
            }
        }

        private void gv_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }

        /// <summary>
        /// 获取下一个可进行调整金额用的行
        /// </summary>
        /// <param name="currentIndex"></param>
        /// <returns></returns>
        public int GetNearRowCanChange(int currentIndex)
        {
            int nindex = 0;
            if (dataTablePayment == null)
            {
                return 0;
            }
            for (int i = currentIndex + 1; i <= gv.RowCount; i++)
            {
                if (i == gv.RowCount)
                {
                    i = 0;
                }
                if (i == currentIndex)
                {
                    break;
                }
                DataRow dr = gv.GetDataRow(i);

                if (dr["Payment"] == DBNull.Value || ((gv.RowCount - 1) == i))
                {
                    nindex = i;
                    break;
                }
            }
            return nindex;
        }

        /// <summary>
        /// 获取调整金额用的行
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public decimal GetChangeAmount(int index)
        {
            decimal changeamount = decimal.Parse(txtCash.Text);
            for (int i = 0; i <= dataTablePayment.Rows.Count; i++)
            {
                if (!((gv.RowCount - 1) == i))
                {
                    if (i != index && dataTablePayment.Rows[i] != null)
                    {
                        DataRow dr = gv.GetDataRow(i);

                        if (dr["Payment"] != DBNull.Value)
                        {
                            changeamount += dataTablePayment.Rows[i]["Amount"].ToString().ToSafeDecimal();
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            decimal enddecimal = changeamount - decimal.Parse(txtTotalAmount.Text);
            if (enddecimal < 0)
            {
                enddecimal = 0;
            }
            return Math.Round(enddecimal,decimalDigits);
        }

        public DataTable Tokdt { get; set; }

        #region 获取可改变值的行
        /// <summary>
        /// 获取可以做金额调整的行,过滤掉不能调整的行
        /// </summary>
        /// <returns></returns>
        private bool GetChangeAmountRow()
        {
            DataTable dataRow = dataTablePayment.Clone();

            decimal AmountNoChange = decimal.Zero;
            Dorvitec.Localize.Language.MessageBoxCaption = "提示信息";
            int i = 0;
            int cashrow = 0;
            foreach (DataRow drChange in dataTablePayment.Rows)
            {
                if (!this.EnumPaymentType(EnumPaymentType.IsManyAmount, drChange["PaymentTypeID"].ToString()))
                {
                    if (!(drChange["Payment"].ToString() == EnumPayment.Cash))
                    {
                        AmountNoChange += Math.Abs(decimal.Parse(drChange["Amount"].ToString()));
                    }
                    i = i + 1;
                }
                if (MainGlobal.SystemOption.Check(EipOptionKey.WindowsPosChangeSittle))
                {
                    if (!this.EnumPaymentType(EnumPaymentType.IsManyAmount, drChange["PaymentTypeID"].ToString()))
                    {
                        decimal amount = Math.Abs(decimal.Parse(drChange["Amount"].ToString()));
                        DataRow[] drows = null;
                        if (dataTableBill != null)
                        {
                            drows = dataTableBill.Select(string.Format("{0}='{1}' and {2} <> '{3}'", EnumBillPayment.PaymentShortName,
                        drChange["PaymentShortName"], EnumBillPayment.Payment, EnumPaymentKind.Cash));
                            foreach (DataRow dr in drows)
                            {
                                amount -= Math.Abs(decimal.Parse(dr["Amount"].ToSafeString()));
                            }
                        }
                        if (amount >= 0)
                        {
                            DataRow[] drs = dataTablePayment.Select("PaymentShortName = '" + drChange["PaymentShortName"].ToString() +
                                "' and PaymentTypeID <> '" + drChange["PaymentTypeID"].ToString() + "' and Payment='" + EnumPayment.ChangeCoin + "'");
                            if (drs.Length == 0)
                            {
                                DataRow newdr1 = drChange.Table.NewRow();
                                newdr1.ItemArray = drChange.ItemArray;
                                newdr1["PaymentID"] = EnumPayment.ChangeCoin;
                                newdr1["Amount"] = "-0";
                                dataTablePayment.PostChanged();
                                DataRow newdr = dataRow.NewRow();
                                newdr.ItemArray = drChange.ItemArray;
                                dataRow.Rows.Add(newdr);
                                cashrow = i - 1;
                            }
                            else
                            {
                                DataRow[] drss = dataTablePayment.Select("Payment='" + EnumPayment.Cash + "'");
                                if (drss.Length > 0)
                                {
                                    int j = decimal.Compare(decimal.Parse(drChange["Amount"].ToString()), decimal.Parse(drs[0]["Amount"].ToString().Replace("-", "")));
                                    int z = decimal.Compare(decimal.Parse(drss[0]["PayAmount"].ToString()), decimal.Parse(drChange["Amount"].ToString()));
                                    int y = decimal.Compare(decimal.Parse(drChange["Amount"].ToString()), decimal.Parse(drss[0]["Amount"].ToString()));
                                    if (j >= 0 && z > 0)
                                    {
                                        drss[0]["Amount"] = (decimal.Parse(drss[0]["PayAmount"].ToString()) - (decimal.Parse(drChange["Amount"].ToString()) + amount)).ToString("0.00");
                                        drChange["Amount"] = (decimal.Parse(drChange["PayAmount"].ToString()) + amount).ToString("0.00");
                                    }
                                    else if (y > 0)
                                    {
                                        drChange["Amount"] = (decimal.Parse(drss[0]["PayAmount"].ToString()) - decimal.Parse(drChange["Amount"].ToString())).ToString("0.00");
                                        drChange["Amount"] = (decimal.Parse(drChange["PayAmount"].ToString()) + amount).ToString("0.00");
                                        drss[0]["Amount"] = "0.00";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            bool blnresult = false;
            i = 0;
            foreach (DataRow drChange in dataTablePayment.Rows)
            {
                if (!this.EnumPaymentType(EnumPaymentType.IsManyAmount, drChange["PaymentTypeID"].ToString()))
                {
                    DataRow dr = dataRow.NewRow();
                    dr.ItemArray = drChange.ItemArray;
                    if (dr["Amount"].ToString().ToSafeDecimal() < 0)
                    {
                        dr["Amount"] = "0";
                    }
                    dataRow.Rows.Add(dr);
                    if (!blnresult)
                    {
                        foreach (DataRow dr1 in dataTableBill.Rows)
                        {
                            if (!(dr1["Payment"].ToString() == EnumPayment.Cash || dr1["Payment"].ToString() == EnumPayment.ChangeCoin || drChange["PaymentShortName"].ToString() == EnumPayment.ChangeCoin))
                            {
                                if (dr1["PaymentShortName"].ToString() == drChange["PaymentShortName"].ToString() && drChange["PaymentTypeID"].ToString() == dr1["PaymentTypeID"].ToString())
                                {
                                    AmountNoChange += Math.Abs(Math.Abs(decimal.Parse(dr1["Amount"].ToString())));
                                    break;
                                }
                            }
                        }
                    }
                    i = i + 1;
                }
            }
            if (!blnresult && (AmountNoChange < 0 || dataTableDiscount.Rows.Count > 0 || dataTableRow(dataTablePayment, EnumPayment.Cash, "Payment", i, 0, "Amount").Rows.Count < 1 || dataTableRow(dataTablePayment, EnumPayment.Cash, "Payment", i, 1, "Amount").Rows.Count < 1))
            {
                foreach (DataRow drChange in dataTableChangeAmount.Rows)
                {
                    DataRow dr = dataTableChangeAmount.NewRow();
                    dr.ItemArray = drChange.ItemArray;
                    DataTable dt = dataTableBill.Copy();
                    decimal changeAmount = drChange["Amount"].ToString().ToSafeDecimal();
                    foreach (DataRow drBill in dataTableBill.Rows)
                    {
                        if (drChange["PaymentShortName"].ToString().Equals(drBill["PaymentShortName"].ToString()))
                        {
                            if (drBill["Payment"].ToString().ToUpper().Equals(EnumPayment.Cash.ToUpper()))
                                changeAmount -= (dt.Select("PaymentShortName<>'" + drBill["PaymentShortName"].ToString() + "'").Length > 0 ? drBill["Amount"].ToString().ToSafeDecimal() : 0);
                            else
                                changeAmount -= drBill["Amount"].ToString().ToSafeDecimal();
                        }
                    }
                    dr["Amount"] = changeAmount >= 0 ? changeAmount : 0;
                    dataRow.Rows.Add(dr);
                    break;
                }
            }
            dataTablePayment = dataRow;
            return true;
        }
        #endregion

        private DataTable dataTableRow(DataTable dt, string str, string strName, int numberWhere, int pw, string names)
        {
            DataTable newtable = dataTablePayment.Clone();
            ArrayList array1 = new ArrayList();
            if (pw == 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        if (dt.Rows[i][strName].ToString() == str && i < numberWhere)
                        {
                            array1.Add(i);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        if (dt.Rows[i][strName].ToString() != str && i < numberWhere)
                        {
                            array1.Add(i);
                        }
                    }
                }
            }
            var variable = array1.ToArray();
            DataRow newdr = newtable.NewRow();
            foreach (object obj in variable)
            {
                int number = int.Parse(obj.ToString());
                newdr.ItemArray = dt.Rows[number].ItemArray;
                if (decimal.Parse(newdr[names].ToString()) > 0)
                {
                    newtable.Rows.Add(newdr);
                    newdr = newtable.NewRow();
                }
            }

            return newtable;
        }
        #region 计算OriginalAmount

        private void txtCash_EditValueChanged(object sender, EventArgs e)
        {
            this.DisplayAmount();
        }

        #endregion

        #region 方法
        /// <summary>
        /// 刷新付款金额显示
        /// </summary>
        public void DisplayAmount()
        {
            BillPayCountChanged();
        }

        decimal changePW = 0;
        bool CHANGEIN = false;
        private void gv_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (CHANGEIN)
            {
                return;
            }
            CHANGEIN = true;

            Dorvitec.Localize.Language.MessageBoxCaption = "提示信息";

            decimal amount = 0;

            if (decimal.Parse(txtTotalAmount.Text.Trim()) < 0)
            {
                amount = decimal.Parse(txtTotalAmount.Text.Trim());
            }
            int rowindex = gv.FocusedRowHandle;

            DataRow drCurrent = gv.GetDataRow(rowindex);
            string payment = drCurrent["Payment"].ToString();
            if ((drCurrent["Type"].ToString().Trim()) == "")
            {
                decimal singleAmount = decimal.Parse(slbl.Text.Trim()) - decimal.Parse(txtPromo.Text.Trim()) - decimal.Parse(txtDiscount.Text.Trim()); // 单张金额
                decimal sumAmount = decimal.Parse(txtTotalAmount.Text.Trim());
                if (!MainGlobal.SystemOption.Check(EipOptionKey.SalModifyColorExchange))
                {
                    if (!MainGlobal.IsFreeIntegralDeduction && MainGlobal.BillPayWayPriority != 2)
                        sumAmount -= txtBillIntegralExchange.Text.ToSafeDecimal();
                }
                if (decimal.Parse((singleAmount + sumAmount).ToString("0.00")) <= 0)
                {
                    XtraMessageBox.Show(Language.StringByTableName("System", "IntegralIsNotOverOne"), Language.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (txtPayAmount.Text.ToSafeDecimal() > 0)
                    {
                        drCurrent["Amount"] = "0.00";
                        txtTotalAmount.Text = Math.Round(txtPayAmount.Text.ToSafeDecimal(), decimalDigits).ToString("0.00");
                        BillPayCountChanged();
                    }
                    CHANGEIN = false;
                    return;
                }

                CustomAmount(drCurrent, Math.Abs(decimal.Parse(slbl.Text.Trim()) - decimal.Parse(txtPromo.Text.Trim()) - decimal.Parse(txtDiscount.Text.Trim())));
            }
            else if ((drCurrent["Type"].ToString().Trim()) == EnumPosPaymentTypeID.Voucher)
            {
            }
            else if ((drCurrent["Type"].ToString().Trim()) == EnumPosPaymentTypeID.DepositCard && drDepositCard != null)
            {
                SetDepositCardAmount(drCurrent);
            }
            else if ((drCurrent["Type"].ToString().Trim()) == EnumPayment.BankCard)
            {
                SetBankCardAmount(drCurrent);
            }
            else if ((drCurrent["Type"].ToString().Trim()) == EnumPayment.TokenCoil)
            {
                SetTokinCoilCardAmount(drCurrent);
            }
            else if ((drCurrent["Type"].ToString().Trim()) == EnumPayment.WeiXin)
            {
                GetWeiXinPayResult();
            }
            else if ((drCurrent["Type"].ToString().Trim()) == EnumPayment.Alipay)
            {
                GetAlipayResult();
            }


            if (drCurrent["Payment"] != DBNull.Value)
            {
                if (payment == EnumPayment.Cash)
                {
                    changePW = 0;
                    if (txtCash.Text.Trim() == "")
                    {
                        txtCash.Text = "0";
                    }
                    changePW = decimal.Parse((drCurrent["Amount"].ToString()));
                    changeCuiWePW = (decimal.Parse(txtTotalAmount.Text.ToString()) - changePW) > 0 ? (decimal.Parse(txtTotalAmount.Text.ToString()) - changePW) : 0;
                    gv.SetRowCellValue(rowindex, "Amount", drCurrent["Amount"].ToString());
                    gv.CloseEditor();
                    if (decimal.Parse((drCurrent["Amount"].ToString())) >= decimal.Parse(drCurrent["PayAmount"].ToString()))
                    {
                        GoNextRow();
                    }
                    amount = GetAmount();
                }
                else
                {
                    if (drCurrent["Amount"].ToString().Equals("0"))
                        drCurrent["Amount"] = "0.00";
                    gv.SetRowCellValue(rowindex, "Amount", drCurrent["Amount"].ToString());
                    gv.CloseEditor();
                    amount = GetAmount();
                }

                if (amount <= decimal.Parse(txtTotalAmount.Text))
                {
                    if (payment == EnumPayment.Cash)
                    {
                        txtCash.Text = (decimal.Parse(txtTotalAmount.Text.Trim()) - amount + decimal.Parse(drCurrent["Amount"].ToString())).ToString("0.00");
                    }
                }
                else
                {
                    if (payment == EnumPayment.Cash)
                    {
                        changePW = 0;
                        changeCuiWePW = (decimal.Parse(txtTotalAmount.Text.ToString()) - (changePW - decimal.Parse(drCurrent["Amount"].ToString()))) > 0 ? (decimal.Parse(txtTotalAmount.Text.ToString()) - (changePW - decimal.Parse(drCurrent["Amount"].ToString()))) : 0;
                        decimal changeAmount = decimal.Parse(txtTotalAmount.Text.Trim()) - amount + decimal.Parse((drCurrent["Amount"].ToString()));
                        if (changeAmount <= 0)
                        {
                            txtCash.Text = "0";
                        }
                        else
                        {
                            txtCash.Text = changeAmount.ToString("0.00");
                        }
                        amount = amount - decimal.Parse((drCurrent["Amount"].ToString()));
                    }
                }
                for (int i = 0; i < dataTablePayment.Rows.Count; i++)
                {
                    if (this.EnumPaymentType(EnumPaymentType.IsOnlyAmount, dataTablePayment.Rows[i]["PaymentTypeID"].ToString()) && dataTablePayment.Rows[i]["Payment"].ToString() != EnumPayment.Cash)
                    {
                        if (dataTablePayment.Rows.Count == gv.RowCount + 1 && gv.RowCount == gv.FocusedRowHandle + 1)
                        {
                            if (decimal.Parse(dataTablePayment.Rows[i]["Amount"].ToString()) != decimal.Parse(dataTablePayment.Rows[i]["PayAmount"].ToString()))
                            {
                                dataTablePayment.Rows[i]["Amount"] = dataTablePayment.Rows[i]["PayAmount"].ToString();
                                payment = dataTablePayment.Rows[i]["Payment"].ToString();
                                break;
                            }
                        }
                        else
                        {
                            if (decimal.Parse(dataTablePayment.Rows[i]["Amount"].ToString()) != decimal.Parse(dataTablePayment.Rows[i]["PayAmount"].ToString()))
                            {
                                if (decimal.Parse(dataTablePayment.Rows[i]["PayAmount"].ToString()) < 0)
                                {
                                    if (decimal.Parse(dataTablePayment.Rows[i]["Amount"].ToString()) <= decimal.Parse(dataTablePayment.Rows[i]["PayAmount"].ToString()))
                                    {
                                        dataTablePayment.Rows[i]["Amount"] = dataTablePayment.Rows[i]["PayAmount"].ToString();
                                        payment = dataTablePayment.Rows[i]["Payment"].ToString();
                                        break;
                                    }
                                }
                                else
                                {
                                    if (decimal.Parse(dataTablePayment.Rows[i]["Amount"].ToString()) >= decimal.Parse(dataTablePayment.Rows[i]["PayAmount"].ToString()))
                                    {
                                        if (amount >= 0)
                                        {
                                            dataTablePayment.Rows[i]["Amount"] = dataTablePayment.Rows[i]["PayAmount"].ToString();
                                            payment = dataTablePayment.Rows[i]["Payment"].ToString();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (changePW == 0 && decimal.Parse((drCurrent["Amount"].ToString())) < decimal.Parse(drCurrent["PayAmount"].ToString()))
                                        {
                                            if (dataTablePayment.Rows[i]["Amount"].ToString() == "")
                                            {
                                                dataTablePayment.Rows[i]["Amount"] = "0.00";
                                            }
                                            if (MainGlobal.IsSingleFindGathering)
                                            {
                                                dataTablePayment.Rows[i]["Amount"] = decimal.Parse(dataTablePayment.Rows[i]["PayAmount"].ToString()).ToString("0.00");
                                            }
                                            else
                                            {
                                                dataTablePayment.Rows[i]["Amount"] = changeCuiWePW;
                                            }
                                            break;
                                        }
                                        else
                                        {
                                            if (changeCuiWePW == 0)
                                            {
                                                dataTablePayment.Rows[i]["Amount"] = decimal.Parse(dataTablePayment.Rows[i]["PayAmount"].ToString()) + amount;
                                                payment = dataTablePayment.Rows[i]["Payment"].ToString();
                                                changePW = 0;
                                                break;
                                            }
                                            else if (decimal.Parse((drCurrent["Amount"].ToString())) < decimal.Parse(drCurrent["PayAmount"].ToString()))
                                            {
                                                changePW = decimal.Parse(txtCash.Text.ToString()) - decimal.Parse((drCurrent["Amount"].ToString()));
                                                changeCuiWePW = changePW;
                                            }
                                            else
                                            {
                                                if (changeCuiWePW != 0)
                                                {
                                                    decimal newamount = changePW == 0 ? amount : changePW;
                                                    decimal editNums = GetPWAmount(newamount, i);
                                                    if (editNums < 0)
                                                    {
                                                        editNums = GetCutNumber(i, Math.Abs(decimal.Parse(amount.ToString())));
                                                        rowindex = GetNearRowCanChange(rowindex);
                                                        gv.FocusedRowHandle = rowindex;
                                                        decimal editNum = decimal.Parse((dataTablePayment.Rows[i]["Amount"].ToString())) + editNums;
                                                        dataTablePayment.Rows[i]["Amount"] = editNum;
                                                        amount = amount - editNum;
                                                        changePW = 0;
                                                        changeCuiWePW = changeCuiWePW + editNum;
                                                        payment = dataTablePayment.Rows[i]["Payment"].ToString();
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        rowindex = GetNearRowCanChange(rowindex);
                                                        gv.FocusedRowHandle = rowindex;
                                                        dataTablePayment.Rows[i]["Amount"] = (decimal.Parse((dataTablePayment.Rows[i]["Amount"].ToString())) + editNums).ToString("0.00");
                                                        amount -= editNums;
                                                        changePW = 0;
                                                        changeCuiWePW = changeCuiWePW + editNums;
                                                        payment = dataTablePayment.Rows[i]["Payment"].ToString();
                                                        break;
                                                    }
                                                }
                                            }
                                            break;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (decimal.Parse(drCurrent["Amount"].ToString()) > decimal.Parse(drCurrent["PayAmount"].ToString()))
                {
                    drCurrent["Amount"] = drCurrent["PayAmount"].ToString();
                }
            }
            GetPayTotal();
            changeCuiWePW = 0;
            changePW = 0;
            for (int i = 0; i < dataTablePayment.Rows.Count; i++)
            {
                if (this.EnumPaymentType(EnumPaymentType.IsOnlyAmount, dataTablePayment.Rows[i]["PaymentTypeID"].ToString()))
                {
                    txtCash.Text = (decimal.Parse(txtTotalAmount.Text.Trim()) - (GetAmount() - decimal.Parse(txtCash.Text.Trim()))).ToString("0.00");
                    break;
                }
            }
            if (decimal.Parse(txtCash.Text) < 0)
            {
                txtCash.Text = "0";
            }
            MainGlobal.AutoSetTotalAmount = false;
            RecalculatePrice();
            CHANGEIN = false;
        }
        #endregion

        #region 退换货-积分
        /// <summary>
        /// 处理退货时改变积分的计算结果
        /// </summary>
        /// <param name="dtDetail"></param>
        public void RecaIntegralWhenBack(DataTable dtDetail)
        {
            int j = 0;
            while (j < dtDetail.Rows.Count)
            {
                if (dtDetail.Rows[j]["ReturnCount"].ToSafeDecimal() < 0)
                    if (dtDetail.Rows[j]["PosIntegral"].ToSafeDecimal() > 0)
                        dtDetail.Rows[j]["PosIntegral"] = -dtDetail.Rows[j]["PosIntegral"].ToSafeDecimal();
                j++;
            }

            if (posreIntegral != Decimal.MaxValue)
            {
                foreach (DataRow row in dtDetail.Rows)
                {
                    if (row["PosIntegral"].ToSafeDecimal() > 0)
                        row["PosIntegral"] = -row["PosIntegral"].ToSafeDecimal();
                    if (row["StorePosIntegral"].ToSafeDecimal() > 0)
                        row["StorePosIntegral"] = -row["StorePosIntegral"].ToSafeDecimal();
                }
            }
        }
        #endregion

        #region 执行再计算

        /// <summary>
        /// 执行再计算
        /// </summary>
        /// <param name="dtDetail">行数据</param>
        public void RecalculatePrice(DataTable dtDetail)
        {
            if (dtDetail.Rows.Count == 1 && dtDetail.Rows[0]["PLUNo"].ToString() == "Total:") return;

            if (OnRecalPrice(vip) > 0)
            {
                //Recal中已把StorePosIntegral、PosIntegral改写成销售后积分
                decimal bFatorAmount = txtOriginalAmount.Text.ToSafeDecimal();

                this.hasRecal = true;
                decimal posInNowRecal = 0;
                //再计算
                foreach (DataRow row in dtDetail.Rows)
                {
                    if (row["PosIntegral"].ToSafeDecimal() > 0)
                        row["PosIntegral"] = (-row["PosIntegral"].ToSafeDecimal());
                    if (row["StorePosIntegral"].ToSafeDecimal() > 0)
                        row["StorePosIntegral"] = (-row["StorePosIntegral"].ToSafeDecimal());
                }
                PosBillProcessBase posbill = new PosBillProcessBase();

                posInNowRecal = posbill.RecalIntegralIfExchangeIntegral(dtDetail, integralRate, isMarketVip, Sale.ExchangeBillID == "" ? false : true);
                if (MainGlobal.MemberIntegralModeType == 2)
                    this.OriginalAmount += posInNowRecal + createVipFee + recal.NewIntegralExchange;
                else if (MainGlobal.MemberIntegralModeType == 1)
                    this.OriginalAmount += recal.NewIntegralExchange;
                else
                    this.OriginalAmount += posInNowRecal + createVipFee;
                this.integralExchange = recal.NewIntegralExchange;
            }
        }

        /// <summary>
        /// 若积分不足，则再计算
        /// </summary>
        /// <param name="dtDetail"></param>
        public void RecalPriceWhenNotEnoughIntegral(DataTable dtDetail, ref decimal difIntegral, ref decimal amount)
        {
            if (dtDetail.Rows.Count == 1 && dtDetail.Rows[0]["PLUNo"].ToString() == "Total:") return;

            decimal __temp = OnRecalPrice(vip);
            difIntegral = integralExchangeAmount - __temp;
            amount = difIntegral;
            //再计算
            OriginalAmount += amount;
            Amount = amount;
        }
        #endregion

        #region 再计算
        /// <summary>
        /// 再计算积分兑换
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public decimal OnRecalPrice(string param)
        {
            integralRate = 0;
            integralExchange = 0;
            integralExchangeAmount = 0;
            decimal __temp;

            this.hasRecal = true;
            string val = posbll.OnRecalPositegral(param);

            {
                this.integralRate = recal.NewIntegralRate;
                this.integralExchange = recal.NewIntegralExchange;
                this.integralExchangeAmount = this.integralExchange * integralRate;
                __temp = recal.NewIntegralExchangeAmount;
                this.txtIntQry.Text = integralExchange.ToString();

                if (this.IntegralExchangeAmount == 0 && vip != "")
                {
                    DataRow[] integralDr = new DataRow[] { };

                    if (dataTable_TermRate != null && dataTable_TermRate.DefaultView != null && dataTable_TermRate.DefaultView.Count > 0)
                        integralDr = dataTable_TermRate.Select("PaymentID='" + EnumPayment.MemberIntegralCard + "'");

                    if (integralDr != null && integralDr.Length > 0)
                    {
                        integralRate = integralDr[0]["ConversionRate"].ToString().ToSafeDecimal();
                    }
                    else
                    {
                        integralRate = 0;
                    }
                }
            }

            return __temp;
        }

        /// <summary>
        /// 再计算：回滚零售价
        /// </summary>
        /// <returns></returns>
        public decimal OnRecalPriceRollback()
        {
            decimal __temp;
            this.hasRecal = true;
            string val = posbll.OnRecalPositegral("WareCode2=''");

            {
                this.integralRate = recal.NewIntegralRate;
                this.integralExchange = recal.NewIntegralExchange;
                this.integralExchangeAmount = this.integralExchange * integralRate;
                __temp = recal.NewIntegralExchangeAmount;
                this.txtIntQry.Text = integralExchange.ToString();

                if (this.IntegralExchangeAmount == 0 && vip != "")
                {
                    DataRow[] integralDr = new DataRow[] { };

                    if (dataTable_TermRate != null && dataTable_TermRate.DefaultView != null && dataTable_TermRate.DefaultView.Count > 0)
                        integralDr = dataTable_TermRate.Select("PaymentID='" + EnumPayment.MemberIntegralCard + "'");

                    if (integralDr != null && integralDr.Length > 0)
                    {
                        integralRate = integralDr[0]["ConversionRate"].ToString().ToSafeDecimal();
                    }
                    else
                    {
                        integralRate = 0;
                    }
                }
            }
            //牌子折扣方案积分
            decimal posbillIntegral = posreIntegral;
            #region 活动积分
            DataTable postable = posreIntegralTable(dataTableVip, posbillIntegral);
            DataTable dtv = postable.Copy();
            decimal postdt = postdt1;
            DataTable posdt = dtv.Clone();
            for (int i = 0; i < dtv.Rows.Count; i++)
            {
                object[] iPos = dtv.Rows[i].ItemArray;
                decimal getposcurn = decimal.Parse(iPos[2].ToString());
                decimal getintegralType = decimal.Parse(iPos[16].ToString());
                if ((getposcurn > 0 || getposcurn < 0) && getintegralType == 1 && decimal.Parse(iPos[18].ToString()) > 0)
                {
                    DataRow drs = posdt.NewRow();
                    drs.ItemArray = iPos;
                    decimal getPriceOfIntegral = decimal.Parse(iPos[17].ToString()); //一百元产生积分
                    if (getPriceOfIntegral != 0)
                    {
                        decimal getpos = decimal.Parse(iPos[3].ToString());
                        decimal postds = postdt;
                        if (decimal.Parse(iPos[2].ToString()) < 0)
                        {
                            if (getpos > 0)
                            {
                                posbillIntegral -= getpos;
                                postds = postdt - getpos;
                            }
                        }
                        else
                        {
                            if (getpos < 0)
                            {
                                posbillIntegral -= getpos;
                                postds = postdt-getpos;
                            }
                        }
                        decimal getPers = decimal.Parse(getpos.ToString()) + CeilIntegral(decimal.Parse(iPos[9].ToString()) / getPriceOfIntegral);
                        if (decimal.Parse(iPos[3].ToString()) != getPers)
                        {
                            decimal intmath = 0;
                            if (getpos < 0)
                            {
                                posbillIntegral -= getpos;
                                postds = postdt - getpos;
                            }
                            intmath = (getPers - getpos);
                            if (getPers - getpos < 0)
                            {
                                if ((posbillIntegral + getPers) < 0)
                                {
                                    getPers = -posbillIntegral;
                                    intmath = (getPers - getpos);
                                }
                                iPos[3] = decimal.Parse(getpos.ToString()) + intmath;
                                drs[3] = decimal.Parse(getpos.ToString()) + intmath;

                                iPos[10] = math(intmath, decimal.Parse(iPos[11].ToString())).ToString("0.00");
                                drs[10] = math(intmath, decimal.Parse(iPos[11].ToString())).ToString("0.00");

                                iPos[12] = math(intmath, decimal.Parse(iPos[13].ToString())).ToString("0.00");
                                drs[12] = math(intmath, decimal.Parse(iPos[13].ToString())).ToString("0.00");

                                iPos[14] = math(intmath, getIntegralExchangeAmount(postds, getPers)).ToString("0.00");
                                drs[14] = math(intmath, getIntegralExchangeAmount(postds, getPers)).ToString("0.00");

                            }
                            else
                            {
                                if ((posbillIntegral + getPers) < 0)
                                {
                                    getPers = -posbillIntegral;
                                }
                                intmath = (getPers - getpos);
                                iPos[3] = decimal.Parse(getpos.ToString()) + intmath;
                                drs[3] = decimal.Parse(getpos.ToString()) + intmath;

                                iPos[10] = (math(intmath, decimal.Parse(iPos[11].ToString()))).ToString("0.00");
                                drs[10] = (math(intmath, decimal.Parse(iPos[11].ToString()))).ToString("0.00");

                                iPos[12] = math(intmath, decimal.Parse(iPos[13].ToString())).ToString("0.00");
                                drs[12] = math(intmath, decimal.Parse(iPos[13].ToString())).ToString("0.00");

                                iPos[14] = math(intmath, getIntegralExchangeAmount(postds, getPers)).ToString("0.00");
                                drs[14] = math(intmath, getIntegralExchangeAmount(postds, getPers)).ToString("0.00");

                            }
                        }
                        posbillIntegral += getPers;
                    }
                    posdt.Rows.Add(drs);
                }
            }

            dataTableVipMe = posdt;

            #endregion
            this.OriginalAmount += createVipFee;
            this.integralExchange = integralRate == 0 ? 0 : ((__temp / integralRate) < 0 ? 0 : (__temp / integralRate));

            return __temp;
        }

        /// <summary>
        /// 积分
        /// </summary>
        /// <param name="dt"></param>
        private void CalcActivityIntegral(DataTable dt)
        {
            decimal __temp = 0;
            dataTableVipMe = posreIntegralTable(dt, ref __temp);
            if (txtPayAmount.Text != "" && dataTableVipMe.Rows.Count > 0 && dataTableVipMe != null)
            {
                decimal sumIntegral = 0;
                decimal balance = decimal.Parse(txtPayAmount.Text.ToString());
                foreach (DataRow drIntegral in dataTableVipMe.Rows)
                {
                    dealIntegral(integralType.markting_integral, ref sumIntegral, balance, drIntegral);
                    if (sumIntegral > 0)
                    {
                        balance -= sumIntegral;
                    }
                }
                this.integral = sumIntegral;
            }
        }
        #endregion

        #region 添加积分活动Where积分明细

        private void RecalculatePrice()
        {
            string checkCannotExchange = txtBillIntegralExchange.Text.ToSafeDecimal() > 0 ? EnumPosPaymentTypeID.StoreIntegral : EnumPosPaymentTypeID.IntegralCard + "','" + EnumPosPaymentTypeID.IntegralCardDeposit;
            if (!(this.cannotExchange || this.dataTableBill.Select("PaymentTypeID in ('" + checkCannotExchange + "')").Length > 0))
            {
                decimal? integralBrand = 0;
                decimal? brandInteger = 0;
                decimal? discountBrand = 0;

                //设置参数
                ModelFrameInfo mfInfo = new ModelFrameInfo();
                mfInfo.WorkflowRun02 = dataTableBill;

                POSBLL bll = new POSBLL();

                //获取返回的结果
                string DataParameter = bll.GetGoodsExperienceIntegral(mfInfo);

                decimal? __temp = 0;

                PosBillProcessBase posbill = new PosBillProcessBase();

                if (dtReturnByBill != null && dtReturnByBill.Rows.Count > 0)
                {
                    dealReturnTokenCoil.FromSaleByBill = true;
                    dealReturnTokenCoil.SetReturnTokin(dataTableBankCard, dtReturnByBill, ref returnTokinInt, ref returnTokinAmount);
                    dealReturnTokenCoil.FromSaleByBill = false;
                    returnTokinAmount += createVipFee;
                    this.ReturnTokinAmount = returnTokinAmount;
                }
                returnTokinInt = returnTokinInt < 0 ? returnTokinInt : 0;

                __temp = posbill.RecalculatePointPrice(dataTable_BrandRate, dataTableBill, vip, returnTokinInt, returnTokinAmount, integralBrand.ToSafeDecimal(), brandInteger.ToSafeDecimal(), discountBrand.ToSafeDecimal());
                recal.NewPosBillIntegral = integralBrand.ToSafeDecimal();
                recal.NewIntegralExchangeAmount = txtBillIntegralExchange.Text.ToSafeDecimal();
                recal.NewIntegralExchange = integralRate == 0 ? 0 : txtBillIntegralExchange.Text.ToSafeDecimal() / integralRate;
            }
            else
            {
                this.integralExchangeAmount = 0;
                integralExchange = 0;
            }

            txtIntegralBalance.Text = posreIntegral.ToString();
            LoadTotal();
            createVipFee = 0;
        }
        #endregion

        #region 计算方法

        /// <summary>
        /// 获得付款总额
        /// </summary>
        /// <returns></returns>
        private string GetPayTotal()
        {
            decimal sum = 0;

            for (int i = 0; i < dataTablePayment.Rows.Count; i++)
            {
                if (dataTablePayment.Rows[i]["Amount"] == DBNull.Value)
                    dataTablePayment.Rows[i]["Amount"] = "0";

                sum += decimal.Parse(dataTablePayment.Rows[i]["Amount"].ToString());
            }

            if (sum > OriginalAmount)
            {
                int index = gv.FocusedRowHandle;

                if (index < 0)
                {
                    gv.FocusedRowHandle = 0;
                    index = gv.FocusedRowHandle;
                }

                DataRow dr = gv.GetDataRow(index);

                if (dr["Payment"] != DBNull.Value)
                {
                    if (dr["Payment"].ToString() != EnumPayment.Cash) // 收银除外
                        dr["Amount"] = (decimal.Parse(dr["Amount"].ToString()) - (sum - OriginalAmount)).ToString();
                    else
                    {
                        if (decimal.Parse(dr["Amount"].ToString()) < 0.ToSafeDecimal() && this.EnumPaymentType(EnumPaymentType.IsOnlyAmount, dr["PaymentTypeID"].ToString()))
                        {
                            dr["Amount"] = (decimal.Parse(dr["Amount"].ToString()) - (sum - OriginalAmount)).ToString();
                        }
                        else
                        {
                            dr["Amount"] = (decimal.Parse(dr["Amount"].ToString()) - (sum - OriginalAmount)).ToString();
                        }
                        sum = OriginalAmount;
                    }
                }
            }

            if (sum.ToString("0.00").Equals("0.00"))
                sum = 0;

            return sum.ToString("0.00");
        }
        #endregion

        #region 职权-重载折扣百分比设置
        /// <summary>
        /// 可进行折扣比例设定
        /// </summary>
        /// <param name="fruit"></param>
        /// <param name="dr"></param>
        private void RolWhiteDiscountRatio(decimal fruit, DataRow dr)
        {
            if (fruit == 0)
                fruit = 1;

            fruit = RoundDiscountRatio(fruit);

            if (fruit > MainGlobal.WhiteDiscountRatio)
            {
                Form form = LanguageHelper.GetFormByTableName("FormPosManagerAccess");
                Dorvitec.ComponentDorvitec.ShowErrorProvider(form.Controls[0], "折扣比例超出设定的允许范围");
                XtraMessageBox.Show(Language.Manager("DiscountTooHigh"), Language.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //发送到授权窗口
            com.RequestDataSet("DiscountTooHigh", new object[] { MainGlobal.WhiteDiscountRatio, fruit, vip });
            if (MainGlobal.StrInputType != "ID_CARD")
            {
                if (ManagerAccess.DicountPassWord(false, Language.Manager("DiscountTooHigh")))
                {
                    CustomDiscountAmount(dr, discountAmount, true);
                }
            }
            else
            {
                if (ManagerAccess.DicountPassWord(false))
                {
                    CustomDiscountAmount(dr, discountAmount, true);
                }
            }
        }
        #endregion

        #region 卡类消费扣减方法

        private void CustomAmount(DataRow dr, decimal difIntegral)
        {
            if (difIntegral <= 0)
                return;

            decimal payAmount = decimal.Parse(txtPayAmount.Text.Trim());
            decimal amount = decimal.Parse(dr["Amount"].ToString());
            if (payAmount < difIntegral)
            {
                difIntegral -= payAmount;
                payAmount = 0;
            }
            else
            {
                payAmount -= difIntegral;
                difIntegral = 0;
            }
            dr["Amount"] = (amount + difIntegral).ToString(); ;
            txtTotalAmount.Text = payAmount.ToString();
            BillPayCountChanged();
            return;
        }

        #endregion

        #region 点击方法
        /// <summary>
        /// 向行添加积分
        /// </summary>
        /// <param name="dr">积分行DataRow</param>
        /// <param name="difIntegral">预留</param>
        private void CustomDiscountAmount(DataRow dr, decimal difIntegral, bool ischange)
        {
            decimal payAmount = decimal.Parse(txtPayAmount.Text.Trim());
            DataRow[] drs = dataTableBill.Select(string.Format("{0}='{1}'", EnumBillPayment.PaymentShortName, dr["PaymentShortName"]));
            decimal amount = 0;
            foreach (var dt in drs)
            {
                amount += Math.Abs(decimal.Parse(dt["Amount"].ToString()));
            }
            if (payAmount < 0) payAmount = 0;
            if (payAmount < difIntegral)
            {
                difIntegral -= payAmount;
                payAmount = 0;
            }
            else
            {
                payAmount -= difIntegral;
                difIntegral = 0;
            }

            if (ischange)
            {
                dr["Amount"] = (amount + difIntegral).ToString();
            }
            TotalAmount = payAmount;
            BillPayCountChanged();
        }

        #region value卡输入
        /// <summary>
        /// 输入储值卡保存的值
        /// </summary>
        /// <param name="dr"></param>
        private void SetDepositCardAmount(DataRow dr)
        {
            string tagCardNo = dr["Tag"].ToString();
            if (tagCardNo == "")
            {
                return;
            }
            DataRow[] drDeposit = dataTableBill.Select(EnumBillPayment.Tag + "='" + tagCardNo + "'" + " and " + EnumBillPayment.Payment + "='" + EnumPayment.ValueCard + "'");
            decimal ISCanuse = 0;
            //判断说明
            decimal num = decimal.Compare(decimal.Parse(dr["Amount"].ToString()), decimal.Parse(dr["PayAmount"].ToString()));
            decimal num0 = decimal.Compare(decimal.Parse(dr["PayAmount"].ToString()), 0);
            //退
            if (num > 0)
            {
                if (num0 >= 0)
                {
                    dr["Amount"] = 0;
                }
                else
                {
                    dr["Amount"] = dr["PayAmount"].ToString();
                }
            }
            else
            {
                if (num >= 0)
                {
                    dr["Amount"] = dr["PayAmount"].ToString();
                }
            }
            if (drDeposit.Length == 0)
            {
                SetDepositCardInfo(dr);
                return;
            }
            foreach (DataRow drDepo in drDeposit)
            {
                if (drDepo["UndertakeStoreID"].ToString().Trim() != this.OpenCash.StoreID.Trim())
                {
                    dr["Amount"] = "0.00";
                    Main.currentMessageBox.Info("该储值卡为限制编号：" + drDepo["UndertakeStoreID"].ToString() + ",请确保您所收进的正确");
                }
                if (drDeposit.Length > 0)
                {
                    if (drDepo["Amount"] != DBNull.Value && drDepo["Amount"].ToString().ToSafeDecimal() > 0)
                    {
                        if (DateTime.Compare(DateTime.Now.Date, DateTime.Parse(drDepo["StartDate"].ToString())) >= 0 &&
                                 DateTime.Compare(DateTime.Now.Date, DateTime.Parse(drDepo["EndDate"].ToString())) <= 0)
                        {
                            //退货情况(Amount>0)
                            if (decimal.Parse(drDepo["Amount"].ToString()) >= decimal.Parse(drDepo["PayAmount"].ToString()))
                            {
                                //不可使用情况
                                if (num > 0)
                                {
                                    if (num0 >= 0)
                                    {
                                        drDepo["Amount"] = 0;
                                    }
                                    else
                                    {
                                        ISCanuse += decimal.Parse(drDepo["Amount"].ToString());
                                        drDepo["Amount"] = drDepo["PayAmount"].ToString();
                                    }
                                }
                                //取消情况
                                else
                                {
                                    if (num >= 0)
                                    {
                                        ISCanuse = decimal.Parse(drDepo["PayAmount"].ToString());
                                        drDepo["Amount"] = "0";
                                    }
                                    else
                                    {
                                        if (decimal.Parse(drDepo["Amount"].ToString()) * (-1) > decimal.Parse(drDepo["PayAmount"].ToString()) * (-1))
                                        {
                                            drDepo["Amount"] = drDepo["Amount"].ToString().ToSafeDecimal() - decimal.Parse(drDepo["PayAmount"].ToString());
                                            dr["Amount"] = "0";
                                            ISCanuse = decimal.Parse(drDepo["PayAmount"].ToString()) * (-1);
                                        }
                                        else
                                        {
                                            ISCanuse = decimal.Parse(drDepo["Amount"].ToString())*(-1);
                                            dr["Amount"] = decimal.Parse(dr["Amount"].ToString()) ;
                                            drDepo["Amount"] = "0";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //判断是否处理完毕
                                if (ISCanuse < 0)
                                {
                                    if (drDepo["Amount"] != null)
                                    {
                                        if (drDepo["Amount"].ToString().ToSafeDecimal() > 0)
                                        {
                                            if (ISCanuse < drDepo["Amount"].ToString().ToSafeDecimal() * (-1))
                                            {
                                                ISCanuse = drDepo["Amount"].ToString().ToSafeDecimal() * (-1);
                                            }
                                        }
                                        else
                                        {
                                            if (math(ISCanuse, decimal.Parse(drDepo["Amount"].ToString())) > decimal.Parse(drDepo["PayAmount"].ToString()) * (-1))
                                            {
                                                dr["Amount"] = ISCanuse * (-1);
                                                ISCanuse = ISCanuse - decimal.Parse(drDepo["Amount"].ToString());
                                                drDepo["Amount"] = "0";
                                            }
                                            else
                                            {
                                                if (num0 > 0)
                                                {
                                                    drDepo["Amount"] = decimal.Parse(drDepo["PayAmount"].ToString());
                                                }
                                                else
                                                {
                                                    decimal LeastValue = math(ISCanuse, decimal.Parse(drDepo["Amount"].ToString()));
                                                    drDepo["Amount"] = 0 < ISCanuse ? decimal.Parse(drDepo["PayAmount"].ToString()) : LeastValue >0 ? LeastValue: decimal.Parse(drDepo["PayAmount"].ToString());
                                                }
                                                if (ISCanuse > decimal.Parse(drDepo["Amount"].ToString()) * (-1))
                                                {
                                                    dr["Amount"] = decimal.Parse(drDepo["Amount"].ToString());
                                                    ISCanuse = 0;
                                                }
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    dr["Amount"] = drDepo["PayAmount"].ToString();
                                    drDepo["Amount"] = "0";
                                    continue;
                                }

                            }
                        }
                        else
                        {
                            XtraMessageBox.Show(Language.StringByTableName("System", "SuperTimeIsNotUse"), Language.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            dr["Amount"] = "0.00";
                            return;
                        }
                    }
                    else
                    {
                        dr["Amount"] = "0.00";
                        return;
                    }
                }
                else
                {
                    SetDepositCardInfo(dr);
                    return;
                }
            }
        }
        #endregion

        #region 银行付款输入
        /// <summary>
        /// 银行付款输入
        /// </summary>
        /// <param name="dr"></param>
        private void SetBankCardAmount(DataRow dr)
        {
            if (dataTableBill == null)
            {
                dataTableBill = dataTablePayment.Clone();
            }
            if (dataTableBill.Select(EnumBillPayment.CtlTenderTypeID + "='" + dr["CtlTenderTypeID"] + "'").Length > 0)
            {
                DataRow[] dRows = dataTableBill.Select(EnumBillPayment.CtlTenderTypeID + "='" + dr["CtlTenderTypeID"] + "'");
                foreach (DataRow dRow in dRows)
                {
                    dr["Amount"] = dr["PayAmount"];
                }
                return;
            }
            dr["Amount"] = dr["PayAmount"];
            return;
        }
        #endregion

        #region 账款输入
        /// <summary>
        /// 账款输入
        /// </summary>
        /// <param name="dr"></param>
        private void SetTokinCoilCardAmount(DataRow dr)
        {
            if (dataTableBankCard == null)
            {
                dataTableBankCard = dataTableBill.Clone();
                dataTableBankCard.Columns.Add("PreAmount", typeof(decimal));
            }

            string BillNo = dr["Tag"].ToString();
            dr["Amount"] = dr["PayAmount"];
            if (dataTableBill.Select("Tag='" + BillNo + "'").Length > 0)
            {
                DataRow[] dRows = dataTableBill.Select("Tag='" + BillNo + "'");
                foreach (DataRow dRow in dRows)
                {
                    //验证时计算账款张数
                    if (dealReturnTokenCoil.ReturnTokenCoilHasBeenGiveEmployee(dRow["Tag"].ToString(), dRow["PayAmount"].ToSafeDecimal() - dRow["Amount"].ToSafeDecimal()))
                    {
                        dr["Amount"] = dr["PayAmount"].ToString();
                    }
                    else
                    {
                        XtraMessageBox.Show("“" + dRow["Tag"].ToString() + "”代币券已删除或被篡改是无效的，核查追回后收款。", Dorvitec.Localize.Language.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (dRows.Length > 1)
                    {
                        if (dealReturnTokenCoil.TaisDistinct == 2)
                        {
                            dr["Amount"] = dr["PayAmount"];
                        }
                    }
                    return;
                }
            }
            if (dealReturnTokenCoil.TaisDistinct != 2)
            {
                //验证时计算账款张数
                if (dealReturnTokenCoil.ReturnTokenCoilHasBeenGiveEmployee(dr["Tag"].ToString(), dr["PayAmount"].ToSafeDecimal() - dr["Amount"].ToSafeDecimal()))
                {
                    dr["Amount"] = dr["PayAmount"].ToString();
                    if (txtPayAmount.Text != "")
                    {
                        //每次收款前把剩余的退货账款清零，防止第二次退货再次采集数据
                        dataTableReturnTokin.Rows.Clear();
                    }
                    if (Sale.CheckReturnForCreateVip && Sale.dataTable != null) dealReturnTokenCoil.SetStatusAfterSalePaid(dr["Tag"].ToSafeString(), dr["PayAmount"].ToSafeDecimal() - dr["Amount"].ToSafeDecimal());
                }
                else
                {
                    XtraMessageBox.Show("“" + dr["Tag"].ToString() + "”代币券已删除或被篡改是无效的，核查追回后收款。", Dorvitec.Localize.Language.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return;
        }

        #region wx支付

        public DataTable DataTableWeiXin { get { return this.dataTableBill; } }

        private void GetWeiXinPayResult()
        {
            if (decimal.Compare(Decimal.Parse(txtTotalAmount.Text), 0) > 0)
            {
                //扫码时间
                var scanTime = DateTime.Now;
                IWeiXinBll weixinpay = HqHttpClient2.Instance.GetWeiXinBll();

                DataRow dr = dataTablePayment.Select(EnumPayment.Payment + "='" + EnumPayment.WeiXin + "'")[0];
                decimal num = decimal.Parse(dr["Amount"].ToString());

                PaymentData paymentData = new PaymentData
                {
                    StoreCode = saleInfo.StoreID,
                    AccountCode = weixinpay.UserID,
                    RegisterCode = saleInfo.CasherID,
                    BillNo = PosElectronConfig.ElectronTypeWeiXin + saleInfo.OrderNumber,
                    Tag = dr["Tag"].ToString(),
                    PLUNo = saleInfo.OrderNumber,
                    PaymentShortName = dr["PaymentShortName"].ToString(),
                    OriginalAmount = _originalAmount,
                    Amount = num,
                    PaymentID = dr["PaymentID"].ToString(),
                    CtlTenderTypeID = dr["CtlTenderTypeID"].ToString(),
                    PaymentTypeID = dr["PaymentTypeID"].ToString(),
                    YEAR = dr["YEAR"].ToString(),
                    PrepayNo = dr["PrepayNo"].ToString(),
                    PrepayType = dr["PrepayType"].ToString(),
                    StartDate = DateTime.Parse(dr["StartDate"].ToString()),
                    EndDate = DateTime.Parse(dr["EndDate"].ToString()),
                };

                WeiXinTradeCloseParam closeParam = new WeiXinTradeCloseParam
                {
                    StoreCode = saleInfo.StoreID,
                    UserID = weixinpay.UserID,
                    PosCode = saleInfo.CasherID,
                    LanguageID = saleInfo.LanguageID,
                    SaleDate = saleInfo.SaleDate,
                    SaleTime = saleInfo.SaleTime,
                    BillNo = saleInfo.OrderNumber,
                    Amount = num,
                    Waiter = saleInfo.WaitOn,
                    DiscountAmount = discountAmount,
                    CustomerID = OrderInfo.MemberNo,
                    CustomerClass = OrderInfo.VipClassID,
                };

                WeiXinTradeCreateParam createParam = new WeiXinTradeCreateParam
                {
                    StoreCode = saleInfo.StoreID,
                    UserID = weixinpay.UserID,
                    PosCode = saleInfo.CasherID,
                    LanguageID = saleInfo.LanguageID,
                    SaleDate = saleInfo.SaleDate,
                    SaleTime = saleInfo.SaleTime,
                    BillNo = saleInfo.OrderNumber,
                    Amount = num,
                    Waiter = saleInfo.WaitOn,
                    VipNo = saleInfo.VipCode,
                    CMUName = EnumClientVersion.Name,
                    PayCenter = MainGlobal.PaymentCenter.ToString(),
                    Version = Globals.FrameworkVersion,
                };

                Dictionary<string, object> wDictOpenKey = new Dictionary<string, object>()
                    {
                        {"store_id",saleInfo.StoreID},
                        {"location_id",MainGlobal.WorkAreaLocation},
                    };

                string wstrSafeID = DateTime.Now.ToString("yyyyMMddHHmmss") + Security.RandomString(10);
                string wstrKey = StringHelper.MD5(wstrSafeID + EnumOptionJsonConfig.IDCodeEncodeKey);
                string wstrOpenKey = XmlHelper.E3Encrypt(JsonConvert.SerializeObject(wDictOpenKey).ToString(), wstrSafeID, wstrKey);

                WeiXinParam createWeiXinParam = new WeiXinParam
                {
                    StoreCode = saleInfo.StoreID,
                    PosCode = saleInfo.CasherID,
                    TimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss"),
                    SafeID = wstrSafeID,
                    LanguageID = saleInfo.LanguageID,
                    ExtendParameter = JsonConvert.SerializeObject(createParam),
                    DataMessage = XmlHelper.E3Encrypt(JsonConvert.SerializeObject(createParam), wstrSafeID, wstrKey),
                    Key = wstrKey,
                    OpenKey = wstrOpenKey,
                };

                PosCheckWebService<WeiXinParam> ws = new PosCheckWebService<WeiXinParam>();
                var wxRrq= ws.ResetParameterRoute(createWeiXinParam);
                wxRrq.ResetParameterRoute(createWeiXinParam);
                DataSet dsResult = wxRrq.GetDataSet(PosCheckWebService<WeiXinParam>.WSMethod.CreateWeiXinPay);

                if (dsResult.Tables.Contains("PosBill"))
                {
                    JsonData json = JsonMapper.ToObject(dsResult.Tables[0].Encrypt().Base64Decrypt());
                    json = JsonMapper.ToObject(json["code_url"].ToString().Encrypt(wstrOpenKey).Base64Decrypt());
                    string wstrTradNo = HttpHelper.RequestHelper.UrlEncode(json["code_url"].ToString());
                    //图像参数
                    StringBuilder param = new StringBuilder();
                    param.Append("image_type=1");
                    param.Append("&SPSLogo=" + HttpHelper.RequestHelper.UrlEncode(System.Windows.Forms.Application.StartupPath + @"\Images\weixin24.png"));
                    param.Append("&FontName=" + HttpHelper.RequestHelper.UrlEncode(System.Windows.Forms.Application.StartupPath + @"\Fonts\simsun.ttc"));
                    param.Append("&FontSize=4%");

                    //获取结果
                    string result = "";
                    string qrCode = Guid.NewGuid().ToString();
                    while (wstrTradNo != "")
                    {
                        DataTable dt = saleBLL.WeiXinItem(saleInfo.OrderNumber, saleInfo.VipCode);
                        if (dt.Rows.Count == dr["InvalidPage"].ToSafeInt() || dr["InvalidPage"].ToSafeInt() == 0)
                        {
                            if (dataTableWeiXin == null || dataTableWeiXin.Rows.Count == 0)
                            {
                                dataTableWeiXin = dt.Clone();
                                dataTableWeiXin.Columns.Add("scanTime");
                                dataTableWeiXin.Columns.Add("TradeState");
                                dataTableWeiXin.Columns.Add("OpenKey");
                                dataTableWeiXin.Columns.Add("StoreCode");
                                dataTableWeiXin.Columns.Add("PosCode");
                                dataTableWeiXin.Columns.Add("UserID");
                            }
                            foreach (DataRow drItem in dt.Rows)
                            {
                                DataRow drPosBill = saleBLL.PosConvertSetIningPosBill(drItem["OrderNo"].ToString());

                                if (drPosBill == null) break;
                                drPosBill["Tag"] = dr["Tag"].ToString();
                                drPosBill["scanTime"] = scanTime.ToSafeString();
                                drPosBill["TradeState"] = Torvoza.Component.Business.TradeState.QrPayTaking.ToCode();
                                drPosBill["OpenKey"] = wstrOpenKey;
                                drPosBill["StoreCode"] = saleInfo.StoreID;
                                drPosBill["PosCode"] = saleInfo.CasherID;
                                drPosBill["UserID"] = weixinpay.UserID;
                                dataTableWeiXin.Rows.Add(drPosBill.ItemArray);
                                result = saleBLL.InsertCenterPaymentQRPayInformation(drPosBill);
                            }
                            break;
                        }
                        new Thread(() =>
                        {
                            var bonusCode = DoDataPost("PayResult", "GetWeiXinPayBonusResult", param.ToString());
                            var bonusCodeResult = DoDataPost("PayResult", "GetWeiXinBonusResult", param.ToString());

                            if (!Directory.Exists(MainGlobal.AppBarcodeDirectory))
                                Directory.CreateDirectory(MainGlobal.AppBarcodeDirectory);

                            var file = new FileInfo(MainGlobal.AppBarcodeDirectory + DateTime.Now.ToString("yyMMdd") + qrCode + ".bmp");

                            byte[] date;
                            date = Convert.FromBase64String(bonusCode);
                            File.WriteAllBytes(file.FullName, date);

                            var fileResult = new FileInfo(MainGlobal.AppBarcodeDirectory + DateTime.Now.ToString("yyMMdd") + qrCode + "result.bmp");
                            byte[] dateResult;
                            dateResult = Convert.FromBase64String(bonusCodeResult);
                            File.WriteAllBytes(fileResult.FullName, dateResult);
                        }).Start();

                        new Thread(() =>
                        {
                            int flag = 0;
                            bool isOk = false;

                            IWeiXinBll weixinBll = HqHttpClient2.Instance.GetWeiXinBll();

                            while (!isOk)
                            {
                                if (weixinBll.TradeState(dt.Rows[0]["OrderNo"].ToString(), (MainGlobal.WorkAreaMarkTag != "" ? MainGlobal.WorkAreaMarkTag : MainGlobal.WorkAreaLocation)) == 0)
                                {
                                    isOk = true;
                                    try
                                    {
                                        PayBarCodeParam ho = new PayBarCodeParam
                                        {
                                            BillNo = saleInfo.OrderNumber,
                                            PosCode = saleInfo.CasherID,
                                        };

                                        if (weixinpay.UnifiedClose(ho) == false)
                                        {
                                            isOk = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        GlobalDorvitec.Exception(ex);
                                    }
                                }

                                if (flag >= 10)
                                {
                                    isOk = true;
                                    try
                                    {
                                        PayBarCodeParam ho = new PayBarCodeParam
                                        {
                                            BillNo = saleInfo.OrderNumber,
                                            PosCode = saleInfo.CasherID,
                                        };
                                        if (weixinpay.UnifiedClose(ho) == false)
                                        {
                                            isOk = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        GlobalDorvitec.Exception(ex);
                                    }
                                }

                                flag += 1;
                                Thread.Sleep(500);
                            }
                        }).Start();

                        frmPayOnline payOnline = new frmPayOnline(wstrTradNo, qrCode, paymentData);
                        payOnline.TopMost = true;
                        payOnline.BringToFront();

                        payOnline.FormClosing += new FormClosingEventHandler((omsg, ex) =>
                        {
                            if (payOnline.DialogResult != DialogResult.OK || !payOnline.IsOk)
                            {
                                PayBarCodeParam ho = new PayBarCodeParam
                                {
                                    BillNo = saleInfo.OrderNumber,
                                    PosCode = saleInfo.CasherID,
                                };
                                weixinpay.UnifiedClose(ho);

                                payOnline.ClickCancel();
                            }
                        });

                        DialogResult dialog = payOnline.ShowDialog();
                        if (dialog == DialogResult.OK)
                        {
                            foreach (DataRow drItem in dt.Rows)
                            {
                                DataRow drPosBill = saleBLL.PosConvertSetIningPosBill(drItem["OrderNo"].ToString());

                                if (drPosBill == null) break;
                                drPosBill["Tag"] = dr["Tag"].ToString();
                                if (ProcessElectron.Instance().Match(drPosBill))
                                {
                                    if (dataTableWeiXin == null || dataTableWeiXin.Rows.Count == 0)
                                    {
                                        dataTableWeiXin = dt.Clone();
                                        dataTableWeiXin.Columns.Add("scanTime");
                                        dataTableWeiXin.Columns.Add("TradeState");
                                        dataTableWeiXin.Columns.Add("OpenKey");
                                        dataTableWeiXin.Columns.Add("StoreCode");
                                        dataTableWeiXin.Columns.Add("PosCode");
                                        dataTableWeiXin.Columns.Add("UserID");
                                    }
                                    drPosBill["scanTime"] = scanTime.ToSafeString();
                                    drPosBill["TradeState"] = payOnline.TradeOpenId;
                                    drPosBill["OpenKey"] = wstrOpenKey;
                                    drPosBill["StoreCode"] = saleInfo.StoreID;
                                    drPosBill["PosCode"] = saleInfo.CasherID;
                                    drPosBill["UserID"] = weixinpay.UserID;
                                    dataTableWeiXin.Rows.Add(drPosBill.ItemArray);
                                    result = saleBLL.InsertCenterPaymentQRPayInformation(drPosBill, paymentData);
                                }

                            }

                            //发券数量,在门店的参数里进行控制
                            if (saleBLL.drStore["IssueVoucherNumber"].ToString() != "0")
                            {
                                new Thread(() =>
                                {
                                    int i = MainGlobal.SystemOption.Get(EipOptionKey.BankCodeBonusCount).ToSafeInt();
                                    while (i > 0)
                                    {
                                        string strSafeID = DateTime.Now.ToString("yyyyMMddHHmmss") + Security.RandomString(10);
                                        string strKey = StringHelper.MD5(strSafeID + EnumOptionJsonConfig.IDCodeEncodeKey);
                                        WeiXinParam weiXinParamAdd = new WeiXinParam
                                        {
                                            StoreCode = saleInfo.StoreID,
                                            PosCode = saleInfo.CasherID,
                                            TimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss"),
                                            SafeID = strSafeID,
                                            LanguageID = saleInfo.LanguageID,
                                            ExtendParameter = JsonConvert.SerializeObject(new { AddTag = "" + i + "" }),
                                            DataMessage = XmlHelper.E3Encrypt(JsonConvert.SerializeObject(new { AddTag = "" + i + "" }), strSafeID, strKey),
                                            Key = strKey,
                                        };
                                        PosCheckWebService<WeiXinParam> wsAdd = new PosCheckWebService<WeiXinParam>();
                                        var wxRrq_add=wsAdd.ResetParameterRoute(weiXinParamAdd);
                                        wxRrq_add.ResetParameterRoute(weiXinParamAdd);
                                        DataSet weiXinParamAddds = wxRrq_add.GetDataSet(PosCheckWebService<WeiXinParam>.WSMethod.AddWeiXinCode);
                                        i--;
                                    }
                                }).Start();
                            }

                            var PayPath = Application.StartupPath + System.IO.Path.AltDirectorySeparatorChar.ToString();
                            var filename = PayPath + "Images/" + DateTime.Now.ToString("yyMMdd") + qrCode + ".bmp";
                            if (File.Exists(filename))
                            {
                                var file = new FileInfo(filename);
                                file.Delete();
                            }

                            var filenames = PayPath + "Images/" + DateTime.Now.ToString("yyMMdd") + qrCode + "result" + ".bmp";
                            if (File.Exists(filenames))
                            {
                                var file = new FileInfo(filenames);
                                file.Delete();
                            }
                        }
                        else
                        {

                            var PayPath = Application.StartupPath + System.IO.Path.AltDirectorySeparatorChar.ToString();
                            var filename = PayPath + "Images/" + DateTime.Now.ToString("yyMMdd") + qrCode + ".bmp";
                            if (File.Exists(filename))
                            {
                                var file = new FileInfo(filename);
                                file.Delete();
                            }

                            var filenames = PayPath + "Images/" + DateTime.Now.ToString("yyMMdd") + qrCode + "result" + ".bmp";
                            if (File.Exists(filenames))
                            {
                                var file = new FileInfo(filenames);
                                file.Delete();
                            }

                            PayBarCodeParam ho = new PayBarCodeParam
                            {
                                BillNo = saleInfo.OrderNumber,
                                PosCode = saleInfo.CasherID,
                            };
                            weixinpay.UnifiedClose(ho);

                            if (MainGlobal.PrintSetting)
                            {
                                weixinpay.UnifiedClose(ho);

                                OrderPrint(closeParam, frmPayOnline.TradeOpenId1);
                            }

                            XtraMessageBox.Show("当前订单付款失败", Language.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (!payed)
                        {
                            threadOnOff = false;
                        }
                        break;
                    }
                }
            }
        }

        private void GetAlipayResult()
        {
            if (decimal.Compare(decimal.Parse(txtTotalAmount.Text), 0) > 0)
            {
                //扫码时间
                var scanTime = DateTime.Now;
                IAlipayBll alipayBll = HqHttpClient2.Instance.GetAlipayBll();
                DataRow dr = dataTablePayment.Select(EnumPayment.Payment + "='" + EnumPayment.Alipay + "'")[0];
                decimal num = decimal.Parse(dr["Amount"].ToString());
                DataSet ds = null;

                if (TaldavelSpecialBLL.Instance.IsTaldavelBusinessSchool() && !MainGlobal_Hqadmin.WorkKey.ToUpper().Contains("BASEOFFLINE"))
                {
                    string strr = "";
                    int ssr = TaldavelSpecialBLL.Instance.NewOrGoldenMode(DateTime.Now.Date, out strr);
                    if (ssr != 0)
                    {
                        XtraMessageBox.Show(strr, Language.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (ssr == 0)
                    {
                        if (!TaldavelSpecialBLL.Instance.IsCashlessPaymentWorkPeriod(strr))
                        {
                            XtraMessageBox.Show(string.Format(Language.StringByTableName("FormPosMain", "TaldavelCashlessPaymentPeriod"), strr), Language.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }

                PaymentData paymentData = new PaymentData
                {
                    StoreCode = saleInfo.StoreID,
                    AccountCode = alipayBll.UserID,
                    RegisterCode = saleInfo.CasherID,
                    BillNo = PosElectronConfig.ElectronTypeAlipay + saleInfo.OrderNumber,
                    Tag = dr["Tag"].ToString(),
                    PLUNo = saleInfo.OrderNumber,
                    PaymentShortName = dr["PaymentShortName"].ToString(),
                    OriginalAmount = _originalAmount,
                    Amount = num,
                    PaymentID = dr["PaymentID"].ToString(),
                    CtlTenderTypeID = dr["CtlTenderTypeID"].ToString(),
                    PaymentTypeID = dr["PaymentTypeID"].ToString(),
                    YEAR = dr["YEAR"].ToString(),
                    PrepayNo = dr["PrepayNo"].ToString(),
                    PrepayType = dr["PrepayType"].ToString(),
                    StartDate = DateTime.Parse(dr["StartDate"].ToString()),
                    EndDate = DateTime.Parse(dr["EndDate"].ToString()),
                };
                //支付宝小程序支付部分
                GetALiSdkResult(scanTime, paymentData);
                if (Response != null)
                {
                    drAlipayPayResult = new AlipayPayResult
                    {
                        LockNumber = Response.alipayTradeNo,
                        AlipayAccount = Response.buyerId,
                        AlipayID = Response.tradeNo,
#if DEBUG
                        UserName = Response.buyerId2,
#endif
                        UserMobile = Response.outBizNo,
                        ItemSku = saleInfo.OrderNumber + ((int)num * 100).ToString(),
                        UserID = Response.buyerId,
                    };
                    EipEDIXmlParameter ip = new EipEDIXmlParameter();
                    EipDataParameter mdp1 = new EipDataParameter();

                    mdp1.Data = JsonConvert.SerializeObject(drAlipayPayResult);
                    ip.AddParameter(mdp1);
                    string xmlEncode = EDIXmlParser.Output(ip);
                    lock (Sale.dataTable)
                    {
                        double value2 = DateTime.Now.ToOADate();

                        //支付宝支付回调处理
                        object[] dtAlipay = new object[]
                        {
                                saleInfo.StoreID,
                                saleInfo.TerminalNumber.ToInt(),
                                saleInfo.LanguageID,
                                string.Format("{0}{1}", PosElectronConfig.ElectronTypeAlipay, dr["Tag"]),
                                saleInfo.OrderNumber,
                                saleInfo.CasherID,
                                value2,
                                decimal.Parse(dr["Amount"].ToString()).ToString("0.00"),
                                dr["PaymentID"].ToString(),
                                WebServiceHelper.EMPTY,
                                drAlipayPayResult.LockNumber,
                                "",
                                scanTime,
                                dr["PaymentShortName"],
                                dr["CtlTenderTypeID"],
                                dr["PaymentTypeID"],
                                dr["YEAR"],
                                dr["PrepayNo"],
                                dr["PrepayType"],
                                DateTime.Parse(dr["StartDate"].ToString()).ToString(),
                                DateTime.Parse(dr["EndDate"].ToString()).ToString(),
                                alipayBll.UserID,
                                Main.FormFunctions.HasAuditRequire(ControlShowType.Credit) ? Main.FormFunctions.GetCreditUser() : "",
                                Main.FormFunctions.HasAuditRequire(ControlShowType.Credit) ? Main.FormFunctions.GetCreditDateTime().GetValueOrDefault().ToOADate() : 0,
                                Main.FormFunctions.HasAuditRequire(ControlShowType.Credit) ? Main.FormFunctions.GetCreditReasonInfo() : string.Empty,
                                xmlEncode,
                                WebServiceHelper.EMPTY,
                                drAlipayPayResult.UserName,
                                drAlipayPayResult.UserMobile,
                                drAlipayPayResult.AlipayAccount,
                                drAlipayPayResult.AlipayID,
                                drAlipayPayResult.UserID,
                                drAlipayPayResult.LockStore,
                                ((int)scanTime.ToOADate()).ToString(),
                                drAlipayPayResult.ItemSku,
                                MainGlobal.PaymentCenter,
                                Request.outTradeNo,
                                OrderInfo.MemberNo,
                                OrderInfo.MemberClass,
                                Response.buyerLogonId + "," + Response.buyerUserId + "," + Response.buyerId +
                                    DateTime.Now.ToString("yyyyMMddHHmmss")
                        };
                        PosResult result1 = saleBLL.SetAlipayElectron(dtAlipay);

                        if (result1.Successful == 0)
                        {
                            alipayDone = true;
                            ds = result1.ResultDataSet;
                        }
                    }
                }
                else//之前的支付宝
                {
                    GetSdkResult(scanTime);
                    if (alipayResult != null)
                    {
                        drAlipayPayResult = new AlipayPayResult
                        {
                            LockNumber = alipayResult.VoucherNo,
                            LockStore = alipayResult.TermId,
                            ItemSku = alipayResult.ItemSku,
                            UserID = alipayResult.CustomerUserId,
                        };
                        EipEDIXmlParameter ip = new EipEDIXmlParameter();
                        EipDataParameter mdp1 = new EipDataParameter();

                        mdp1.Data = JsonConvert.SerializeObject(drAlipayPayResult);
                        ip.AddParameter(mdp1);
                        string xmlEncode = EDIXmlParser.Output(ip);
                        lock (Sale.dataTable)
                        {
                            double value2 = DateTime.Now.ToOADate();
                            //支付宝支付回调处理
                            object[] dtAlipay = new object[]
                            {
                            saleInfo.StoreID,
                            saleInfo.TerminalNumber.ToInt(),
                            saleInfo.LanguageID,
                            string.Format("{0}{1}", PosElectronConfig.ElectronTypeAlipay, dr["Tag"]),
                            saleInfo.OrderNumber,
                            saleInfo.CasherID,
                            value2,
                            decimal.Parse(dr["Amount"].ToString()).ToString("0.00"),
                            dr["PaymentID"].ToString(),
                            WebServiceHelper.EMPTY,
                            drAlipayPayResult.LockNumber,
                            "",
                            scanTime,
                            dr["PaymentShortName"],
                            dr["CtlTenderTypeID"],
                            dr["PaymentTypeID"],
                            dr["YEAR"],
                            dr["PrepayNo"],
                            dr["PrepayType"],
                            DateTime.Parse(dr["StartDate"].ToString()).ToString(),
                            DateTime.Parse(dr["EndDate"].ToString()).ToString(),
                            alipayBll.UserID,
                            Main.FormFunctions.HasAuditRequire(ControlShowType.Credit) ? Main.FormFunctions.GetCreditUser() : "",
                            Main.FormFunctions.HasAuditRequire(ControlShowType.Credit) ? Main.FormFunctions.GetCreditDateTime().GetValueOrDefault().ToOADate() : 0,
                            Main.FormFunctions.HasAuditRequire(ControlShowType.Credit) ? Main.FormFunctions.GetCreditReasonInfo() : string.Empty,
                            xmlEncode,
                            WebServiceHelper.EMPTY,
                            drAlipayPayResult.UserName,
                            drAlipayPayResult.UserMobile,
                            drAlipayPayResult.AlipayAccount,
                            drAlipayPayResult.AlipayID,
                            drAlipayPayResult.UserID,
                            drAlipayPayResult.LockStore,
                            ((int)scanTime.ToOADate()).ToString(),
                            drAlipayPayResult.ItemSku,
                            MainGlobal.PaymentCenter,
                            "",
                            OrderInfo.MemberNo,
                            OrderInfo.MemberClass,
                            "" + DateTime.Now.ToString("yyyyMMddHHmmss")
                            };
                            PosResult result1 = saleBLL.SetAlipayElectron(dtAlipay);

                            if (result1.Successful == 0)
                            {
                                alipayDone = true;
                                ds = result1.ResultDataSet;
                            }
                        }
                    }
                }

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        //发放券
                        #region 电子量贩券发放
                        PosResult result = null;
                        do
                        {
                            object[] ob2 = new object[] {
                            saleInfo.StoreID, saleInfo.LanguageID, saleInfo.OrderNumber, saleInfo.TerminalNumber.ToInt(), _saleDate,
                            MainGlobal.FinanceBusinessDate.ToOADate(), saleInfo.CasherID, PosElectronConfig.ElectronTypeAlipay + dr["Tag"].ToString(), dataTableBill,
                            discountAmount, vip, _user, drAlipayPayResult.Amount, saleInfo.StoreID + (MainGlobal.WorkAreaMarkTag.Length > 0 ? MainGlobal.WorkAreaMarkTag : MainGlobal.WorkAreaLocation),
                            ((int)scanTime.ToOADate()).ToString(), drAlipayPayResult.LockNumber, drAlipayPayResult.LockStore, drAlipayPayResult.AlipayAccount, drAlipayPayResult.AlipayID,
                            drAlipayPayResult.UserName, drAlipayPayResult.UserMobile, drAlipayPayResult.UserID, dr["PaymentID"].ToString(), dr["PaymentShortName"].ToString(),
                            drAlipayPayResult.ItemSku,MainGlobal.IsFreeIntegralDeduction ? promoList : null , txtOutInAmount.Text.ToSafeDecimal()};
                            result = saleBLL.SetElectron(ob2);
                            payed = (0 == result.Successful);

                        } while (!payed && MessageBox.Show(result.Message, Language.MessageBoxCaption, MessageBoxButtons.RetryCancel,
                                MessageBoxIcon.Warning) == DialogResult.Retry);
                        #endregion

                        if (MainGlobal.PC安心收款 == false)
                        {
                            timerAliPayQuery.Stop();
                        }

                        if (MainGlobal.StartupDebug == 0)
                        {
                            if (OrderInfo.VipCode.ToSafeString() != "")
                            {
                                PrintConfiguration();
                                BillHead(mfInfo);
                                BillPrinting.Instance.BillPrinterAuto(this, EnumDocumentType.PosSell, FormPosMode.ModeSale, ragentPrintDocument1);
                            }
                            else
                            {
                                if (MainGlobal.IsYiTongPay)
                                {
                                    rePrint.YiTongPay = rePrintYiTongPay;
                                }

                                BillDisplay(lsBill);
                                BillPrinting.Instance.BillPrinterAuto(this, EnumDocumentType.PosSell, FormPosMode.ModeSale, ragentPrintDocument1);
                            }
                        }
                        else if (MainGlobal.StartupDebug == 1)
                        {
                            BillPrinting.Instance.BillPrinterPreview(this, EnumDocumentType.PosSell, FormPosMode.ModeSale, ragentPrintDocument1);
                        }
                        else if (MainGlobal.StartupDebug == 2)
                        {
                            PreviewBill prevBill = new PreviewBill(this, EnumDocumentType.PosSell, BillPrinting.Instance.TemplateName(EnumDocumentType.PosSell, FormPosMode.ModeSale));
                            prevBill.ShowDialog(this);
                        }
                        //合并支付与查询后撤销方法
                        dataTableAliPay = new DataTable();
                        dataTableBill = new DataTable();
                        this.Close();
                    }
                    else
                    {
                        IList<OrderInfo> orderInfos = alipayBll.CancelResult(saleInfo.OrderNumber, alipayBll.UserID == "" ? MainGlobal.WorkArea : alipayBll.UserID);
                    }

                payed = true;
            }

        }

        #endregion

        #endregion

        #endregion

        #region 添加往来单位类型信息
        /// <summary>
        /// 按渠道进位模式获取并追加收货人信息
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public decimal GetPosSaleAmountCarryModeByChannelOptions(decimal price)
        {
            if (!MainGlobal.SystemOption.Check(EipOptionKey.PosSaleAmountCarryModeByChannel)
                || constConsigneeUploadInfo == null)
                return price;
            constConsigneeUploadInfo.OrderNumber = saleInfo.OrderNumber;
            constConsigneeUploadInfo.Price = price;
            constConsigneeUploadInfo.Member = memberID;
            constConsigneeUploadInfo.UnitType = UnitTypeID;
            constConsigneeUploadInfo.MixRowKey = billRowKey;
            constConsigneeUploadInfo.ModifyEntityByIGXMX();
            return constConsigneeUploadInfo.IGXMX;
        }

        #endregion

        #region 积分活动与积分兑换

        private decimal getIntegralExchangeAmount(decimal PriceOfIntegral, decimal getPers)
        {
            int sign = Math.Sign(PriceOfIntegral);
            sign = sign > 0 ? -1 : 1;

            if (getPers < 0)
            {
                if (PriceOfIntegral / (getPers * sign) <= 2)
                {
                    return (Math.Abs(PriceOfIntegral) + 10) * sign;
                }
                else
                {
                    return ((Math.Abs(PriceOfIntegral)) * sign) / 2;
                }
            }
            else
            {
                if (PriceOfIntegral / getPers <= 2)
                {
                    return (PriceOfIntegral + 10);
                }
                else
                {
                    return (PriceOfIntegral / 2);
                }
            }
        }

        private decimal CeilIntegral(decimal c) => Math.Ceiling(c * 1) / 1;
        #endregion

        #region CRM会员折扣信息
        /// <summary>
        /// VIP折扣设定
        /// </summary>
        private void ApplyVipBrandRate()
        {
            txtDiscount.Text = "0.00";
            txtPromo.Text = "0.00";
            DataRow[] dar = dataTable_Discountvippromo.Select();

            //VIP折扣
            DataRow[] dratemair = Dorvitec.Localize.GeneralLocated.LocalGeneralLocate.GetBrandRateSet(vip, (MainGlobal.SaleDate == NullConstant.NullDateTime ? DateTime.Now : MainGlobal.SaleDate).Date.ToOADate(), (int)EnumRateScope.Eip, Sale.dataTable);

            decimal _temp = 0;
            if (dratemair.Length > 0)
            {
                decimal retrunAmount = 0;
                foreach (DataRow item in Sale.dataTable.Select(string.Format("PLUNo<>'{0}' and (ReturnCount*SingleIntegral)<0 and SingleIntegral>0", MainGlobal.IsFreeReturn ? "nullnull" : "Total:")))
                    retrunAmount -= math(item["ReturnCount"].ToSafeDecimal() * 1, item["FrontGradeAmount"].ToSafeDecimal() + item["BillDiscount"].ToSafeDecimal());

                foreach (DataRow item in Sale.dataTable.Select(string.Format("PLUNo<>'{0}' and (ReturnCount*SingleIntegral)<0 and SingleIntegral>0", MainGlobal.IsFreeReturn ? "nullnull" : "Total:")))
                    item["ReturnCount"] = math(item["FrontGradeAmount"].ToSafeDecimal() + item["BillDiscount"].ToSafeDecimal(), retrunAmount) / 1;

                for (decimal i = 0, j = dratemair.Length; i < j; i++)
                {
                    for (decimal h = 0; h < i; h++)
                    {
                        _temp = dratemair[(int)h]["ConversionRate"].ToSafeDecimal();
                        dratemair[(int)h]["ConversionRate"] = dratemair[(int)(h + 1)]["ConversionRate"];
                        dratemair[(int)(h + 1)]["ConversionRate"] = _temp;
                    }
                }
                decimal ratevipamount = 0;
                decimal __amount = 0;
                foreach (DataRow item in Sale.dataTable.Select(string.Format("PLUNo<>'{0}' and (ReturnCount*SingleIntegral)>0", MainGlobal.IsFreeReturn ? "nullnull" : "Total:")))
                {
                    if (item["未达比率折扣完成"] != null && item["未达比率折扣完成"].ToInt() == 1 && CanMemberDiscount(vip) == 0)
                    {
                        //已完成
                    }
                    else
                    {
                        bool rdm = CanMemberDiscount(vip) == 0;
                        //count不等于1就设置为1
                        if (rdm ? rdm && rdrateCount(item, dratemair, ref __amount) != 1 : true)
                        {
                            item["未达比率折扣完成"] = 1;
                            ratevipamount += item["VipAmount"].ToSafeDecimal() - item["HandPiece"].ToSafeDecimal();
                        }
                    }
                }

                //策划活动上传用
                this.txtPromoAmount.Text = ratevipamount.ToSafeString();
                foreach (DataRow item in Sale.dataTable.Select("PLUNo='Total:'"))
                    item["VipAmount"] = 0;

                Sale.dataTable.AcceptChanges();
            }
        }
        #endregion

        #region 数据加载后的方法

        /// <summary>
        /// 加载汇总
        /// </summary>
        private void LoadTotal()
        {
            decimal tempIntegral = integralExchange;
            if (globals.IsUseIntegralExchangeToMoney)
            {
                if (MainGlobal.SystemOption.Check(EipOptionKey.SalModifyColorExchange) ? false : MainGlobal.IsIntegralExchangeAmount == false)
                {
                    tempIntegral = 0;
                }
            }
            decimal temp = OriginalAmount - discountAmount + globals.IntAddPrice - tempIntegral;
            txtOriginalAmount.Text = temp.ToString("0.00");
            txtTotalAmount.Text = Math.Round(CalculateEachRound(temp - txtPromo.Text.ToSafeDecimal()), DecimalDigits).ToString("0.00");
            BillPayCountChanged();
            totalAmountOriginal = decimal.Parse(txtTotalAmount.Text.Trim());
        }

        #endregion
    }
}
