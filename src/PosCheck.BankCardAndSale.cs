/*
 * Carries out several steps of the POS checkout dialog: adjusting stored-value payments when a
 * bill is returned, charging or refunding a bank card, showing the sale result form, cancelling,
 * and loading the payment ways. The methods share form state rather than parameters. That state
 * includes the payment grid's DataTable behind dgvList (PaymentID and SUM_AMOUNT per row), the
 * current sale with its return and change flags, dsD which receives the card device's output, and
 * the mobile-pay responses read when the sale form is built. Several steps branch on
 * GlobalRegent.VersionMode, reading from LocalBusiness in Bs mode and from remote agents
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Regent.Common;
using Regent.Generic;
using Regent.Windows;
using Torvoza.Taobao.Agent;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Torvoza.Com.Agent;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// POS结款窗体
    /// </summary>
    public partial class PosCheck : FormDialogRegent
    {
        /// <summary>
        /// 编辑单退货处理
        /// </summary>
        void HandleReturnByBill()
        {
            // Only bills returned by bill are adjusted; a null sale also ends the method here.
            if (sale == null || sale.IsReturnByBill == false)
                return;

            if (dataTableVipPayment.IsHasRow() == true)
                return;

            DataTable dtPayments = (DataTable)dgvList.DataSource;

            // Adds only the negative grid amounts, which is the refund total; for rows of 200, -80
            // and -20 the result is -100.
            decimal tRetailAmount = (dtPayments.Compute("sum(SUM_AMOUNT)", "SUM_AMOUNT<0")).ConvertToDecimal();
            if (tRetailAmount != 0)
            {
                vipPayModeData = Torvoza.Com.Agent.Common.SelectTableDataByID("POS_SubWayAndBankPay",
                    "PayAmount", "CheckID", sale.CheckID);

                DataTable dtPay = Torvoza.Com.Agent.Common.GetTableData("POS_SubWayAndBankPay",
                    "PayAmount",
                    string.Format("CheckID='{0}' and PayAmount>0", sale.CheckID.ConvertToString().Replace("'", "''")), false);

                // For each positive payment recorded for this check, the row with the same
                // PayAmount has its RetailAmount reduced by that payment's absolute RetailAmount,
                // and a row that reaches zero is removed from vipPayModeData.
                foreach (DataRow dr in dtPay.Rows)
                {
                    DataRow drEdit = vipPayModeData.GetDataRowByDataTableSelect(string.Format("PayAmount='{0}'", dr["PayAmount"]));
                    if (drEdit != null)
                        drEdit["RetailAmount"] = drEdit["RetailAmount"].ConvertToDecimal() -
                            Math.Abs(dr["RetailAmount"].ConvertToDecimal());
                    if (drEdit != null && drEdit["RetailAmount"].ConvertToDecimal() == 0)
                    {
                        vipPayModeData.Rows.Remove(drEdit);
                    }
                }
                // After the rename, the remaining amounts are read under the PayAmount column
                // name.
                vipPayModeData.Columns["RetailAmount"].ColumnName = "PayAmount";
                decimal leave = tRetailAmount;

                // Spreads the negative total over the rows in order: with leave -100 and rows of
                // 60 and 50, the first becomes -60 and leave -40, then the second is capped to
                // -40, leave becomes 0 and the loop stops.
                foreach (DataRow dr in dataTableVipPayment.Rows)
                {
                    if (Math.Abs(dr["PayAmount"].ConvertToDecimal()) <= Math.Abs(leave))
                    {
                        dr["PayAmount"] = -dr["PayAmount"].ConvertToDecimal();
                        leave += -dr["PayAmount"].ConvertToDecimal();
                    }
                    else
                    {
                        dr["PayAmount"] = leave;
                        leave = 0;
                    }

                    if (leave == 0)
                        break;
                }
            }
        }

        string GetChannelOptions(string optionID)
        {
            string strValue = "";
            // The option is read per shop in Bs mode and per ToCustomerID otherwise.
            if (GlobalRegent.VersionMode == VersionMode.Bs)
            {
                strValue = LocalBusiness.ChannelOptions.GetCustomerValue(
                    GlobalRegent.GlobalRegentObject.ShopID, optionID);
            }
            else
            {
                strValue = Torvoza.Eip.BusinessCommon.GetChannelOption(optionID, ToCustomerID);
            }
            return strValue;
        }

        bool PayByBankCard()
        {
            bool bl = false;
            #region 刷卡操作
            // Commits the value still in the grid editor so the amount typed last is in the
            // DataTable read next.
            gridView1.PostEditor();

            DataTable dt = (DataTable)dgvList.DataSource;

            DataTable dtPayment = null;
            // Bs mode takes payment ways flagged IsBankCard; otherwise they are selected by the
            // current desk.
            if (GlobalRegent.VersionMode == VersionMode.Bs)
            {
                dtPayment = LocalBusiness.GenericBusiness.GetTableData("Payment", "PaymentID", "IsBankCard=1");
            }
            else
            {
                dtPayment = Torvoza.Fgs.Agent.Generic.SelectTableDataByID("Payment", "PaymentID", "DeskID", GlobalRegent.GlobalRegentObject.DeskID);
            }

            // A missing bank-card payment way, no matching grid row or a zero amount each return
            // true, so the checkout goes on without calling a card device.
            if (dtPayment == null || dtPayment.Rows.Count == 0)
                return true;

            // Only the first PaymentID found is used, and it is placed unquoted inside an IN
            // filter.
            DataRow dr = dt.GetDataRowByDataTableSelect("PaymentID in (" + dtPayment.Rows[0]["PaymentID"].ConvertToString() + ")");
            if (dr == null)
                return true;

            decimal bankPayAmount = dr["SUM_AMOUNT"].ConvertToDecimal();
            if (bankPayAmount == 0)
                return true;

            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            // A plugin implementing IReadBankCard takes priority; without one, the PosIO.IPos path
            // in the else branch is used.
            object pluginObject = pluginManager.GetPluginFunction("PosIO.BankCard.IReadBankCard");
            if (pluginObject != null)
            {
                PosIO.BankCard.IReadBankCard readBankCard = pluginObject as PosIO.BankCard.IReadBankCard;

                #region 退货单现金退款处理（异常处理）

                // A negative amount on a change or return bill is a refund to the card rather than
                // a sale.
                if ((sale.IsChangeByBill || sale.IsReturnByBill) && bankPayAmount < 0)
                {
                    DataTable dtCashier = Torvoza.Fgs.Agent.Generic.SelectTableDataByID("Sys_Cashier",
                        "IsTodayTotal,CashierDate,CashierID,BeginTime", "DeskID", sale.CheckID);
                    DataRow dr1 = dtCashier.GetDataRowByDataTableSelect("IsTodayTotal=0");
                    DataRow dr2 = dtCashier.GetDataRowByDataTableSelect("IsTodayTotal=1");
                    // Both an IsTodayTotal=0 row and an IsTodayTotal=1 row are needed; if either
                    // is missing, bl stays false and the failure message below is shown.
                    if (dr1 != null && dr2 != null)
                    {
                        DataRow dr3 = dtCashier.GetDataRowByDataTableSelect("IsTodayTotal is null");
                        string fromcashierid = dr1["CashierID"].ConvertToString();

                        // The comparison is of text, so it matches only when CashierDate converts
                        // to exactly today's yyyy-MM-dd string.
                        if (dr2["CashierDate"].ConvertToString() == System.DateTime.Now.ToString("yyyy-MM-dd"))
                        {
                            bl = readBankCard.Excute("VipCardWord", bankPayAmount, fromcashierid, GlobalRegent.GlobalRegentObject.UserID);
                        }
                        else if (dr3 != null)
                        {
            // For an earlier cashier date, the call also passes that date and the BeginTime of the
            // session whose IsTodayTotal is null.
            bl = readBankCard.Excute("VipCardWord", bankPayAmount,
                dr2["CashierDate"].ConvertToString(), fromcashierid,
                dr3["BeginTime"].ConvertToString(), GlobalRegent.GlobalRegentObject.UserID);
                        }
                    }
                }
                else
                {
                    bl = readBankCard.Excute("SaleBankCard", bankPayAmount, GlobalRegent.GlobalRegentObject.UserID);

                    // Only the sale path stores the device's extra output in dsD; a refund leaves
                    // dsD as it was.
                    dsD = readBankCard.ReturnInfo.OtherInfo;
                }
                #endregion

                if (!bl)
                {
                    Utility.ShowMessage(readBankCard.ReturnInfo.ResultDescription, "");
                }
            }
            else
            {
                try
                {
                    PosIO.IPos pos = new PosIO.PosTran();
                    PluginManager.PluginManager pluginManager1 = new PluginManager.PluginManager();
                    // The default PosTran is replaced when a plugin registered under the IPos
                    // interface name exists.
                    PosIO.IPos pluginObject1 = (PosIO.IPos)pluginManager1.GetPluginFunction(typeof(PosIO.IPos).Name);
                    if (pluginObject1 != null)
                        pos = pluginObject1;

                    PosIO.PosTranParameterObject parameterObject =
                        new PosIO.PosTranParameterObject();

                    #region 退货单现金退款处理
                    if ((sale.IsChangeByBill || sale.IsReturnByBill) && bankPayAmount < 0)
                    {
                        DateTime dt1 = web.GetServerDate();
                        //结账收银日期原来的
                        if (originalBillParameters.Tables["Posquery"].IsHasRow() == true &&
                        Convert.ToDateTime(originalBillParameters.Tables["Posquery"].Rows[0]["CashierDate"]).Date !=
                        dt1.Date)
                        {
                            return true;
                        }

                        // The device receives a positive amount, so -150 is sent as 150, with
                        // TransCode marking the refund.
                        parameterObject.AddData("Amount", -bankPayAmount);
                        DataTable dtCashier = Torvoza.Fgs.Agent.Generic.SelectTableDataByID("Sys_Cashier",
                            "IsTodayTotal,CashierDate,CashierID,BeginTime", "DeskID", sale.CheckID);
                        parameterObject.AddData("TransCode", "VipCardWord");
                        DataRow dr1 = dtCashier.GetDataRowByDataTableSelect("IsTodayTotal=0");
                        string fromcashierid = dr1["CashierID"].ConvertToString();
                        parameterObject.AddData("fromCashierID", fromcashierid);
                    }
                    #endregion
                    else
                    {
                        parameterObject.AddData("Amount", bankPayAmount);
                        parameterObject.AddData("TransCode", "SaleBankCard");
                    }

                    pos.ParameterObject = parameterObject;
                    bl = pos.Tran();

                    // TranDataOut is stored in dsD whether or not the transaction succeeded.
                    dsD = pos.ParameterObjectOut.TranDataOut;

                    if (!bl)
                    {
                        Utility.ShowMessage(pos.ParameterObjectOut.GetValue("ReturnDesc"), "");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception here is logged as text and reported as a failure, with a fixed
                    // message asking the user to contact the developers.
                    bl = false;
                    ex.ToString().WriteTextLog();
                    Utility.ShowMessage("连接刷卡设备时出现异常，请联系开发人员!", "");
                }
            }
            #endregion
            return bl;
        }

        /// <summary>
        /// 结账，打印相关处理
        /// </summary>
        void ShowSaleForm(object state)
        {
            try
            {
                //窗体皮肤
                DevExpress.UserSkins.BonusSkins.Register();
                DevExpress.Skins.SkinManager.EnableFormSkins();

                DevExpress.LookAndFeel.DefaultLookAndFeel mLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(); mLookAndFeel.LookAndFeel.SkinName = "The Bezier";

                // state must be a PosCheck.PayInfo; any other object throws here and is reported
                // by the catch below.
                PosCheck.PayInfo formPosCheck = (PosCheck.PayInfo)state;
                DataTable dtPayment = formPosCheck.PayDetail;
                DataSet dsSaleInfo = new DataSet();
                // A DataTable can belong to only one DataSet, so Add throws if PayDetail is
                // already in another one.
                dsSaleInfo.Tables.Add(dtPayment);

                // When the sale used a token coupon, the payment row whose RetailID equals the
                // first token's TokenID gets IsReturnCoupon set to 0.
                if (sale != null && sale.DsTokenCoil != null && sale.DsTokenCoil.Tables["Token"].IsHasRow() == true)
                {
                    DataRow dr = dtPayment.GetDataRowByDataTableSelect(string.Format(
                        "RetailID = '{0}'", sale.DsTokenCoil.Tables["Token"].Rows[0]["TokenID"]));
                    if (dr != null)
                    {
                        dr["IsReturnCoupon"] = 0;
                    }
                }

                // The MobliePayOrder table is added even when there was no mobile payment, in
                // which case it stays empty.
                string[] columnNames = new string[2] {"PayMobliePhone", "PayMobileTradeNo"};
                dsSaleInfo.Tables.Add("MobliePayOrder").Columns.AddRange(
                    Array.ConvertAll(columnNames, entry => new DataColumn(entry)));

                // The sale response is checked first, then the return response, then weixindt,
                // whose row fills only the trade number, taken from TCSKUUID.
                if (response != null)
                {
                    DataRow dr = dsSaleInfo.Tables["MobliePayOrder"].NewRow();
                    dsSaleInfo.Tables["MobliePayOrder"].Rows.Add(dr);
                    dr["PayMobliePhone"] = ((AliPayResponse)response).BuyerLogonId;
                    dr["PayMobileTradeNo"] = ((AliPayResponse)response).TradeNo;
                }
                else if (responseReturn != null)
                {
                    DataRow dr = dsSaleInfo.Tables["MobliePayOrder"].NewRow();
                    dsSaleInfo.Tables["MobliePayOrder"].Rows.Add(dr);
                    dr["PayMobliePhone"] = ((AliPayResponse)responseReturn).BuyerLogonId;
                    dr["PayMobileTradeNo"] = ((AliPayResponse)responseReturn).TradeNo;
                }
                else if (weixindt.IsHasRow())
                {
                    DataRow dr = dsSaleInfo.Tables["MobliePayOrder"].NewRow();
                    dsSaleInfo.Tables["MobliePayOrder"].Rows.Add(dr);      
                    dr["PayMobileTradeNo"] = weixindt.Rows[0]["TCSKUUID"];
                }

                PosSale formPosSale = new PosSale(formPosCheck.Amount, formPosCheck.PayAmount, dsSaleInfo, doubleFestivalDiscount);
                // The form is shown modally, so this method returns only after the sale form
                // closes.
                formPosSale.ShowDialog();
            }
            catch (Exception ex)
            {
                // The caption is looked up by key, with a Chinese default text.
                string caption = LanguageManager.GetLanguage("PosCheckErreMsg", "POS结款出现异常");
                ExceptionManager.ShowMessage(ex.Message, caption, ex.ToString());
            }
        }

        /// <summary>
        /// 取消结账操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CancelCheck(object sender, EventArgs e)
        {
            // Setting DialogResult lets the code that opened this form with ShowDialog see Cancel.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        void LoadPayways()
        {
            try
            {
                repositoryItemComboBox1.Items.Clear();
                // Errors are swallowed, so a failure after Clear leaves the list empty or partly
                // filled and shows no message.
                dictionary.GetDictPayway(repositoryItemComboBox1);
            }
            catch { }
        }
    }
}
