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
        /// 主窗口录入两件商品（99 + 259），如同按收银按钮打开收银窗口并让它载入。
        /// </summary>
        private static PosCheck OpenCheckout(PosFormMain main)
        {
            Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
            Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
            PosCheck posCheck = main.NewCheck();
            posCheck.Show();
            return posCheck;
        }

        /// <summary>
        /// 在付款表格中该付款方式的金额格按 F4（打开它的付款窗口），窗口由 answer 处理。
        /// </summary>
        private static List<string> PressF4(PosCheck posCheck, string payWayID, Action<Form> answer)
        {
            GridView grid = (GridView)Ui.Field(posCheck, "gridView1");
            grid.FocusedRowHandle = grid.LocateByValue(0, grid.Columns["PayWayID"], payWayID);
            grid.FocusedColumn = grid.Columns["Amount"];
            return Modal.Answer(() => Ui.Call(posCheck, "PaymentKeyUp", grid, new KeyEventArgs(Keys.F4)), answer);
        }

        /// <summary>
        /// 收银确认，关掉收银结果窗口，由主窗口保存。
        /// </summary>
        private static string Confirm(PosFormMain main, PosCheck posCheck)
        {
            Ui.Call(posCheck, "cmdOK_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, posCheck.DialogResult);
            for (int i = 0; i < 100; i++)
            {
                PosSale posSale = null;
                foreach (Form form in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                    if (form is PosSale) posSale = (PosSale)form;
                if (posSale != null)
                {
                    posSale.Invoke(new MethodInvoker(posSale.Close));
                    break;
                }
                Thread.Sleep(50);
            }
            return main.SaveSale(posCheck);
        }

        [Fact]
        public void BankCardLineMakesUpTheTotalAndTheSaleIsSavedWithIt()
        {
            TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(Program.CreateSession()))
            using (PosCheck posCheck = OpenCheckout(main))
            {
                PressF4(posCheck, "02", form => Ui.Call(form, "btnOK_Click", null, EventArgs.Empty));

                GridView grid = (GridView)Ui.Field(posCheck, "gridView1");
                Assert.Equal(358m, Convert.ToDecimal(grid.GetDataRow(grid.LocateByValue(0, grid.Columns["PayWayID"], "02"))["Amount"]));
                string checkID = Confirm(main, posCheck);

                Assert.Equal(358m, Convert.ToDecimal(Store.Scalar("select Amount from ShopCheckPayment where CheckID=@p0 and PayWayID='02'", checkID)));
                Assert.Equal(0L, Store.Scalar("select count(*) from ShopCheckPayment where CheckID=@p0 and PayWayID='01'", checkID));
            }
        }
    }
}
