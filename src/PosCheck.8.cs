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
            if (JtxEWqfTSG.GetFocusedRowCellValue(PaymentColumns.Enable).ConvertToBoolean())
            {
                // When ouTRFVqgYr is null, the dialog opens only if WaJRK3pX06 is empty.
                if (ouTRFVqgYr == null && WaJRK3pX06 != "") return;

                var dPaymentMoney = JtxEWqfTSG.GetFocusedRowCellValue("PaymentMoney").ConvertToDecimal();
                // The focused row is set to the amount due (emBRCOop1a) while the stored-value
                // dialog is open. The old amount is kept in dPaymentMoney so it can be restored if
                // the dialog is cancelled.
                JtxEWqfTSG.SetFocusedRowCellValue("PaymentMoney", emBRCOop1a);
                System.Windows.Forms.Form frmCardPayment = null;
                PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
                // A replacement module, if one is registered, takes the place of PosVipPayment. It
                // must accept the same (string, string) constructor arguments.
                var instance = pluginManager.GetInstanceByReplaceModule(typeof(Dorvitec.PosOne.PosVipPayment), new Type[] { typeof(string), typeof(string) }, new object[] { e3ovGXO8w0, emBRCOop1a.ToString() });
                if (instance == null)
                {
                    frmCardPayment = new PosVipPayment(e3ovGXO8w0, emBRCOop1a.ToString());
                }
                else
                {
                    frmCardPayment = (System.Windows.Forms.Form)instance;
                }
                // The form is reached through reflection because it may be a replacement type.
                // That type must expose a DiscountEvent event and the VipTable,
                // DataTableCustomerVip, ReturnAmount and IsClearInput properties, or these calls
                // throw.
                frmCardPayment.GetType().GetEvent("DiscountEvent").AddEventHandler(frmCardPayment, new EventHandler<Regent.Generic.ObjectEventArgs>(frmCardPayment_DiscountEvent));

                var prop = frmCardPayment.GetType().GetProperty("VipTable");
                frmCardPayment.GetType().GetProperty("VipTable").SetValue(frmCardPayment, YFQRBTSE9a, null);
                // With no ouTRFVqgYr, the member lookup uses an empty RefNO.
                frmCardPayment.GetType().GetProperty("DataTableCustomerVip").SetValue(frmCardPayment, Torvoza.Com.Agent.Common.SelectTableDataByID("Torvoza.Vip.Agent.CustomerVip,RegentVip", "SelectData", "RefNO", ouTRFVqgYr == null ? "" : ouTRFVqgYr.CheckID), null);
                frmCardPayment.ShowDialog();
                if (frmCardPayment.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The focused row handle is recorded before the returned amount is written
                    // into the row and PaymentInfo recalculates.
                    yHxR6UBumk = JtxEWqfTSG.FocusedRowHandle;
                    JtxEWqfTSG.SetFocusedRowCellValue(JtxEWqfTSG.Columns["PaymentMoney"], frmCardPayment.GetType().GetProperty("ReturnAmount").GetValue(frmCardPayment, null));
                    PaymentInfo();
                    HpbRZ26CUv.Select();
                }
                else
                {
                    JtxEWqfTSG.SetFocusedRowCellValue(PaymentColumns.PaymentMoney, dPaymentMoney);
                    // When the dialog asks for the input to be cleared, the amount due is reset
                    // from W3yRMZtc2w as well as the row, and oliRwj2oEg is cleared. This matches
                    // the non-deposit branch of the discount handler.
                    if ((bool)frmCardPayment.GetType().GetProperty("IsClearInput").GetValue(frmCardPayment, null))
                    {
                        ReverseInterface();
                        emBRCOop1a = W3yRMZtc2w;
                        ugGEXyfT3s.Text = emBRCOop1a.ToString();
                        oliRwj2oEg = false;
                    }
                }
            }
            if (JtxEWqfTSG.GetFocusedRowCellValue(PaymentColumns.EnableBringBack).ConvertToBoolean())
            {
                if (ouTRFVqgYr != null)
                {
                    if (ouTRFVqgYr.IsReturnByBill == true)
                    {
                        DataRow dr = GenericObject.GetDataRowByDataTableSelect(ouTRFVqgYr.DtReturnPayment, string.Format("and checkpaymentitemid = '{0}' ", JtxEWqfTSG.GetFocusedRowCellValue(PaymentColumns.PaymentItemID)));
                        if (dr != null)
                        {
                            string strMessage = string.Format("退单支付 {0} 退款将通过小票支付相同方式退回", dr["paymentitemname"]);
                            Regent.Common.Utility.ShowMessage(strMessage);
                        }
                    }
                }
            }

            // The bank-card dialog only opens when ouTRFVqgYr exists and cardPayFlag allows it.
            // This check is independent of the Enable branch above, so both dialogs can open for
            // one key press.
            if (ouTRFVqgYr != null && cardPayFlag())
            {
                string strPaymentItemID = JtxEWqfTSG.GetFocusedRowCellValue(PaymentColumns.PaymentItemID).ConvertToString();

                // If the grid has a row with payment item '022', its amount is passed to the card
                // dialog. Otherwise the current amount due is passed.
                DataRow drs = GenericObject.GetDataRowByDataTableSelect((System.Data.DataTable)JtxEWqfTSG.GridControl.DataSource, "and paymentitemid='022'");
                decimal PaymentMoney = emBRCOop1a;
                if (drs != null)
                    PaymentMoney = GenericObject.ConvertToDecimal(drs["PaymentMoney"]);

                CardPaymentForm frm = new CardPaymentForm(PaymentMoney, strPaymentItemID, JtxEWqfTSG.GetFocusedRowCellValue(PaymentColumns.PaymentItemName).ConvertToString(), JtxEWqfTSG.GetFocusedRowCellValue("PaymentItemType").ConvertToString(), ouTRFVqgYr, EGER8GgS7w);

                if (yowRtOWi3A.Tables.Contains(strPaymentItemID))
                    frm.DtPayment = yowRtOWi3A.Tables[strPaymentItemID];

                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The dataset keeps one table per payment item ID. The old table is removed
                    // first because adding a second table with the same name would throw.
                    if (yowRtOWi3A.Tables.Contains(strPaymentItemID))
                        yowRtOWi3A.Tables.Remove(strPaymentItemID);
                    yowRtOWi3A.Tables.Add(frm.DtPayment);

                    EGER8GgS7w = frm.DataTableBankCard;
                    if (frm.Payment != 0)
                        JtxEWqfTSG.SetFocusedRowCellValue(PaymentColumns.PaymentMoney, frm.Payment);
                    FocusedRowChanged(null, null);
                    HpbRZ26CUv.Select();
                    // A nonzero card payment disables VdURh3tiSm and hides the control box, so the
                    // dialog cannot be closed through those while a card payment is recorded.
                    if (frm.Payment != 0)
                    {
                        VdURh3tiSm.Enabled = false;
                        this.ControlBox = false;
                    }
                }
            }
        }

        
        //积分赠送
        void frmCardPayment_DiscountEvent(object sender, Regent.Generic.ObjectEventArgs e)
        {
             // For "PosCurr", the amount due comes from ReverseError and oliRwj2oEg is set. Any
             // other value restores the amount from W3yRMZtc2w. In both cases the new amount is
             // written back into the event args for the sender to read.
             if (e.ObjectRegent.Equals("PosCurr"))   //账户押金
             {
                 emBRCOop1a = ReverseError("PosCurr");
                 e.ObjectRegent = emBRCOop1a;
                 ugGEXyfT3s.Text = emBRCOop1a.ToString();
                 oliRwj2oEg = true;
             }
             else
             {
                 ReverseInterface();
                 emBRCOop1a = W3yRMZtc2w;
                 ugGEXyfT3s.Text = emBRCOop1a.ToString();
                 e.ObjectRegent = emBRCOop1a;
                 oliRwj2oEg = false;
             }
        }

        /// <summary>
        /// 获取可用支付行
        /// </summary>
        /// <returns></returns>
        int GetRowHandle()
        {
            // Returns the handle of the first row whose Enable column is true.
            int i = JtxEWqfTSG.LocateByValue(0, JtxEWqfTSG.Columns["Enable"], true);
            return i;
        }
        /// <summary>
        /// 转移焦点
        /// </summary>
        private void PaymentKeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the last row's PaymentMoney cell sends two Shift+Tab key presses
            // and then focuses HpbRZ26CUv. In any other row, Enter moves down one row.
            if (e.KeyCode == Keys.Enter && JtxEWqfTSG.FocusedRowHandle == JtxEWqfTSG.RowCount - 1 && JtxEWqfTSG.FocusedColumn != null && JtxEWqfTSG.FocusedColumn.FieldName.ToLower() == "paymentmoney".ToLower())
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
                System.Windows.Forms.SendKeys.Send("+{TAB}");
                HpbRZ26CUv.Focus();
            }
            else if (e.KeyCode == Keys.Enter && JtxEWqfTSG.FocusedRowHandle != JtxEWqfTSG.RowCount - 1 && JtxEWqfTSG.FocusedColumn != null && JtxEWqfTSG.FocusedColumn.FieldName.ToLower() == "paymentmoney".ToLower())
            {
                JtxEWqfTSG.FocusedRowHandle++;
            }
            else if (JtxEWqfTSG.FocusedColumn.FieldName == "PaymentMoney" && e.KeyCode == Keys.F4)
            {
                // F4 calls the same handler with null args; PaymentForm does not read them.
                PaymentForm(null, null);
            }
        }
        /// <summary>
        /// 判断行
        /// </summary>
        void FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Editing is locked to Enable rows only for bill-based returns when option PosSex is
            // "5".
            if (ouTRFVqgYr != null && ouTRFVqgYr.IsReturnByBill && _RegentGeneric.GetOptions("PosSex") == "5")
            {
                if (JtxEWqfTSG.GetFocusedRowCellValue(PaymentColumns.Enable).ConvertToBoolean())
                {
                    JtxEWqfTSG.OptionsBehavior.Editable = true;
                }
                else
                {
                    JtxEWqfTSG.OptionsBehavior.Editable = false;
                }
            }
            PaymentInfo();
        }
        /// <summary>
        /// 使用屏幕键盘
        /// </summary>
        void linkScreenKey(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The keyboard is created again only after it has been disposed. S99R3vIbPv is the
            // control that was last active, recorded by mouEnter, so key presses go back to that
            // control.
            if (K7vRs4RmAB == null || K7vRs4RmAB.IsDisposed) K7vRs4RmAB = new ScreenKeyboard.ScreenKeyboard(this, S99R3vIbPv);
            K7vRs4RmAB.TopMost = true;
            K7vRs4RmAB.Show();
        }
        /// <summary>
        /// 取上次光标位置
        /// </summary>
        void mouEnter(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            S99R3vIbPv = this.ActiveControl;
        }
        /// <summary>
        /// 输入退回券
        /// </summary>
        void btnToken_Click(object sender, EventArgs e)
        {
            PosInputReturnToken frm = new PosInputReturnToken(NumR28awdZ, HVyvZlwg6T, emBRCOop1a);
            frm.ReturnTokinAmount = h8hEE2DbmR.Text.ConvertToDecimal();
            frm.ShowDialog();
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                NumR28awdZ = frm.TokenList;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        void gridControl2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (System.Windows.Forms.MessageBox.Show("是否删除此行！", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                if (xLeEuLfRan.FocusedRowHandle < 0)
                {
                    return;
                }
                System.Data.DataRow dr = xLeEuLfRan.GetFocusedDataRow();
                //查询当前表中数据，对支付金额进行修改
                for (int i = 0; i < JtxEWqfTSG.RowCount; i++)
                {
                    // Detail rows are matched to summary rows by trimmed, case-insensitive name,
                    // and only the first match is reduced. For example, a summary of 300 and a
                    // deleted detail row of 100 leave 200.
                    if (JtxEWqfTSG.GetRowCellValue(i, "PaymentName").ToString().Trim().Equals(dr["PaymentName"].ToString().Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        decimal TotalMoney = ((JtxEWqfTSG.GetRowCellValue(i, "PaymentMoney")).ToString()).ConvertToDecimal();
                        JtxEWqfTSG.SetRowCellValue(i, "PaymentMoney", TotalMoney - dr["PaymentMoney"].ToString().ConvertToDecimal());
                        break;
                    }
                }

                // The adjustment runs before the row is removed because it reads the focused row's
                // PaymentName and PaymentMoney; deleting first would lose the amount to subtract.
                xLeEuLfRan.DeleteRow(xLeEuLfRan.FocusedRowHandle);
            }
        }
        /// <summary>
        /// 消费积分
        /// </summary>
        void PointDec_Click(object sender, EventArgs e)
        {
            // When option PosSex is "5", points can only be redeemed if OToRUu2c7P is set.
            if (_RegentGeneric.GetOptions("PosSex").ConvertToString() == "5" && !OToRUu2c7P)
            {
                System.Windows.Forms.MessageBox.Show("只有会员本人才能进行烧劬", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            if (Regent.Common.Utility.IsUserVipIntetral(PMORmVSI1J) && o1eRAAnBUF)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(nSkRTZT0n6, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!Torvoza.Fgs.Agent.CustomerVip.IsCanExchange(PMORmVSI1J, Convert.ToDateTime(SmKR4vreeD.ShopDate)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("由于锁定原因，此会员不能兑换商品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (QTtRQaAA44.GetOptions("IsPosVerifyVip").Trim() == "1")            //兑换商品与券需要超级密码验证
            {
                Regent.Vip.FormVerifyVip verifyFrm = new Regent.Vip.FormVerifyVip(PMORmVSI1J);
                if (verifyFrm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }

            Form frm = null;
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            var instance = pluginManager.GetInstanceByReplaceModule(typeof(Regent.Vip.FormReduceIntegral), new Type[] { typeof(string), typeof(GlobalRegent) }, new object[] { PMORmVSI1J, SmKR4vreeD });
            if (instance == null)
            {
                frm = new Regent.Vip.FormReduceIntegral(PMORmVSI1J, SmKR4vreeD, OToRUu2c7P, D0nRXVV8on);
            }
            else
            {
                frm = (System.Windows.Forms.Form)instance;
            }


            // Every property is looked up and set only when it exists, so replacement forms can
            // leave any of them out.
            var prop = frm.GetType().GetProperty("DefExchangeItem");

            if (prop != null && ouTRFVqgYr != null)
            {
                prop.SetValue(frm, ouTRFVqgYr.PromoExchangeIntegral, null);
            }

            DataTable dt = (DataTable)QiaEQixaA5.DataSource;
            // Looks for a sales row with goodscodetype '0' to read its exchange property. When
            // there is no such row or column, propvalue stays empty, which still counts as not
            // "0".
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

            // The amount due is passed as OptionValue unless the exchange number is exactly "0".
            if (propvalue != "0")
            {
                prop = frm.GetType().GetProperty("OptionValue");

                if (prop != null)
                {
                    prop.SetValue(frm, GenericObject.ConvertToDecimal(ugGEXyfT3s.Text), null);
                }
            }

            prop = frm.GetType().GetProperty("CurrAmount");

            if (prop != null)
            {
                if (ouTRFVqgYr != null)
                    prop.SetValue(frm, GenericObject.ConvertToDecimal(ouTRFVqgYr.SaleDetail.Compute("Sum(Amount)", "")), null);
            }

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                decimal userinput = 0;
                prop = frm.GetType().GetProperty("Integral");
                if (prop != null)
                {
                    userinput = GenericObject.ConvertToDecimal(prop.GetValue(frm, null));
                }
                // Only the first EnableBringBack row receives the redeemed points, and the method
                // returns after it. If there is no such row, the dialog result is ignored.
                for (int i = 0; i < JtxEWqfTSG.RowCount; i++)
                {
                    if (JtxEWqfTSG.GetRowCellValue(i, PaymentColumns.EnableBringBack).ConvertToBoolean() == true)
                    {
                        JtxEWqfTSG.FocusedRowHandle = i;
                        JtxEWqfTSG.SetRowCellValue(i, PaymentColumns.PaymentMoney, userinput);//付款为兑换的积分
                        // Jp0RugNcgo records the amount only when the row is not a member-points
                        // row. jM2RiPeJPo is reset to 0 before Gift is read, so a form without
                        // Gift leaves it at 0.
                        if (!JtxEWqfTSG.GetRowCellValue(i, PaymentColumns.MemeberPoint).ConvertToBoolean())
                            Jp0RugNcgo = userinput;
                        jM2RiPeJPo = 0;
                        prop = frm.GetType().GetProperty("Gift");
                        if (prop != null)
                        {
                            jM2RiPeJPo = prop.GetValue(frm, null).ConvertToDecimal();
                        }
                        return;
                    }
                }
            }
        }

        private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (pG0RfUJQEE != null)
            {
                pG0RfUJQEE.Close();
            }
        }

        private void OnGridViewCustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.Equals(PaymentColumns.PaymentMoney))
            {
                // A zero amount is shown as blank so that empty payment rows look empty.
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
            // On rows that are not enabled, the DepositIntegral cell is given the same fore and
            // back colour, which hides its text.
            if (!JtxEWqfTSG.GetRowCellValue(e.RowHandle, PaymentColumns.Enable).ConvertToBoolean())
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
            if (JtxEWqfTSG.FocusedColumn.FieldName.Equals(PaymentColumns.PaymentMoney))
            {
                // A zero amount becomes DBNull when the grid gets focus, so typing starts in an
                // empty cell instead of after a 0.
                if (JtxEWqfTSG.FocusedValue.ConvertToDecimal() == 0)
                {
                    JtxEWqfTSG.SetFocusedValue(DBNull.Value);
                }
            }
        }
    }
}
