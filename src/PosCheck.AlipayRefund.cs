/*
 * Takes Alipay face-to-face payments and refunds at POS checkout, using the amount on one row of
 * the payment grid. AlipayCreateandpay charges a scanned buyer code and polls the trade while it
 * is pending. If the result stays unconfirmed, it falls back to a manual trade-number entry that
 * posPayConfirmForm_BeforeOK verifies, and SaveTaobaoAlipayAcquireCancel cancels the trade if the
 * cashier declines. AlipayRefund refunds the bill's original trade number. Both methods load the
 * merchant partner ID and MD5 key into GlobalRegent only while the partner ID is empty, and later
 * calls reuse them. The response and responseReturn fields set here are read afterwards by
 * ShowSaleForm to fill the mobile-payment row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Regent.Generic;
using Regent.Common;
using Regent.Windows;
using Regent.Printer;

using Torvoza.BusinessComponent;
using Torvoza.XtraBusinessControl;

using Torvoza.Eip;

using Torvoza.Com.Agent;

using Torvoza.Taobao.Agent.TaobaoService;
using Torvoza.Taobao.Agent;

using Torvoza.WeiXin.Agent;
using AliPayApi = Torvoza.Taobao.Agent.AliPayApi;

using Torvoza.Taobao.Agent.CommonWS;

using QuabeNia;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : FormDialogRegent
    {
        /// <summary>
        /// Refunds the Alipay part of the current bill. Returns true when there is nothing to
        /// refund or the refund call reports no error. Returns false when offline, when no partner
        /// ID is found, or when the API reports an error. Exceptions are not caught here and reach
        /// the caller, while the finally block still closes the wait dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AlipayRefund()
        {
            DevExpress.Utils.WaitDialogForm dialogForm = null;
            try
            {
                // Committing the grid's open edit first makes sure a PayCash value the cashier is
                // still typing is in the DataTable read next.
                this.gridView1.PostEditor();
                DataTable dt_Table = (DataTable)this.dgvList.DataSource;
                DataRow dataRow = GenericObject.GetDataRowByDataTableSelect(dt_Table, GenericObject.ConstFly[0]);
                // With no matching row or a zero amount, no refund is needed and checkout carries
                // on as if it succeeded.
                if (dataRow == null)
                {
                    return true;
                }
                decimal payCash = GenericObject.ConvertToDecimal(dataRow["PayCash"]);
                if (payCash == decimal.Zero)
                {
                    return true;
                }
                if (GenericObject.IsOffline)
                {
                    Utility.ShowMessage("不能使用支付宝，请检查网络", "");
                    return false;
                }
                dialogForm = new DevExpress.Utils.WaitDialogForm();
                dialogForm.TopMost = true;
                dialogForm.Show();
                dialogForm.Caption = "正在刷卡支付中...";
                dialogForm.Refresh();
                this.requestReturn = new AlipayAcquireRefundRequest();
                // The refund amount is always sent as positive, so a return bill's PayCash of
                // -35.50 becomes 35.50.
                this.requestReturn.RefundAmount = Math.Abs(payCash);
                this.requestReturn.OperatorId = global.UserID;
                // The original trade number comes from the first row found for this CheckID; with
                // no row the refund is sent with an empty OutTradeNo.
                DataTable dt_Sale = Torvoza.Com.Agent.Common.SelectTableDataByID(GenericObject.ConstFly[1],
                    "", "CheckID", this.sale.CheckID);
                string tradeNo = "";
                if (GenericObject.IsHasRow(dt_Sale))
                    tradeNo = GenericObject.ConvertToString(dt_Sale.Rows[0]["TradeNo"]);
                this.requestReturn.OutTradeNo = tradeNo;
                // The request number is CheckID followed by 14 digits of yyyyMMddHHmmss, so its
                // uniqueness for one bill rests on the current second.
                this.requestReturn.OutRequestNo = this.sale.CheckID + DateTime.Now.ToString("yyyyMMddHHmmss");
                // The merchant settings are read only while the cached partner ID is empty; once
                // it is set, later Alipay calls reuse the cached values.
                if (string.IsNullOrEmpty(GlobalRegent.TaobaoPartner))
                {
                    string taobaoPartner = "";
                    DataTable dt_1 = Torvoza.Com.Agent.Common.SelectTableDataByID(GenericObject.ConstFly[2], "",
                        "CUSTOMERID", this.global.ShopID);
                    if (GenericObject.IsHasRow(dt_1))
                    {
                        taobaoPartner = GenericObject.ConvertToString(dt_1.Rows[0]["TaobaoCode"]);
                        // The key and seller email are stored even when the partner code turns out
                        // empty, so they can be set while the partner ID stays unset.
                        GlobalRegent.TaobaoMD5Key = GenericObject.ConvertToString(dt_1.Rows[0]["TaobaoPassword"]);
                        GlobalRegent.TaobaoSellerEmail = GenericObject.ConvertToString(dt_1.Rows[0]["TaobaoUserName"]);
                    }
                    // Without a partner ID the method stops with a message before any API call is
                    // made.
                    if (string.IsNullOrEmpty(taobaoPartner))
                    {
                        if (dialogForm != null)
                            dialogForm.Close();
                        Utility.ShowMessage("找不到支付宝商户ID！", "");
                        return false;
                    }
                    else
                    {
                        GlobalRegent.TaobaoPartner = taobaoPartner;
                    }
                }
                this.requestReturn.Partner = GlobalRegent.TaobaoPartner;
                this.requestReturn.MD5Key = GlobalRegent.TaobaoMD5Key;

                InitalizeAlipayUrl();
                this.responseReturn = AliPayApi.AlipayAcquireRefund(this.requestReturn);
                // On error the cashier sees a short message, and the response's codes go to the
                // text log.
                if (this.responseReturn.IsError)
                {
                    if (dialogForm != null)
                        dialogForm.Close();
                    Utility.ShowMessage("支付宝当面付退款失败", "");
                    string errorMessage = string.Format("当面付退款失败，错误码：{0}，错误描述：{1}，详细错误码：{2}，详细错误原因：{3}",
                        this.responseReturn.ErrCode,
                        this.responseReturn.DetailErrorCode,
                        this.responseReturn.DetailErrorDes,
                        this.responseReturn.ResultCode);
                    GenericObject.WriteTextLog(errorMessage);
                    return false;
                }
                // The short sleep and DoEvents let the UI repaint after the dialog closes, before
                // checkout continues.
                dialogForm.Caption = "支付成功！";
                dialogForm.Close();
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                return true;
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, so the wait dialog
                // is not left open; Close may run again on paths that already closed it.
                if (dialogForm != null)
                    dialogForm.Close();
            }
        }
        /// <summary>
        /// Cancels an Alipay trade by its out_trade_no, using the cached partner ID and key, and
        /// logs the codes in the response. Any exception is shown and logged but not rethrown, so
        /// the caller's result does not depend on whether the cancel succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveTaobaoAlipayAcquireCancel(string tradeNo)
        {
            AlipayAcquireCancelRequest request = new AlipayAcquireCancelRequest();
            request.OutTradeNo = tradeNo;
            request.OperatorId = global.UserID;
            request.Partner = GlobalRegent.TaobaoPartner;
            request.MD5Key = GlobalRegent.TaobaoMD5Key;
            try
            {
                AlipayAcquireCancelResponse response = AliPayApi.AlipayAcquireCancel(request);
                string message = string.Format("当面付交易撤销，错误码：{0}，错误描述：{1}，详细错误码：{2}，详细错误原因：{3}",
                        response.ErrCode, response.DetailErrorCode, response.DetailErrorDes, response.ResultCode);
                GenericObject.WriteTextLog(message);
            }
            catch (Exception ex)
            {
                string messageTmp = BusinessCommon.GetExceptionMessage(ex.Message);
                if (string.IsNullOrWhiteSpace(messageTmp))
                    messageTmp = ex.Message;
                Utility.ShowMessage(messageTmp, "当面付交易异常");
                GenericObject.WriteTextLog(ex.ToString());
            }
        }
        /// <summary>
        /// Charges the bill's Alipay amount by scanning the buyer's payment code. Returns true when
        /// the amount is absent or zero, when the service confirms payment, or when the cashier
        /// enters a trade number that passes verification. Returns false for a negative amount,
        /// offline mode, a cancelled barcode dialog, a missing partner ID, service codes 20000 or
        /// 20001, or a declined manual confirmation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AlipayCreateandpay()
        {
            DevExpress.Utils.WaitDialogForm dialogForm = null;
            try
            {
                this.gridView1.PostEditor();
                DataTable dt_Table = (DataTable)this.dgvList.DataSource;
                DataRow dataRow = GenericObject.GetDataRowByDataTableSelect(dt_Table, GenericObject.ConstFly[3]);
                if (dataRow == null)
                {
                    return true;
                }
                decimal payCash = GenericObject.ConvertToDecimal(dataRow["PayCash"]);
                if (payCash == decimal.Zero)
                {
                    return true;
                }
                // Only a positive amount can be charged here; AlipayRefund is the path that sends
                // an absolute amount back.
                if (payCash < decimal.Zero)
                {
                    Utility.ShowMessage("小票需为正值！", "");
                    return false;
                }
                if (GenericObject.IsOffline)
                {
                    Utility.ShowMessage("不能使用支付宝，请检查网络", "");
                    return false;
                }
                InputTabaoBarcodeForm inputTabaoBarcodeForm = new InputTabaoBarcodeForm();
                if (inputTabaoBarcodeForm.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                dialogForm = new DevExpress.Utils.WaitDialogForm();
                dialogForm.Show();
                dialogForm.Caption = "正在刷卡支付中...";
                dialogForm.Refresh();
                Alipay2TradePayContentBuilder builder = new Alipay2TradePayContentBuilder();
                builder.scene = "bar_code";//条码支付场景,声波支付场景:wave_code
                builder.auth_code = inputTabaoBarcodeForm.Barcode;//买家的支付宝收钱码
                // payCash.ToString() keeps the decimal's scale and uses the current culture, so
                // 12.50m gives "12.50" where the decimal separator is a dot.
                builder.total_amount = payCash.ToString();//订单总金额，单位：元，精确到小数点后两位，取值范围：[0.01,100000000] 
                string customerName = BusinessCommon.GetCustomerName(this.global.ShopID);
                builder.subject = string.Format("收{0}铺货款", customerName);
                // A fresh GUID is the merchant trade number. It is copied into
                // this.request.OutTradeNo below, so the later query and cancel use the same value.
                builder.out_trade_no = System.Guid.NewGuid().ToString();
                builder.operator_id = global.UserID;
                builder.body = customerName;
                builder.store_id = global.ShopID;
                builder.terminal_id = global.Machine;

                if (string.IsNullOrEmpty(GlobalRegent.TaobaoPartner))
                {
                    string taobaoPartner = "";
                    // Here the merchant settings are looked up by ToCustomerID, while AlipayRefund
                    // uses the shop ID; whichever method runs first fills the shared cache.
                    DataTable dt_1 = Torvoza.Com.Agent.Common.SelectTableDataByID(GenericObject.ConstFly[2],
                        "", "CUSTOMERID", this.ToCustomerID);
                    if (GenericObject.IsHasRow(dt_1))
                    {
                        taobaoPartner = GenericObject.ConvertToString(dt_1.Rows[0]["TaobaoCode"]);
                        GlobalRegent.TaobaoMD5Key = GenericObject.ConvertToString(dt_1.Rows[0]["TaobaoPassword"]);
                        GlobalRegent.TaobaoSellerEmail =
                            GenericObject.ConvertToString(dt_1.Rows[0]["TaobaoUserName"]);
                        // The store ID is read only if the table has that column, and
                        // builder.alipay_store_id is set only when a value was found.
                        if (dt_1.Columns.Contains("AlipayStoreID")) GlobalRegent.AlipayStoreID = GenericObject.ConvertToString(dt_1.Rows[0]["AlipayStoreID"]);
                    }
                    if (string.IsNullOrEmpty(taobaoPartner))
                    {
                        if (dialogForm != null)
                            dialogForm.Close();
                        Utility.ShowMessage("找不到支付宝商户ID！", "");
                        return false;
                    }
                    else
                    {
                        GlobalRegent.TaobaoPartner = taobaoPartner;
                    }
                }
                builder.seller_id = GlobalRegent.TaobaoPartner;
                if(!string.IsNullOrEmpty(GlobalRegent.AlipayStoreID)) builder.alipay_store_id = GlobalRegent.AlipayStoreID;

                InitalizeAlipayUrl();
                Alipay2F2FPayResult result = null;
                bool isError = false;
                try
                {
                    result = Alipay2API.alipay_trade_pay(builder, new Dictionary<string, string> { { "md5", GlobalRegent.TaobaoMD5Key } });

                    // Every pay response is logged with its codes, successful or not.
                    var message = string.Format("当面付交易创建，错误码：{0}，错误描述：{1}，详细错误码：{2}，详细错误原因：{3}",
                                result.response.code, result.response.msg, result.response.sub_code, result.response.sub_msg);
                    GenericObject.WriteTextLog(message);
                    // Code "10000" is taken as success. Other codes are logged again: 10003 leads
                    // to polling, and 20000 and 20001 end the payment. Any other code goes on
                    // without polling and is sent to manual confirmation by the check below.
                    if (result.response.code != "10000")
                    {
                        var message1 = string.Format("当面付交易处理失败！错误码：{0}，错误描述：{1}，详细错误码：{2}，详细错误原因：{3}",
                                result.response.code, result.response.msg, result.response.sub_code, result.response.sub_msg);
                        GenericObject.WriteTextLog(message1);
                        if (result.response.code == "10003")
                        {
                            // i grows by 2 for each pending answer, and the loop stops when i
                            // reaches 60. That gives at most 30 queries with 29 waits of 2
                            // seconds, about 58 seconds in all. Any other answer ends the loop at
                            // once.
                            int i = 0;
                            while (true)
                            {
                                Alipay2F2FQueryResult qresult = Alipay2API.alipay_trade_query(
                                    builder.out_trade_no, new Dictionary<string, string> { { "md5", GlobalRegent.TaobaoMD5Key } });
                                if (qresult.response.code == "10003" || qresult.response.trade_status.Equals("WAIT_BUYER_PAY", StringComparison.OrdinalIgnoreCase))
                                {
                                    i += 2;
                                }
                                else
                                {
                                    // isError is set to true here to mark that polling found a
                                    // finished payment. The check below accepts the trade on this
                                    // flag in place of code 10000, using the trade number and
                                    // buyer login copied from the query.
                                    if (qresult.response.code == "10000" && qresult.response.trade_status.Equals("TRADE_SUCCESS", StringComparison.OrdinalIgnoreCase))
                                    {
                                        result.response.trade_no = qresult.response.trade_no;
                                        result.response.buyer_logon_id = qresult.response.buyer_logon_id;
                                        isError = true;
                                    }
                                    break;
                                }
                                if (i == 60) break;
                                System.Threading.Thread.Sleep(2000);
                            }
                        }
                        else if (result.response.code == "20000" || result.response.code == "20001")
                        {
                            // Codes 20000 and 20001 end the payment at once, and the logged
                            // message is shown to the cashier; no cancel is sent.
                            if (dialogForm != null)
                                dialogForm.Close();
                            Utility.ShowMessage(message1, "");
                            return false;
                        }
                    };

                    // Reached after any answer that did not return, including codes other than
                    // 10000; the check below still decides whether manual confirmation is needed.
                    dialogForm.Caption = "支付成功！";
                    dialogForm.Close();
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // An exception during pay or polling is shown and logged, and IsOffline is
                    // refreshed from a connection check. The flow then continues to the check
                    // below with result null or incomplete instead of returning.
                    string messageTmp = BusinessCommon.GetExceptionMessage(ex.Message);
                    if (string.IsNullOrWhiteSpace(messageTmp))
                        messageTmp = ex.Message;
                    Utility.ShowMessage(messageTmp, "当面付交易异常");
                    GenericObject.WriteTextLog(ex.ToString());
                    GenericObject.IsOffline = !_RegentGeneric.CanConnected();
                }

                // response and request are rebuilt on each attempt. ShowSaleForm later reads
                // response's trade number and buyer login, and posPayConfirmForm_BeforeOK reads
                // request.OutTradeNo, so both must be set before the confirmation form opens.
                this.response = new AlipayAcquireCreateandpayResponse();
                if (result != null)
                {
                    response.TradeNo = result.response.trade_no;
                    response.BuyerLogonId = result.response.buyer_logon_id;
                }
                this.request = new AlipayAcquireCreateandpayRequest();
                // TotalFee is parsed back from the amount string that was sent to Alipay.
                this.request.TotalFee = GenericObject.ConvertToDecimal(builder.total_amount);
                this.request.OutTradeNo = builder.out_trade_no;

                // Manual confirmation is required when there is no result, when the result lacks a
                // trade number or buyer login, or when the service neither answered 10000 nor was
                // found successful by polling.
                if (result == null || string.IsNullOrEmpty(result.response.trade_no) || string.IsNullOrEmpty(result.response.buyer_logon_id) ||
                    !(result.response.code == "10000" || isError))
                {
                    // A PayConfirmInput option at or below zero falls back to 28 before it is
                    // passed to the form.
                    int payConfirmInput = GenericObject.ConvertToInt(_RegentGeneric.GetOptions("PayConfirmInput"));
                    if (payConfirmInput <= 0) payConfirmInput = 28;
                    PosPayConfirmForm posPayConfirmForm = new PosPayConfirmForm(payConfirmInput, PosPayConfirmForm.PayType.Alipay);
                    posPayConfirmForm.BeforeOK += new EventHandler<Torvoza.Controls.CommonCustomerEventArgs>(posPayConfirmForm_BeforeOK);
                    // The wait dialog is taken off top-most so it cannot cover the confirmation
                    // form.
                    dialogForm.TopMost = false;
                    if (posPayConfirmForm.ShowDialog() == DialogResult.OK)
                    {
                        // Only the trade number comes from the cashier; BuyerLogonId keeps
                        // whatever the service returned, which may be empty.
                        response.TradeNo = posPayConfirmForm.TradeNo;
                    }
                    else
                    {
                        // Declining confirmation cancels the trade by the GUID sent at creation.
                        // The method returns false whatever the outcome of the cancel.
                        this.SaveTaobaoAlipayAcquireCancel(builder.out_trade_no);
                        return false;
                    }
                }
                return true;
            }
            finally
            {
                if (dialogForm != null)
                    dialogForm.Close();
            }
        }
        /// <summary>
        /// Checks the trade number the cashier typed before the confirmation form accepts it.
        /// Online, it queries the trade created by AlipayCreateandpay and accepts the number only
        /// if the code is 10000, the status is TRADE_SUCCESS, and the trade number matches the
        /// typed one, ignoring case. Otherwise it shows a message and sets e.Cancel. Offline, the
        /// typed value is accepted without any check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void posPayConfirmForm_BeforeOK(object sender, Torvoza.Controls.CommonCustomerEventArgs e)
        {
            if (!GenericObject.IsOffline)
            {
                var qresult = Alipay2API.alipay_trade_query(this.request.OutTradeNo, new Dictionary<string, string> { { "md5", GlobalRegent.TaobaoMD5Key } });
                if (qresult.response.code == "10000" && qresult.response.trade_status.Equals("TRADE_SUCCESS", StringComparison.OrdinalIgnoreCase)
                    && qresult.response.trade_no.Equals(GenericObject.ConvertToString(e.Value), StringComparison.OrdinalIgnoreCase))
                {
                }
                else
                {
                    Utility.ShowMessage(string.Format("查询到交易流水号：{0}校验失败！", e.Value), "");
                    e.Cancel = true;
                }
            }
            else
            {
            }
        }
    }
}
