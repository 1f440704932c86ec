/*
 * xUnit tests for the SMS send window: single sends to a chosen VIP or a typed number, and group
 * sends from the tab of listed numbers. Tests show the window on a fresh store and pick VIPs in
 * the modal inquiry window through Dialogs.OnOpen. They press send inside Dialogs.Answer to catch
 * the outcome messages. After the window is disposed, they read SmsMessage to check what was
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Generic;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// 短信窗口，如主窗口的“短信”按钮所开。
        /// </summary>
        private static FormMessageSend Open(GlobalDorvitec session)
        {
            FormMessageSend form = new FormMessageSend(session);
            // Shown without a modal loop, so the test keeps driving it directly.
            form.Show();
            return form;
        }

        /// <summary>
        /// 在会员查询中按卡号找出会员并确定。
        /// </summary>
        private static void ChooseVip(Form inquire, string vipID)
        {
            Ui.Find<TextBox>(inquire, "textFind").Text = vipID;
            Ui.Find<Button>(inquire, "buttonFind").PerformClick();
            // The OK click picks the member that Find brought up by card number.
            Ui.Find<Button>(inquire, "buttonOK").PerformClick();
        }

        [Fact]
        public void AMessageToAChosenVipIsStoredWithTheVipAndTheCashier()
        {
            using (FormMessageSend form = Open(TestStore.Fresh()))
            {
                // OnOpen returns true only if the inquiry window appeared while the button handler
                // ran.
                Assert.True(Dialogs.OnOpen<Regent.Vip.PosVipInquire>(() => Ui.Find<Button>(form, "ButtonRegent_Vip").PerformClick(), inquire => ChooseVip(inquire, "V0001")));
                // Choosing V0001 fills the mobile box with that member's number.
                Assert.Equal("13800000001", Ui.Find<Control>(form, "TextBoxRegent_Mobile").Text);
                Ui.Find<Control>(form, "MemoEditRegent_Detail").Text = "新品到店";
                List<string> said = Dialogs.Answer(DialogResult.OK, () => Ui.Find<Button>(form, "ButtonRegent_Ok").PerformClick());
                Assert.Single(said);
                // One message box is caught, and its captured text includes the sent notice.
                Assert.Contains("短信已发送。", said[0]);
            }
            // Read after disposal: the row holds the VIP's ID and name and cashier 0001.
            DataTable sent = Store.Query("select Mobile, Content, VipID, VipName, UserID, SendType from SmsMessage");
            Assert.Equal(1, sent.Rows.Count);
            Assert.Equal("13800000001", sent.Rows[0]["Mobile"]);
            Assert.Equal("新品到店", sent.Rows[0]["Content"]);
            Assert.Equal("V0001", sent.Rows[0]["VipID"]);
            Assert.Equal("王芳", sent.Rows[0]["VipName"]);
            Assert.Equal("0001", sent.Rows[0]["UserID"]);
        }

        [Fact]
        public void EachListedNumberGetsTheMessageAndANumberIsListedOnce()
        {
            using (FormMessageSend form = Open(TestStore.Fresh()))
            {
                DevExpress.XtraTab.XtraTabControl tabs = Ui.Find<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1");
                tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Ui.Field(form, "xtraTabPage2");
                Control number = Ui.Find<Control>(form, "textBoxRegent2");
                Button add = Ui.Find<Button>(form, "buttonRegent2");
                // The third number repeats the first and is listed once, leaving 2 rows.
                foreach (string mobile in new[] { "13900000009", "13900000010", "13900000009" })
                {
                    number.Text = mobile;
                    add.PerformClick();
                }
                DataTable listed = (DataTable)Ui.Find<DevExpress.XtraGrid.GridControl>(form, "dataGridViewRegent1").DataSource;
                Assert.Equal(2, listed.Rows.Count);

                Ui.Find<Control>(form, "memoEditRegent1").Text = "周末特卖";
                List<string> said = Dialogs.Answer(DialogResult.OK, () => Ui.Find<Button>(form, "buttonRegent3").PerformClick());
                Assert.Single(said);
                Assert.Contains("短信已发送。", said[0]);
            }
            DataTable sent = Store.Query("select Mobile, Content from SmsMessage order by MessageID");
            // There is one stored row per listed number, in the order added.
            Assert.Equal(2, sent.Rows.Count);
            Assert.Equal("13900000009", sent.Rows[0]["Mobile"]);
            Assert.Equal("13900000010", sent.Rows[1]["Mobile"]);
            Assert.Equal("周末特卖", sent.Rows[1]["Content"]);
        }

        [Fact]
        public void EachSendShowsItsOwnOutcome()
        {
            TestStore.Fresh();
            // 存会员加密卡号的设置下，按卡号找不到会员，但短信照样发出：报告发送成功
            Store.Execute("insert into Options (OptionName, OptionValue) values ('Garmentset', '1')");
            using (FormMessageSend form = Open(Program.CreateSession()))
            {
                Assert.True(Dialogs.OnOpen<Regent.Vip.PosVipInquire>(() => Ui.Find<Button>(form, "ButtonRegent_Vip").PerformClick(), inquire => ChooseVip(inquire, "V0001")));
                Ui.Find<Control>(form, "MemoEditRegent_Detail").Text = "新品到店";
                List<string> said = Dialogs.Answer(DialogResult.OK, () => Ui.Find<Button>(form, "ButtonRegent_Ok").PerformClick());
                Assert.Contains("短信已发送。", Assert.Single(said));
                // A successful single send ends with the window's DialogResult set to OK.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // 群发：空号码那一行发不出，只它记下失败，窗口留着
            using (FormMessageSend form = Open(Program.CreateSession()))
            {
                DevExpress.XtraTab.XtraTabControl tabs = Ui.Find<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1");
                tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Ui.Field(form, "xtraTabPage2");
                Control number = Ui.Find<Control>(form, "textBoxRegent2");
                foreach (string mobile in new[] { "13900000009", "" })
                {
                    number.Text = mobile;
                    Ui.Find<Button>(form, "buttonRegent2").PerformClick();
                }
                Ui.Find<Control>(form, "memoEditRegent1").Text = "周末特卖";
                List<string> said = Dialogs.Answer(DialogResult.OK, () => Ui.Find<Button>(form, "buttonRegent3").PerformClick());
                // The group send raises no message box; each outcome is written to the row's
                // Result column instead.
                Assert.Empty(said);
                // With one failed row, the window does not report OK.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                DataTable listed = (DataTable)Ui.Find<DevExpress.XtraGrid.GridControl>(form, "dataGridViewRegent1").DataSource;
                Assert.Equal("Success", listed.Rows[0]["Result"]);
                Assert.Equal("没有手机号码，短信未发送。", listed.Rows[1]["Result"]);
            }
            // Two rows in all: the single send and the one group number that had a mobile.
            Assert.Equal(2L, Store.Scalar("select count(*) from SmsMessage"));
        }

        [Fact]
        public void AnEmptyMessageIsRefusedThenAMessageToATypedNumberGoesWithoutAVip()
        {
            using (FormMessageSend form = Open(TestStore.Fresh()))
            {
                Ui.Find<Control>(form, "TextBoxRegent_Mobile").Text = "13900000009";
                List<string> said = Dialogs.Answer(DialogResult.OK, () => Ui.Find<Button>(form, "ButtonRegent_Ok").PerformClick());
                Assert.Single(said);
                Assert.Contains("请输入短信内容。", said[0]);
                // The refused send stores nothing.
                Assert.Equal(0L, Store.Scalar("select count(*) from SmsMessage"));

                Ui.Find<Control>(form, "MemoEditRegent_Detail").Text = "取货通知";
                said = Dialogs.Answer(DialogResult.OK, () => Ui.Find<Button>(form, "ButtonRegent_Ok").PerformClick());
                Assert.Single(said);
                Assert.Contains("短信已发送。", said[0]);
            }
            DataTable sent = Store.Query("select Mobile, Content, VipID from SmsMessage");
            Assert.Equal(1, sent.Rows.Count);
            Assert.Equal("13900000009", sent.Rows[0]["Mobile"]);
            // With no member chosen, the stored VipID is empty.
            Assert.Equal("", sent.Rows[0]["VipID"]);
        }
    }
}
