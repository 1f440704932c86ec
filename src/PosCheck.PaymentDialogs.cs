/*
 * Handles the payment grid of a point-of-sale checkout dialog: it opens the stored-value,
 * bank-card and points-redemption dialogs from the focused payment row, handles keyboard moves and
 * deletion of detail rows, and adjusts how grid cells are shown. Dialogs that a plugin may replace
 * are created through PluginManager and then driven by reflection on named properties and events,
 * so a replacement form must expose those members. Fields such as paidAmount, oldAmount,
 * amountSetByDeposit, cardPaymentDetails and dsD carry state between these handlers and the rest
 * of the class. Amounts written into the grid are followed by ShowPayMoney, either directly or
 * through FocusedRowChanged, to recalculate totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Regent.Generic;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : Regent.Windows.FormDialogRegent
    {
        /// <summary>
        /// 付款金融界面
        /// </summary>
        void PaymentForm(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The focused row goes through three separate checks: Enable opens the stored-value
            // dialog, EnableBringBack may show a return notice, and the card dialog opens whenever
            // sale exists and cardPayFlag allows it. PaymentKeyUp also calls this method on F4
            // with null arguments, and neither sender nor e is read here.
            if (gridView1.GetFocusedRowCellValue(PaymentColumns.Enable).ConvertToBoolean())
            {
                // When sale is null, the dialog opens only if shopID is empty.
                if (sale == null && shopID != "") return;

                var dPaymentMoney = gridView1.GetFocusedRowCellValue(PaymentColumns.PaymentMoney).ConvertToDecimal();
                // The focused row is set to the amount due (paidAmount) while the stored-value
                // dialog is open. The old amount is kept in dPaymentMoney so it can be restored if
                // the dialog is cancelled.
                gridView1.SetFocusedRowCellValue(PaymentColumns.PaymentMoney, paidAmount);
                System.Windows.Forms.Form frmCardPayment = null;
                PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
                // The plugin manager is asked for a replacement of PosVipPayment that has a
                // (string, string) constructor, passing LangID and the amount due as text. When it
                // returns null, the built-in PosVipPayment is built with the same two arguments.
                var instance = pluginManager.GetInstanceByReplaceModule(typeof(Dorvitec.PosOne.PosVipPayment), new Type[] { typeof(string), typeof(string) }, new object[] { LangID, paidAmount.ToString() });
                if (instance == null)
                {
                    frmCardPayment = new PosVipPayment(LangID, paidAmount.ToString());
                }
                else
                {
                    frmCardPayment = (System.Windows.Forms.Form)instance;
                }
                // frmCardPayment is typed only as Form, so the event and the properties VipTable,
                // DataTableCustomerVip, ReturnAmount and IsClearInput are reached by reflection. A
                // replacement form must declare each of them, or GetEvent or GetProperty returns
                // null and the chained call throws.
                frmCardPayment.GetType().GetEvent("DiscountEvent").AddEventHandler(frmCardPayment, new EventHandler<Regent.Generic.ObjectEventArgs>(frmCardPayment_DiscountEvent));

                var prop = frmCardPayment.GetType().GetProperty("VipTable");
                frmCardPayment.GetType().GetProperty("VipTable").SetValue(frmCardPayment, vipPayModeData, null);
                // With no sale, the member lookup uses an empty RefNO.
                frmCardPayment.GetType().GetProperty("DataTableCustomerVip").SetValue(frmCardPayment, Torvoza.Com.Agent.Common.SelectTableDataByID("Torvoza.Vip.Agent.CustomerVip,RegentVip", "SelectData", "RefNO", sale == null ? "" : sale.CheckID), null);
                frmCardPayment.ShowDialog();
                if (frmCardPayment.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The focused row handle is recorded before the returned amount is written
                    // into the row and ShowPayMoney recalculates.
                    vipPaymentRowHandle = gridView1.FocusedRowHandle;
                    // The value from ReturnAmount is written into the row as the object that
                    // reflection returns, and ShowPayMoney then recomputes the totals from the
                    // grid.
                    gridView1.SetFocusedRowCellValue(gridView1.Columns[PaymentColumns.PaymentMoney], frmCardPayment.GetType().GetProperty("ReturnAmount").GetValue(frmCardPayment, null));
                    ShowPayMoney();
                    btnCurrency.Select();
                }
                else
                {
                    gridView1.SetFocusedRowCellValue(PaymentColumns.PaymentMoney, dPaymentMoney);
                    // When the dialog asks for the input to be cleared, the amount due is reset
                    // from oldAmount as well as the row, and amountSetByDeposit is cleared. This matches
                    // the non-deposit branch of the discount handler.
                    if ((bool)frmCardPayment.GetType().GetProperty("IsClearInput").GetValue(frmCardPayment, null))
                    {
                        ReverseInterface();
                        paidAmount = oldAmount;
                        ugPaid.Text = paidAmount.ToString();
                        amountSetByDeposit = false;
                    }
                }
            }
            // The EnableBringBack branch only informs the user. For a sale returned by bill, it
            // looks up the focused PaymentItemID in sale.DtReturnPayment and, when a row matches,
            // shows a message that names that payment item. The grid is not changed.
            if (gridView1.GetFocusedRowCellValue(PaymentColumns.EnableBringBack).ConvertToBoolean())
            {
                if (sale != null)
                {
                    if (sale.IsReturnByBill == true)
                    {
                        DataRow dr = GenericObject.GetDataRowByDataTableSelect(sale.DtReturnPayment, string.Format("and checkpaymentitemid = '{0}' ", gridView1.GetFocusedRowCellValue(PaymentColumns.PaymentItemID)));
                        if (dr != null)
                        {
                            string strMessage = string.Format("退单支付 {0} 退款将通过小票支付相同方式退回", dr["paymentitemname"]);
                            Regent.Common.Utility.ShowMessage(strMessage);
                        }
                    }
                }
            }

            // The bank-card dialog only opens when sale exists and cardPayFlag allows it.
            // This check is independent of the Enable branch above, so both dialogs can open for
            // one key press.
            if (sale != null && cardPayFlag())
            {
                string strPaymentItemID = gridView1.GetFocusedRowCellValue(PaymentColumns.PaymentItemID).ConvertToString();

                // The amount passed to the card dialog comes from the grid row whose paymentitemid
                // is '022' when such a row exists. Otherwise it falls back to paidAmount.
                DataRow drs = GenericObject.GetDataRowByDataTableSelect((System.Data.DataTable)gridView1.GridControl.DataSource, "and paymentitemid='022'");
                decimal PaymentMoney = paidAmount;
                if (drs != null)
                    PaymentMoney = GenericObject.ConvertToDecimal(drs[PaymentColumns.PaymentMoney]);

                // CardPaymentForm receives the amount, the focused item's ID, name and
                // PaymentItemType, the sale and the current bank-card table dsD.
                CardPaymentForm frm = new CardPaymentForm(PaymentMoney, strPaymentItemID, gridView1.GetFocusedRowCellValue(PaymentColumns.PaymentItemName).ConvertToString(), gridView1.GetFocusedRowCellValue("PaymentItemType").ConvertToString(), sale, dsD);

                // cardPaymentDetails holds detail tables keyed by payment item ID, so reopening
                // the dialog for the same item passes in the details saved last time.
                if (cardPaymentDetails.Tables.Contains(strPaymentItemID))
                    frm.DtPayment = cardPaymentDetails.Tables[strPaymentItemID];

                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Any table already stored under this item ID is removed before the dialog's
                    // table is added, so the earlier details for this ID are dropped and not kept
                    // alongside the new ones.
                    if (cardPaymentDetails.Tables.Contains(strPaymentItemID))
                        cardPaymentDetails.Tables.Remove(strPaymentItemID);
                    cardPaymentDetails.Tables.Add(frm.DtPayment);

                    dsD = frm.DataTableBankCard;
                    // A Payment of zero leaves the row's existing amount as it is.
                    if (frm.Payment != 0)
                        gridView1.SetFocusedRowCellValue(PaymentColumns.PaymentMoney, frm.Payment);
                    // FocusedRowChanged is called with nulls so that it applies its editability
                    // rule again and runs ShowPayMoney after the new amount has been written.
                    FocusedRowChanged(null, null);
                    btnCurrency.Select();
                    // A nonzero card payment disables btnCancel and hides the control box, so the
                    // dialog cannot be closed through those while a card payment is recorded.
                    if (frm.Payment != 0)
                    {
                        btnCancel.Enabled = false;
                        this.ControlBox = false;
                    }
                }
            }
        }

        
        //积分赠送
        void frmCardPayment_DiscountEvent(object sender, Regent.Generic.ObjectEventArgs e)
        {
             // For "PosCurr", the amount due comes from QueryDisplayMessageAmount and amountSetByDeposit is set. Any
             // other value restores the amount from oldAmount. In both cases the new amount is
             // written back into the event args for the sender to read.
             if (e.ObjectRegent.Equals("PosCurr"))   //账户押金
             {
                 paidAmount = QueryDisplayMessageAmount("PosCurr");
                 e.ObjectRegent = paidAmount;
                 ugPaid.Text = paidAmount.ToString();
                 amountSetByDeposit = true;
             }
             else
             {
                 ReverseInterface();
                 paidAmount = oldAmount;
                 ugPaid.Text = paidAmount.ToString();
                 e.ObjectRegent = paidAmount;
                 amountSetByDeposit = false;
             }
        }

        /// <summary>
        /// 获取可用支付行
        /// </summary>
        /// <returns></returns>
        int GetRowHandle()
        {
            // LocateByValue searches from row handle 0 for the first row whose Enable column
            // equals true and returns that row's handle. When no row matches, DevExpress returns
            // an invalid negative handle, so callers must check the result before using it.
            int i = gridView1.LocateByValue(0, gridView1.Columns["Enable"], true);
            return i;
        }
        /// <summary>
        /// 转移焦点
        /// </summary>
        private void PaymentKeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the last row's PaymentMoney cell sends two Shift+Tab key presses
            // and then focuses btnCurrency. In any other row, Enter moves down one row.
            if (e.KeyCode == Keys.Enter && gridView1.FocusedRowHandle == gridView1.RowCount - 1 && gridView1.FocusedColumn != null && gridView1.FocusedColumn.FieldName.ToLower() == PaymentColumns.PaymentMoney.ToLower())
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
                System.Windows.Forms.SendKeys.Send("+{TAB}");
                btnCurrency.Focus();
            }
            else if (e.KeyCode == Keys.Enter && gridView1.FocusedRowHandle != gridView1.RowCount - 1 && gridView1.FocusedColumn != null && gridView1.FocusedColumn.FieldName.ToLower() == PaymentColumns.PaymentMoney.ToLower())
            {
                // Raising the handle moves focus down one row. For example, with 4 rows, Enter in
                // row 1 moves to row 2, while Enter in row 3 (RowCount - 1) takes the first branch
                // instead.
                gridView1.FocusedRowHandle++;
            }
            else if (gridView1.FocusedColumn.FieldName == PaymentColumns.PaymentMoney && e.KeyCode == Keys.F4)
            {
                // F4 in the PaymentMoney cell opens the same dialogs as the grid's button.
                PaymentForm(null, null);
            }
        }
        /// <summary>
        /// 判断行
        /// </summary>
        void FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Only for return-by-bill sales with option PosSex "5" does editability follow the
            // focused row: the grid is editable on an Enable row and read-only on any other row.
            // For all other sales, Editable keeps whatever value it already had. ShowPayMoney runs
            // in every case.
            if (sale != null && sale.IsReturnByBill && _RegentGeneric.GetOptions("PosSex") == "5")
            {
                if (gridView1.GetFocusedRowCellValue(PaymentColumns.Enable).ConvertToBoolean())
                {
                    gridView1.OptionsBehavior.Editable = true;
                }
                else
                {
                    gridView1.OptionsBehavior.Editable = false;
                }
            }
            ShowPayMoney();
        }
        /// <summary>
        /// 使用屏幕键盘
        /// </summary>
        void linkScreenKey(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The keyboard is created again only after it has been disposed. keyboardTarget is the
            // control that was last active, recorded by mouEnter, so key presses go back to that
            // control.
            if (screenKeyboard == null || screenKeyboard.IsDisposed) screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, keyboardTarget);
            // TopMost keeps the keyboard above this dialog. Show, unlike ShowDialog, leaves the
            // payment form usable while the keyboard is open.
            screenKeyboard.TopMost = true;
            screenKeyboard.Show();
        }
        /// <summary>
        /// 取上次光标位置
        /// </summary>
        void mouEnter(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            keyboardTarget = this.ActiveControl;
        }
        /// <summary>
        /// 输入退回券
        /// </summary>
        void btnToken_Click(object sender, EventArgs e)
        {
            // The token dialog receives the current token table, ToCustomerID and the amount due.
            // dtBackTokin is replaced only on OK, so cancelling keeps the earlier list.
            PosInputReturnToken frm = new PosInputReturnToken(dtBackTokin, ToCustomerID, paidAmount);
            frm.ReturnTokinAmount = lblReturnTokinAmount.Text.ConvertToDecimal();
            frm.ShowDialog();
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                dtBackTokin = frm.TokenList;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        void gridControl2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The confirmation is asked before the row check, so pressing Delete with no
                // focused row still shows the prompt and then does nothing.
                if (System.Windows.Forms.MessageBox.Show("是否删除此行！", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                if (gridView2.FocusedRowHandle < 0)
                {
                    return;
                }
                System.Data.DataRow dr = gridView2.GetFocusedDataRow();
                //查询当前表中数据，对支付金额进行修改
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    // The matching payment row is found by PaymentName, trimmed and compared
                    // case-insensitively, and only the first match is adjusted.
                    if (gridView1.GetRowCellValue(i, "PaymentName").ToString().Trim().Equals(dr["PaymentName"].ToString().Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        decimal TotalMoney = ((gridView1.GetRowCellValue(i, "PaymentMoney")).ToString()).ConvertToDecimal();
                        // The deleted detail's amount is taken off the payment row's total. For
                        // example, a payment row of 300 and a detail of 120 leave 180.
                        gridView1.SetRowCellValue(i, "PaymentMoney", TotalMoney - dr["PaymentMoney"].ToString().ConvertToDecimal());
                        break;
                    }
                }

                // The detail row is deleted even when no payment row matched its name.
                gridView2.DeleteRow(gridView2.FocusedRowHandle);
            }
        }
        /// <summary>
        /// 消费积分
        /// </summary>
        void PointDec_Click(object sender, EventArgs e)
        {
            // When option PosSex is "5", points can only be redeemed if vipPresent is set.
            if (_RegentGeneric.GetOptions("PosSex").ConvertToString() == "5" && !vipPresent)
            {
                System.Windows.Forms.MessageBox.Show("只有会员本人才能进行烧劬", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // Each of the checks that follow can stop the redemption. First, cannotExchange
            // together with IsUserVipIntetral shows cannotResonExchange. Next comes the
            // IsCanExchange check against global.ShopDate. Last, a verification dialog appears
            // when option IsPosVerifyVip is "1", and cancelling it ends the redemption.
            if (Regent.Common.Utility.IsUserVipIntetral(vipCode) && cannotExchange)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(cannotResonExchange, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!Torvoza.Fgs.Agent.CustomerVip.IsCanExchange(vipCode, Convert.ToDateTime(global.ShopDate)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("由于锁定原因，此会员不能兑换商品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (web.GetOptions("IsPosVerifyVip").Trim() == "1")            //兑换商品与券需要超级密码验证
            {
                Regent.Vip.FormVerifyVip verifyFrm = new Regent.Vip.FormVerifyVip(vipCode);
                if (verifyFrm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }

            Form frm = null;
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            // A replacement for FormReduceIntegral is looked up with a (string, GlobalRegent)
            // constructor. Only the built-in fallback also receives vipPresent and
            // integralExchangeLimit.
            var instance = pluginManager.GetInstanceByReplaceModule(typeof(Regent.Vip.FormReduceIntegral), new Type[] { typeof(string), typeof(GlobalRegent) }, new object[] { vipCode, global });
            if (instance == null)
            {
                frm = new Regent.Vip.FormReduceIntegral(vipCode, global, vipPresent, integralExchangeLimit);
            }
            else
            {
                frm = (System.Windows.Forms.Form)instance;
            }


            // Each optional property is set only when the form declares it, so a replacement form
            // may leave out DefExchangeItem, OptionValue, CurrAmount, Integral or Gift without
            // error.
            var prop = frm.GetType().GetProperty("DefExchangeItem");

            if (prop != null && sale != null)
            {
                prop.SetValue(frm, sale.PromoExchangeIntegral, null);
            }

            DataTable dt = (DataTable)dgvList.DataSource;
            // The first sales row with goodscodetype '0' supplies the exchange property string,
            // and its "exchangenumber" entry is read through SPromoEx.GetPropValue.
            DataRow csdr = GenericObject.GetDataRowByDataTableSelect(dt, string.Format("and goodscodetype='0'"));
            string strGoodsIDs = "";
            string propvalue = "";
            if (csdr != null)
            {
                if (dt.Columns.Contains(SalesColumns.SalesPromoExchangeProperty))
                {
                    strGoodsIDs = GenericObject.ConvertToString(csdr["salespromoexchangeproperty"]);
                    propvalue = Regent.LocalBusiness.SPromoEx.GetPropValue(strGoodsIDs, "exchangenumber");
                }
            }

            // OptionValue is set from the amount due shown in ugPaid unless exchangenumber is
            // exactly "0". When no sales row or column is found, propvalue stays "" and
            // OptionValue is still set.
            if (propvalue != "0")
            {
                prop = frm.GetType().GetProperty("OptionValue");

                if (prop != null)
                {
                    prop.SetValue(frm, GenericObject.ConvertToDecimal(ugPaid.Text), null);
                }
            }

            prop = frm.GetType().GetProperty("CurrAmount");

            if (prop != null)
            {
                if (sale != null)
                    prop.SetValue(frm, GenericObject.ConvertToDecimal(sale.SaleDetail.Compute("Sum(Amount)", "")), null);
            }

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                decimal userinput = 0;
                prop = frm.GetType().GetProperty("Integral");
                if (prop != null)
                {
                    userinput = GenericObject.ConvertToDecimal(prop.GetValue(frm, null));
                }
                // After OK, the first row with EnableBringBack true gets focus and receives the
                // entered Integral as its payment money. The method returns right after that row,
                // so later rows are not touched. If no row qualifies, the entered value is
                // dropped.
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    if (gridView1.GetRowCellValue(i, PaymentColumns.EnableBringBack).ConvertToBoolean() == true)
                    {
                        gridView1.FocusedRowHandle = i;
                        gridView1.SetRowCellValue(i, PaymentColumns.PaymentMoney, userinput);//付款为兑换的积分
                        // integralExchangeInput records the amount only when the row is not a member-points
                        // row. integralExchangeGift is reset to 0 before Gift is read, so a form without
                        // Gift leaves it at 0.
                        if (!gridView1.GetRowCellValue(i, PaymentColumns.MemeberPoint).ConvertToBoolean())
                            integralExchangeInput = userinput;
                        integralExchangeGift = 0;
                        prop = frm.GetType().GetProperty("Gift");
                        if (prop != null)
                        {
                            integralExchangeGift = prop.GetValue(frm, null).ConvertToDecimal();
                        }
                        return;
                    }
                }
            }
        }

        private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // pio is closed together with this form, when it has been set.
            if (pio != null)
            {
                pio.Close();
            }
        }

        private void OnGridViewCustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // A zero amount in PaymentMoney or DepositIntegral is shown as blank text, and the
            // underlying value stays 0. For example, 0 appears empty while 0.5 is shown as usual.
            if (e.Column.FieldName.Equals(PaymentColumns.PaymentMoney))
            {
                if (e.Value.ConvertToDecimal() == 0)
                {
                    e.DisplayText = "";
                }
            }
            else if (e.Column.FieldName.Equals(SalesColumns.DepositIntegral))
            {
                if (e.Value.ConvertToDecimal() == 0)
                {
                    e.DisplayText = "";
                }
            }
        }

        private void OnGridViewRowCellCustomDraw(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // In rows that are not Enable, the DepositIntegral cell has its text and background in
            // the same SeaShell colour, so any value there cannot be read.
            if (!gridView1.GetRowCellValue(e.RowHandle, PaymentColumns.Enable).ConvertToBoolean())
            {
                if (e.Column.FieldName == SalesColumns.DepositIntegral)
                {
                    e.Appearance.BackColor = System.Drawing.Color.SeaShell;
                    e.Appearance.ForeColor = System.Drawing.Color.SeaShell;
                }
            }
        }

        private void OnGridViewGotFocus(object sender, EventArgs e)
        {
            // When the grid gets focus on a PaymentMoney cell holding zero, the value is replaced
            // with DBNull, so the cell is empty for typing, as the display handler already shows
            // it.
            if (gridView1.FocusedColumn.FieldName.Equals(PaymentColumns.PaymentMoney))
            {
                if (gridView1.FocusedValue.ConvertToDecimal() == 0)
                {
                    gridView1.SetFocusedValue(DBNull.Value);
                }
            }
        }
    }
}
