/*
 * Tests reprinting a saved sale, either by its receipt number on PrintBill or by the day's
 * four-digit serial on PrintBillByCheckOrder. Dialogs.Answer clicks OK on every dialog and returns
 * their texts, so an empty list means the print went through silently. Printed output is read back
 * as text files in the store's print folder, named after the report. The tests check that a second
 * reprint by cashier 0001 is refused on both screens, while another cashier can still print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Dorvitec.Generic;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class ReprintTests
    {
        /// <summary>
        /// 收银保存的一笔现金销售（两件商品），返回小票号。
        /// </summary>
        private static string SavedSale()
        {
            // Unlike the query tests' Sale helper, these lines carry no SalesManID column and are
            // written out in full instead of being looked up.
            DataTable detail = new DataTable("SaleDetail");
            foreach (string name in new[] { "Goods", "Goodsname", "ColorID", "SizeID", "Barcode" })
                detail.Columns.Add(name, typeof(string));
            foreach (string name in new[] { "Count", "Price", "RetailPrice", "Amount" })
                detail.Columns.Add(name, typeof(decimal));
            detail.Rows.Add("G1001", "棉质T恤", "01", "M", "6901001010001", 1m, 99m, 99m, 99m);
            detail.Rows.Add("G1002", "牛仔裤", "01", "M", "6901002010001", 1m, 259m, 259m, 259m);
            DataTable payment = new DataTable("Payment");
            payment.Columns.Add("PayWayID", typeof(string));
            payment.Columns.Add("PayWayName", typeof(string));
            payment.Columns.Add("Amount", typeof(decimal));
            payment.Rows.Add("01", "现金", 358m);
            DataTable head = ShopSales.NewCheckHead();
            DataRow drCheck = head.NewRow();
            // The head row is added with its defaults: no change and no VIP.
            head.Rows.Add(drCheck);
            string checkID = ShopSales.Business2(detail, payment, drCheck, null, null, null, null, null, null, null, null, 1, null);
            Assert.NotNull(checkID);
            return checkID;
        }

        private static string[] Printed(string document)
        {
            // Matches every file for the report name followed by an underscore suffix, so the
            // count of files equals the number of prints made.
            return Directory.GetFiles(Store.Folder("print"), document + "_*.txt");
        }

        /// <summary>
        /// 补打窗口，如主窗口的“补打小票”按钮所开。
        /// </summary>
        private static PrintBill OpenPrintBill(GlobalDorvitec session)
        {
            PrintBill form = new PrintBill(session);
            // ShopID and UserID are copied from the session before Show, so changing
            // session.UserID and reopening acts as a different cashier.
            form.ShopID = session.ShopID;
            form.UserID = session.UserID;
            form.Show();
            return form;
        }

        private static List<string> Reprint(PrintBill form, string checkID)
        {
            Ui.Find<Control>(form, "txtCheckID").Text = checkID;
            // The returned list holds the text of each dialog answered during the click.
            return Dialogs.Answer(DialogResult.OK, () => form.btnReprint.PerformClick());
        }

        [Fact]
        public void ASavedSaleFoundByItsNumberIsPrintedAgainWithItsLines()
        {
            GlobalDorvitec session = TestStore.Fresh();
            string checkID = SavedSale();
            using (PrintBill form = OpenPrintBill(session))
            {
                Assert.Empty(Reprint(form, checkID));
            }
            string[] files = Printed("SaleBill");
            Assert.Single(files);
            string text = File.ReadAllText(files[0]);
            Assert.Contains("CheckId=" + checkID, text);
            Assert.Contains("棉质T恤", text);
            Assert.Contains("牛仔裤", text);
            Assert.Contains("现金", text);
            // One BillPrint row is expected for this receipt after a single reprint. The count
            // comes back as a long, hence 1L.
            Assert.Equal(1L, Store.Scalar("select count(*) from BillPrint where CheckID=@p0", checkID));
        }

        [Fact]
        public void PastTheReprintLimitOnlyACashierWithTheRightPrints()
        {
            GlobalDorvitec session = TestStore.Fresh();
            string checkID = SavedSale();
            using (PrintBill form = OpenPrintBill(session))
            {
                Assert.Empty(Reprint(form, checkID));
                // The second reprint by cashier 0001 must be refused with a message containing
                // NonNumberPrint, and no second file may be written.
                List<string> refused = Reprint(form, checkID);
                Assert.Single(refused);
                Assert.Contains("NonNumberPrint", refused[0]);
                Assert.Single(Printed("SaleBill"));
            }
            // The same receipt is reprinted as cashier 0002, whom the test expects to be allowed
            // past the limit, giving a second file.
            session.UserID = "0002";
            using (PrintBill form = OpenPrintBill(session))
            {
                Assert.Empty(Reprint(form, checkID));
            }
            Assert.Equal(2, Printed("SaleBill").Length);
        }

        [Fact]
        public void ADirectReprintCountsTowardsTheLimitOnBothScreens()
        {
            GlobalDorvitec session = TestStore.Fresh();
            string checkID = SavedSale();
            // With PrintService set to '0' the limit must still hold on PrintBill.
            Store.Execute("update Options set OptionValue='0' where OptionName='PrintService'");
            using (PrintBill form = OpenPrintBill(session))
            {
                Assert.Empty(Reprint(form, checkID));
                Assert.Contains("NonNumberPrint", Assert.Single(Reprint(form, checkID)));
            }

            // The store is reset and the sale saved again, so serial 0001 again names today's only
            // receipt. The session object is reused.
            TestStore.Fresh();
            SavedSale();
            Store.Execute("update Options set OptionValue='N' where OptionName='PREVIEW_HOTICKY_REPORT'");
            Assert.Empty(PrintBySerial(session, "0001"));
            // After one print by serial, a second must be refused with the maximum-print message.
            Assert.Contains("noAudithaveReachedMaximumAllowedPrintNumber", Assert.Single(PrintBySerial(session, "0001")));
        }

        /// <summary>
        /// 按单补打窗口，如主窗口的“按单补打”按钮所开；手工号框输入当天的四位流水号。
        /// </summary>
        private static List<string> PrintBySerial(GlobalDorvitec session, string serial)
        {
            // The form is disposed only after the dialog texts have been collected and returned.
            using (PrintBillByCheckOrder form = new PrintBillByCheckOrder(session))
            {
                form.ShopID = session.ShopID;
                form.UserID = session.UserID;
                form.Show();
                Ui.Find<Control>(form, "txtManualID").Text = serial;
                return Dialogs.Answer(DialogResult.OK, () => form.btnReprint.PerformClick());
            }
        }

        [Fact]
        public void TheSerialOfTodaysSalePrintsItByCheckOrderUntilTheLimit()
        {
            GlobalDorvitec session = TestStore.Fresh();
            string checkID = SavedSale();
            // As the day's first receipt, the number ends in 0001, which is the serial typed into
            // the manual-ID box.
            Assert.EndsWith("0001", checkID);

            Assert.Empty(PrintBySerial(session, "0001"));
            string[] files = Printed("HOTICKY_REPORT");
            Assert.Single(files);
            string text = File.ReadAllText(files[0]);
            Assert.Contains("CheckID=" + checkID, text);
            Assert.Contains("ProductID=G1002", text);

            List<string> refused = PrintBySerial(session, "0001");
            Assert.Single(refused);
            // The second print by serial is refused, and the single HOTICKY_REPORT file shows
            // nothing more was printed.
            Assert.Contains("noAudithaveReachedMaximumAllowedPrintNumber", refused[0]);
            Assert.Single(Printed("HOTICKY_REPORT"));
        }
    }
}
