/*
 * Tests the deposit list window FormDepositList on the seeded deposits in CheckOrder. It covers
 * listing the shop's deposits, cancelling one by saving a reversal, a disabled cancel button for a
 * user without the delete right, and refusing a cancelled deposit when it is picked. Tests that
 * cancel pass true to the constructor; the one that picks through btnOK and SelectID passes false.
 * The Load and LoadGrid handlers are called directly by name, and Shown reads the table bound to
 * the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Generic;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class DepositsTests
    {
        private static DataTable Shown(FormDepositList form)
        {
            // Shown returns the DataTable bound to the private gridControl, so it is only filled
            // after Load or LoadGrid.
            return (DataTable)((Regent.Windows.DataGridViewRegent)Ui.Field(form, "gridControl")).DataSource;
        }

        [Fact]
        public void DepositListShowsTheShopsDepositsAndACancelSavesItsReversal()
        {
            GlobalDorvitec session = TestStore.Fresh();
            using (FormDepositList form = new FormDepositList(session, true))
            {
                Ui.Call(form, "FormDepositList_Load", form, EventArgs.Empty);
                DataTable shown = Shown(form);
                // The newest deposit comes first, and only the two seeded deposits are listed.
                Assert.Equal(new object[] { "DJ2026120002", "DJ2026120001" }, new object[] { shown.Rows[0]["ID"], shown.Rows[1]["ID"] });
                Assert.Equal(2, shown.Rows.Count);
                Assert.Equal("孙立", shown.Rows[0]["Column4"]);

                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Field(form, "gridView");
                // Focusing row 0 makes the cancel act on DJ2026120002; Dialogs answers the
                // confirmation with Yes.
                view.FocusedRowHandle = 0;
                Dialogs.Answer(DialogResult.Yes, () => Ui.Call(form, "btnCancelRecord_Click", null, EventArgs.Empty));

                // Cancelling marks the original as Canceled. It also stores a new CheckOrder whose
                // SourceID points back to it, with CancelRecord 1 and the deposit negated (50
                // becomes -50), and gives that reversal a detail line with quantity -1.
                Assert.Equal(1L, Store.Scalar("select Canceled from CheckOrder where ID='DJ2026120002'"));
                DataTable reversal = Store.Query("select * from CheckOrder where SourceID='DJ2026120002'");
                Assert.Equal(1, reversal.Rows.Count);
                Assert.Equal(1L, reversal.Rows[0]["CancelRecord"]);
                Assert.Equal(-50.0, Convert.ToDouble(reversal.Rows[0]["Deposit"]));
                Assert.Equal(1L, Store.Scalar("select count(*) from CheckOrderDetail where CheckOrderID=@p0 and Quantity=-1", reversal.Rows[0]["ID"]));

                // After reloading, neither the cancelled deposit nor its reversal is listed; only
                // DJ2026120001 remains.
                Ui.Call(form, "LoadGrid", null, EventArgs.Empty);
                shown = Shown(form);
                Assert.Equal(1, shown.Rows.Count);
                Assert.Equal("DJ2026120001", shown.Rows[0]["ID"]);
            }
        }

        [Fact]
        public void ACashierWithoutTheDeleteRightCannotCancelDeposits()
        {
            GlobalDorvitec session = TestStore.Fresh();
            // User 0002 is the seeded cashier without the delete right, and the cancel button is
            // disabled on load.
            session.UserID = "0002";
            using (FormDepositList form = new FormDepositList(session, true))
            {
                Ui.Call(form, "FormDepositList_Load", form, EventArgs.Empty);
                Assert.False(((Control)Ui.Field(form, "btnCancelRecord")).Enabled);
            }
        }

        [Fact]
        public void ACancelledDepositCannotBePicked()
        {
            GlobalDorvitec session = TestStore.Fresh();
            Store.Execute("update CheckOrder set Canceled=1 where ID='DJ2026120001'");
            using (FormDepositList form = new FormDepositList(session, false))
            {
                Ui.Call(form, "FormDepositList_Load", form, EventArgs.Empty);
                ((DevExpress.XtraEditors.CheckEdit)Ui.Field(form, "chkNotCanceled")).Checked = false;
                Ui.Call(form, "LoadGrid", null, EventArgs.Empty);
                DataTable shown = Shown(form);
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Field(form, "gridView");
                // The row handle is taken to be the row's index in the bound table.
                view.FocusedRowHandle = shown.Rows.IndexOf(shown.Select("ID='DJ2026120001'")[0]);
                // btnOK refuses the cancelled deposit: the focus stays on it, SelectID stays empty
                // and the refusal box is shown.
                string messages = string.Join("\n", Dialogs.Answer(DialogResult.OK, () => Ui.Call(form, "btnOK_Click", null, EventArgs.Empty)));
                Assert.Equal("DJ2026120001", view.GetFocusedRowCellValue("ID"));
                Assert.Equal("", form.SelectID);
                Assert.Contains("该订单已经被取消，不能被选择。", messages);
            }
        }
    }
}
