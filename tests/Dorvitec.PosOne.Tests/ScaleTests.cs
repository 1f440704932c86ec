/*
 * Tests the split of a sale between salespeople in the checkout window. Share opens the split
 * window from btnScale, writes one share per grid row in order, presses save while answering OK,
 * and returns the messages shown. A split of 0.6 and 0.4 must pass without messages and be saved
 * with the sale as one ShopCheckScale row per salesperson. A split of 0.5 and 0.3 must be refused
 * with one message and leave dtCheckScale null.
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
    public class ScaleTests
    {
        /// <summary>
        /// 收银窗口的“分成”按钮打开分成窗口：各营业员（门店的在职售货员，按编号）依次填 shares，按“提交”。返回其间的提示。
        /// </summary>
        internal static List<string> Share(PosCheck posCheck, params decimal[] shares)
        {
            // Stays null if the window never opened, but Assert.True(opened) fails before that can
            // matter.
            List<string> said = null;
            bool opened = Dialogs.OnOpen<PosCheckScale>(() => Ui.Find<Button>(posCheck, "btnScale").PerformClick(), scale =>
            {
                GridView grid = (GridView)Ui.Field(scale, "gridViewRegent1");
                for (int i = 0; i < shares.Length; i++)
                {
                    // Share i goes to grid row i, so shares must be listed in the salespeople's
                    // row order.
                    grid.SetRowCellValue(i, "PayAmount", shares[i]);
                }
                said = Dialogs.AnswerMessages(DialogResult.OK, () => Ui.Find<Button>(scale, "buttonRegentSave").PerformClick());
            });
            Assert.True(opened);
            return said;
        }

        [Fact]
        public void SharesOfTwoSalespeopleThatAddUpAreSavedWithTheSale()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                // No messages means the split was accepted; the two rows then sit in dtCheckScale.
                Assert.Empty(Share(posCheck, 0.6m, 0.4m));
                Assert.Equal(2, posCheck.dtCheckScale.Rows.Count);

                ((GridView)Ui.Field(posCheck, "gridView1")).SetRowCellValue(0, "Amount", 358m);
                Ui.Call(posCheck, "cmdOK_Click", null, EventArgs.Empty);
                CheckoutSteps.ClosePosSale();
                // SaveSale returns the check ID, which keys the saved split rows.
                string checkID = main.SaveSale(posCheck);

                // RowNo keeps the salespeople in the order they were split.
                DataTable saved = Store.Query("select SalesManID, UserID, UserName, PayAmount from ShopCheckScale where CheckID=@p0 order by RowNo", checkID);
                Assert.Equal(2, saved.Rows.Count);
                Assert.Equal("SM01", saved.Rows[0]["SalesManID"]);
                Assert.Equal("SM01", saved.Rows[0]["UserID"]);
                Assert.Equal("王芳", saved.Rows[0]["UserName"]);
                // PayAmount holds the fraction 0.6, not a money amount; Convert.ToDecimal makes
                // the check independent of the column's stored type.
                Assert.Equal(0.6m, Convert.ToDecimal(saved.Rows[0]["PayAmount"]));
                Assert.Equal("SM02", saved.Rows[1]["SalesManID"]);
                Assert.Equal("SM02", saved.Rows[1]["UserID"]);
                Assert.Equal(0.4m, Convert.ToDecimal(saved.Rows[1]["PayAmount"]));
            }
        }

        [Fact]
        public void SharesThatDoNotAddUpToOneAreRefused()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = CheckoutSteps.OpenCheckout(main))
            {
                // 0.5 + 0.3 = 0.8, not 1, so save must be refused.
                List<string> said = Share(posCheck, 0.5m, 0.3m);
                Assert.Single(said);
                Assert.Contains("必须为1", said[0]);
                // A refused split leaves the checkout with no split table at all.
                Assert.Null(posCheck.dtCheckScale);
            }
        }

    }
}
