/*
 * Builds and checks the payment step of a POS sale dialog. The constructor rounds the sale total,
 * shows it as both paid and total amounts, and calls FillPaymentData. FillPaymentData fills the
 * shared `dt` table of pay ways, spreads the amount over its rows (deposits, the original bill's
 * payments on returns) and binds it to the grid. Plugins found through PluginManager can take over
 * the binding and the amount recalculation. The remaining predicates read the bound table, `sale`
 * and `paidAmount` to decide whether the entered payments are cash-only, enough, within the return
 * limits, on one register and verified by SMS for coupons.
 */
using System;
using System.Linq;
using Regent.Generic;
using Regent.Windows;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;
using Regent.LocalBusiness;
using ScreenKeyboard;
using DevExpress.XtraEditors;
using System.Security.Cryptography;
using static Torvoza.Common.GenericCommon;
using System.Data.SqlClient;
using static Torvoza.Eip.AccessRightManager;
using MessageManager;
using RegentPrint;
using QuabeNia;

using ReportManager;
using Torvoza.Taobao.Agent;
using Torvoza.Vip.Agent;
using Torvoza.Core;
using Torvoza.Com.Agent;

using RegentLibWindows;
using DevExpress.XtraGrid.Views.Base;
using Torvoza.WeiXin.Agent;
using PosInterface;
using PluginManager;
namespace Dorvitec.PosOne
{
    public partial class PosCheck : FormDialogRegent
    {
        public PosCheck(string slblAmount, string CustomerID, string LanguageID,decimal discountAmount, bool isReturnTolin, string vip, GlobalRegent global,SaleInfo saleInfo,string ShopID)
        {
            InitializeComponent();
            this.shopID = ShopID;
            this.sale = saleInfo;
            this.global = global;
            web = new WebServiceRegentGeneric();
            isReturnTot = isReturnTolin;
            this.vip = vip.Trim()!="";
            vipCode = vip;
            ToCustomerID = CustomerID;
            this.Language = LanguageID;
            // The incoming text goes through the channel carry mode and then getcarryamount; if
            // getcarryamount returns 0, grid editing and several payment buttons are already
            // disabled before FillPaymentData, which builds `dt`, runs.
            slblAmount = GetPosSaleAmountCarryModeByChannelOptions(GenericObject.ConvertToDecimal(slblAmount)).ToString();
            slblAmount=getcarryamount(GenericObject.ConvertToDecimal(slblAmount)).ToString();
            this.ugPaid.Text =slblAmount;
            this.ugTotal.Text = slblAmount;
            this.ugChange.Text = _RegentGeneric["LBL_CURRENCY_REBACK_T20110921094158"];
            // paidAmount and oldAmount both start as the rounded total, and IsPayAmountEnough
            // later compares ugTotal against paidAmount.
            paidAmount = GenericObject.ConvertToDecimal(this.ugPaid.Text);
            oldAmount = paidAmount;
            if (saleInfo != null && saleInfo.DepositPay != null && saleInfo.DepositPay.Rows.Count > 0)
            {
                // This shows the gross deposit (Sum of Amount); FillPaymentData overwrites the
                // label with the unused remainder when that remainder is positive.
                decimal depositamount = GenericObject.ConvertToDecimal(saleInfo.DepositPay.Compute("Sum(Amount)", ""));
                if (depositamount > 0)
                {
                    this.lblDepositAmount.Text = GenericObject.ConvertToString(depositamount);
                    this.lblDepositAmount.Visible = true;
                    this.lbDeposit.Visible = true;
                }
            }
           
            this.lblDiscountAmount.Text = discountAmount.ToString();
            LangID = LanguageID;
            this.btnCurrency.Focus();
            // Called after the amount labels are set, so the grid's default row receives the same
            // rounded total.
            this.FillPaymentData(paidAmount.ToString());
            this.dgvList.Select();
            this.gridView1.FocusedRowHandle = 0;
            this.gridView1.FocusedColumn = this.gridView1.Columns["Amount"];
            // A zero or negative total, as on a return, hides the discount labels.
            if (Convert.ToDecimal(slblAmount) <= 0)
            {
                this.lblDiscountAmount.Visible = false;
                this.lbDiscAmt.Visible = false;
            }
            if (saleInfo != null && saleInfo.PromoExchangeIntegral > 0)
            {
                this.label11.Visible = true;
                this.ugIntegral.Visible = true;
                this.ugIntegral.Text = GenericObject.ConvertToString(saleInfo.PromoExchangeIntegral);
            }
           
        }



        private void FillPaymentData
            (string paidAmountText)
        {
            decimal depositamount = 0;
            if (sale != null && sale.DepositPay != null && sale.DepositPay.Rows.Count > 0)
            {
                // Here the deposit is the unused remainder (Amount minus UsedAmount), whereas the
                // constructor shows the gross Amount sum; FillPaymentData runs later and overwrites that
                // label.
                depositamount = GenericObject.ConvertToDecimal(sale.DepositPay.Compute("Sum(Amount)", ""))- GenericObject.ConvertToDecimal(sale.DepositPay.Compute("Sum(UsedAmount)", ""));
                if (depositamount > 0)
                {
                    this.lblDepositAmount.Text = GenericObject.ConvertToString(depositamount);
                    this.lblDepositAmount.Visible = true;
                    this.lbDeposit.Visible = true;
                }
            }
            // The pay-way table is rebuilt from the dictionary on each call and kept in the `dt`
            // field used by other methods; every Amount starts at 0, while FOriginalAmount is
            // added but left empty.
            dt = dictionary.GetDictPaywayDt();
            dt.Columns.Add("Amount", typeof(decimal));
            foreach (DataRow row in dt.Rows)
                row["Amount"] = 0;
            dt.Columns.Add("FOriginalAmount", typeof(decimal));
            DataView dv = dt.DefaultView;
            // With the view sorted by sorter descending, dv[0] is the pay way with the highest
            // sorter and serves as the default row that takes the remaining amount.
            dv.Sort = "sorter desc";

            PluginManager.PluginManager manager = new PluginManager.PluginManager();
            // When the binding plugin exists it does all the work, and none of the code below
            // runs, including the DataSource assignment.
            object objDataGridBind = manager.GetPluginFunction(typeof(IPosCheckDataGridBind).Name);
            if (objDataGridBind != null)
            {
                IPosCheckDataGridBind posCheckDataGridBind;
                posCheckDataGridBind = (IPosCheckDataGridBind)objDataGridBind;
                posCheckDataGridBind.DataGridBind(sale, dt, gridView1, GenericObject.ConvertToDecimal(paidAmountText), depositamount,null);
            }
            else
            {
                if (dt.Rows.Count > 0)
                {
                    if (depositamount > 0)
                    {
                        decimal currentamount= GenericObject.ConvertToDecimal(paidAmountText);
                        // If a PromoZK pay-way row exists and is not the default row, the whole
                        // unused deposit goes on it. Example: paid 100 with deposit remainder 30
                        // gives PromoZK 30, and dv[0] gets the remaining 70.
                        DataRow drpz = GenericObject.GetDataRowByDataTableSelect(dt, "PayWayID='" + PromoDef.PromoZK + "'");
                        if (drpz != null && dv[0].Row != drpz)
                        {                            
                            drpz["Amount"] = depositamount;
                            currentamount -= depositamount;
                        }
                        else
                        {
                            if (sale != null && sale.DepositPay != null && sale.DepositPay.Rows.Count > 0)
                            {
                                // Otherwise each deposit's UsedAmount goes on its own pay-way row
                                // and is taken off the amount left for the default row; deposits
                                // whose pay way is not in the dictionary are skipped.
                                foreach (DataRow drdeposit in sale.DepositPay.Rows)
                                {
                                    DataRow drdepositpay = GenericObject.GetDataRowByDataTableSelect(dt, string.Format("PayWayID='{0}'",drdeposit["PayWayID"]));
                                    if (drdepositpay != null)
                                    {
                                        drdepositpay["Amount"] = drdeposit["UsedAmount"];
                                        currentamount -= GenericObject.ConvertToDecimal(drdeposit["UsedAmount"]);
                                    }
                                }
                            }
                        }
                        // The remainder is added to what dv[0] already holds, so a deposit placed
                        // on the default row itself is kept.
                        dv[0]["Amount"] = GenericObject.ConvertToDecimal(dv[0]["Amount"]) + currentamount;
                    }
                    else
                    {
                        // For a return by bill, the amounts stay at 0 here because the
                        // return-payment block below fills them.
                        if (sale != null && sale.IsReturnByBill)
                        { 
                            //不做修改
                        }
                        else
                            dv[0]["Amount"] = paidAmountText;
                    }
                }
                // DefaultView.Table is the same table as `dt`, so rows removed below are also gone
                // from `dt`.
                DataTable dtpz = dv.Table;
                // On a return by bill, or a high-to-low change by bill, only the pay ways used on
                // the original bill are kept, and each shows the negated original amount.
                if (sale != null && (sale.IsReturnByBill || (sale.IsChangeByBill && sale.IsHighToLow)))
                {
                    if (sale.DtReturnPayment.Rows.Count > 0)
                    {
                        bool isvalid5 = _RegentGeneric.GetOptions(GlobalRegent.GlobalOptions.PosMoreZeroReplace ) == "2" || _RegentGeneric.GetOptions(GlobalRegent.GlobalOptions.WriteOffMoreZeroReplace ) == "2";
                        for (int i = 0; i < dtpz.Rows.Count; i++)
                        {
                            string payway = dtpz.Rows[i]["PayWayID"].ToString().Trim();
                            DataRow[] drs = sale.DtReturnPayment.Select(string.Format("PayWayID='{0}'", payway));
                            if (drs.Length <= 0)
                            {
                                // Decrementing i after RemoveAt keeps the loop on the row that
                                // moved into this index.
                                dtpz.Rows.RemoveAt(i);
                                i--;
                            }
                            else
                            {

                                dtpz.Rows[i]["Amount"] = -GenericObject.ConvertToDecimal(drs[0]["Amount"]);
                            }
                        }
                        // When only one pay way remains, it gets the full paid amount instead of
                        // the original bill's figure.
                        if (dtpz.Rows.Count == 1)
                            dtpz.Rows[0]["Amount"] = paidAmountText;
                    }
                }
                dgvList.DataSource = dtpz;
            }            
        }

        /// <summary>
        /// 是否只输入了现金方式
        /// </summary>
        /// <returns></returns>
        private bool isnotcash()
        {
            // Returns true only if every nonzero amount is on an FisCash row and the table has at
            // least one FisCash row, even one at zero. A single nonzero non-cash row returns false
            // at once, and an empty table returns false.
            DataTable dt = (DataTable)this.dgvList.DataSource;
            bool allvalid = false;
            foreach (DataRow row in dt.Rows)
            {
                if (!GenericObject.ConvertToBoolean(row["FisCash"]) && GenericObject.ConvertToDecimal(row["Amount"]) != 0)
                {
                    return false;
                }
                else
                    allvalid |= GenericObject.ConvertToBoolean(row["FisCash"]);
            }
            return allvalid;
        }

        /// <summary>
        /// 是否只输入了可找零的方式
        /// </summary>
        /// <returns></returns>
        private bool isnotchange()
        {
            // Same rule as isnotcash but for FisChange rows: it is false as soon as a non-change
            // row holds a nonzero amount, and it needs at least one change-capable row to be true.
            DataTable dt = (DataTable)this.dgvList.DataSource;
            bool allvalid = false;
            foreach (DataRow row in dt.Rows)
            {
                if (!GenericObject.ConvertToBoolean(row["FisChange"]) && GenericObject.ConvertToDecimal(row["Amount"]) != 0)
                {
                    return false;
                }
                allvalid |= GenericObject.ConvertToBoolean(row["FisChange"]);
            }
            return allvalid;
        }

        private bool HasCashReturnPayment()
        {


            if (sale == null || sale.DtReturnPayment == null)
                return false;
            DataTable dt = sale.DtReturnPayment;

            // These are the same pay-way IDs that IsPayAmountEnough sums as returnmoney.
            DataRow dr = GenericObject.GetDataRowByDataTableSelect(dt, "PayWayID in('0','02','03')");
            return dr != null;
        }

        private decimal getcarryamount
            (decimal total)
        {
            // If no rule below applies, the total is returned unchanged.
            decimal retAmount= total;
            PluginManager.PluginManager manager = new PluginManager.PluginManager();
            object objPosPayRecalAmount = manager.GetPluginFunction(typeof(IPosPayRecalAmount).Name);
            if (objPosPayRecalAmount != null)
            {
                IPosPayRecalAmount posPayRecalAmount = (IPosPayRecalAmount)objPosPayRecalAmount;
                // When the recalculation plugin is present, it is given the sale, table and grid,
                // and retAmount stays equal to total.
                posPayRecalAmount.RecalAmount(sale, dt, gridView1, total,null);
            }
            else
            {
                if (sale != null)
                {
                    if (sale.IsReturnByBill)
                    { //退单找零
                        // For a return by bill that was paid back in one of the pay ways
                        // HasCashReturnPayment checks, the amount becomes 0 unless either
                        // zero-replace option is "2".
                        if (HasCashReturnPayment())
                        {
                            if (_RegentGeneric.GetOptions(GlobalRegent.GlobalOptions.PosMoreZeroReplace ) != "2" && _RegentGeneric.GetOptions(GlobalRegent.GlobalOptions.WriteOffMoreZeroReplace ) != "2")
                            {
                                retAmount = 0;
                            }
                        }
                    }
                    else if (sale.IsChangeByBill)
                    {
                        // For a change by bill, a negative total becomes 0 unless the
                        // high-change-low option is "2".
                        if (total < 0 && _RegentGeneric.GetOptions(GlobalRegent.GlobalOptions.HighChangeLowPosMoreZeroReplace ) != "2")
                            retAmount = 0;
                    }
                    else
                    {
                        // A sale is treated like a mixed exchange when its detail has both a row
                        // with a related bill code but no related row guid and a row with a
                        // related row guid but no bill code; a negative total is then zeroed under
                        // the same option.
                        DataRow drHighToLow = GenericObject.GetDataRowByDataTableSelect(sale.SaleDetail, "Relationrowguid is null  and Relationbillcode<>''");
                        DataRow drLowToHigh = GenericObject.GetDataRowByDataTableSelect(sale.SaleDetail, "Relationrowguid is not null  and isnull(Relationbillcode,'')=''");
                        if (drHighToLow != null && drLowToHigh != null)
                        {
                            if (total < 0 && _RegentGeneric.GetOptions(GlobalRegent.GlobalOptions.HighChangeLowPosMoreZeroReplace ) != "2")
                                retAmount = 0;
                        }
                    }
                }
            }
            // A zero result locks the grid and disables the integral, bank-card and web-payment
            // buttons, so nothing can be entered against a zero amount.
            if (retAmount == 0)
            {
                this.gridView1.OptionsBehavior.Editable = false;
                this.btnReduceIntegral.Enabled = false;
                this.btnBankCard.Enabled = false;
                this.btnWebPayment.Enabled = false;
            }
            return retAmount;
        }
        //判断是否有多行的情况
        private bool CheckSameRegister()
        {
            // Uses the `dt` field. With zero or one row for pay way 11 the check passes; otherwise
            // every row must have the first row's RegisterGUID, or a message is shown and false is
            // returned.
            DataRow[] tmpRR = dt.Select("PayWayID='11'");
            if (tmpRR.Length > 1)
            {
                int registerguid = GenericObject.ConvertToInt(tmpRR[0]["RegisterGUID"]);
                for (int i = 1; i < tmpRR.Length; i++)
                {
                    if (GenericObject.ConvertToInt(tmpRR[i]["RegisterGUID"]) != registerguid)
                    {
                        Torvoza.Eip.BusinessCommon.ShowMessage(_RegentGeneric["LBL_posword_messagetext06_T20110921094317"], "");
                        return false;
                    }
                }
            }
            return true;
        }
        private bool IsPayAmountEnough()
        {
            // Reads the table bound to the grid, so the DataSource must already be set by
            // FillPaymentData or by the binding plugin.
            DataTable dt = (DataTable)this.dgvList.DataSource;
            decimal LookingMoney = GenericObject.ConvertToDecimal(this.ugTotal.Text);
            decimal returnmoney = GenericObject.ConvertToDecimal(dt.Compute("Sum(Amount)", "PayWayID in('0','02','03')"));
            decimal returndeposit = GenericObject.ConvertToDecimal(dt.Compute("Sum(Amount)", "isnull(FRelationName,'')<>'' and isnull(FRelationSign,'')<>''"));
            // An unchanged amount counts as enough at once. Otherwise, example: total 100 with 120
            // entered only on cash pay way '0' gives returnmoney 120 ≥ 100, so it returns true.
            if (LookingMoney == paidAmount)
            {
                return true;
            }
            else
            {
                if (isnotcash())
                {
                    if (returnmoney >= LookingMoney)
                    {
                        return true;
                    }
                }
                // The second route needs only change-capable entries, with the rows linked through
                // FRelationName and FRelationSign together covering the total.
                if (isnotchange())
                {
                    if (returndeposit >= LookingMoney)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

       
        private void compute111()
        {
            // Every pay way 11 row in the bound table is reset, both Amount and FOriginalAmount.
            DataTable dttemp = (DataTable)this.dgvList.DataSource;
            DataRow[] drc11 = dttemp.Select("PayWayID='11'");
            foreach (DataRow drc in drc11)
            {
                drc["Amount"] = 0;
                drc["FOriginalAmount"] = 0;
            }
        }

       
        private bool CheckReturnPayAmountExceeded()
        {
            bool exceeded = false;
            // This needs sale and sale.DtReturnPayment to be set, because each nonzero row is
            // looked up there by pay way.
            DataTable dt = (DataTable)dgvList.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string payway = dt.Rows[i]["PayWayID"].ToString().Trim();
                string name = dt.Rows[i]["PayWayName"].ToString().Trim();
                string amount = dt.Rows[i]["Amount"].ToString().Trim();
                if (!string.IsNullOrEmpty(amount) && Math.Abs(Convert.ToDecimal(amount)) > 0)
                {
                    //原支付金额
                    decimal OldAmount = Convert.ToDecimal(dt.Rows[i]["Amount"]);
                    DataRow[] drs = sale.DtReturnPayment.Select(string.Format("PayWayID='{0}'", payway));
                    decimal OriginalAmount = 0;
                    if (drs.Length > 0)
                    {
                        //原支付退款金额
                        OriginalAmount =-Convert.ToDecimal(drs[0]["Amount"]);
                    }
                    // Example: original return Amount 50 gives an OriginalAmount of -50, so -30
                    // passes while -60 and any positive amount are flagged. A pay way missing from
                    // the return payment has OriginalAmount 0, so only positive amounts are
                    // flagged there.
                    if (OldAmount < OriginalAmount||OldAmount>0)
                    {
                        // Only the first offending row is reported, and the method returns true
                        // right after the message.
                        DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(_RegentGeneric["LBL_strArr_T20120319145720"], name), _RegentGeneric["LBL_MESSAGE_T20111110164559"], System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        exceeded = true;
                        return exceeded;
                    }
                }
            }
         
            return exceeded;
        }

        //优惠券短信验证
        private bool CheckCouponBySms()
        {
            // Offline, with no sale, or without the promo-card module right, the check passes
            // without SMS.
            if (GenericObject.IsOffline)
            {
                //脱网状态下不允许使用优惠卷            
                return true;
            }
            if (sale == null)
                return true;
            //非零找零优惠券制券判断
            if (!GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight(PromoDef.ModuleIDPromoCard))
            {
                return true;
            }
            // Sale lines whose ccode matches the promo coupon style; these are looked at only in
            // the non-VIP branch.
            DataRow[] drCoupon = sale.SaleDetail.Select(string.Format("ccode='{0}'",CouponCommonFunction.PromoCouponStyle));
            if (vip)
            {
                // For a VIP sale, the VIP's ID and mobile are fetched and passed to the plugin's
                // CheckBySms with the flag true; with no plugin or an empty VipID, no SMS check is
                // made.
                DataTable dtCustomerVip = Torvoza.Vip.Agent.CustomerVip.Select(vipCode, "VipID,VipMobile");
                if (dtCustomerVip != null)
                {
                    if (dtCustomerVip.Rows.Count > 0)
                    {

                        PluginManager.PluginManager manager = new PluginManager.PluginManager();
                        IBeforeCheck beforeCheck = (IBeforeCheck)manager.GetPluginFunction(typeof(IBeforeCheck).Name);
                        string attestcheck = ConvertService.ConvertToString(dtCustomerVip.Rows[0]["VipID"]);
                        string VipMobile = ConvertService.ConvertToString(dtCustomerVip.Rows[0]["VipMobile"]);
                        string authoSlipGuid = "";
                        // The authorisation slip guid is taken from the first Tokdt row, or left
                        // empty when Tokdt has no rows.
                        if (Tokdt != null && Tokdt.Rows.Count > 0)
                        {
                            authoSlipGuid = Tokdt.Rows[0]["Guid"].ToString();
                        }
                        if (beforeCheck != null && attestcheck != "")
                        {
                            if (beforeCheck.CheckBySms(attestcheck, VipMobile, "", authoSlipGuid, GlobalRegent.GlobalRegentObject.ShopID, true) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            else if ( Tokdt != null && Tokdt.Rows.Count > 0 || drCoupon.Length>0)
            {
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {

                        PluginManager.PluginManager manager = new PluginManager.PluginManager();
                        IBeforeCheck beforeCheck = (IBeforeCheck)manager.GetPluginFunction(typeof(IBeforeCheck).Name);
                        string authoSlipGuid = "";
                        if (Tokdt != null && Tokdt.Rows.Count > 0)
                        {
                            authoSlipGuid = Tokdt.Rows[0]["Guid"].ToString();
                        }
                        if (beforeCheck != null )
                        {
                            if (beforeCheck.CheckBySms("", "", "", authoSlipGuid, GlobalRegent.GlobalRegentObject.ShopID, false) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            // Any path that neither calls the plugin nor gets false from it lets the payment go
            // ahead.
            return true;
        }
    }
}
