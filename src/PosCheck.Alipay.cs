/*
 * Handles two parts of the POS checkout dialog: the amount the cashier types as received, and
 * payment by Alipay barcode. When the received amount is validated, the difference from the sale
 * total is spread over the sale lines, each line's unit price, discount and margin are recomputed,
 * and the payment grid is reset so its first row carries the whole amount. DoAlipayPayment takes
 * the Alipay row's amount, sends one create-and-pay request, then polls the trade status. If the
 * status never settles, it falls back to a trade number typed by hand, which
 * PosAlipayConfirmForm_BeforeOK checks by querying again. The two Alipay methods share the request
 * and response fields, the payWaitCancelled flag and the partner credentials cached on
 * GlobalRegent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Regent.Common;
using Regent.Generic;
using Regent.Windows;
using Torvoza.Controls;
using Torvoza.Eip.BusinessControl;
using Torvoza.Eip.PriceAdjust;
using static Torvoza.Eip.AccessRightManager;
using Torvoza.Eip.Interfaces;
using QuabeNia;
using Regent.LocalBusiness;
using Torvoza.Taobao.Agent;
namespace Dorvitec.PosOne
{
    public partial class PosCheck : FormDialogRegent
    {
        //文字输入框检测--付款对话框文本框失去焦点
        private void ReceiveAmountEdit_Validating(object sender, CancelEventArgs e)
        {
            #region
            // Only an edit the user actually made is validated, so setting the text from code does
            // not re-run the price redistribution.
            if (!ugPaid.IsModified) return;
            // An empty amount only shows a message and takes focus back; e.Cancel is not set here.
            if (ugPaid.Text == "")
            {
                Common.Utility.ShowMessage("实收金额不能为空.", "");
                ugPaid.Focus();
            }
            else
            {
                // A leading minus sign skips all adjustment, so negative amounts are left as typed
                // and the sale lines keep their prices.
                if (ugPaid.Text.IndexOf('-') == 0)
                {
                    return;
                }
                //如果金额有异常,强制改回原价销售
                if (sale == null) return;
                // The user's allowed price concession, used below as a fraction of the summed 销售价
                // values.
                decimal dec实际让价百分比 = posService.GetUserDiscount(GlobalRegent.GlobalRegentObject.UserID);
                // The copy and its computed 折扣 column are used only for the sums below; the real
                // SaleDetail rows are edited later through dr.
                DataTable dt = sale.SaleDetail.Copy();
                dt.Columns.Add("折扣", typeof(decimal), "折后价/销售价");
                decimal decTotalSale = GenericObject.ConvertToDecimal(dt.Compute("SUM(SaleValue)", "1=1"));
                decimal decTotlaDiscount = GenericObject.ConvertToDecimal(dt.Compute("SUM(销售价)", "1=1"));
                // Rejects the amount when the relative change is larger than the user's allowance.
                // Example: SaleValue total 100, 销售价 total 100, 95 entered gives |95-100|/100 =
                // 0.05; with an allowance of 0.03 the edit is cancelled and the lines are not
                // touched.
                if (decTotlaDiscount != 0 && Math.Abs((decimal.Parse(ugPaid.Text) - decTotalSale) / decTotlaDiscount) > dec实际让价百分比)
                {
                    Common.Utility.ShowMessage("忽略尾数金额超出权限,该笔销售将不调整价格.", "");
                    e.Cancel = true;
                }
                else
                {
                    // Holds the same sum as decTotalSale and is the denominator for each line's
                    // share.
                    decimal decTotalPrice = GenericObject.ConvertToDecimal(dt.Compute("SUM(SaleValue)", "1=1"));
                    // Selects every row of the live SaleDetail, so the writes below change the
                    // sale itself and not the copy.
                    DataRow[] dr = sale.SaleDetail.Select("1=1");

                    // The carry mode is applied before the difference is taken, so the lines are
                    // spread to the rounded amount, which is also written back into the box.
                    ugPaid.Text = GetPosSaleAmountCarryModeByChannelOptions(GenericObject.ConvertToDecimal(ugPaid.Text)).ToString();
                    decimal decDiffrentAmount = decimal.Parse(ugPaid.Text) - decTotalSale;
                    decimal decSum = 0;
                    // Snapshot used to restore every line if any line fails the price check below,
                    // including lines already rewritten in earlier passes.
                    DataTable dtOriSaleDetail = sale.SaleDetail.Copy();
                    for (int i = 0; i < dr.Length; i++)
                    {
                        if (i != dr.Length - 1)
                        {
                            // Each line gains its share of the difference, proportional to its
                            // SaleValue and rounded to two decimals. A zero SaleValue total makes
                            // this division throw DivideByZeroException.
                            dr[i]["SaleValue"] = GenericObject.ConvertToDecimal(dr[i]["SaleValue"]) + Math.Round(GenericObject.ConvertToDecimal(dr[i]["SaleValue"]) / decTotalPrice * decDiffrentAmount, 2);
                            decSum = decSum + GenericObject.ConvertToDecimal(dr[i]["SaleValue"]);
                        }
                        else
                        {
                            // The last line takes the rest of the entered amount instead of its own
                            // rounded share, so the line values always add up to it exactly. For
                            // example, 99.00 entered against three lines of 33.33, 33.33 and 33.34
                            // gives 33.00, 33.00 and 33.00.
                            dr[i]["SaleValue"] = decTotalSale + decDiffrentAmount - decSum;
                        }

                        // The unit price comes from the new line value divided by the quantity and
                        // is rounded by roundPos; a zero SaleNum makes this division throw.
                        dr[i]["销售价"] = roundPos(GenericObject.ConvertToDecimal(dr[i]["SaleValue"]) / GenericObject.ConvertToDecimal(dr[i]["SaleNum"]));
                        //重新判断让价是否超权限
                        if (Regent.LocalBusiness.ChannelOptions.GetCustomerValue(GlobalRegent.GlobalRegentObject.ShopID, "POS改价模式") != "快泡")
                        {
                            // Under any 改价模式 other than 快泡, a new unit price above the 零售价 undoes
                            // the whole redistribution through Clear and Merge and keeps focus in
                            // the box.
                            if (GenericObject.ConvertToDecimal(dr[i]["销售价"]) > GenericObject.ConvertToDecimal(dr[i]["零售价"]))
                            {
                                sale.SaleDetail.Clear();
                                sale.SaleDetail.Merge(dtOriSaleDetail);
                                Common.Utility.ShowMessage(this.GetCaption("让价超过权限"), "");
                                e.Cancel = true;
                                return;
                            }
                        }
                        // 折扣 is the new unit price over the 成本价, rounded by Round2.
                        dr[i]["折扣"] = Round2(GenericObject.ConvertToDecimal(dr[i]["销售价"]) / GenericObject.ConvertToDecimal(dr[i]["成本价"]));
                        dr[i]["单价"] = Round2(GenericObject.ConvertToDecimal(dr[i]["销售价"]));
                        // The margin is taken from the row after its prices have been updated, so
                        // it reflects the redistributed value.
                        decimal balanceP = Common.Utility.GetBalancePrice(dr[i], GlobalRegent.GlobalRegentObject.ShopID, GenericObject.ConvertToString(dr[i]["CommodityCode"]));
                        balanceP = Math.Round(balanceP, 4);//这里要与十进制识别,因为Myswl存储Double时会保留4位小数,这里的价格要与后台保持一至
                        dr[i]["商品毛利"] = balanceP;
                    }
                    // The total shown now equals the entered amount, so there is no change to
                    // give.
                    this.ugTotal.Text = ugPaid.Text;
                    this.ugChange.Text = "找零:";
                    // paidAmount and oldAmount both start from the new amount.
                    paidAmount = GenericObject.ConvertToDecimal(ugPaid.Text);
                    oldAmount = paidAmount;
                    // Earlier member-payment, voucher and points-exchange entries are dropped
                    // because they were split against the old total.
                    vipPayModeData.Clear();
                    dtBackTokin.Clear();

                    integralExchangeInput = 0;
                    integralExchangeGift = 0;
                    DataTable dtSaleDetail = this.dgvList.DataSource as DataTable;

                    // Every payment row is zeroed and the first row then takes the whole paid
                    // amount, so the payment lines add up to the new total.
                    foreach (DataRow row in dtSaleDetail.Rows)
                    {
                        row["SaleValue"] = 0;
                        row["找零金额"] = 0;
                    }
                    if (dtSaleDetail.Rows.Count > 0)
                    {
                        dtSaleDetail.Rows[0]["SaleValue"] = paidAmount;
                    }

                    // Flags that the received amount has replaced the sale total.
                    changeAmount = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// 获取用户选择的POS找零模式的实际销售金额
        /// </summary>
        /// <param name="price">用户输入的实收金额</param>
        /// <returns>返回该找零模式下的销售金额</returns>
        public decimal GetPosSaleAmountCarryModeByChannelOptions(decimal price)
        {
            // The 找零 mode is read per shop, and an empty setting acts like 不找零.
            string temp = "";
            temp = Torvoza.Eip.BusinessCommon.GetChannelOption("POS找零模式", global.ShopID);
            decimal decPosPayValue = 0;
            switch (temp)
            {
                case "":
                case "不找零":
                    decPosPayValue = price;
                    break;
                // Floor moves toward negative infinity: 12.70 becomes 12 and -12.30 becomes -13.
                case "抹零":
                    decPosPayValue = Math.Floor(price);
                    break;
                // Adding ±0.5 and then casting to int truncates toward zero, giving
                // round-half-away-from-zero. For example, 12.50 becomes 13, 12.49 becomes 12 and
                // -12.50 becomes -13. The cast throws OverflowException outside the int range.
                case "四舍五入":
                    if (price >= 0)
                        decPosPayValue = (int)(price + Convert.ToDecimal(0.5));
                    else
                        decPosPayValue = (int)(price + Convert.ToDecimal(-0.5));
                    break;
            }
            // Any mode not listed in the switch returns 0.
            return decPosPayValue;
        }

        /// <summary>
        /// 付款对话框//文本框按下回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReceiveAmountEdit_KeyDown(object sender, KeyEventArgs e)
        {
            #region
            // Enter moves the cursor to the SaleValue cell of the first payment row, the row that
            // validation fills with the paid amount.
            if (e.KeyCode == Keys.Return)
            {
                gridView1.Focus();
                gridView1.FocusedRowHandle = 0;
                gridView1.FocusedColumn = gridView1.Columns["SaleValue"];
            }
            #endregion
        }

        #region 私有
        /// <summary>
        ///判断是否支付宝服务窗二维号 
        /// </summary>
        /// <returns>是返回true,反之返回false</returns>
        private bool IsAlipayServiceWin(string barcode)
        {
            // Recognises the code by a substring match on the gateway address, anywhere in the
            // scanned text.
            if (barcode.Contains("https://mapi.alipay.com/gateway.do"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void InitalizeAlipayUrl()
        {
            // The option is in seconds and must be positive to replace the 60-second default. The
            // service timeout is in milliseconds, so 30 becomes 30000.
            int iTimeout = 60;
            if (Regent.Generic.GenericObject.ConvertToInt(_RegentGeneric.GetOptions("Pos支付宝请求超时")) > 0)
                iTimeout = Regent.Generic.GenericObject.ConvertToInt(_RegentGeneric.GetOptions("Pos支付宝请求超时"));
            Torvoza.Taobao.Agent.Service.GetTaobaoService().Timeout = iTimeout * 1000;
        }

        /// <summary>
        /// 执行支付宝交易
        /// </summary>
        /// <returns>执行成功将返回true,反之返回false</returns>
        private bool DoAlipayPayment()
        {
            DevExpress.Utils.WaitDialogForm frmWait = null;
            try
            {
                // Posts any pending cell edit, so the amount read below matches what is on screen.
                gridView1.PostEditor();
                DataTable dtSaleDetail = (DataTable)dgvList.DataSource;
                DataRow rowAlipay = GenericObject.GetDataRowByDataTableSelect(dtSaleDetail, "PosPayCode='" + PosPay.Alipay + "'");
                // True here means there is nothing to charge: there is no Alipay row, or its
                // amount is zero. The caller can go on with the other payment lines.
                if (rowAlipay == null)
                {
                    return true;
                }
                decimal decTotalFee = GenericObject.ConvertToDecimal(rowAlipay[PaymentColumns.PaymentMoney]);
                if (decTotalFee == 0)
                {
                    return true;
                }
                if (GenericObject.IsOffline)
                {
                    Common.Utility.ShowMessage("当前计算机处于脱机状态下,不能执行支付宝交易,请设置为联机状态下进行此操作!", "");
                    return false;
                }
                // 弹出输入支付宝条码的窗口
                Pos.InputTabaoBarcodeForm dalog = new Pos.InputTabaoBarcodeForm();
                // Cancelling the barcode dialog returns false before any request is sent.
                if (dalog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                //获取POS支付宝资料
                frmWait = new DevExpress.Utils.WaitDialogForm();
                frmWait.TopMost = true;
                frmWait.Show();
                frmWait.Caption = "正在读取支付宝资料......";
                frmWait.Refresh();
                // request and response are form fields, because the confirmation handler later
                // needs request.OutTradeNo.
                request = new AlipayAcquireCreateandpayRequest();

                #region   DynamicIdType是动态码的类型（目前支持：bar_code，wave_code)

                request.DynamicIdType = "bar_code";

                #endregion

                // DynamicId 是付款码或者刷卡码本身，即条码号的字符串
                request.DynamicId = dalog.Barcode;

                request.TotalFee = decTotalFee;
                request.ProductCode = "BARCODE_PAY_CODE";
                string shopName = Torvoza.Eip.BusinessCommon.GetCustomerName(global.ShopID);
                request.Subject = String.Format("销售收入-{0}", shopName);
                // A new GUID gives each attempt its own merchant order number. The query and
                // SaveTaobaoAlipayAcquireCancel both use this same number.
                request.OutTradeNo = System.Guid.NewGuid().ToString();
                request.OperatorId = global.UserID;
                request.Body = shopName;
                // The partner settings are loaded from the 支付宝接口信息 table only while TaobaoPartner
                // is empty. After that they are cached globally for later payments.
                if (String.IsNullOrEmpty(GlobalRegent.TaobaoPartner))
                {
                    string strChannelID = "";
                    DataTable dtPayConfig = Torvoza.Com.Agent.Common.SelectTableDataByID("支付宝接口信息", "", "ShopID", ToCustomerID);
                    if (GenericObject.IsHasRow(dtPayConfig))
                    {
                        strChannelID = GenericObject.ConvertToString(dtPayConfig.Rows[0]["PartnerID"]);
                        GlobalRegent.TaobaoMD5Key = GenericObject.ConvertToString(dtPayConfig.Rows[0]["MD5Secret"]);
                        GlobalRegent.TaobaoSellerEmail = GenericObject.ConvertToString(dtPayConfig.Rows[0]["MD5Secret"]);
                    }
                    // Without a PartnerID, the payment stops and the partner stays empty, so the
                    // next attempt reads the table again.
                    if (String.IsNullOrEmpty(strChannelID))
                    {
                        if (frmWait != null) frmWait.Close();
                        Common.Utility.ShowMessage("请先维护支付宝接口信息!", "");
                        return false;
                    }
                    GlobalRegent.TaobaoPartner = strChannelID;
                }

                request.Partner = GlobalRegent.TaobaoPartner;
                request.SellerEmail = GlobalRegent.TaobaoSellerEmail;
                request.MD5Key = GlobalRegent.TaobaoMD5Key;
                // 初始化链接超时时间
                InitalizeAlipayUrl();
                response = AliPayApi.AlipayAcquireCreateandpay(request);

                // A create-and-pay error ends the payment without querying, and the message is
                // shown and logged.
                if (response.IsError)
                {
                    if (frmWait != null) frmWait.Close();
                    string msg = string.Format("支付宝交易错误.错误码:{0},详细错误码:{1},详细错误码描述:{2},结果码:{3}",
                        response.ErrCode,
                        response.DetailErrorCode,
                        response.DetailErrorDes,
                        response.ResultCode);
                    Common.Utility.ShowMessage(msg, "");
                    //记录日志
                    GenericObject.WriteTextLog(msg);
                    return false;
                }
                frmWait.Caption = "支付宝付款操作成功,正在获取交易支付宝交易流水......";
                frmWait.Close();
                // A short pause and DoEvents let the closed wait window repaint away before
                // polling starts on the UI thread.
                Thread.Sleep(100);
                Application.DoEvents();
                // 支持付款成功后，获取付款信息
                AlipayAcquireQueryRequest objQueryRequest = new AlipayAcquireQueryRequest();
                objQueryRequest.OutTradeNo = request.OutTradeNo;
                objQueryRequest.Partner = GlobalRegent.TaobaoPartner;
                objQueryRequest.MD5Key = GlobalRegent.TaobaoMD5Key;
                AlipayAcquireQueryResponse objQueryResponse = null;
                // The trade is polled every 5 seconds while it stays TRADE_IN_PROCESS. The twelfth
                // in-process reply brings intSecond to 60 and stops the loop, so there are at most
                // 12 queries and 11 sleeps of about 55 seconds in all.
                int intSecond = 0;//已等多少秒
                bool bIsSuccess = false;//是否已成功付款
                while (true)
                {
                    // payWaitCancelled is checked before each query, so a stop request takes
                    // effect only between polls.
                    if (payWaitCancelled)
                    {
                        break;
                    }
                    objQueryResponse = AliPayApi.AlipayAcquireQuery(objQueryRequest);
                    if (!objQueryResponse.IsError &&
                        objQueryResponse.TradeStatus.Equals("TRADE_IN_PROCESS", StringComparison.OrdinalIgnoreCase))//等待买家付款
                    {
                        intSecond = intSecond + 5;
                        if (intSecond == 60)//超过60秒了
                        {
                            //不成功
                            break;
                        }
                        else
                        {
                            Thread.Sleep(5000);
                        }
                    }
                    else
                    {
                        // Only TRADE_FINISHED counts as paid; an error or any other status ends
                        // polling without success.
                        if (!objQueryResponse.IsError &&
                            objQueryResponse.TradeStatus.Equals("TRADE_FINISHED", StringComparison.OrdinalIgnoreCase))//交易成功
                        {
                            bIsSuccess = true;
                        }
                        break;
                    }

                }
                // The flag is read and then cleared, so the next payment starts uncancelled.
                bool bIsTaskStop = payWaitCancelled;
                payWaitCancelled = false;
                // Errors and timeouts are only reported here. Execution falls through to the
                // manual confirmation below, because bIsSuccess is still false. A stop by the
                // user, even before the first query, cancels the trade instead.
                if (!bIsTaskStop && (objQueryResponse.IsError || objQueryResponse.TradeStatus.Equals("TRADE_IN_PROCESS", StringComparison.OrdinalIgnoreCase)))
                {
                    string msg = string.Format("交易失败.错误码:{0},详细错误码:{1},详细错误码描述:{2},结果码:{3},订单状态:{4}",
                                                objQueryResponse.ErrCode,
                                                objQueryResponse.DetailErrorCode,
                                                objQueryResponse.DetailErrorDes,
                                                objQueryResponse.ResultCode,
                                                objQueryResponse.TradeStatus);
                    GenericObject.WriteTextLog(msg);
                    Common.Utility.ShowMessage(msg, "");
                }
                else if (bIsTaskStop)
                {
                    SaveTaobaoAlipayAcquireCancel(request.OutTradeNo);
                    Common.Utility.ShowMessage("用户已取消交易. 交易取消成功.", "");
                    return false;
                }
                // The trade number and buyer account from the query are copied onto the
                // create-and-pay response, which holds the payment result.
                response.TradeNo = objQueryResponse.TradeNo;
                response.BuyerLogonId = objQueryResponse.BuyerLogonId;
                // A missing trade number or buyer account, or an unconfirmed status, leads to
                // manual entry of the trade number.
                if (String.IsNullOrEmpty(response.TradeNo) ||
                    String.IsNullOrEmpty(response.BuyerLogonId) ||
                    !bIsSuccess)
                {
                    int iPosAlipayInputTimeOut = Regent.Generic.GenericObject.ConvertToInt(_RegentGeneric.GetOptions("POS支付宝录入超时"));
                    // A missing or non-positive 录入超时 option falls back to 28, which is passed to
                    // the confirmation form.
                    if (iPosAlipayInputTimeOut <= 0) iPosAlipayInputTimeOut = 28;
                    PosPayConfirmForm posPayConfirmForm = new PosPayConfirmForm(iPosAlipayInputTimeOut);
                    // The BeforeOK handler re-queries the trade and can refuse the typed number,
                    // keeping the form open.
                    posPayConfirmForm.BeforeOK += new EventHandler<CommonCustomerEventArgs>(PosAlipayConfirmForm_BeforeOK);
                    frmWait.TopMost = false;
                    if (posPayConfirmForm.ShowDialog() == DialogResult.OK)
                    {
                        response.TradeNo = posPayConfirmForm.TradeNo;

                    }
                    else
                    {
                        // Closing the confirmation without OK records the trade as cancelled under
                        // the same merchant order number and fails the payment.
                        SaveTaobaoAlipayAcquireCancel(request.OutTradeNo);
                        return false;
                    }
                }
                return true;
            }
            finally
            {
                // Runs on every exit, including exceptions, so the wait window is closed even when
                // a return above has already closed it.
                if (frmWait != null) frmWait.Close();
            }
        }

        /// <summary>
        /// POS支付宝确认窗口关闭前事件，此时判断该交易是否正确
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void PosAlipayConfirmForm_BeforeOK(object sender, CommonCustomerEventArgs e)
        {
            // Offline, no query is made and any entered number is accepted.
            if (!GenericObject.IsOffline)
            {
                AlipayAcquireQueryRequest objQueryRequest = new AlipayAcquireQueryRequest();
                // Uses the order number from the last DoAlipayPayment call, which must have set
                // request first.
                objQueryRequest.OutTradeNo = request.OutTradeNo;
                objQueryRequest.Partner = GlobalRegent.TaobaoPartner;
                objQueryRequest.MD5Key = GlobalRegent.TaobaoMD5Key;
                AlipayAcquireQueryResponse objQueryResponse = null;
                objQueryResponse = AliPayApi.AlipayAcquireQuery(objQueryRequest);
                // The entry is accepted only when the trade is finished and its trade number
                // matches the entry, ignoring case.
                if (!objQueryResponse.IsError &&
                        objQueryResponse.TradeStatus.Equals("TRADE_FINISHED", StringComparison.OrdinalIgnoreCase)
                        && objQueryResponse.TradeNo.Equals(GenericObject.ConvertToString(e.Value), StringComparison.OrdinalIgnoreCase))
                {
                }
                else
                {
                    Common.Utility.ShowMessage(string.Format("支付宝交易编号：{0}错误，请录入正确的交易编号", e.Value), "");
                    // Cancelling BeforeOK keeps the confirmation form open so the cashier can
                    // retype the number.
                    e.Cancel = true;
                }
            }
        }
        #endregion

    }
}
