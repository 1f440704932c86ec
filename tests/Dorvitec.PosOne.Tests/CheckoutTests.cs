/*
 * Tests the sale checkout in two ways. Through the windows, PosCheck works out the amount due and
 * the change, and the main window saves and prints the sale. Directly, ShopSales.Business2
 * validates the payments and writes ShopCheck, ShopCheckDetail, ShopCheckPayment and, when given,
 * ShopCheckScale, undoing all of them if a write fails. TestStore.Fresh supplies the business date
 * 2026-12-13, cashier 0001 and shop S001 that the asserts expect. TwoGoods, Cash and Head build
 * Business2's main inputs; on refusal it returns null and leaves the reason in
 * ShopSales.ReturnMessage. The last tests cover the Utility rounding, discount and status helpers,
 * which read the Options table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class CheckoutTests
    {
        /// <summary>
        /// 在付款表格的现金行输入收款。
        /// </summary>
        private static DataRow PayCash(PosCheck posCheck, decimal amount)
        {
            // Ui.Field reads the private gridView1, whose row 0 is the cash row, as the test
            // checks through PayWayName.
            DevExpress.XtraGrid.Views.Grid.GridView grid = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Field(posCheck, "gridView1");
            // Setting Amount through the view lets the checkout recompute the change: 400 paid
            // against 358 due gives 42.
            grid.SetRowCellValue(0, "Amount", amount);
            return grid.GetDataRow(0);
        }

        [Fact]
        public void CashSaleFromMainIsSavedPrintedAndMainStartsANewSale()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                // ugPaid shows the amount due, 99 + 259 = 358.00.
                Assert.Equal("358.00", Ui.Find<Control>(posCheck, "ugPaid").Text);
                DataRow cash = PayCash(posCheck, 400m);
                Assert.Equal("现金", cash["PayWayName"]);
                Assert.Equal(42m, cash["ChangeAmount"]);

                // With enough paid, cmdOK_Click sets DialogResult to OK and the PosSale window
                // opens on its own thread. That window must be left before the test goes on.
                Ui.Call(posCheck, "cmdOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, posCheck.DialogResult);
                CheckoutSteps.ClosePosSale(posSale =>
                {
                    // Printing from PosSale writes the PosSale slip file; btnQuit then closes the
                    // window.
                    Ui.Call(posSale, "btnprint_Click", null, EventArgs.Empty);
                    ((Button)Ui.Field(posSale, "btnQuit")).PerformClick();
                });

                // SaveSale returns the new CheckID, prints the SaleBill receipt and empties the
                // main window's sale, as the asserts below check.
                string checkID = main.SaveSale(posCheck);

                DataRow check = Store.Query("select * from ShopCheck where CheckID=@p0", checkID).Rows[0];
                Assert.Equal("2026-12-13", check["CheckDate"]);
                Assert.Equal("0001", check["UserID"]);
                Assert.Equal(42m, Convert.ToDecimal(check["ChangeAmount"]));
                Assert.Equal(2L, Store.Scalar("select count(*) from ShopCheckDetail where CheckID=@p0", checkID));
                // The stored cash payment is 358, not 400, because the 42 change is taken off the
                // cash.
                Assert.Equal(358m, Convert.ToDecimal(Store.Scalar("select Amount from ShopCheckPayment where CheckID=@p0 and PayWayID='01'", checkID)));
                string[] printed = Directory.GetFiles(Store.Folder("print"));
                // Exactly two files are printed: one starting with PosSale and one starting with
                // SaleBill.
                Assert.Equal(2, printed.Length);
                string slip = File.ReadAllText(printed.Single(f => Path.GetFileName(f).StartsWith("PosSale")));
                Assert.Contains("现金=400", slip);
                string receipt = File.ReadAllText(printed.Single(f => Path.GetFileName(f).StartsWith("SaleBill")));
                Assert.Contains("G1001", receipt);
                Assert.Contains("G1002", receipt);
                Assert.Contains(checkID, receipt);
                Assert.Equal(0, main.SaleInfo.SaleDetail.Rows.Count);
            }
        }

        [Fact]
        public void UnderpaymentIsRefusedAndTheCheckoutStaysOpen()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                // 300 paid is short of the 358 due.
                PayCash(posCheck, 300m);

                // 付款不足时弹出提示（温馨提示 CK-11），由 Dialogs 按确定关掉；收银窗口不关，什么也不保存。
                Dialogs.Answer(DialogResult.OK, () => Ui.Call(posCheck, "cmdOK_Click", null, EventArgs.Empty));

                // The refused confirm leaves DialogResult unset and the window open. The main
                // window still holds both lines, so nothing has been cleared.
                Assert.NotEqual(DialogResult.OK, posCheck.DialogResult);
                Assert.True(posCheck.Visible);
                Assert.Equal(0L, Store.Scalar("select count(*) from ShopCheck"));
                Assert.Equal(2, main.SaleInfo.SaleDetail.Rows.Count);
            }
        }

        /// <summary>
        /// 两件商品（99 + 259）的销售明细，列同主窗口的 SaleDetail。
        /// </summary>
        private static DataTable TwoGoods()
        {
            // The column order matches the value order in Rows.Add below: five strings, then
            // Count, Price, RetailPrice and Amount.
            DataTable detail = new DataTable("SaleDetail");
            foreach (string name in new[] { "Goods", "Goodsname", "ColorID", "SizeID", "Barcode" })
                detail.Columns.Add(name, typeof(string));
            foreach (string name in new[] { "Count", "Price", "RetailPrice", "Amount" })
                detail.Columns.Add(name, typeof(decimal));
            detail.Rows.Add("G1001", "棉质T恤", "01", "M", "6901001010001", 1m, 99m, 99m, 99m);
            detail.Rows.Add("G1002", "牛仔裤", "01", "M", "6901002010001", 1m, 259m, 259m, 259m);
            return detail;
        }

        /// <summary>
        /// 付款表，列同收银窗口的付款方式表（PayWayID、PayWayName、Amount）。
        /// </summary>
        private static DataTable Cash(decimal amount)
        {
            DataTable payment = new DataTable("Payment");
            payment.Columns.Add("PayWayID", typeof(string));
            payment.Columns.Add("PayWayName", typeof(string));
            payment.Columns.Add("Amount", typeof(decimal));
            payment.Rows.Add("01", "现金", amount);
            // The card row carries 0 unless a test sets it, so the typical payment is cash only.
            payment.Rows.Add("02", "银行卡", 0m);
            return payment;
        }

        /// <summary>
        /// Builds a one-row check head from ShopSales.NewCheckHead with only ChangeAmount set. When
        /// CheckID is left unset, Business2 numbers the check itself, and the number starts with
        /// S001.
        /// </summary>
        private static DataRow Head(decimal change)
        {
            DataTable head = ShopSales.NewCheckHead();
            DataRow drCheck = head.NewRow();
            drCheck["ChangeAmount"] = change;
            head.Rows.Add(drCheck);
            return drCheck;
        }

        [Fact]
        public void CashSaleIsSavedWithBusinessDateCashierAndChangeTakenOffTheCash()
        {
            TestStore.Fresh();
            // Only the goods, payments and head are passed; all the other optional tables are
            // null.
            string checkID = ShopSales.Business2(TwoGoods(), Cash(400m), Head(42m), null, null, null, null, null, null, null, null, 1, null);

            Assert.StartsWith("S001", checkID);
            DataRow check = Store.Query("select * from ShopCheck where CheckID=@p0", checkID).Rows[0];
            Assert.Equal("2026-12-13", check["CheckDate"]);
            Assert.Equal("0001", check["UserID"]);
            // 400 was handed over, but TotalAmount and PayAmount are both 358. The 42 of change is
            // stored apart and subtracted from the cash.
            Assert.Equal(358m, Convert.ToDecimal(check["TotalAmount"]));
            Assert.Equal(358m, Convert.ToDecimal(check["PayAmount"]));
            Assert.Equal(42m, Convert.ToDecimal(check["ChangeAmount"]));
            Assert.Equal(2L, Store.Scalar("select count(*) from ShopCheckDetail where CheckID=@p0", checkID));
            DataTable payments = Store.Query("select PayWayID, Amount from ShopCheckPayment where CheckID=@p0", checkID);
            // A single payment row is stored: the card row with amount 0 is not saved.
            Assert.Single(payments.Rows);
            Assert.Equal(358m, Convert.ToDecimal(payments.Rows[0]["Amount"]));
        }

        [Fact]
        public void UnderpaidSaleIsRefusedAndNothingIsStored()
        {
            TestStore.Fresh();
            string checkID = ShopSales.Business2(TwoGoods(), Cash(300m), Head(0m), null, null, null, null, null, null, null, null, 1, null);

            // 300 is below 358, so Business2 returns null and its message names the amount due as
            // 358.00.
            Assert.Null(checkID);
            Assert.Contains("358.00", ShopSales.ReturnMessage);
            Assert.Equal(0L, Store.Scalar("select count(*) from ShopCheck"));
        }

        [Fact]
        public void FailedSaveRollsBackEveryTable()
        {
            TestStore.Fresh();
            // The first save, with exact cash, succeeds and gives the CheckID that is reused
            // below.
            string first = ShopSales.Business2(TwoGoods(), Cash(358m), Head(0m), null, null, null, null, null, null, null, null, 1, null);
            DataRow again = Head(0m);
            // Reusing the first CheckID makes the second save fail. The scale table would have
            // added a ShopCheckScale row, yet that table stays empty and ShopCheckDetail keeps
            // only the first sale's two lines, so every write of the failed save was undone.
            again["CheckID"] = first;
            DataTable scale = new DataTable();
            scale.Columns.Add("SalesManID");
            scale.Rows.Add("0002");

            Assert.Null(ShopSales.Business2(TwoGoods(), Cash(358m), again, null, null, scale, null, null, null, null, null, 1, null));
            Assert.StartsWith("保存销售失败", ShopSales.ReturnMessage);
            Assert.Equal(2L, Store.Scalar("select count(*) from ShopCheckDetail"));
            Assert.Equal(0L, Store.Scalar("select count(*) from ShopCheckScale"));
        }

        [Fact]
        public void ChangeLargerThanTheCashIsRefused()
        {
            TestStore.Fresh();
            // All 400 goes on the card and no cash is paid, yet 42 of change is asked for, so the
            // change exceeds the cash and the sale is refused.
            DataTable card = Cash(0m);
            card.Rows[1]["Amount"] = 400m;

            Assert.Null(ShopSales.Business2(TwoGoods(), card, Head(42m), null, null, null, null, null, null, null, null, 1, null));
            Assert.Contains("找零", ShopSales.ReturnMessage);
        }

        [Fact]
        public void PricesAndDiscountsFollowTheDigitOptions()
        {
            TestStore.Fresh();
            // With PriceDigit at 1, 12.35 rounds to 12.4. The discount 2/3 is formatted to two
            // places as "0.67". GetDpDiscount gives 80 / 100 = 0.8, and returns 0 rather than
            // dividing when the base is 0.
            Store.Execute("update Options set OptionValue='1' where OptionName='PriceDigit'");

            Assert.Equal(12.4m, Utility.GetDiscountPriceByOptions(12.35m));
            Assert.Equal("0.67", Utility.GetDiscountDigitByOptions(2m / 3m));
            Assert.Equal(0.8m, Utility.GetDpDiscount(80m, 100m));
            Assert.Equal(0m, Utility.GetDpDiscount(80m, 0m));
        }

        [Fact]
        public void DiscountBelowTheMinimumIsNotValid()
        {
            TestStore.Fresh();
            string message = "";

            // The minimum discount in the seeded options is 0.5, as the message shows. 0.5 itself
            // passes and 0.3 fails.
            Assert.True(Utility.IsDiscountValid(0.5m, ref message));
            Assert.False(Utility.IsDiscountValid(0.3m, ref message));
            Assert.Contains("0.5", message);
        }

        [Fact]
        public void ReturnAndExchangeAreReturnStatuses()
        {
            TestStore.Fresh();

            // Status "0" is an ordinary sale; "1" and "2" both count as return statuses.
            Assert.False(Utility.IsReturnSaleStatus("0"));
            Assert.True(Utility.IsReturnSaleStatus("1"));
            Assert.True(Utility.IsReturnSaleStatus("2"));
        }
    }
}
