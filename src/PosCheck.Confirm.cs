/*
 * Validates and confirms a checkout when OK is clicked in the payment dialog. cmdOK_Click first
 * commits pending grid edits. It then runs a chain of checks on the sale, the payment grid rows
 * and shop options, and returns early at the first failure, which leaves the dialog open. Once
 * every check passes, it sums the grid rows into totals, runs either the return or the normal
 * payment path, starts ShowSaleForm on a background thread and closes with DialogResult.OK.
 * Percent turns the price-tag total into nonTagPriceRatio, reading the same dt, sale and
 * paidAmount fields that the click handler uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Regent.Generic;
using DevExpress.XtraEditors;
using Regent.Common;
using Regent.Windows;
using DevExpress.XtraGrid.Columns;
using System.Threading;
using DevExpress.XtraGrid.Views.Grid;
using Regent.Core.Service.Print.Models;
using Torvoza.Eip;
using PluginManager;
using Regent.Taobao.BusinessClass;
using System.Linq;
using System.Dynamic;
using Torvoza.Vip.Agent;
using Torvoza.WeiXin.Agent;
using System.Web.Services.Description;
using PosInterface;
using Torvoza.Common.RegentAssembly;
using RegentZip;
using Torvoza.Eip.Interfaces.Logs;
using Torvoza.Eip.Interfaces.VIPEx;
using Regent.Plugin.Component.DepositCard;
using Regent.Core.Common.Channel;
using Regent.Core.Common;
using Torvoza.Eip.Interfaces;
using Regent.VerificationTool.AnalysisData;
using Regent.Report.POS.Common.Model;
using Torvoza.Eip.PriceAdjust.Base;
using Torvoza.Eip.PriceAdjust.Interface;
using Regent.Core.SaleCommon;
using Regent.Core.PosResources;
using Regent.LocalBusiness;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : FormDialogRegent
    {
        /// <summary>
        /// Each failed check returns without setting DialogResult, so the cashier can correct the
        /// input and click again. Exceptions are caught here and shown to the user rather than
        /// passed on.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {

                // 调用窗口内编辑状态下的单元格，更新最终dt的数据
                gridView1.PostEditor();
                // UpdateCurrentRow pushes the posted editor value into the bound row, so the sums
                // computed below include the last edit.
                gridView1.UpdateCurrentRow();
                // Nothing paid, an exchange line, a line with notpromoexorpromo 0 and a negative
                // sale total together raise this warning. Checkout goes on only if the cashier
                // answers Yes.
                if (paidAmount == 0 && sale != null && GenericObject.GetDataRowByDataTableSelect(sale.SaleDetail, "isexchange = 1") != null &&
                    GenericObject.GetDataRowByDataTableSelect(sale.SaleDetail, "notpromoexorpromo = 0") != null &&
                    GenericObject.ConvertToDecimal(sale.SaleDetail.Compute("sum(Amount)", "")) < 0)
                {
                    if (XtraMessageBox.Show("可能退货未完成，确认是否继续操作?", "温馨提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        return;
                }
                SetPosBindingData1();
                // AcceptChanges commits every pending change in dt, so the rows edited so far lose
                // their Added or Modified state before the checks that follow.
                dt.AcceptChanges();
                #region 同一商品只能有一个关联的抵用券
                bool isExists = false;
                // && binds tighter than ||. This runs for any return by bill, but for an exchange
                // by bill only when IsHighToLow is also set.
                if (sale != null && (sale.IsReturnByBill || sale.IsChangeByBill && sale.IsHighToLow))
                {
                    isExists = CheckTheSameGoodConsumeMore();
                    if (isExists)
                    {
                        return;
                    }
                }
                #endregion
                // When integralOnly is set, the payability check is skipped entirely.
                if (!integralOnly && !IsPayAmountEnough())
                {
                    MessageBox.Show(CommonService.WebService.GetLanguageInfoString("Message", "CK-11"), "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #region 支付后的关键状态检查
                if (!CheckSameRegister()) return;
                #endregion
                #region 会员低碳卡检查
                // The low-carbon card write check runs only when this shop's channel option is
                // exactly "1".
                if (BusinessCommon.GetChannelOption("VipDiThanCardIsNeedWrite", GlobalRegent.GlobalRegentObject.ShopID) == "1")
                {
                    if (!VIPDiThanCardWriteCheck())
                    {
                        return;
                    }
                }
                #endregion
                // The loop below fills these accumulators. Each row's Amount goes into exactly one
                // of ipValue or ipNotAbleValue, and it may also count toward the price-tag, gift
                // and deposit totals.
                decimal ipNotAbleValue = 0;
                decimal ipValue = 0;
                decimal changeValue = 0;
                decimal priceTagValue = 0;
                decimal giftValue = 0;
                decimal depositValue = 0;
                int i;
                // Row handles 0 to RowCount-1 are used, so only rows the grid currently shows are
                // summed.
                for (i = 0; i < gridView1.RowCount; i++)
                {
                    var counttype = gridView1.GetRowCellValue(i, "FlagYy");
                    // A FlagYy value that does not convert to true sends the row to ipValue, and a
                    // true value sends it to ipNotAbleValue.
                    if (!(GenericObject.ConvertToBoolean(counttype) == true))
                    {
                        ipValue += GenericObject.ConvertToDecimal(gridView1.GetRowCellValue(i, "Amount"));
                        if (GenericObject.ConvertToBoolean(gridView1.GetRowCellValue(i, "isreturn")))
                        {
                            // For return rows, backintegral is taken off the row's Amount. For
                            // example, Amount 50 with backintegral 10 adds 40 to ipValue.
                            ipValue -= GenericObject.ConvertToDecimal(gridView1.GetRowCellValue(i, "backintegral"));
                        }

                    }
                    else
                    {
                        ipNotAbleValue += GenericObject.ConvertToDecimal(gridView1.GetRowCellValue(i, "Amount"));
                    }
                    if (GenericObject.ConvertToBoolean(gridView1.GetRowCellValue(i, "isbackprice")) == true)
                    {
                        priceTagValue += GenericObject.ConvertToDecimal(gridView1.GetRowCellValue(i, "Amount"));
                    }
                    if (GenericObject.ConvertToBoolean(gridView1.GetRowCellValue(i, "isgift")) == true)
                    {
                        giftValue += GenericObject.ConvertToDecimal(gridView1.GetRowCellValue(i, "Amount"));
                    }
                    if (GenericObject.ConvertToBoolean(gridView1.GetRowCellValue(i, "isdeposit")) == true)
                    {
                        depositValue += GenericObject.ConvertToDecimal(gridView1.GetRowCellValue(i, "Amount"));
                    }
                }
                decimal controlValue;
                // The gift ratio needs a non-zero paid total to divide by. If the limit text does
                // not parse as a decimal, the check is skipped. Example: giftValue -30 on paid 100
                // gives 0.3, which is refused under a limit of 0.2.
                if (GenericObject.ConvertToDecimal(ugPaid.Text) != 0)
                {
                    if (decimal.TryParse(InputControlValue(CommonService.WebService.GetLanguageInfoString("Message", "gzybRzOVq6")), out controlValue))
                    {
                        if (Math.Abs(giftValue) / Math.Abs(GenericObject.ConvertToDecimal(ugPaid.Text)) > controlValue)
                        {
                            BusinessCommon.ShowMessage(CommonService.WebService.GetLanguageInfoString("Message", "gzybRzOVq6"), "");
                            return;
                        }
                    }
                }
                decimal minValue;
                // Math.Abs lets a negative gift sum, as on returns, be compared with the minimum.
                // For example, giftValue -5 against a minimum of 10 is refused, and the minimum is
                // appended to the message.
                if (giftValue != 0)
                {
                    if (decimal.TryParse(InputControlValue(CommonService.WebService.GetLanguageInfoString("Message", "RqofoEdudb")), out minValue))
                    {
                        if (Math.Abs(giftValue) < minValue)
                        {
                            BusinessCommon.ShowMessage(CommonService.WebService.GetLanguageInfoString("Message", "gzybp65ELn") + minValue, "");
                            return;
                        }
                    }
                }
                // A deposit limit of exactly 1 is enforced only when rows with notpromoexorpromo
                // other than 2 sum to zero; any other parsed limit always applies. Example:
                // deposit 80 on paid 100 gives 0.8, which is refused under a limit of 0.5.
                if (GenericObject.ConvertToDecimal(ugPaid.Text) != 0 && depositValue != 0)
                {
                    if (decimal.TryParse(InputControlValue(CommonService.WebService.GetLanguageInfoString("Message", "PosCheck-txt37")), out controlValue))
                    {
                        if (controlValue != 1 || GenericObject.ConvertToDecimal(dt.Compute("SUM(Amount)", "notpromoexorpromo <> 2")) == 0)
                        {
                            if (Math.Abs(depositValue) / Math.Abs(GenericObject.ConvertToDecimal(ugPaid.Text)) > controlValue)
                            {
                                BusinessCommon.ShowMessage(CommonService.WebService.GetLanguageInfoString("Message", "1iVLIqMccL"), "");
                                return;
                            }
                        }
                    }
                }
                DataRow[] dtFILTERROW;
                // On a return where a line was bought again, and either coupon-consume option is
                // on, some related coupon table must hold a deleted row. IsFILTERROW is set when
                // any matching table holds one.
                if (sale != null && (sale.IsReturnByBill || sale.IsChangeByBill && paidAmount < 0))
                {
                    // Each row selected here names, in relateout, the table in cardPaymentDetails
                    // that is searched for deleted rows.
                    dtFILTERROW = dt.Select("isagain = true");
                    if (dtFILTERROW.Length > 0 && (ChannelOptions.GetCustomerValue(GlobalRegent.GlobalRegentObject.ShopID, "Consume_IsNoBackByCoupon") == "1" || ChannelOptions.GetCustomerValue(GlobalRegent.GlobalRegentObject.ShopID, "UseConsumeMinusNoCoupon") == "1"))
                    {
                        // The deleted-row search runs only while dsD has no rows. If dsD already
                        // holds rows, the return goes on unchecked.
                        if (!GenericObject.IsHasRow(dsD))
                        {
                            bool IsFILTERROW = false;
                            foreach (DataRow row in dtFILTERROW)
                            {
                                string Guid = GenericObject.ConvertToString(row["relateout"]);
                                // |= keeps the flag set once any table has a deleted row. A
                                // relateout value that names no table in cardPaymentDetails is
                                // skipped.
                                if (cardPaymentDetails.Tables.Contains(Guid)) IsFILTERROW |= cardPaymentDetails.Tables[Guid].Select(GlobalRegent.DeleteDataStatus).Length > 0;
                            }
                            if (!IsFILTERROW)
                            {
                                // The cell is focused on the first offending barcode before the
                                // message is shown. cmdQuickError then gets a chance to fill
                                // dsD, and checkout goes on only if it now has rows.
                                int rowIndex = this.gridView1.LocateByValue("Barcode", dtFILTERROW[0]["Barcode"]);
                                this.gridView1.FocusedRowHandle = rowIndex;
                                this.gridView1.FocusedColumn = this.gridView1.Columns["Amount"];
                                this.gridView1.SelectCell(rowIndex, this.gridView1.Columns["Amount"]);
                                BusinessCommon.ShowMessage("该商品退货存在问题，请检查！", "");
                                cmdQuickError(null, null);
                                if (!GenericObject.IsHasRow(dsD)) return;
                            }

                        }
                    }
                }
                // The ratio is worked out here from the grid's price-tag total, and it is computed
                // again after a payment plugin succeeds.
                nonTagPriceRatio = Percent(priceTagValue);
                #region 对付款金额重新计算
                if (!integralOnly)
                {
                    // The empty branch skips the over-payment check for returns by bill when the
                    // return option is "1", or on a training machine whose own option is "1".
                    if (sale != null && sale.IsReturnByBill && (_RegentGeneric.GetOptions("is_blockreturn_givenasif") == "1" || (IsTrainingMachine() && _RegentGeneric.GetOptions("blockreturn_givenasif_fortrainingmachine") == "1"))) { }
                    else
                    {
                        // The paid amount may not exceed the grid total. For example, 120 paid
                        // against rows that sum to 100 is refused.
                        if (paidAmount > GenericObject.ConvertToDecimal(ipValue + ipNotAbleValue))
                        {
                            XtraMessageBox.Show(base.GetCaption("付款金额大于付款金额合计，不能交易完成!"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                // Change is derived only when the grid total exceeds paidAmount. Example: ipValue
                // 80, ipNotAbleValue 30 and paid 100 give 10, because 80 is below 100. With
                // ipValue 90, ipNotAbleValue 20 and paid 60, the result is ipNotAbleValue, which
                // is 20.
                if (ipValue + ipNotAbleValue - paidAmount > 0)
                {
                    if (ipValue == 0 || ipValue < paidAmount)// 有反件商品或找零金额大于IP金额
                    {
                        changeValue = ipValue + ipNotAbleValue - paidAmount;
                    }
                    else
                    {
                        changeValue = ipNotAbleValue;
                    }
                }
                // Unless the public bonus points option is "1", a changeValue of 100 or more
                // blocks checkout, and the value is shown in the message.
                if (web.GetOptions("ispublicbonuspoints1") != "1" && changeValue >= 100)
                {
                    XtraMessageBox.Show(base.GetCaption("POSIntegral01") + "\n" + base.GetCaption("CBANKPOS12") + changeValue.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                #endregion
                if (!IsNoSPromoRatioAllowed())
                {
                    MessageBox.Show(CommonService.WebService.GetLanguageInfoString("Message", "PosCheck-txt28"), "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The linked-goods check calls the service, so it is skipped when the POS runs
                // offline.
                if (!GenericObject.IsOffline)
                {
                    #region 联动商品
                    if (vipCode != "" && Tokdt != null && Tokdt.Rows.Count > 0 && sale != null)
                    {
                        // A DataTable can belong to only one DataSet, so a table is put into a new
                        // DataSet only when it has none. Adding a table that already belongs to
                        // one would throw.
                        if (Tokdt.DataSet == null)
                        {
                            DataSet fds = new DataSet();
                            fds.Tables.Add(Tokdt);
                        }
                        if (sale.SaleDetail.DataSet == null)
                        {
                            DataSet fds = new DataSet();
                            fds.Tables.Add(sale.SaleDetail);
                        }
                        DataTable dtMismatch = SPromoEx14.GetMismatchGoodsData(sale.SaleDetail, Tokdt);
                        if (dtMismatch != null && dtMismatch.Rows.Count > 0)
                        {
                            FormGridViewer fgvMain = new FormGridViewer(dtMismatch);
                            fgvMain.Text = "不满足买赠商品信息";
                            fgvMain.FieldListStrings = "Barcode,GoodsName,GoodsQty,ProcessCircleFID";
                            fgvMain.FieldCaptionListStrings = "商品条码,商品名称,销售数量,活动名称";
                            fgvMain.ShowDialog();
                            // Button2 makes No the default, so pressing Enter at this prompt stops
                            // checkout.
                            if (MessageBox.Show("是否继续支付", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    #endregion
                }
                if (!CheckDataInSendOut())
                {
                    MessageBox.Show(CommonService.WebService.GetLanguageInfoString("Message", "kgs9aBzM8u"), "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                decimal originalIntegralTotal, changIntegraltotal;
                // pricesRecalculated is set before the work starts, so this block of prices and points
                // runs at most once per dialog, even when the dialog stays open.
                if (hasStoredValuePayment && !pricesRecalculated)
                {
                    pricesRecalculated = true;
                    if (vipCode != "")
                    {
                        PrintByP2SkusPrior(sale.SaleDetail);
                    }
                    // When IsPrintTag is not "1", RecalculatePrice runs if canPromo is set;
                    // otherwise RecaIntegralWhenBack runs instead.
                    if (_RegentGeneric.GetOptions("IsPrintTag") != "1")
                    {
                        if (canPromo)
                            RecalculatePrice(sale.SaleDetail);
                        else
                            RecaIntegralWhenBack(sale.SaleDetail);
                    }
                    originalIntegralTotal = 0;
                    changIntegraltotal = 0;
                    // Both totals start at 0 and are filled by reference. A positive
                    // originalIntegralTotal triggers the prompt below.
                    RecalPriceWhenNotEnoughIntegral(sale.SaleDetail, ref originalIntegralTotal, ref changIntegraltotal);
                    if (originalIntegralTotal > 0)
                    {
                        if (XtraMessageBox.Show(CommonService.WebService.GetLanguageInfoString("Message", "yGQGiBNQpM") + originalIntegralTotal.ToString() + CommonService.WebService.GetLanguageInfoString("Message", "i533wLPQIf") + changIntegraltotal.ToString() + CommonService.WebService.GetLanguageInfoString("Message", "SKMSpbKXbN"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // On Yes, changIntegraltotal is added to the paid text; for example,
                            // 200 plus 15 gives 215. The paid, old, total, change, remarks and
                            // payment data are all reset from that value. The three tables are
                            // then cleared, and the handler returns so the cashier confirms again
                            // with the new amounts.
                            this.ugPaid.Text = (GenericObject.ConvertToDecimal(this.ugPaid.Text) + changIntegraltotal).ToString();
                            paidAmount = GenericObject.ConvertToDecimal(this.ugPaid.Text);
                            oldAmount = paidAmount;
                            ugTotal.Text = this.ugPaid.Text;
                            ugChange.Text = "0";
                            remarks = string.Format(CommonService.WebService.GetLanguageInfoString("Message", "lTxfLkIopw"), originalIntegralTotal, changIntegraltotal);
                            FillPaymentData(paidAmount.ToString());
                            dtBackTokin.Clear();
                            vipPayModeData.Clear();
                            Tokdt.Clear();
                            return;
                        }
                        else
                        {
                            // On No, the dialog is cancelled. Setting DialogResult on a modal form
                            // closes it.
                            this.DialogResult = DialogResult.Cancel;
                            return;
                        }
                    }

                }
                // If the payment minus doubleFestivalDiscount is still positive, that amount is taken once off
                // the first non-return line large enough to absorb it. When no line can absorb it,
                // checkout stops.
                if (paidAmount - doubleFestivalDiscount > 0 && !Checkhavebuyagain() && CheckDataInPresentationupdate() == false)//判断输入的金额+双节促销优惠金额是否比付款金额大，总金额有误时不让交易
                {
                    bool issame = false;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Example: with doubleFestivalDiscount 20 and non-return lines of 15 and
                        // 50, the 15 line is passed over and the 50 line becomes 30. The loop
                        // stops after the first match.
                        if (!GenericObject.ConvertToBoolean(dr["isreturn"]) && GenericObject.ConvertToDecimal(dr["Amount"]) >= doubleFestivalDiscount)
                        {
                            dr["Amount"] = GenericObject.ConvertToDecimal(dr["Amount"]) - doubleFestivalDiscount;
                            issame = true;
                            break;
                        }
                    }
                    if (!issame)
                    {
                        MessageBox.Show(CommonService.WebService.GetLanguageInfoString("Message", "PosCheck01"), "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // When a pay-check plugin is registered, its CheckData result, converted to
                // boolean, can stop checkout. With no plugin registered, this step is skipped.
                object obj = new PluginManager.PluginManager().GetPluginFunction(typeof(IPosPayCheckData).Name);
                if (obj != null)
                {
                    IPosPayCheckData f = (IPosPayCheckData)obj;
                    if (!GenericObject.ConvertToBoolean(f.CheckData(sale, dt, gridView1, paidAmount, 0, null))) return;
                }
                // pri carries the totals to ShowSaleForm. PayAmount and PayDetail are filled in
                // only after payment, from the grid as it is bound at that point.
                PosCheck.PayInfo pri = new PosCheck.PayInfo();
                pri.ChangeAmount = changeValue;
                pri.CashAmount = ipNotAbleValue;
                pri.OtherAmount = ipValue;
                pri.Amount = this.paidAmount.ToString();
                if (pio != null)
                {
                    // When pio is present, it receives the grid total and the change, and Pay is
                    // called before the points-cash check below.
                    pio.PayAmount = (ipValue + ipNotAbleValue).ToString();
                    pio.GiveChange = changeValue.ToString();
                    pio.Pay();
                }
                #region 积分抵现功能检查
                if (!IsCashWithinIntegralAmount())
                {
                    return;
                }
                #endregion
                #region 支付
                // request, response and any weixindt rows are reset, so the payment step below
                // starts from empty.
                request = null;
                response = null;
                if (weixindt != null) weixindt.Rows.Clear();
                IPaymentPlugin plug;
                // This is the same condition as the coupon check above. Returns by bill, and
                // exchanges by bill with a negative payment, take the return path.
                if (sale != null && (sale.IsReturnByBill || (sale.IsChangeByBill && paidAmount < 0)))
                {
                    #region   退货支付
                    // Option "1" selects DoReturnPaymentOne. A false result from either method
                    // stops checkout, and so does CheckReturnPayAmountExceeded returning true.
                    if (_RegentGeneric.GetOptions("ReturnPayWayFlagOption") == "1")
                    {
                        if (!DoReturnPaymentOne()) return;
                    }
                    else
                    {
                        if (!DoReturnPayment()) return;
                    }
                    if (CheckReturnPayAmountExceeded())
                    {
                        return;
                    }
                    #endregion
                }
                else
                {
                    #region   正常销售支付
                    // The same option chooses between DoPaymentOne and DoPayment. CheckData must
                    // then also pass before the payment plugin is tried.
                    if (_RegentGeneric.GetOptions("ReturnPayWayFlagOption") == "1")
                    {
                        if (!DoPaymentOne()) return;
                    }
                    else
                    {
                        if (!DoPayment()) return;
                    }
                    if (!CheckData())
                    {
                        return;
                    }
                    obj = new PluginManager.PluginManager().GetPluginFunction(typeof(IPaymentPlugin).Name);
                    if (obj != null)
                    {
                        // AllowSaveTemp is cleared before the payment plugin runs, and it stays
                        // cleared even if the plugin returns false.
                        AllowSaveTemp = false;
                        plug = (IPaymentPlugin)obj;
                        if (!plug.Paymentplugin(gridView1, _Guid, sale, _ExtendedProperties)) return;
                        nonTagPriceRatio = Percent(priceTagValue);
                    }
                    #endregion
                }
                #endregion
                // dt is taken again from the grid's DataSource. Copy gives the thread a separate
                // table, so later changes to dt do not reach ShowSaleForm.
                dt = (DataTable)dgvList.DataSource;
                pri.PayAmount = ugTotal.Text;
                pri.PayDetail = dt.Copy();
                // A background thread does not keep the process alive, and ShowSaleForm runs
                // without blocking this dialog from closing.
                Thread warp = new Thread(new ParameterizedThreadStart(ShowSaleForm));
                warp.IsBackground = true;
                warp.Start(pri);
                cheng = changeValue.ToString();

                if (paidAmount == 0)
                {
                    GenericObject.WriteTextLog("交易保存时付款金额计算之前的二维码支付金额：");
                }
                if (!integralOnly)
                {
                    // When paidAmount differs from the grid total less the change, the amounts are
                    // written to the text log. Checkout still goes on.
                    if (paidAmount != (ipValue + ipNotAbleValue - changeValue))
                    {
                        string str = "交易保存时付款金额计算之前的二维码支付金额：" + paidAmount + "，ipValue:" + (ipValue + ipNotAbleValue) + ",Integral:" + changeValue;
                        GenericObject.WriteTextLog(str);
                    }
                }
                // The column is named by a language resource and is removed from dt only if it is
                // present.
                if (dt.Columns.Contains(CommonService.WebService.GetLanguageInfoString("Message", "dwK09X4oR1")))
                {
                    dt.Columns.Remove(CommonService.WebService.GetLanguageInfoString("Message", "dwK09X4oR1"));
                }
                #region 支付之前发碎片
                fragmentsUsedBeforePayment();
                #endregion
                // This is reached only after every check and payment step above has passed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception el)
            {
                // Exceptions whose Source is "PS" show only their message in an information box.
                // All others go to ExceptionManager with the full exception text.
                if (el.Source == "PS")
                {
                    MessageBox.Show(el.Message, el.Source, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ExceptionManager.ShowMessage(el.Message, this.Text, el.ToString());
                }
            }
        }


        /// <summary>
        /// Returns the share of the amount that is not price-tag value, with 1 as the fallback. For
        /// an exchange by bill the argument is ignored: rows with notpromoexorpromo 2 in both the
        /// return payment and dt are used instead, and the result is 1 if the return payment has no
        /// isbackprice column. Example for a sale: paid 200 with Amount 50 gives (200-50)/200 =
        /// 0.75.
        /// </summary>
        private decimal Percent(decimal Amount)
        {
            decimal rt = 1;
            if (sale != null && sale.IsChangeByBill)
            {
                if (sale.DtReturnPayment.Columns.Contains("isbackprice"))
                {
                    Amount = GenericObject.ConvertToDecimal(sale.DtReturnPayment.Compute("SUM(Amount)", "notpromoexorpromo = 2"));
                    Amount += GenericObject.ConvertToDecimal(dt.Compute("sum(Amount)", "notpromoexorpromo = 2"));
                    decimal tempRt = GenericObject.ConvertToDecimal(sale.DtReturnPayment.Compute("SUM(Amount)", ""));
                    tempRt += GenericObject.ConvertToDecimal(dt.Compute("sum(Amount)", ""));
                    // A zero combined total would divide by zero, so rt stays 1. For example,
                    // totals of 300 with 60 on rows of type 2 give 0.8.
                    if (tempRt != 0)
                    {
                        rt = (tempRt - Amount) / tempRt;
                    }
                }
            }
            else
            {
                // With paidAmount 0, the ratio falls back to 1 instead of dividing by zero.
                if (paidAmount != 0)
                {
                    rt = (paidAmount - Amount) / paidAmount;
                }
                else
                {
                    rt = 1;
                }
            }
            return rt;
        }
    }
}
