/*
 * Handles the online payment steps of the check dialog. alipayfun sends a refund for the matching
 * payment row through Alipay2API and keeps the result in responseReturn and requestReturn, and
 * cancelAlipayfun sends a trade cancel and only logs the answer. paywixin reads a buyer barcode,
 * fills the one-row weixindt table with merchant settings and amount, and passes it to
 * AliPayApi.Pay. When the reply lacks a trade number, or has a value in its other checked column,
 * a PosPayConfirmForm is shown, and pospayForm_BeforeOK queries the trade through the same
 * weixindt before it accepts OK. Merchant settings are cached in GlobalRegent after the first
 * successful lookup.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;

using Regent;
using Regent.Generic;
using Regent.Windows;
using QuabeNia;
using Torvoza.Controls;

using Com = Torvoza.Com.Agent;
using Taobao = Torvoza.Taobao.Agent;
using Weixin = Torvoza.WeiXin.Agent;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : Regent.Windows.FormDialogRegent
    {
        #region 付宝撤销

        /// <summary>
        /// Returns true when there is nothing to refund, meaning no matching row or a zero amount,
        /// or when the refund call reports the expected code. Returns false after a message when
        /// offline, when no record exists for sale.CheckID, when no partner id can be found, or
        /// when the call reports any other code. Exceptions pass to the caller, but the finally
        /// block still closes the wait dialog on every exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool alipayfun()
        {
            DevExpress.Utils.WaitDialogForm waitDialog = null;
            try
            {
                // Pushes a value still being edited in the grid into the bound DataTable, so the
                // row select below sees it.
                gridView1.PostEditor();
                DataTable dt = (DataTable)dgvList.DataSource;
                // A null row means this payment kind is not on the check, and that counts as
                // success.
                DataRow dr = GenericObject.GetDataRowByDataTableSelect(dt, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(33888));
                if (dr == null)
                {
                    return true;
                }
                decimal decTotal = GenericObject.ConvertToDecimal(dr[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(1870)]);
                if (decTotal == 0)
                {
                    return true;
                }
                if (GenericObject.IsOffline)
                {
                    Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32688), "");
                    return false;
                }
                // The first row of this record supplies out_trade_no further down.
                DataTable dt0 = Com.Common.SelectTableDataByID(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(33478), "", xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2080), sale.CheckID);
                if (!GenericObject.IsHasRow(dt0))
                {
                    Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34364), "");
                    return false;
                }
                // The dialog opens only after every check that needs no remote call, so the early
                // returns above have no dialog to close.
                waitDialog = new DevExpress.Utils.WaitDialogForm();
                waitDialog.TopMost = true;
                waitDialog.Show();
                waitDialog.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32710);
                waitDialog.Refresh();
                Taobao.Alipay2TradeRefundContentBuilder content = new Taobao.Alipay2TradeRefundContentBuilder();
                // The amount is sent unsigned, so a total of -25.50 becomes "25.50".
                content.refund_amount = Math.Abs(decTotal).ToString();
                string out_trade_no = "";
                if (GenericObject.IsHasRow(dt0))
                    out_trade_no = GenericObject.ConvertToString(dt0.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(33504)]);
                content.out_trade_no = out_trade_no;
                // Joins the check id with the current time in the format from mVPlRt9QCb(33528),
                // so repeated refund attempts on the same check get request numbers that differ by
                // time.
                content.out_request_no = sale.CheckID + DateTime.Now.ToString(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(33528));
                string pid;

                // The shop lookup runs only while TaobaoPartner is empty. Once it is set, later
                // calls skip this block and reuse the MD5 key and seller email stored with it.
                if (string.IsNullOrEmpty(GlobalRegent.TaobaoPartner))
                {
                    pid = "";
                    DataTable DtShop = Com.Common.SelectTableDataByID(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32816), "", xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(4306), global.ShopID);
                    if (GenericObject.IsHasRow(DtShop))
                    {
                        pid = GenericObject.ConvertToString(DtShop.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32862)]);
                        GlobalRegent.TaobaoMD5Key = GenericObject.ConvertToString(DtShop.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32880)]);
                        GlobalRegent.TaobaoSellerEmail = GenericObject.ConvertToString(DtShop.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32896)]);
                    }
                    // An empty partner id stops the refund and leaves TaobaoPartner empty, so the
                    // next call repeats the lookup. The key and email may already have been
                    // replaced by the row read above.
                    if (string.IsNullOrEmpty(pid))
                    {
                        if (waitDialog != null) waitDialog.Close();
                        Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32922), "");
                        return false;
                    }
                    GlobalRegent.TaobaoPartner = pid;
                }

                InitalizeAlipayUrl();
                Taobao.Alipay2F2FRefundResult refundResult;
                Dictionary<string, string> systemParams = new Dictionary<string, string>();
                // The MD5 key is the only system parameter; cancelAlipayfun builds the same
                // dictionary.
                systemParams.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34050), GlobalRegent.TaobaoMD5Key);
                refundResult = Taobao.Alipay2API.alipay_trade_refund(content, systemParams);
                // Any code other than the expected one is a failure. The dialog is closed before
                // the message box, and code, msg, sub_code and sub_msg go to the text log.
                if (refundResult.response.code != xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34192))
                {
                    if (waitDialog != null) waitDialog.Close();
                    Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(33560), "");
                    string message = string.Format(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34408), refundResult.response.code, refundResult.response.msg, refundResult.response.sub_code, refundResult.response.sub_msg);
                    GenericObject.WriteTextLog(message);
                    return false;
                }
                // On success the trade number, buyer login id, order number and refunded amount
                // replace whatever responseReturn and requestReturn held before.
                responseReturn = new Taobao.AlipayAcquireRefundResponse();
                responseReturn.TradeNo = refundResult.response.trade_no;
                responseReturn.BuyerLogonId = refundResult.response.buyer_logon_id;
                requestReturn = new Taobao.AlipayAcquireRefundRequest();
                requestReturn.OutTradeNo = content.out_trade_no;
                requestReturn.RefundAmount = GenericObject.ConvertToDecimal(content.refund_amount);
                //已经成功清算 
                waitDialog.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(33106);
                waitDialog.Close();
                // The pause and DoEvents let the message loop process the dialog close before
                // control returns.
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                return true;
            }
            finally
            {
                if (waitDialog != null) waitDialog.Close();
            }
        }

        #endregion

        /// <summary>
        /// Sends a cancel for the given order number with the cached MD5 key and logs the formatted
        /// code, msg, sub_code and sub_msg. Nothing is returned, so callers cannot learn the
        /// outcome from this method, and exceptions from the call propagate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cancelAlipayfun(string out_trade_no)
        {
            string out_trade_noa = out_trade_no;
            Dictionary<string, string> systemParams = new Dictionary<string, string>();
            systemParams.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34050), GlobalRegent.TaobaoMD5Key);
            Taobao.Alipay2F2FCancelResult cancelResult = Taobao.Alipay2API.alipay_trade_cancel(out_trade_noa, systemParams);
            string message = string.Format(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34522), cancelResult.response.code, cancelResult.response.msg, cancelResult.response.sub_code, cancelResult.response.sub_msg);
            GenericObject.WriteTextLog(message);
        }


        #region 支付宝支付

        /// <summary>
        /// 支付宝支付
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ShowTabaoBarcodeWaitForm()
        {
            // The flag is reset first so a cancel from an earlier wait does not carry over. After
            // the modal form closes, its IsCancel value is copied into the field and the form
            // stays referenced by waitForm.
            payWaitCancelled = false;
            waitForm = new TabaoBarcodeWaitForm();
            waitForm.ShowDialog();
            payWaitCancelled = waitForm.IsCancel;
            waitForm.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReadCardButton_Click(object sender, EventArgs e)
        {
            // A null reader makes the click do nothing.
            PosIO.ICardReader icr = PosIO.PosIOFactory.GetCardReader();
            if (icr != null)
            {
                // The reader is set up from the form's settings before it is asked for a card
                // number.
                Utility.CardReaderSetting(icr, _RegentGeneric);
                string cardNo = icr.GetCardNo();
                if (icr.IsSucceed)
                {
                    textBoxDorvitec1.Text = cardNo;
                    // Simulates Enter in the text box, so the card number goes through the same
                    // handler as typed input.
                    TokenCoilIdTextBox_KeyDown(textBoxDorvitec1, new KeyEventArgs(Keys.Enter));
                    textBoxDorvitec1.Focus();
                }
                else
                {
                    // A failed read shows the reader's own error text and leaves the text box
                    // unchanged.
                    Utility.ShowMessage(icr.ErrorMessage, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34636));
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets the WeiXin service timeout in milliseconds from the option under mVPlRt9QCb(34648).
        /// A missing, zero or negative option gives 60 seconds; an option of 45 gives 45000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void weixininit()
        {
            int timeout = 60;
            if (GenericObject.ConvertToInt(_RegentGeneric.GetOptions(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34648))) > 0)
                timeout = GenericObject.ConvertToInt(_RegentGeneric.GetOptions(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34648)));
            Weixin.Service.GetWeiXinService().Timeout = timeout * 1000;
        }

        /// <summary>
        /// 微信支付
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool paywixin()
        {
            // Returns true with no charge when the matching payment row is missing or zero. A
            // negative total, offline mode or a cancelled barcode entry returns false.
            DevExpress.Utils.WaitDialogForm waitDialog = null;
            try
            {
                gridView1.PostEditor();
                DataTable dt = (DataTable)dgvList.DataSource;
                DataRow dr = GenericObject.GetDataRowByDataTableSelect(dt, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34678));
                if (dr == null)
                {
                    return true;
                }
                decimal decTotal = GenericObject.ConvertToDecimal(dr[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(1870)]);
                if (decTotal == 0)
                {
                    return true;
                }
                if (decTotal < 0)
                {
                    Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34756), "");
                    return false;
                }
                if (GenericObject.IsOffline)
                {
                    Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34792), "");
                    return false;
                }
                // The cashier enters the buyer's barcode here; its Barcode goes into the request
                // row below.
                Pos.InputTabaoBarcodeForm frm = new InputTabaoBarcodeForm();
                if (frm.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }

                waitDialog = new DevExpress.Utils.WaitDialogForm();
                waitDialog.Show();
                waitDialog.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32710);
                waitDialog.Refresh();
                string partner = "";
                string appid = "";
                string appKey = "";
                string shepp_no = "";
                // Merchant settings come from the service only while DtWeiXinPartner is null,
                // keyed by ToCustomerID. The whole table is cached once partner, appid and appKey
                // are all non-empty, and the fourth value stays empty when the table lacks that
                // column.
                if (GlobalRegent.DtWeiXinPartner == null)
                {
                    DataTable callbackDs = Com.Common.SelectTableDataByID(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34816), "", xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(4306), ToCustomerID);
                    if (GenericObject.IsHasRow(callbackDs))
                    {
                        partner = GenericObject.ConvertToString(callbackDs.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34862)]);
                        appid = GenericObject.ConvertToString(callbackDs.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34876)]);
                        appKey = GenericObject.ConvertToString(callbackDs.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34890)]);
                        if (callbackDs.Columns.Contains(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34900)))
                            shepp_no = GenericObject.ConvertToString(callbackDs.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34900)]);
                    }
                    if (string.IsNullOrEmpty(partner) || string.IsNullOrEmpty(appid) || string.IsNullOrEmpty(appKey))
                    {
                        if (waitDialog != null) waitDialog.Close();
                        Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34924), "");
                        return false;
                    }
                    GlobalRegent.DtWeiXinPartner = callbackDs;
                }
                else
                {
                    // With a cached table, its first row supplies the same four values without a
                    // remote call.
                    partner = GenericObject.ConvertToString(GlobalRegent.DtWeiXinPartner.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34862)]);
                    appid = GenericObject.ConvertToString(GlobalRegent.DtWeiXinPartner.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34876)]);
                    appKey = GenericObject.ConvertToString(GlobalRegent.DtWeiXinPartner.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34890)]);
                    if (GlobalRegent.DtWeiXinPartner.Columns.Contains(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34900)))
                        shepp_no = GenericObject.ConvertToString(GlobalRegent.DtWeiXinPartner.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34900)]);
                }

                // weixindt lives across calls. It gets its twelve columns the first time; later
                // only its rows are cleared, so it holds one request row after the add below.
                if (weixindt == null)
                {
                    weixindt = new DataTable();
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34862), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34876), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34890), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34900), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34952), typeof(int));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34974), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35002), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35024), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(28986), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35036), typeof(DateTime));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35056), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35072), typeof(string));
                }
                else
                {
                    weixindt.Rows.Clear();
                }
                DataRow addrow = weixindt.NewRow();
                // The row joins the table before its fields are filled.
                weixindt.Rows.Add(addrow);
                addrow[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34862)] = partner;
                addrow[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34876)] = appid;
                addrow[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34890)] = appKey;
                addrow[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34900)] = shepp_no;
                // The amount column is int, so 12.34 becomes 1234.
                addrow[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34952)] = decTotal * 100;//单位分
                // A new Guid, with every occurrence of the string from mVPlRt9QCb(35102) removed,
                // gives each attempt its own order number.
                addrow[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34974)] = Guid.NewGuid().ToString().Replace(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35102), "");
                addrow[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35002)] = frm.Barcode;
                string customerName = Torvoza.Eip.BusinessCommon.GetCustomerName(global.ShopID);
                addrow[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35024)] = customerName;


                DataTable out_Dt;


                // weixininit runs before each Pay, so the timeout follows the current option. On
                // success weixindt is replaced by the first returned table, which the checks below
                // and pospayForm_BeforeOK then read.
                try
                {
                    weixininit();
                    out_Dt = Weixin.AliPayApi.Pay(weixindt).Tables[0];
                    weixindt = out_Dt;
                }
                catch (Exception exp)
                {
                    // Shows the text from GetExceptionMessage when there is one, otherwise the raw
                    // message, and logs the raw message.
                    String expErrMag = Torvoza.Eip.BusinessCommon.GetExceptionMessage(exp.Message);
                    if (String.IsNullOrWhiteSpace(expErrMag)) expErrMag = exp.Message;
                    Utility.ShowMessage(expErrMag, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35108));
                    GenericObject.WriteTextLog(exp.Message);
                    // A message containing either of these two strings fails the payment at once.
                    // Any other exception falls through, with the offline flag set from a
                    // connectivity check and weixindt still holding the request row. Its trade
                    // number column is then empty, so the confirm form below opens.
                    if (exp.Message.Contains(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35120)) || exp.Message.Contains(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35158))) return false;
                    GenericObject.IsOffline = !_RegentGeneric.CanConnected(); //网络出现异常 搜云约站进入离线
                }
                if (GenericObject.IsHasRow(weixindt))
                {
                    // Manual confirmation is needed when the trade number column is empty or the
                    // column from mVPlRt9QCb(35056) is non-empty.
                    if (string.IsNullOrEmpty(GenericObject.ConvertToString(weixindt.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(28986)])) || !string.IsNullOrEmpty(GenericObject.ConvertToString(weixindt.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35056)])))
                    {
                        var confirmtimestr = _RegentGeneric.GetOptions(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35190));
                        int confirmtime = GenericObject.ConvertToInt(confirmtimestr);
                        // A missing or non-positive option gives 28 for the confirm form.
                        if (confirmtime <= 0) confirmtime = 28;

                        PosPayConfirmForm pospayForm = new PosPayConfirmForm(confirmtime, PosPayConfirmForm.PayType.WeiXinPay);
                        // OK in the confirm form is checked by pospayForm_BeforeOK, which can
                        // refuse it.
                        pospayForm.BeforeOK += new EventHandler<CommonCustomerEventArgs>(pospayForm_BeforeOK);
                        waitDialog.TopMost = false;
                        if (pospayForm.ShowDialog() == DialogResult.OK)
                        {
                            // On OK, the trade number the cashier entered is stored and the other
                            // checked column is emptied. The time comes from the server when
                            // online, otherwise from the local clock.
                            weixindt.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(28986)] = pospayForm.TradeNo;
                            weixindt.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35056)] = "";//设置为空 ;
                            DateTime date = DateTime.Now;
                            if (GenericObject.IsOffline == false) date = web.GetServerDate();
                            weixindt.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35036)] = date;
                        }
                        else
                        {
                            // Leaving the confirm form any other way fails the payment, and the
                            // finally block closes the wait dialog.
                            return false;
                        }
                    }
                }
                //已经成功清算 
                waitDialog.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35230);
                waitDialog.Close();
                return true;
            }
            finally
            {
                if (waitDialog != null) waitDialog.Close();
            }
        }

        /// <summary>
        /// 检查微信交易成功或者失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void pospayForm_BeforeOK(object sender, CommonCustomerEventArgs e)
        {
            // Offline, the check is skipped and OK is accepted. Online, Query looks up the trade
            // described by weixindt. OK is refused through e.Cancel when the trade is not found,
            // or when the returned trade number differs, ignoring case, from e.Value.
            if (GenericObject.IsOffline == false)
            {
                bool tradeFound = false;
                // The using block disposes the wait dialog once the query and the comparison
                // finish.
                using (DevExpress.Utils.WaitDialogForm waitDialog = new DevExpress.Utils.WaitDialogForm())
                {
                    waitDialog.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35242);

                    var out_Dt = Weixin.AliPayApi.Query(weixindt, ref tradeFound);

                    waitDialog.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35270);

                    string out_tradeno = GenericObject.ConvertToString(weixindt.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(28986)]);
                    // The value compared below is read from the first row of the first table Query
                    // returns.
                    string tradeno = GenericObject.ConvertToString(out_Dt.Tables[0].Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(28986)]);

                    if (!tradeFound || !tradeno.Equals(GenericObject.ConvertToString(e.Value), StringComparison.OrdinalIgnoreCase))
                    {
                        Utility.ShowMessage(string.Format(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(33426), e.Value), "");
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
