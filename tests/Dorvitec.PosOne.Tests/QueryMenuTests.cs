/*
 * Drives the POS main window's query menu and the screens it opens, then checks each screen's
 * grid, labels or summaries against sales saved beforehand. Controls and handlers are reached by
 * reflection through Ui.Field and Ui.Call. Opened<T> does the work of catching a new window,
 * whether the opening call returns at once or runs a modal loop until the window closes.
 * ThroughMenu nests two Opened calls: main window, then the PosGoodsSelect menu, then the target
 * screen. Each test starts from TestStore.Fresh(), and most then call TwoSales, so their expected
 * figures are sums of those two receipts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Generic;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 查询菜单：主窗口的"查询"按钮打开菜单，菜单的各按钮按收银员的模块权限可用，并打开各自的查询画面；画面显示替身库中的数据。
    /// </summary>
    public class QueryMenuTests
    {
        /// <summary>
        /// 执行 open；其间第一个出现的 T 窗口交给 use，用完关闭。open 打开的是无模式窗口时，等到它出现。
        /// </summary>
        private static void Opened<T>(Action open, Action<T> use) where T : Form
        {
            // seen is set once, by the timer tick, and ends the wait loop below. error holds a
            // failure from inside the tick so it can be rethrown here rather than escaping through
            // the message loop.
            T seen = null;
            Exception error = null;
            // Forms already open are remembered so that neither the main window nor an outer menu
            // is taken as the new T when Opened calls are nested.
            HashSet<Form> before = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            // A WinForms timer ticks on the UI thread. It fires during the DoEvents loop below and
            // also inside any modal loop that open() runs, which is how a modal window gets
            // handled before open() returns.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    T form = f as T;
                    // Only a new, visible T counts, so a form still being set up is left for a
                    // later tick. Once a form is taken, no later tick takes a second one.
                    if (form == null || before.Contains(form) || !form.Visible || seen != null) continue;
                    seen = form;
                    // The timer stops before use runs, because use may run its own Opened and pump
                    // messages, which would otherwise fire this tick again.
                    timer.Stop();
                    try { use(form); }
                    catch (Exception x) { error = x; }
                    // Closing ends the window's modal loop, if it has one, so open() can return. A
                    // close failure is kept only if use did not already fail, so the first error
                    // is the one reported.
                    try { form.Close(); }
                    catch (Exception x) { error = error ?? x; }
                    return;
                }
            };
            timer.Start();
            try
            {
                open();
                // If open() was modal, the tick has already taken and closed the form when it
                // returns, so seen is set and the loop does not run. Otherwise the loop pumps
                // messages for up to 20 seconds.
                DateTime end = DateTime.Now.AddSeconds(20);
                while (seen == null && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            finally
            {
                // Stopped and disposed even when open() throws, so no timer keeps firing into
                // later tests.
                timer.Stop();
                timer.Dispose();
            }
            // The error is checked before the assertion, so a failure inside use is reported with
            // the window's type name and not as "did not open".
            if (error != null) throw new Exception("in " + typeof(T).Name + ": " + error.Message, error);
            Assert.True(seen != null, typeof(T).Name + " did not open");
        }

        /// <summary>
        /// 主窗口的"查询"打开菜单，点菜单的按钮 button，打开的画面 T 交给 use。
        /// </summary>
        private static void ThroughMenu<T>(GlobalDorvitec global, string button, Action<T> use) where T : Form
        {
            using (PosFormMain main = new PosFormMain(global))
            {
                main.Show();
                Opened<PosGoodsSelect>(() => Ui.Call(main, "buttonQuery_Click", null, EventArgs.Empty), menu =>
                {
                    // The button's Enabled state is asserted first, because calling its handler by
                    // reflection would run even for a disabled button.
                    Assert.True(((Control)Ui.Field(menu, button)).Enabled, button + " is disabled");
                    Opened<T>(() => Ui.Call(menu, button + "_Click", null, EventArgs.Empty), use);
                });
            }
        }

        /// <summary>
        /// 一张小票经收银的保存路径（ShopSales.Business2）存入：明细（商品、数量、单价、营业员），付款（方式、金额），找零，会员。
        /// </summary>
        private static string Sale(object[][] lines, object[][] payments, decimal change, string vip)
        {
            DataTable detail = new DataTable("SaleDetail");
            foreach (string name in new[] { "Goods", "Goodsname", "ColorID", "SizeID", "Barcode", "SalesManID" }) detail.Columns.Add(name, typeof(string));
            foreach (string name in new[] { "Count", "Price", "RetailPrice", "Amount" }) detail.Columns.Add(name, typeof(decimal));
            foreach (object[] l in lines)
            {
                // Each GoodsID must have at least one Goods/Barcode row, or Rows[0] fails. With
                // several barcodes, the first row returned is used.
                DataRow goods = Store.Query("select g.GoodsName, b.ColorID, b.SizeID, b.Barcode from Goods g join Barcode b on b.GoodsID=g.GoodsID where g.GoodsID=@p0", l[0]).Rows[0];
                decimal count = Convert.ToDecimal(l[1]), price = Convert.ToDecimal(l[2]);
                // RetailPrice is set equal to Price and Amount is count × price, so no line
                // carries a discount. For example, (G1002, 1, 259) gives Amount 259.
                detail.Rows.Add(l[0], goods["GoodsName"], goods["ColorID"], goods["SizeID"], goods["Barcode"], l[3], count, price, price, count * price);
            }
            DataTable payment = new DataTable("Payment");
            payment.Columns.Add("PayWayID", typeof(string));
            payment.Columns.Add("PayWayName", typeof(string));
            payment.Columns.Add("Amount", typeof(decimal));
            foreach (object[] p in payments) payment.Rows.Add(p[0], p[1], Convert.ToDecimal(p[2]));
            // NewCheckHead supplies the head table's columns. Only ChangeAmount and VipID are
            // filled in, and the row is added to its table before being passed on.
            DataTable head = ShopSales.NewCheckHead();
            DataRow check = head.NewRow();
            check["ChangeAmount"] = change;
            check["VipID"] = vip;
            head.Rows.Add(check);
            // The returned receipt number must be non-null, or the sale is treated as not saved.
            string checkID = ShopSales.Business2(detail, payment, check, null, null, null, null, null, null, null, null, 1, null);
            Assert.NotNull(checkID);
            return checkID;
        }

        /// <summary>
        /// 当天两张小票：会员 V0001 买 T 恤（SM01）与牛仔裤（SM02），付现金 400 找 42；另一张针织开衫（SM01）刷银行卡 188.5。
        /// </summary>
        private static void TwoSales()
        {
            // Receipt one is 99 + 259 = 358, paid with 400 cash and 42 change, so it takes 358
            // net. Receipt two is 188.5 by card. The day totals 546.5; SM01 sold 99 + 188.5 =
            // 287.5 and SM02 sold 259.
            Sale(new[] { new object[] { "G1001", 1, 99m, "SM01" }, new object[] { "G1002", 1, 259m, "SM02" } },
                new[] { new object[] { "01", "现金", 400m } }, 42m, "V0001");
            Sale(new[] { new object[] { "G1003", 1, 188.5m, "SM01" } }, new[] { new object[] { "02", "银行卡", 188.5m } }, 0m, "");
        }

        private static string Cell(GridView view, int row, string column)
        {
            // Convert.ToString turns a null or DBNull cell into an empty string, so a missing
            // value fails the comparison rather than throwing.
            return Convert.ToString(view.GetRowCellValue(row, column));
        }

        [Fact]
        public void ButtonsFollowTheCashiersModuleRightsInTheStore()
        {
            GlobalDorvitec global = TestStore.Fresh();
            // Only cashier 0001's right for PosSalemanAchievement is removed. The test expects
            // both the achievement and the statistics buttons to be disabled after that,
            // stock-change to stay visible and anti-count to stay hidden.
            Store.Execute("delete from UserModuleRight where UserID='0001' and ModuleID='PosSalemanAchievement'");
            using (PosFormMain main = new PosFormMain(global))
            {
                main.Show();
                Opened<PosGoodsSelect>(() => Ui.Call(main, "buttonQuery_Click", null, EventArgs.Empty), menu =>
                {
                    Assert.False(((Control)Ui.Field(menu, "buttonAchievement")).Enabled);
                    Assert.False(((Control)Ui.Field(menu, "buttonStatistics")).Enabled);
                    Assert.True(((Control)Ui.Field(menu, "buttonReprint")).Enabled);
                    Assert.True(((Control)Ui.Field(menu, "buttonSales")).Enabled);
                    Assert.True(((Control)Ui.Field(menu, "buttonStockChange")).Visible);
                    Assert.False(((Control)Ui.Field(menu, "buttonAntiCount")).Visible);
                });
            }
        }

        [Fact]
        public void ReceiptStatisticsShowTheDaysTakingsByPaymentMode()
        {
            GlobalDorvitec global = TestStore.Fresh();
            TwoSales();
            ThroughMenu<PosCashReceiveInquire>(global, "buttonReprint", form =>
            {
                GridView view = (GridView)Ui.Field(form, "gridViewDorvitec1");
                // Both receipts share shop S001, so they fall in one row with a receipt count of
                // 2. The cash column is 400 − 42 = 358, not the 400 tendered.
                Assert.Equal(1, view.RowCount);
                Assert.Equal("S001", Cell(view, 0, "ShopID"));
                Assert.Equal(2, Convert.ToInt32(view.GetRowCellValue(0, "E_ReceiptNo")));
                Assert.Equal(358m, Convert.ToDecimal(view.GetRowCellValue(0, "现金")));
                Assert.Equal(188.5m, Convert.ToDecimal(view.GetRowCellValue(0, "银行卡")));
            });
        }

        [Fact]
        public void FindSaleListsTheLinesOfTheDaysSavedSales()
        {
            GlobalDorvitec global = TestStore.Fresh();
            TwoSales();
            ThroughMenu<PosCheckSelect>(global, "buttonSales", form =>
            {
                GridView view = (GridView)Ui.Field(form, "gridView");
                // Three rows are the two lines of receipt one plus the one line of receipt two.
                // The CHECK_AMT summary is 358 + 188.5 = 546.5.
                Assert.Equal(3, view.RowCount);
                Assert.Equal("G1001", Cell(view, 0, "ITEM_ID"));
                Assert.Equal("张敏", Cell(view, 0, "USER_NAME"));
                Assert.Equal(546.5m, Convert.ToDecimal(view.Columns["CHECK_AMT"].SummaryItem.SummaryValue));
            });
        }

        [Fact]
        public void SalesTargetShowsTheMonthsTargetAgainstTheSales()
        {
            GlobalDorvitec global = TestStore.Fresh();
            TwoSales();
            ThroughMenu<PosGoalLeads>(global, "buttonChange", form =>
            {
                // The month's target of 10000 comes from the fresh store. Label7 should read 10000
                // − 546.5 = 9453.5 and label13 about 5.465 percent. The expected strings use
                // decimal.ToString(), so they follow the same current culture as the screen.
                Assert.Equal("10000", ((Control)Ui.Field(form, "label5")).Text);
                Assert.Equal((10000m - 546.5m).ToString(), ((Control)Ui.Field(form, "label7")).Text);
                Assert.Equal((546.5m / 10000m * 100).ToString() + "%", ((Control)Ui.Field(form, "label13")).Text);
            });
        }

        [Fact]
        public void SalesmanAchievementListsTheDaysSalesPerSalesman()
        {
            GlobalDorvitec global = TestStore.Fresh();
            TwoSales();
            ThroughMenu<PosSalemanAchievement>(global, "buttonAchievement", form =>
            {
                // The query only runs when buttonContinue_Click is called. Rows come out SM01
                // first with 287.5, then SM02 with 259.
                Ui.Call(form, "buttonContinue_Click", null, null);
                GridView view = (GridView)Ui.Field(form, "gridView");
                Assert.Equal(2, view.RowCount);
                Assert.Equal("SM01", Cell(view, 0, "SalesManID"));
                Assert.Equal(287.5m, Convert.ToDecimal(view.GetRowCellValue(0, "XSJE")));
                Assert.Equal(259m, Convert.ToDecimal(view.GetRowCellValue(1, "XSJE")));

                ((Control)Ui.Field(form, "salemanID")).Text = "SM02";
                // With salemanID set to SM02 the query is rerun, and it must narrow the grid to
                // that one salesman.
                Ui.Call(form, "buttonContinue_Click", null, null);
                Assert.Equal(1, view.RowCount);
            });
        }

        [Fact]
        public void VipVouchersListTodaysVouchersAndOneVipsVoucherDetail()
        {
            GlobalDorvitec global = TestStore.Fresh();
            // No sales are saved here. The single voucher row listed comes from the fresh store's
            // own data.
            ThroughMenu<PosVipAlternative>(global, "buttonStockChange", form =>
            {
                Ui.Call(form, "btnSearch_Click", null, EventArgs.Empty);
                GridView view = (GridView)Ui.Field(form, "gridViewVip");
                Assert.Equal(1, view.RowCount);
                Assert.Equal("DJQ0002", Cell(view, 0, "token"));
                Assert.Equal("王芳", Cell(view, 0, "RealName"));
                Assert.Equal("未使用", Cell(view, 0, "status_notice"));

                // The double-click handler is called directly, so the focused row and column that
                // a real double-click on the name cell would leave are set by hand first.
                view.FocusedRowHandle = 0;
                view.FocusedColumn = view.Columns["RealName"];
                Opened<FormVipAlternativeDetailed>(() => Ui.Call(form, "gridVip_DoubleClick", null, EventArgs.Empty), detail =>
                {
                    GridView vouchers = (GridView)Ui.Field(detail, "gridView");
                    Assert.Equal(2, vouchers.RowCount);
                    Assert.Equal("DJQ0001", Cell(vouchers, 0, "TokenCoilCode"));
                    Assert.Equal("0", Cell(vouchers, 0, "Valid"));
                    Assert.Equal("50", Cell(vouchers, 1, "Quota"));
                });
            });
        }

        [Fact]
        public void VipConsumptionListsTheVipsPurchases()
        {
            GlobalDorvitec global = TestStore.Fresh();
            TwoSales();
            ThroughMenu<PosVipConsumeInquire>(global, "buttonChargeBlade", form =>
            {
                ((Control)Ui.Field(form, "txtVipCode")).Text = "V0001";
                Ui.Call(form, "btn_Query_Click", null, EventArgs.Empty);
                GridView view = (GridView)Ui.Field(form, "gridViewSaleDetailMaster");
                // Both lines of receipt one belong to V0001, so there are two rows, and the summed
                // column is 99 + 259 = 358. Receipt two has no VIP and is absent.
                Assert.Equal(2, view.RowCount);
                Assert.Equal("王芳", Cell(view, 0, "VipName"));
                Assert.Equal(358m, Convert.ToDecimal(view.Columns["nwwColumn63"].SummaryItem.SummaryValue));
            });
        }

        [Fact]
        public void VisitorCountsAreSavedAndReadBack()
        {
            GlobalDorvitec global = TestStore.Fresh();
            ThroughMenu<PosInShopCount>(global, "buttonInOutStock", form =>
            {
                Control count = (Control)Ui.Field(form, "lblInShopCount");
                Assert.Equal("0", count.Text);
                ((Control)Ui.Field(form, "txtTickets")).Text = "1";
                // Messages.During collects the message texts shown while the click runs, so the
                // save confirmation can be checked without a dialog blocking.
                List<string> messages = Messages.During(() => Ui.Call(form, "btnOK_Click", null, EventArgs.Empty));
                Assert.Contains("数据已保存！", messages);
                Assert.Equal("1", count.Text);

                ((CheckBox)Ui.Field(form, "chkServiceAdd")).Checked = true;
                ((Control)Ui.Field(form, "txtTickets")).Text = "5";
                Messages.During(() => Ui.Call(form, "btnOK_Click", null, EventArgs.Empty));
                // With chkServiceAdd ticked, 5 is added to the saved 1, giving 6 and not 5.
                Assert.Equal("6", count.Text);
            });
            // A newly opened screen must read 6 back from the store, and the InShopCount rows for
            // S001 must also sum to 6.
            ThroughMenu<PosInShopCount>(global, "buttonInOutStock", form => Assert.Equal("6", ((Control)Ui.Field(form, "lblInShopCount")).Text));
            Assert.Equal(6, Convert.ToInt32(Store.Scalar("select sum(Tickets) from InShopCount where ShopID='S001'")));
        }
        [Fact]
        public void VipConsumptionByCategoryGroupsTheVipsPurchases()
        {
            GlobalDorvitec global = TestStore.Fresh();
            TwoSales();
            // This screen uses plain WinForms controls, so they are found by name with Ui.Find and
            // clicked with PerformClick instead of calling handlers by reflection.
            ThroughMenu<Dorvitec.Vip.FormVipOneConsumerCategory>(global, "buttonVipConsume", form =>
            {
                Ui.Find<TextBox>(form, "textFind").Text = "V0001";
                Ui.Find<Button>(form, "buttonFind").PerformClick();
                DataTable categories = (DataTable)Ui.Find<DataGridView>(form, "gridResult").DataSource;
                // V0001's two purchases fall in two categories. The first category row holds the
                // 259 jeans line alone.
                Assert.Equal(2, categories.Rows.Count);
                Assert.Equal("裤装", categories.Rows[0]["TypeName"]);
                Assert.Equal(259m, Convert.ToDecimal(categories.Rows[0]["Amount"]));
            });
        }

        [Fact]
        public void SalesPerSalesmanGiveEachSalesmanHisShareOfASaleFromCheckout()
        {
            GlobalDorvitec global = TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(global))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                // The sale goes through the checkout screen instead of Sale(). The expected 179
                // for each of SM01 and SM02 is the 358 paid times the 0.5 share passed here.
                ScaleTests.Share(posCheck, 0.5m, 0.5m);
                ((GridView)Ui.Field(posCheck, "gridView1")).SetRowCellValue(0, "Amount", 358m);
                PaymentTests.Confirm(main, posCheck);
            }
            ThroughMenu<PosSalemanAchievement>(global, "buttonAchievement", form =>
            {
                Ui.Call(form, "buttonContinue_Click", null, null);
                GridView view = (GridView)Ui.Field(form, "gridView");
                Assert.Equal(2, view.RowCount);
                Assert.Equal("SM01", Cell(view, 0, "SalesManID"));
                Assert.Equal(179m, Convert.ToDecimal(view.GetRowCellValue(0, "XSJE")));
                Assert.Equal("SM02", Cell(view, 1, "SalesManID"));
                Assert.Equal(179m, Convert.ToDecimal(view.GetRowCellValue(1, "XSJE")));
            });
        }

        [Fact]
        public void FindSaleWithOnAccountTickedListsNoPaidSale()
        {
            GlobalDorvitec global = TestStore.Fresh();
            TwoSales();
            ThroughMenu<PosCheckSelect>(global, "buttonSales", form =>
            {
                ((DevExpress.XtraEditors.CheckEdit)Ui.Field(form, "chkIsHasAccount")).Checked = true;
                // Both saved sales are fully paid by cash or card, so with the on-account filter
                // ticked, today's search must list nothing.
                Ui.Call(form, "btnToday_Click", null, EventArgs.Empty);
                Assert.Equal(0, ((GridView)Ui.Field(form, "gridView")).RowCount);
            });
        }
    }
}
