/*
 * Drives the replenishment request form by calling its event handlers by name through Ui, then
 * checks what was written to BuOrder and BuOrderDetail. Queried loads the form, enters and
 * validates depot W01, sets a one-month date range and runs the query. Detail returns the result
 * grid's table, which the tests edit in place. A request with quantities on two goods must be
 * confirmed and saved as one order with two lines. A request with no quantities must be refused
 * and leave BuOrder empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Generic;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class RetailOrderTests
    {
        /// <summary>
        /// 打开补货申请，选总仓 W01、12 月的发货，查询。
        /// </summary>
        private static FormRetailOrder Queried(GlobalDorvitec session)
        {
            FormRetailOrder form = new FormRetailOrder(session);
            // The form is never shown, so Load would not fire by itself; the handler is called
            // directly before any field is touched.
            Ui.Call(form, "FormRetailOrder_Load", form, EventArgs.Empty);
            Control depot = (Control)Ui.Field(form, "txtRetailDepot");
            depot.Text = "W01";
            // Setting Text does not raise Validated, so the handler is called by hand; it turns
            // the bare code into "code/name", which the next assert checks.
            Ui.Call(form, "txtRetailDepot_Validated", depot, EventArgs.Empty);
            Assert.Equal("W01/总仓", depot.Text);
            ((DevExpress.XtraEditors.DateEdit)Ui.Field(form, "dateStart")).DateTime = new DateTime(2026, 12, 1);
            ((DevExpress.XtraEditors.DateEdit)Ui.Field(form, "dateEnd")).DateTime = new DateTime(2026, 12, 31, 23, 59, 59);
            // The query fills gridDetail; a null sender is enough for this handler.
            Ui.Call(form, "btnQuery_Click", null, EventArgs.Empty);
            return form;
        }

        private static DataTable Detail(FormRetailOrder form)
        {
            return ((Dorvitec.Report.Component.GridControlEx)Ui.Field(form, "gridDetail")).DataSource;
        }

        [Fact]
        public void AReplenishmentRequestWithTwoGoodsLinesIsSaved()
        {
            GlobalDorvitec session = TestStore.Fresh();
            using (FormRetailOrder form = Queried(session))
            {
                DataTable detail = Detail(form);
                // The query yields three detail rows, and the two edits below each pick one of
                // them by goods and colour.
                Assert.Equal(3, detail.Rows.Count);
                // 第 2 个尺码是 M，第 3 个是 L。
                detail.Select("GoodsNo='G1001' and ColorSizeNo='01'")[0]["OrderSizeQty2"] = 3;
                // OrderSizeQty2 is the second size column, so this asks for 2 of G1002 in size M.
                detail.Select("GoodsNo='G1002' and ColorSizeNo='01'")[0]["OrderSizeQty2"] = 2;
                // Every prompt during the order is answered Yes, and all shown texts are joined so
                // the failure output shows what was said.
                string messages = string.Join("\n", Dialogs.Answer(DialogResult.Yes, () => Ui.Call(form, "btnOrder_Click", null, EventArgs.Empty)));
                Assert.True(messages.Contains("IsSubmitted"), "[" + messages + "]");
            }
            // Read after the form is disposed, so only what reached the store counts.
            DataTable orders = Store.Query("select * from BuOrder");
            Assert.Equal(1, orders.Rows.Count);
            // The order is stored under the shop's own warehouse S001, not the depot W01 picked in
            // the form.
            Assert.Equal("S001", orders.Rows[0]["WarehouseID"]);
            // The store returns integers as 64-bit values, hence 1L and not 1.
            Assert.Equal(1L, orders.Rows[0]["Confirmed"]);
            // Sorted by GoodsID so G1001 is row 0 whatever order the lines were written in.
            DataTable lines = Store.Query("select GoodsID, ColorSizeNo, SizeNo, Quantity from BuOrderDetail order by GoodsID");
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal("G1001", lines.Rows[0]["GoodsID"]);
            Assert.Equal(3L, lines.Rows[0]["Quantity"]);
            Assert.Equal("G1002", lines.Rows[1]["GoodsID"]);
            Assert.Equal(2L, lines.Rows[1]["Quantity"]);
        }

        [Fact]
        public void AnEmptyReplenishmentRequestIsRefused()
        {
            GlobalDorvitec session = TestStore.Fresh();
            using (FormRetailOrder form = Queried(session))
            {
                // No quantity was entered, so clicking order must produce NotDataOrder; the dialog
                // is dismissed with OK.
                Assert.Contains("NotDataOrder", string.Join("\n", Dialogs.Answer(DialogResult.OK, () => Ui.Call(form, "btnOrder_Click", null, EventArgs.Empty))));
            }
            // count(*) comes back as a long; zero proves nothing was written.
            Assert.Equal(0L, Store.Scalar("select count(*) from BuOrder"));
        }
    }
}
