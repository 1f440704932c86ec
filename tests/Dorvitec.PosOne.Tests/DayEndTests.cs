/*
 * Runs the day-end from the main window against the seeded store in four scenarios. A normal close
 * writes PosBalance, moves the shop date on and prints the statement by payment mode. A second
 * close is refused while bills are unposted. The remaining two use the reprint and delete windows
 * opened from the day-end window. Sale enters sales through ShopSales.Business2, DayEnd opens
 * PosDayBalance and hands it to a callback, and Answer runs an action while a 50 ms timer closes
 * each modal box it finds and logs its text. Closing and deleting end the process after their last
 * box, so Answer throws StopBeforeExit right after that box and the tests expect the exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class DayEndTests
    {
        /// <summary>
        /// 日结与删除日结在最后一个提示之后结束进程（Environment.Exit）：测试在那个提示上停下。
        /// </summary>
        private class StopBeforeExit : Exception
        {
            public StopBeforeExit(string text) : base(text) { }
        }

        /// <summary>
        /// 执行 action；其间弹出的模态窗口（消息框、表格查看窗，不含日结的几个窗口）的文字（表格查看窗另有它列出的各行）记进 seen，按“是”（只有确定时按“确定”）关掉；
        /// 文字含 stopAt 的那个关掉后停下（StopBeforeExit）。
        /// </summary>
        private static void Answer(List<string> seen, Action action, string stopAt = null)
        {
            // running stops the handler from acting once the action has returned or the stop box
            // has been met, since the timer may still tick.
            bool running = true;
            // A Windows Forms timer raises Tick on the UI thread, so it still fires while a modal
            // box runs its own message loop inside action.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (!running) return;
                    // The open forms are copied with ToList because closing one changes
                    // Application.OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Skips non-modal and hidden forms, and the day-end windows that the tests
                        // drive themselves.
                        if (!form.Modal || !form.Visible || form is PosDayBalance || form is PosDayBalanceReprint || form is PosDayBalanceDel) continue;
                        // Message boxes keep their text in the private field msgbox_text and their
                        // buttons in msgbox_buttons. Any other form is logged by its caption and
                        // answered with OK.
                        FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        string text = field == null ? form.Text : Convert.ToString(field.GetValue(form));
                        // Each grid row is appended after " | " with its cells joined by spaces,
                        // for example the unposted-bill list logs its caption followed by the
                        // bill's ID, type, shop and dates.
                        foreach (DataGridView grid in form.Controls.OfType<DataGridView>())
                            foreach (DataGridViewRow row in grid.Rows) text += " | " + string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                        seen.Add(text);
                        FieldInfo buttons = form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic);
                        bool okOnly = buttons == null || (MessageBoxButtons)buttons.GetValue(form) == MessageBoxButtons.OK;
                        // A yes/no box is answered Yes; a box with only OK, or a form that is not
                        // a message box, is answered OK.
                        form.DialogResult = okOnly ? DialogResult.OK : DialogResult.Yes;
                        form.Close();
                        if (stopAt != null && text.Contains(stopAt))
                        {
                            running = false;
                            throw new StopBeforeExit(text);
                        }
                        // Handles one form per tick; a box opened later is caught on a following
                        // tick.
                        break;
                    }
                };
                timer.Start();
                // The finally also stops the handler when action throws, including the
                // StopBeforeExit that the tests expect.
                try { action(); }
                finally { running = false; }
            }
        }

        /// <summary>
        /// 主窗口录入一件商品，以一种付款方式收款，由收银的保存（ShopSales.Business2）存入替身库。
        /// </summary>
        private static void Sale(PosFormMain main, string goods, string payWayID, string payWayName, decimal paid, decimal change)
        {
            // The goods go into the main window's SaleInfo.SaleDetail, which is then passed to
            // Business2 as the sale lines.
            Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", goods);
            DataTable payment = new DataTable();
            payment.Columns.Add("PayWayID");
            payment.Columns.Add("PayWayName");
            payment.Columns.Add("Amount", typeof(decimal));
            payment.Rows.Add(payWayID, payWayName, paid);
            DataTable head = ShopSales.NewCheckHead();
            DataRow drCheck = head.NewRow();
            drCheck["ChangeAmount"] = change;
            head.Rows.Add(drCheck);
            // NotNull makes the test stop here if Business2 refuses the sale.
            Assert.NotNull(ShopSales.Business2(main.SaleInfo.SaleDetail, payment, drCheck, null, null, null, null, null, null, null, null, 1, new DataSet()));
            // NewSale empties the main window so the next Sale starts from no lines.
            main.NewSale();
        }

        /// <summary>
        /// 按主窗口的日结按钮，日结窗口打开后交给 act。
        /// </summary>
        private static void DayEnd(PosFormMain main, Action<PosDayBalance> act)
        {
            Assert.True(Dialogs.OnOpen<PosDayBalance>(() => Ui.Call(main, "buttonDayBalance_Click", null, EventArgs.Empty), act));
        }

        [Fact]
        public void ClosingTheDayWritesTheBalancePrintsTheTotalsByPaymentModeAndMovesTheDateOn()
        {
            TestStore.Fresh();
            List<string> seen = new List<string>();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                // 100 cash less 1 change leaves 99 cash, G1001's price. With the 259 card sale,
                // the statement must show 99 cash, 259 card and 358 in total.
                Sale(main, "G1001", "01", "现金", 100m, 1m);
                Sale(main, "G1002", "02", "银行卡", 259m, 0m);

                // The deleteBut button runs the close. Answer confirms each box and stops at the
                // success box, right before the process would end.
                Assert.Throws<StopBeforeExit>(() => DayEnd(main, dayEnd =>
                    Answer(seen, () => Ui.Find<Button>(dayEnd, "deleteBut").PerformClick(), "结账成功")));
            }

            // seen[0] is the confirmation box shown before closing.
            Assert.StartsWith("确定要重新打印2026-12-13号", seen[0]);
            Assert.Equal(1L, Store.Scalar("select count(*) from PosBalance where ShopID='S001' and BalanceDate='2026-12-13'"));
            Assert.Equal("2026-12-14", Store.Scalar("select ShopDate from Shop where ShopID='S001'"));
            // Both sales of the day are copied to ShopCheckBalanced.
            Assert.Equal(2L, Store.Scalar("select count(*) from ShopCheckBalanced"));
            string statement = File.ReadAllText(Directory.GetFiles(Store.Folder("print"), "POS日结算账单_*").Single());
            Assert.Contains("TotalAmount=358", statement);
            Assert.Contains("PayWayID=01; PayWayName=现金; Amount=99", statement);
            Assert.Contains("PayWayID=02; PayWayName=银行卡; Amount=259", statement);

            // 程序重新启动后，主窗口的营业日期是下一天。
            using (PosFormMain restarted = new PosFormMain(Program.CreateSession()))
            {
                Assert.Contains("2026-12-14", restarted.Text);
            }
        }

        /// <summary>
        /// 门店再早一天（2026-12-11）的日结（总部与本地的记录）；种子数据里 2026-12-12 已日结。
        /// </summary>
        private static void ClosedTheDayBefore()
        {
            // Adds 2026-12-11 to both balance tables so that the shop has two closed days.
            Store.Execute("insert into PosBalance (ShopID, BalanceDate) values ('S001', '2026-12-11')");
            Store.Execute("insert into PosDayBalanceLocal (ShopID, BalanceDate, ReserveMoney) values ('S001', '2026-12-11', 0)");
        }

        [Fact]
        public void ClosingIsRefusedWhileBillsAreUnpostedAndPostingIsRequired()
        {
            TestStore.Fresh();
            // An unposted bill on the business day, together with the option LockDeventAccount set
            // to 1, makes the close demand posting.
            Store.Execute("insert into Bill values ('RB0001', 'R01', '餐饮单', 'S001', '2026-12-13', 0)");
            Store.Execute("insert into Options values ('LockDeventAccount', '1')");
            List<string> seen = new List<string>();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                Sale(main, "G1001", "01", "现金", 99m, 0m);
                DayEnd(main, dayEnd => Answer(seen, () => Ui.Find<Button>(dayEnd, "deleteBut").PerformClick()));
            }

            // Skip(1) drops the confirmation box. What follows is the notice, the list of the
            // unposted bill and the refusal. No stop text is given, because a refused close does
            // not end the process.
            Assert.Equal(new[] { "有未过账的单据需要过账", "未过账的餐饮单据 | RB0001 R01 S001 2026-12-13 2026-12-13", "请先过账才能进行销售结账" }, seen.Skip(1));
            // The refusal leaves no balance record, no date change and no statement.
            Assert.Equal(0L, Store.Scalar("select count(*) from PosBalance where BalanceDate='2026-12-13'"));
            Assert.Equal("2026-12-13", Store.Scalar("select ShopDate from Shop where ShopID='S001'"));
            Assert.Empty(Directory.GetFiles(Store.Folder("print"), "POS日结算账单_*"));
        }

        [Fact]
        public void ReprintFromDayEndListsTheShopsClosedDaysNewestFirst()
        {
            TestStore.Fresh();
            ClosedTheDayBefore();
            List<string> listed = null;
            Form opened = null;
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                DayEnd(main, dayEnd => Assert.True(Dialogs.OnOpen<PosDayBalanceReprint>(() => Ui.Find<Button>(dayEnd, "reprintBut").PerformClick(), reprint =>
                {
                    opened = reprint;
                    ((Torvoza.Eip.CustomerTreeButtonEdit)Ui.Field(reprint, "customerEdit")).Value = "S001";
                    Assert.Equal("中心店", Ui.Find<Control>(reprint, "textActualCustomer").Text);
                    listed = Ui.Find<ListBox>(reprint, "listBoxDates").Items.Cast<object>().Select(d => Convert.ToDateTime(d).ToString("yyyy-MM-dd")).ToList();
                })));
            }

            // 日结窗口打开它时没有释放它。
            opened.Dispose();
            // Newest first: the seeded 2026-12-12, then the added 2026-12-11.
            Assert.Equal(new[] { "2026-12-12", "2026-12-11" }, listed);
        }

        [Fact]
        public void DeleteFromDayEndRemovesTheNewestClosedDayAndReopensIt()
        {
            TestStore.Fresh();
            ClosedTheDayBefore();
            List<string> seen = new List<string>();
            Form opened = null;
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            {
                // buttonExit on the day-end window opens the delete window. There S001 is chosen
                // in the popup, index 0 (the newest closed day) is selected, and the delete stops
                // at the restart box.
                Assert.Throws<StopBeforeExit>(() => DayEnd(main, dayEnd => Assert.True(Dialogs.OnOpen<PosDayBalanceDel>(() => Ui.Find<Button>(dayEnd, "buttonExit").PerformClick(), del =>
                {
                    opened = del;
                    Regent.Report.Component.PopupEditS shop = Ui.Find<Regent.Report.Component.PopupEditS>(del, "f7Group");
                    shop.ShowPopup();
                    shop.SelectRow(shop.DataTable.Select("CustomerID='S001'")[0]);
                    ListBox dates = Ui.Find<ListBox>(del, "lvwItems");
                    dates.SelectedIndex = 0;
                    Answer(seen, () => Ui.Find<Button>(del, "btnDelete").PerformClick(), "系统将重新启动");
                }))));
            }
            // 删除窗口停在结束进程之前的提示上，日结窗口打开它时没有释放它。
            opened.Dispose();

            // Only the newest day, 2026-12-12, is removed from both balance tables. The shop date
            // goes back to 2026-12-12, so that day is open again.
            Assert.Equal(new[] { "日结日期已删除，系统将重新启动" }, seen.Skip(1));
            Assert.Equal(new object[] { "2026-12-11" }, Store.Query("select BalanceDate from PosBalance where ShopID='S001'").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new object[] { "2026-12-11" }, Store.Query("select BalanceDate from PosDayBalanceLocal where ShopID='S001'").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal("2026-12-12", Store.Scalar("select ShopDate from Shop where ShopID='S001'"));
        }
    }
}
