/*
 * Drives the checkout window and the main window through payments and promotions, then checks the
 * saved sale in the test store. Most tests start from TestStore.Fresh and
 * CheckoutSteps.OpenCheckout, with an amount due of 358. Answer is the core: a UI timer finds each
 * new modal window, including one opened from inside another, and hands it to a callback on the
 * message loop. Windows the callback does not claim are recorded and closed. PressF4, Confirm,
 * UseTicket and the other helpers wrap Answer around a single handler call, and Confirm ends a
 * sale by having the main window save it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 收银窗口里的各种付款：银行卡、会员卡（短信校验）、付款码、退回券，以及主窗口的折扣券与积分兑换。
    /// </summary>
    public class PaymentTests
    {
        /// <summary>
        /// 处理 action 中弹出的各个模态窗口（含一个窗口里再弹出的）：每个新弹出的交给 answer（返回 false 表示不认得它），
        /// 不认得的（消息框）记下文字后关掉。返回记下的消息。
        /// </summary>
        private static List<string> Answer(Action action, Func<Form, bool> answer)
        {
            List<string> messages = new List<string>();
            // A form is added before its callback runs, so a later tick never hands it out twice;
            // every form listed here is disposed at the end.
            List<Form> handled = new List<Form>();
            // Disposing the timer at the end of the using block stops its ticks before the dialogs
            // are disposed.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form newest = null;
                    foreach (Form form in Application.OpenForms)
                        if (form.Modal && form.Visible && !handled.Contains(form)) newest = form;
                    // Nothing new on this tick.
                    if (newest == null) return;
                    handled.Add(newest);
                    // 在消息循环里（计时器的处理之外）处理它，这样它里面再弹出的窗口也能由计时器找到。
                    newest.BeginInvoke(new MethodInvoker(() =>
                    {
                        // A false return means the callback does not know this window.
                        if (!answer(newest))
                        {
                            System.Reflection.FieldInfo text = newest.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                            // For a form without msgbox_text, the caption and the text of all its
                            // controls are recorded, so a custom dialog's message can be searched
                            // as well.
                            messages.Add(text != null ? Convert.ToString(text.GetValue(newest)) : newest.Text + " " + Texts(newest));
                            newest.Close();
                        }
                    }));
                };
                timer.Start();
                // The modal windows that action opens run their own message loops, and those loops
                // let the timer tick while action is still running.
                action();
            }
            // 程序不释放它打开的对话框；在这里释放，免得终结器在别的线程里释放它们（Mono 那时要重排属主窗口）。
            foreach (Form form in handled)
            {
                // Forms that are already disposed are skipped.
                if (!form.IsDisposed) form.Dispose();
            }
            return messages;
        }

        private static string Texts(Control c)
        {
            string text = "";
            // Works depth first: each child's text, a space, then its children's texts. For
            // example, a form holding an empty panel that contains label "A" gives " A ".
            foreach (Control child in c.Controls) text += child.Text + " " + Texts(child);
            return text;
        }

        /// <summary>
        /// 在付款表格中该付款方式的金额格按 F4（打开它的付款窗口），弹出的窗口由 answer 处理。
        /// </summary>
        private static List<string> PressF4(PosCheck posCheck, string payWayID, Func<Form, bool> answer)
        {
            GridView grid = (GridView)Ui.Field(posCheck, "gridView1");
            // LocateByValue searches from row 0 for the first row with this PayWayID; that row
            // gets the focus together with the Amount column, which is the cell F4 acts on.
            grid.FocusedRowHandle = grid.LocateByValue(0, grid.Columns["PayWayID"], payWayID);
            grid.FocusedColumn = grid.Columns["Amount"];
            // PaymentKeyUp receives an F4 KeyEventArgs with the grid as its sender.
            return Answer(() => Ui.Call(posCheck, "PaymentKeyUp", grid, new KeyEventArgs(Keys.F4)), answer);
        }

        /// <summary>
        /// 应收（358）全数放在付款码（支付宝，04）这一行。
        /// </summary>
        private static void PayAllByCode(PosCheck posCheck)
        {
            GridView grid = (GridView)Ui.Field(posCheck, "gridView1");
            // The 358 is written straight into the cell, without opening the payment-code window.
            grid.SetRowCellValue(grid.LocateByValue(0, grid.Columns["PayWayID"], "04"), "Amount", 358m);
        }

        private static decimal PaymentOf(PosCheck posCheck, string payWayID)
        {
            GridView grid = (GridView)Ui.Field(posCheck, "gridView1");
            return Convert.ToDecimal(grid.GetDataRow(grid.LocateByValue(0, grid.Columns["PayWayID"], payWayID))["Amount"]);
        }

        /// <summary>
        /// 收银确认，关掉收银结果窗口，由主窗口保存。
        /// </summary>
        internal static string Confirm(PosFormMain main, PosCheck posCheck)
        {
            // Claims no window: every popup during confirmation is recorded and closed, and the
            // messages are dropped.
            return Confirm(main, posCheck, form => false);
        }

        internal static string Confirm(PosFormMain main, PosCheck posCheck, Func<Form, bool> answer)
        {
            // Every window raised by the confirm handler goes through answer, and the checkout
            // must then end with OK.
            Answer(() => Ui.Call(posCheck, "cmdOK_Click", null, EventArgs.Empty), answer);
            Assert.Equal(DialogResult.OK, posCheck.DialogResult);
            // The result window is closed before the main window saves. SaveSale returns the check
            // ID that the tests use to look up the sale in the store.
            CheckoutSteps.ClosePosSale();
            return main.SaveSale(posCheck);
        }

        /// <summary>
        /// 本单的会员（如主窗口“会员”按钮）：以商品编号框中的卡号打开会员卡对话框，确定后放到本单上。
        /// </summary>
        private static void AttachVip(PosFormMain main, string card)
        {
            Ui.Find<Control>(main, "textGoodsCode").Text = card;
            // Disposed only after AttachVip has read the dialog.
            using (PosVIP posVip = (PosVIP)Ui.Call(main, "CreatePosVip"))
            {
                posVip.Show();
                // Modal.Answer closes any window raised by OK.
                Modal.Answer(() => Ui.Call(posVip, "btnOK_Click", null, EventArgs.Empty));
                Ui.Call(main, "AttachVip", posVip);
            }
        }

        /// <summary>
        /// 积分兑换窗口中勾选（或取消）一行。
        /// </summary>
        private static void Tick(Form form, int row, bool on)
        {
            GridView grid = (GridView)Ui.Field(form, "gridViewGoods");
            // The form's changing handler gets the new value first and the cell stores it
            // afterwards, the same order as an edit made in the grid.
            Ui.Call(form, "gridViewGoods_CellValueChanging", grid, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(row, grid.Columns["IsSelected"], on));
            grid.SetRowCellValue(row, "IsSelected", on);
        }

        /// <summary>
        /// 会员卡对话框（主窗口“会员”）的“读卡”会员查询中查出这张卡：返回它在列表中的一行。
        /// </summary>
        private static DataRowView VipScreenRow(PosFormMain main, string card)
        {
            // Stays null if no inquiry window opens; Rows[0] is the first match of the search.
            DataRowView found = null;
            using (PosVIP posVip = (PosVIP)Ui.Call(main, "CreatePosVip"))
            {
                posVip.Show();
                Answer(() => Ui.Call(posVip, "btnRead_Click", null, EventArgs.Empty), form =>
                {
                    // Other windows raised by the read button are recorded and closed.
                    if (!(form is Dorvitec.Vip.PosVipInquire)) return false;
                    Ui.Find<Control>(form, "textFind").Text = card;
                    Ui.Call(form, "buttonFind_Click", null, EventArgs.Empty);
                    found = (DataRowView)Ui.Find<DataGridView>(form, "gridVip").Rows[0].DataBoundItem;
                    // Closing the inquiry window returns control to btnRead_Click.
                    form.Close();
                    return true;
                });
            }
            return found;
        }

        [Fact]
        public void BankCardLineMakesUpTheTotalAndTheSaleIsSavedWithIt()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                // Every window that F4 opens has its OK handler called. OK on the untouched card
                // window puts the full 358 on the bank-card row.
                PressF4(posCheck, "02", form => Ui.Call(form, "btnOK_Click", null, EventArgs.Empty) == null);

                Assert.Equal(358m, PaymentOf(posCheck, "02"));
                string checkID = Confirm(main, posCheck);

                Assert.Equal(358m, Convert.ToDecimal(Store.Scalar("select Amount from ShopCheckPayment where CheckID=@p0 and PayWayID='02'", checkID)));
                // No row for pay way 01 is saved; count(*) comes back as a long, hence 0L.
                Assert.Equal(0L, Store.Scalar("select count(*) from ShopCheckPayment where CheckID=@p0 and PayWayID='01'", checkID));
            }
        }
    
        [Fact]
        public void VipBalancePaysAfterTheSmsCodeAndAWrongCodeIsRefused()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                bool refused = false;
                decimal suggested = 0;
                // Two windows appear in turn: the VIP payment window, then the SMS check it opens.
                // The message box for the wrong code is not claimed, so its text ends up in
                // messages.
                List<string> messages = PressF4(posCheck, "03", form =>
                {
                    if (form is PosVipPayment)
                    {
                        // 收银员在第一行输入会员卡号
                        GridView grid = (GridView)Ui.Field(form, "gridView1");
                        grid.FocusedRowHandle = 0;
                        grid.FocusedColumn = grid.Columns["UserID"];
                        // The card number goes through the grid's validation handler as if it had
                        // been typed into the UserID cell of row 0, and the window then suggests
                        // an amount in PayVip.
                        Ui.Call(form, "DataRowsValidated", grid, new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs("V0001"));
                        suggested = Convert.ToDecimal(grid.GetRowCellValue(0, "PayVip"));
                        Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                        return true;
                    }
                    if (form is CheckByMsmForm)
                    {
                        Ui.Call(form, "sendSmsBtn_Click", null, EventArgs.Empty);
                        Control code = Ui.Find<Control>(form, "validationCode");
                        code.Text = "000000";
                        Ui.Call(form, "confirmBtn_Click", null, EventArgs.Empty);
                        // After a wrong code the form stays open with DialogResult None, which
                        // counts as refused.
                        refused = form.DialogResult == DialogResult.None;
                        // The code just sent is read back from the SMS table: the newest row with
                        // a code for that mobile number.
                        code.Text = Convert.ToString(Store.Scalar("select Code from SmsMessage where Mobile='13800000001' and Code is not null order by rowid desc limit 1"));
                        Ui.Call(form, "confirmBtn_Click", null, EventArgs.Empty);
                        return true;
                    }
                    return false;
                });

                // The suggested amount is the whole 358 due.
                Assert.Equal(358m, suggested);
                Assert.True(refused);
                Assert.Contains(messages, m => m.Contains("验证失败"));
                Assert.Equal(358m, PaymentOf(posCheck, "03"));
                string checkID = Confirm(main, posCheck);

                // 142 is left on the card, so the card held 142 + 358 = 500 before the sale.
                Assert.Equal(142m, Convert.ToDecimal(VipScreenRow(main, "V0001")["Balance"]));
                Assert.Equal(358m, Convert.ToDecimal(Store.Scalar("select Amount from ShopCheckVipPayment where CheckID=@p0 and CardNo='V0001'", checkID)));
            }
        }
    
        [Fact]
        public void AReturnedVoucherOfTheStoreCountsAndAnUnknownOneIsRefused()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                string balance = null, afterDelete = null;
                bool unknownRefused = false;
                // btnToken_Click opens the returned-voucher window, and the whole exchange happens
                // inside one callback.
                List<string> messages = Answer(() => Ui.Call(posCheck, "btnToken_Click", null, EventArgs.Empty), form =>
                {
                    if (!(form is PosInputReturnToken)) return false;
                    Control code = Ui.Find<Control>(form, "txtTokenCode");
                    code.Text = "T0001";
                    // Validation is run after each code is typed, before btnInput_Click adds the
                    // voucher.
                    Ui.Call(form, "txtTokenCode_Validating", code, new System.ComponentModel.CancelEventArgs());
                    Ui.Call(form, "btnInput_Click", null, EventArgs.Empty);
                    // 删去录入的券，余额回到可退的全额；再录入它
                    Ui.Call(form, "btnDelete_Click", null, EventArgs.Empty);
                    afterDelete = Ui.Find<Control>(form, "txtAmountCoilBalance").Text;
                    code.Text = "T0001";
                    Ui.Call(form, "txtTokenCode_Validating", code, new System.ComponentModel.CancelEventArgs());
                    Ui.Call(form, "btnInput_Click", null, EventArgs.Empty);
                    balance = Ui.Find<Control>(form, "txtAmountCoilBalance").Text;
                    code.Text = "T9999";
                    System.ComponentModel.CancelEventArgs check = new System.ComponentModel.CancelEventArgs();
                    Ui.Call(form, "txtTokenCode_Validating", code, check);
                    // An unknown code makes the validating handler set Cancel.
                    unknownRefused = check.Cancel;
                    // Setting DialogResult ends the modal window.
                    form.DialogResult = DialogResult.OK;
                    return true;
                });

                // 满 300 送 50 的券可退 50，退回 30 的券后余 20；不存在的券被拒。
                Assert.Equal("50", afterDelete);
                Assert.Equal("20", balance);
                Assert.True(unknownRefused);
                Assert.Contains(messages, m => m.Contains("T9999"));
                // T0001 is on the checkout only once; the deleted entry is gone.
                Assert.Single(posCheck.dataTableReturnTokin.Rows);
                ((GridView)Ui.Field(posCheck, "gridView1")).SetRowCellValue(0, "Amount", 358m);
                string checkID = Confirm(main, posCheck);

                Assert.Equal(30m, Convert.ToDecimal(Store.Scalar("select Amount from ShopCheckTokenCoil where CheckID=@p0 and TokenID='T0001'", checkID)));
                // The voucher is marked as used after the sale.
                Assert.Equal(1L, Store.Scalar("select Used from TokenCoil where TokenCoilId='T0001'"));
            }
        }
    
        /// <summary>
        /// 收银员扫顾客的付款码（付款码窗口）。
        /// </summary>
        private static bool ScanPayCode(Form form)
        {
            // Only the payment-code window is claimed; any other window falls through to the
            // caller's next check.
            if (!(form is Dorvitec.Pos.InputTabaoBarcodeForm)) return false;
            ((Dorvitec.Pos.InputTabaoBarcodeForm)form).Barcode = "286501234567890123";
            // Setting DialogResult to OK ends the modal window with the barcode filled in.
            form.DialogResult = DialogResult.OK;
            return true;
        }

        [Fact]
        public void APaymentCodePaysThroughTheGatewayAndTheSaleIsSavedWithIt()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                PayAllByCode(posCheck);
                // ScanPayCode answers the code window that opens during confirmation.
                string checkID = Confirm(main, posCheck, ScanPayCode);

                // In a fresh store, the first PayTrade row is the trade this sale made.
                DataRow trade = Store.Query("select * from PayTrade").Rows[0];
                Assert.Equal("TRADE_FINISHED", trade["Status"]);
                Assert.Equal(358m, Convert.ToDecimal(trade["Amount"]));
                Assert.Equal("286501234567890123", trade["AuthCode"]);
                // The stored trade number matches the one held in the checkout's gateway response.
                Assert.Equal(posCheck.Response.TradeNo, trade["TradeNo"]);
                Assert.Equal(358m, Convert.ToDecimal(Store.Scalar("select Amount from ShopCheckPayment where CheckID=@p0 and PayWayID='04'", checkID)));
            }
        }

        [Fact]
        public void CancellingAPaymentCodeTradeThatWaitsForTheBuyerClosesIt()
        {
            TestStore.Fresh();
            // Lowering the no-password limit to 100 means the 358 payment needs the buyer's
            // confirmation, so the confirmation window opens.
            Store.Execute("update Options set OptionValue='100' where OptionName='PayCodeNoPasswordLimit'");
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                PayAllByCode(posCheck);
                bool confirmAsked = false;
                // Answer is called directly rather than Confirm, because this checkout must not
                // end with OK.
                Answer(() => Ui.Call(posCheck, "cmdOK_Click", null, EventArgs.Empty), form =>
                {
                    if (ScanPayCode(form)) return true;
                    if (!(form is PosPayConfirmForm)) return false;
                    // 超过免密额度，买家没有确认：收银员取消。
                    confirmAsked = true;
                    form.DialogResult = DialogResult.Cancel;
                    return true;
                });

                Assert.True(confirmAsked);
                // Cancelling closes the trade, and no ShopCheck row is written.
                Assert.Equal("TRADE_CLOSED", Store.Scalar("select Status from PayTrade"));
                Assert.NotEqual(DialogResult.OK, posCheck.DialogResult);
                Assert.Equal(0L, Store.Scalar("select count(*) from ShopCheck"));
            }
        }
    
        [Fact]
        public void ADiscountTicketOfTheStoreLowersTheAmountCheckoutAsksForAndAnEmptyNumberIsRefused()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
                bool emptyRefused = false;
                List<string> messages = Answer(() => Ui.Call(main, "buttonDiscountTicket_Click", null, EventArgs.Empty), form =>
                {
                    if (!(form is PosDiscountTicket)) return false;
                    Control number = Ui.Find<Control>(form, "tbTicketNO");
                    // A single space counts as an empty number.
                    number.Text = " ";
                    Ui.Call(form, "btnOk_Click", null, EventArgs.Empty);
                    // Refused means the window is still visible and has no result.
                    emptyRefused = form.Visible && form.DialogResult == DialogResult.None;
                    number.Text = "DT0001";
                    Ui.Call(form, "btnOk_Click", null, EventArgs.Empty);
                    return true;
                });

                Assert.True(emptyRefused);
                Assert.Contains("请输入折扣券号。", messages);
                using (PosCheck posCheck = main.NewCheck())
                {
                    posCheck.Show();
                    // After the ticket the amount due is 358 − 50 = 308.00, and the discount label
                    // shows 50.
                    Assert.Equal("308.00", Ui.Find<Control>(posCheck, "ugPaid").Text);
                    Assert.Equal("50", Ui.Find<Control>(posCheck, "lblDiscountAmount").Text);
                    ((GridView)Ui.Field(posCheck, "gridView1")).SetRowCellValue(0, "Amount", 308m);
                    string checkID = Confirm(main, posCheck);
                    Assert.Equal(308m, Convert.ToDecimal(Store.Scalar("select TotalAmount from ShopCheck where CheckID=@p0", checkID)));
                }
            }
        }

        [Fact]
        public void PointsExchangeAddsUpTheTickedGoodsAndRefusesMoreThanTheVipHas()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
                // V0001 有 1200 积分。
                AttachVip(main, "V0001");
                decimal both = 0;
                bool refused = false;
                List<string> messages = Answer(() => Ui.Call(main, "buttonExchangeGoods_Click", null, EventArgs.Empty), form =>
                {
                    if (!(form is SelectExchangeGoods)) return false;
                    // 两件都兑换要 500 + 900 积分，会员只有 1200：拒绝；只兑换牛仔裤（900）可以。
                    Tick(form, 0, true);
                    Tick(form, 1, true);
                    // Read back before OK; the form sums the points of the ticked rows.
                    both = ((SelectExchangeGoods)form).ExchangeIntegral;
                    Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                    refused = form.DialogResult == DialogResult.None;
                    // Unticking row 0 leaves only row 1, whose 900 points fit within the VIP's
                    // points.
                    Tick(form, 0, false);
                    Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                    return true;
                });

                Assert.Equal(1400m, both);
                Assert.True(refused);
                Assert.Contains("会员积分不够，不能兑换。", messages);
                // The sale now carries the 900 exchange points.
                Assert.Equal(900m, main.SaleInfo.PromoExchangeIntegral);
                using (PosCheck posCheck = main.NewCheck())
                {
                    posCheck.Show();
                    Assert.Equal("900", Ui.Find<Control>(posCheck, "ugIntegral").Text);
                }
            }
        }

        /// <summary>
        /// 主窗口的“折扣券”：输入券号并确定；返回折扣券窗口是否接受了它（不接受时收银员关掉窗口）。
        /// 其间弹出的消息记进 messages（可无）。
        /// </summary>
        private static bool UseTicket(PosFormMain main, string number, List<string> messages = null)
        {
            bool accepted = false;
            List<string> shown = Answer(() => Ui.Call(main, "buttonDiscountTicket_Click", null, EventArgs.Empty), form =>
            {
                if (!(form is PosDiscountTicket)) return false;
                Ui.Find<Control>(form, "tbTicketNO").Text = number;
                Ui.Call(form, "btnOk_Click", null, EventArgs.Empty);
                // The ticket counts as accepted only when the window ended with OK.
                accepted = form.DialogResult == DialogResult.OK;
                // A refused window is closed here so that the main window's handler can return.
                if (!accepted) form.Close();
                return true;
            });
            // messages is optional; when it is null the shown texts are dropped.
            messages?.AddRange(shown);
            return accepted;
        }

        /// <summary>
        /// 如主窗口“积分兑换”：勾选第一行，确定。
        /// </summary>
        private static void ExchangeFirstGoods(PosFormMain main)
        {
            Answer(() => Ui.Call(main, "buttonExchangeGoods_Click", null, EventArgs.Empty), form =>
            {
                if (!(form is SelectExchangeGoods)) return false;
                Tick(form, 0, true);
                // 如收银员勾选后点“确定”：焦点先从表格移到按钮
                form.ActiveControl = (Control)Ui.Field(form, "btnOK");
                Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                return true;
            });
        }

        [Fact]
        public void AnExchangeSaleSavesItsPointsAndThePricesOfTheExchangedGoodsAndTheVipHasThePointsLess()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
                AttachVip(main, "V0001");
                // 兑换 T 恤：兑换窗口给它 500 积分，价格 500（tblPosIntegralExchange 的 CreditRatio）。
                ExchangeFirstGoods(main);
                using (PosCheck posCheck = main.NewCheck())
                {
                    posCheck.Show();
                    ((GridView)Ui.Field(posCheck, "gridView1")).SetRowCellValue(0, "Amount", main.Total);
                    string checkID = Confirm(main, posCheck);

                    Assert.Equal(500m, Convert.ToDecimal(Store.Scalar("select CounteractIntegral from ShopCheck where CheckID=@p0", checkID)));
                    Assert.Equal(500m, Convert.ToDecimal(Store.Scalar("select Price from ShopCheckDetail where CheckID=@p0 and GoodsID='G1001'", checkID)));
                    Assert.Equal(259m, Convert.ToDecimal(Store.Scalar("select Price from ShopCheckDetail where CheckID=@p0 and GoodsID='G1002'", checkID)));
                }
                // 1200 − 500 = 700 points are left.
                Assert.Equal(700m, Convert.ToDecimal(VipScreenRow(main, "V0001")["Points"]));
            }
        }

        [Fact]
        public void ASaleWithADiscountTicketSavesItsDiscountAndTheTicketIsRefusedOnTheNextSale()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
                Assert.True(UseTicket(main, "DT0001"));
                using (PosCheck posCheck = main.NewCheck())
                {
                    posCheck.Show();
                    ((GridView)Ui.Field(posCheck, "gridView1")).SetRowCellValue(0, "Amount", 308m);
                    string checkID = Confirm(main, posCheck);
                    Assert.Equal(50m, Convert.ToDecimal(Store.Scalar("select DiscountAmount from ShopCheck where CheckID=@p0", checkID)));
                }

                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                // The ticket was used on the saved sale, so it is refused now and the total stays
                // at G1001's 99.
                Assert.False(UseTicket(main, "DT0001"));
                Assert.Equal(99m, main.Total);
            }
        }

        [Fact]
        public void AParkedSaleKeepsItsTicketAndPointsAndIsSavedWithThemWhenRecalled()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
                AttachVip(main, "V0001");
                // 兑换 T 恤（500 积分，价格 500），再用 DT0001 抵扣 50：应收 709。
                ExchangeFirstGoods(main);
                Assert.True(UseTicket(main, "DT0001"));
                // The sale is parked and recalled straight away; the ticket and the exchange must
                // survive the round trip through the XML files.
                ParkTests.Recall(main, ParkTests.Park(main));
                using (PosCheck posCheck = main.NewCheck())
                {
                    posCheck.Show();
                    Assert.Equal("50", Ui.Find<Control>(posCheck, "lblDiscountAmount").Text);
                    ((GridView)Ui.Field(posCheck, "gridView1")).SetRowCellValue(0, "Amount", 709m);
                    string checkID = Confirm(main, posCheck);
                    Assert.Equal(50m, Convert.ToDecimal(Store.Scalar("select DiscountAmount from ShopCheck where CheckID=@p0", checkID)));
                    Assert.Equal(500m, Convert.ToDecimal(Store.Scalar("select CounteractIntegral from ShopCheck where CheckID=@p0", checkID)));
                    // The ticket is saved as one extra row with TableName DiscountTicketInfo.
                    Assert.Equal(1L, Store.Scalar("select count(*) from ShopCheckExtra where CheckID=@p0 and TableName='DiscountTicketInfo'", checkID));
                    Assert.Equal(1L, Store.Scalar("select Used from DiscountTicket where DiscountTicketNo='DT0001'"));
                }
                Assert.Equal(700m, Convert.ToDecimal(VipScreenRow(main, "V0001")["Points"]));
            }
        }

        [Fact]
        public void ATicketAlreadyOnTheSaleIsRefusedWhenEnteredAgain()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
                UseTicket(main, "DT0001");
                // The same ticket is entered a second time and refused; the refusal appears in the
                // message label.
                UseTicket(main, "DT0001");
                // The discount is applied only once: 358 − 50 = 308.00.
                Assert.Equal("308.00", Ui.Find<Label>(main, "labelTotal").Text);
                Assert.Equal("折扣券 DT0001 已在本单使用", Ui.Find<Label>(main, "labelMessage").Text);
                using (PosCheck posCheck = main.NewCheck())
                {
                    posCheck.Show();
                    Assert.Equal("50", Ui.Find<Control>(posCheck, "lblDiscountAmount").Text);
                }
            }
        }

        [Fact]
        public void AnUnknownDiscountTicketIsRefusedWithItsReason()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                List<string> messages = new List<string>();
                // For an unknown number UseTicket returns false, and the refusal text is among the
                // collected messages.
                Assert.False(UseTicket(main, "DT9999", messages));
                Assert.Contains("折扣券不存在、已使用或不能在本店使用: DT9999", messages);
            }
        }

        [Fact]
        public void AWrongTradeNumberKeepsThePaymentCodeConfirmationOpenAndTheRightOneSavesTheSale()
        {
            TestStore.Fresh();
            // As in the cancel test, the limit of 100 makes the 358 payment need the buyer's
            // confirmation.
            Store.Execute("update Options set OptionValue='100' where OptionName='PayCodeNoPasswordLimit'");
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                PayAllByCode(posCheck);
                bool keptOpen = false;
                string checkID = Confirm(main, posCheck, form =>
                {
                    if (ScanPayCode(form)) return true;
                    if (!(form is PosPayConfirmForm)) return false;
                    // 收银员点交易号框所在之处：点到的须是这个框，它得到焦点后才录入。
                    Control box = Ui.Find<Control>(form, "txtTradeNo");
                    // The hit test uses the centre of the box, e.g. Left 10 and Width 200 give x =
                    // 110. GetChildAtPoint returns only a direct child of the form, so the box
                    // must sit on the form itself and be visible there.
                    Control tradeNo = form.GetChildAtPoint(new System.Drawing.Point(box.Left + box.Width / 2, box.Top + box.Height / 2), GetChildAtPointSkip.Invisible);
                    if (tradeNo != box || !tradeNo.Focus())
                    {
                        // Cancelling here makes Confirm's check for OK fail.
                        form.DialogResult = DialogResult.Cancel;
                        return true;
                    }
                    Button ok = Ui.Find<Button>(form, "btnOK");
                    bool closed = false;
                    form.FormClosed += (s, e) => closed = true;
                    // Twenty-eight nines are not the trade's number.
                    tradeNo.Text = new string('9', 28);
                    ok.PerformClick();
                    // Kept open means that OK neither closed the window nor set a result.
                    keptOpen = !closed && form.DialogResult == DialogResult.None;
                    if (!keptOpen) return true;
                    // 买家在手机上确认了付款，收银员录入正确的交易号。
                    Store.Execute("update PayTrade set Status='TRADE_FINISHED'");
                    tradeNo.Text = Convert.ToString(Store.Scalar("select TradeNo from PayTrade"));
                    ok.PerformClick();
                    return true;
                });

                Assert.True(keptOpen);
                Assert.Equal(posCheck.Response.TradeNo, Store.Scalar("select TradeNo from PayTrade"));
                Assert.Equal(358m, Convert.ToDecimal(Store.Scalar("select Amount from ShopCheckPayment where CheckID=@p0 and PayWayID='04'", checkID)));
            }
        }

        [Fact]
        public void ABankCardLineTypedInTheGridChangesItsAmountAndTheSaleIsSavedWithIt()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                PressF4(posCheck, "02", form =>
                {
                    if (!(form is CardPaymentForm)) return false;
                    // 300 is typed into the Amount cell of row 0.
                    Ui.TypeIntoCell((DataGridView)Ui.Field(form, "gridControlGiftCardPayment"), 0, "Amount", "300");
                    Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                    return true;
                });

                // The bank-card row now holds the 300 that was typed.
                Assert.Equal(300m, PaymentOf(posCheck, "02"));

                // 再按 F4：已记下的刷卡行仍在，确定后金额不变
                PressF4(posCheck, "02", form =>
                {
                    if (!(form is CardPaymentForm)) return false;
                    Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                    return true;
                });
                Assert.Equal(300m, PaymentOf(posCheck, "02"));
                string checkID = Confirm(main, posCheck);
                Assert.Equal(300m, Convert.ToDecimal(Store.Scalar("select Amount from ShopCheckPayment where CheckID=@p0 and PayWayID='02'", checkID)));
            }
        }

        [Fact]
        public void ABankCardAmountOverTheTotalIsRefusedAndTheLineKeepsItsEarlierAmount()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                decimal kept = 0;
                List<string> messages = PressF4(posCheck, "02", form =>
                {
                    if (!(form is CardPaymentForm)) return false;
                    // 458 is 100 more than the 358 due; the refusal message names 358.00 as the
                    // limit.
                    Ui.TypeIntoCell((DataGridView)Ui.Field(form, "gridControlGiftCardPayment"), 0, "Amount", "458");
                    // Read from the card grid right after the refused entry: the row still holds
                    // 358, its earlier amount.
                    kept = Convert.ToDecimal(((GridView)Ui.Field(form, "gridViewGiftCardPayment")).GetRowCellValue(0, "Amount"));
                    Ui.Call(form, "btnOK_Click", null, EventArgs.Empty);
                    return true;
                });

                Assert.Contains("支付金额总和不能大于358.00！", messages);
                Assert.Equal(358m, kept);
                Assert.Equal(358m, PaymentOf(posCheck, "02"));
            }
        }
    }
}
