/*
 * Tests the stock count form opened from the main window. OpenFor shows the form, enters and
 * validates the counting customer and types the stop date. Click records the messages shown while
 * a button is pressed. btnExec computes per-size differences between book stock and counted stock;
 * btnExec1 posts the count so it becomes the customer's stock, read back with StockOf. Posting
 * must be refused when the date is on or before the last correction, when the date does not match
 * the POS balance, and when unposted bills up to the date exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dorvitec.Generic;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class StockCountTests
    {
        /// <summary>
        /// 按主窗口的“盘点”建立盘点窗口并显示（载入），输入盘点机构（客户）编号、选停盘日期。
        /// </summary>
        private static FormGoodsAnalyse OpenFor(PosFormMain main, string customerID, string date)
        {
            // 先处理积压的界面消息：别的测试留下的退出消息（ExitThread）会让下一个模态窗口立即返回。
            Application.DoEvents();
            // Built through the main window so it gets the main window's session.
            FormGoodsAnalyse form = main.NewGoodsAnalyse();
            // Show raises Load, which fills the customer list checked later.
            form.Show();
            Control customer = Ui.Find<Control>(form, "lokCustomerID");
            customer.Text = customerID;
            // Validating is called by hand with a fresh CancelEventArgs; it fills the customer
            // name field from the code.
            Ui.Call(form, "CopyAndAtoIDform_CurrentCustomerID_Validating", customer, new CancelEventArgs());
            // The stop date is entered as text in the lookUp1 control.
            Ui.Find<Control>(form, "lookUp1").Text = date;
            return form;
        }

        private static List<string> Click(FormGoodsAnalyse form, string button)
        {
            return Messages.During(() => Ui.Find<Button>(form, button).PerformClick());
        }

        private static int StockOf(string customer, string goods, string color, string size)
        {
            // ifnull turns "no rows" into 0 instead of NULL, and Convert.ToInt32 accepts the
            // 64-bit integer the store returns.
            return Convert.ToInt32(Store.Scalar("select ifnull(sum(Quantity), 0) from CustomerStock where CustomerID=@p0 and GoodsID=@p1 and ColorID=@p2 and SizeID=@p3", customer, goods, color, size));
        }

        [Fact]
        public void CountShowsDifferencesBySizeAndPostingMakesTheCountTheStock()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            using (FormGoodsAnalyse form = OpenFor(main, "C001", "2026-12-12"))
            {
                // Customer list items read as "code name"; each is turned into a string before the
                // match.
                Assert.Contains("C001 万达专柜", Ui.Find<DevExpress.XtraEditors.ComboBoxEdit>(form, "lokCustomerID").Properties.Items.Cast<object>().Select(Convert.ToString));
                Assert.Equal("万达专柜", Ui.Find<Control>(form, "lokCustomerName").Text);

                // Running the count switches to the third tab, where the result grid sits.
                Assert.Contains("执行完成!", Click(form, "btnExec"));
                Assert.Equal("xtraTabPage3", ((DevExpress.XtraTab.XtraTabControl)Ui.Field(form, "xTabControl1")).SelectedTabPage.Name);
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Field(form, "gridView1");
                // The grid is bound to a DataView; its Table is used so Select sees every row.
                DataTable result = ((DataView)view.DataSource).Table;
                Assert.Equal(3, result.Rows.Count);
                DataRow tee = result.Select("商品编号='G1001' and 颜色='01'")[0];
                Assert.Equal(4m, tee["账面数量"]);
                Assert.Equal(4m, tee["盘点数量"]);
                // Book and counted totals are both 4, yet size M is -1 and L is +1; after posting,
                // M is 3 and L is 1.
                Assert.Equal(-1m, tee["SizeQty2"]);
                Assert.Equal(1m, tee["SizeQty3"]);
                // G1002 had 3 in the book and none counted, so its difference is -3 and posting
                // sets its M stock to 0.
                Assert.Equal(-3m, result.Select("商品编号='G1002'")[0]["差异"]);
                Assert.Equal(2m, result.Select("商品编号='G1003'")[0]["SizeQty1"]);
                // The generic size columns are captioned with real size names; SizeQty2 shows M.
                Assert.Equal("M", view.Columns["SizeQty2"].Caption);

                Assert.Contains("校正成功！", Click(form, "btnExec1"));
                Assert.Equal(3, StockOf("C001", "G1001", "01", "M"));
                Assert.Equal(1, StockOf("C001", "G1001", "01", "L"));
                Assert.Equal(0, StockOf("C001", "G1002", "01", "M"));
                Assert.Equal(2, StockOf("C001", "G1003", "03", "S"));
                // C002 is untouched: posting only changes the chosen customer.
                Assert.Equal(2, StockOf("C002", "G1001", "02", "L"));
            }

            // 库存查询（专柜库存）随之列出过账后的库存。
            using (PosshopCustom stock = new PosshopCustom(GlobalDorvitec.GlobalDorvitecObject))
            {
                // Shown so Load runs before the goods code is entered.
                stock.Show();
                ((QuabeNia.InputGoodsNoBarcode)Ui.Field(stock, "ctlInputGoodsNoBarcode")).txtGoodsID.Text = "G1003";
                Button ok = Ui.Find<Button>(stock, "btnOK");
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Field(stock, "grvStock");
                Messages.Query(ok, view.GridControl);
                Assert.Equal(1, view.RowCount);
                Assert.Equal("万达专柜", Convert.ToString(view.GetRowCellValue(0, "FLD_CUSTOMER_ABBREV")));
                // The counter stock screen already shows the posted quantity 2 for G1003.
                Assert.Equal(2m, Convert.ToDecimal(view.GetRowCellValue(0, "FLD_STOCK_QTY")));
            }
        }

        [Fact]
        public void PostingACountDateOnOrBeforeTheLastCorrectionIsRefused()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            using (FormGoodsAnalyse form = OpenFor(main, "C001", "2026-12-12"))
            {
                // The first posting succeeds and records a correction on this stop date.
                Click(form, "btnExec1");
                // The count is changed so a second posting would change stock if it were allowed.
                Store.Execute("update ShopStocktake set Quantity=9 where CustomerID='C001' and GoodsID='G1003'");
                List<string> shown = Click(form, "btnExec1");
                Assert.Contains(shown, m => m.Contains("停盘日期不可以小于等于客户盘点机构有库存最大校正时间"));
                // Stock still holds the 2 from the first posting, not the 9.
                Assert.Equal(2, StockOf("C001", "G1003", "03", "S"));
            }
        }

        [Fact]
        public void CountOnADayThePosHasNotBalancedIsRefused()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                // Adds count data for a later stop date so that date has something to post.
                Store.Execute("insert into ShopStocktake values ('C001', '2026-12-13', 'G1002', '01', 'M', '', 1)");
                using (FormGoodsAnalyse form = OpenFor(main, "C001", "2026-12-13"))
                {
                    List<string> shown = Click(form, "btnExec1");
                    Assert.Contains(shown, m => m.Contains("停盘日期与Pos同步日期不符合"));
                    // G1002 M keeps its book figure 3.
                    Assert.Equal(3, StockOf("C001", "G1002", "01", "M"));
                }
            }
        }

        [Fact]
        public void UnpostedBillsUpToTheCountDateAreListedAndNothingIsPosted()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                // An unposted transfer bill for C001 dated before the stop date.
                Store.Execute("insert into Bill values ('DB001', 'DB', '调拨单', 'C001', '2026-12-10', 0)");
                using (FormGoodsAnalyse form = OpenFor(main, "C001", "2026-12-12"))
                {
                    // The list of unposted bills comes up as a dialog, dismissed with OK.
                    List<string> shown = Dialogs.Answer(DialogResult.OK, () => Ui.Find<Button>(form, "btnExec1").PerformClick());
                    Assert.Contains(shown, m => m.StartsWith("单据未记账列表"));
                    // Nothing was posted: G1002 M keeps its book figure 3.
                    Assert.Equal(3, StockOf("C001", "G1002", "01", "M"));
                }
            }
        }
    }
}
