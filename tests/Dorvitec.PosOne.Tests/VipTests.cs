/*
 * Tests drive the member-card dialog PosVIP through the main sale window PosFormMain, using the
 * helpers Ui (which reaches private members by name) and Modal (which hands each popped-up window
 * to a callback). Each test starts from a fresh store and follows the same order: OpenVip, then
 * optionally CheckAuthorize, then Confirm. Accepted cards are then passed to main through
 * AttachVip. Refused cards are checked through the dialog result and the messages collected in
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class VipTests
    {
        /// <summary>
        /// 如主窗口“会员”按钮：以商品编号框中的卡号打开 PosVIP。
        /// </summary>
        private static PosVIP OpenVip(PosFormMain main, string card)
        {
            // The card number is typed into the goods-code box first, because CreatePosVip is
            // expected to read it from there.
            Ui.Find<TextBox>(main, "textGoodsCode").Text = card;
            PosVIP posVip = (PosVIP)Ui.Call(main, "CreatePosVip");
            // The dialog is shown modelessly, so the test can call its handlers directly instead
            // of blocking in ShowDialog.
            posVip.Show();
            return posVip;
        }

        /// <summary>
        /// 按确认（F2）；弹出的窗口交给 answer。返回对话框交给主窗口的结果（关闭时的 DialogResult）。
        /// </summary>
        private static DialogResult Confirm(PosVIP posVip, List<string> shown, Action<Form> answer = null)
        {
            DialogResult closedWith = DialogResult.None;
            // The OK handler may close and dispose the form, after which its DialogResult is no
            // longer reliable. So the result is captured at the moment the form closes.
            posVip.FormClosed += delegate { closedWith = posVip.DialogResult; };
            // Modal.Answer runs the click and passes each window that pops up to answer. The texts
            // it returns are appended to shown, where the tests look for refusal messages.
            shown.AddRange(Modal.Answer(() => Ui.Call(posVip, "btnOK_Click", null, EventArgs.Empty), answer));
            return posVip.IsDisposed ? closedWith : posVip.DialogResult;
        }

        private static void CheckAuthorize(PosVIP posVip)
        {
            Control check = Ui.Find<Control>(posVip, "mchkVipAuthorize");
            // The control is held only as Control, so Checked is set through reflection. With it
            // on, OK asks for an authorizing user before applying a discount.
            check.GetType().GetProperty("Checked").SetValue(check, true, null);
        }

        [Fact]
        public void VipCardOfTheStoreIsAttachedToTheSaleAndShownInMain()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                PosVIP posVip = OpenVip(main, "V0001");
                // The title is cleared so that the Contains check below can only pass if closing
                // the dialog rebuilt it.
                main.Text = "";
                Assert.Equal(DialogResult.OK, Confirm(posVip, new List<string>()));
                // 关闭时主窗口重建标题
                Assert.Contains("S001 中心店", main.Text);
                // Confirming alone does not change main. Vip and VipDiscount are set only by this
                // separate AttachVip call.
                Ui.Call(main, "AttachVip", posVip);
                Assert.Equal("V0001", main.Vip);
                Assert.Equal(0.85m, main.VipDiscount);
                string shown = Ui.Find<Label>(main, "labelVip").Text;
                Assert.Contains("王芳", shown);
                Assert.Contains("金卡", shown);
                Assert.Contains("0.85", shown);
            }
        }

        [Fact]
        public void CheckoutSavesTheSaleWithTheVipOfMain()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                PosVIP posVip = OpenVip(main, "V0002");
                Assert.Equal(DialogResult.OK, Confirm(posVip, new List<string>()));
                Ui.Call(main, "AttachVip", posVip);
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                using (PosCheck posCheck = main.NewCheck())
                {
                    posCheck.Show();
                    // The payment amount of 100 is written straight into the first grid row so
                    // that cmdOK_Click can accept the checkout.
                    DevExpress.XtraGrid.Views.Grid.GridView grid = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Field(posCheck, "gridView1");
                    grid.SetRowCellValue(0, "Amount", 100m);
                    Ui.Call(posCheck, "cmdOK_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, posCheck.DialogResult);
                    CheckoutSteps.ClosePosSale();
                    // SaveSale returns the new CheckID, which is used to read back the VipID
                    // stored with the sale.
                    string checkID = main.SaveSale(posCheck);
                    Assert.Equal("V0002", StandIn.Store.Scalar("select VipID from ShopCheck where CheckID=@p0", checkID));
                }
                // After the sale is saved, main's Vip is back to empty, so the card does not carry
                // over to the next sale.
                Assert.Equal("", main.Vip);
            }
        }

        [Fact]
        public void UnknownCardIsRefused()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                PosVIP posVip = OpenVip(main, "V7777");
                List<string> shown = new List<string>();
                // An unknown card leaves the dialog without OK and VipObject null, and the
                // collected messages contain the "不存在" text.
                Assert.NotEqual(DialogResult.OK, Confirm(posVip, shown));
                Assert.Null(posVip.VipObject);
                Assert.Contains(shown, s => s.Contains("不存在"));
                posVip.Close();
                Assert.Equal("", main.Vip);
            }
        }

        [Fact]
        public void CardOutOfItsValidityIsRefused()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                PosVIP posVip = OpenVip(main, "V0009");
                List<string> shown = new List<string>();
                Assert.NotEqual(DialogResult.OK, Confirm(posVip, shown));
                // An expired card is refused with a message that names the validity period and the
                // card's end date.
                Assert.Contains(shown, s => s.Contains("有效期") && s.Contains("2025-12-31"));
                posVip.Close();
            }
        }

        [Fact]
        public void AuthorizedDiscountStacksOnTheCardDiscount()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                PosVIP posVip = OpenVip(main, "V0001");
                CheckAuthorize(posVip);
                Action<Form> authorize = form =>
                {
                    // Only the authorization window is answered here. Any other window that pops
                    // up is left to Modal.
                    if (form is QuabeNia.PosConfirmUserDiscount)
                    {
                        Ui.Find<TextBox>(form, "textUserNo").Text = "0002";
                        Ui.Find<TextBox>(form, "textPassword").Text = "456";
                        Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
                    }
                };
                // 授权后关掉折扣窗口、不给折扣：会员卡不确认，也不记授权人
                Assert.NotEqual(DialogResult.OK, Confirm(posVip, new List<string>(), authorize));
                // An authorization that is not followed by a discount records no authorizer.
                Assert.Equal("", posVip.ShouQuanRen);

                // The same dialog is confirmed a second time. Authorization is repeated, and then
                // the discount window is given 0.9.
                DialogResult result = Confirm(posVip, new List<string>(), form =>
                {
                    authorize(form);
                    if (form is PosVipDiscount)
                    {
                        Ui.Find<TextBox>(form, "textDiscount").Text = "0.9";
                        Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
                    }
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("0002", posVip.ShouQuanRen);
                Assert.Equal(0.9m, posVip.DiscountInDiscount);
                Ui.Call(main, "AttachVip", posVip);
                // The discounts multiply: the card's 0.85 × the authorized 0.9 = 0.765.
                Assert.Equal(0.765m, main.VipDiscount);
            }
        }

        [Fact]
        public void CashierWithoutTheRightCannotAuthorizeADiscount()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                PosVIP posVip = OpenVip(main, "V0001");
                CheckAuthorize(posVip);
                List<string> shown = new List<string>();
                DialogResult result = Confirm(posVip, shown, form =>
                {
                    if (form is QuabeNia.PosConfirmUserDiscount)
                    {
                        // User 0001 lacks the authorization right, so OK is refused with a message
                        // containing "授权权限".
                        Ui.Find<TextBox>(form, "textUserNo").Text = "0001";
                        Ui.Find<TextBox>(form, "textPassword").Text = "123";
                        Ui.Call(form, "buttonOK_Click", null, EventArgs.Empty);
                    }
                });
                Assert.NotEqual(DialogResult.OK, result);
                Assert.Contains(shown, s => s.Contains("授权权限"));
                posVip.Close();
            }
        }
    }
}
