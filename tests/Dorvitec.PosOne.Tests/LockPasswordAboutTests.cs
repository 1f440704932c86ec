/*
 * xUnit tests drive the lock, password-change and about forms directly. Each test shows a form on
 * a fresh test store. Where a handler raises message boxes, the test calls it inside
 * Dialogs.Answer, which closes the boxes and counts them. Results are checked through form
 * visibility, the stored user row and the system log.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class LockPasswordAboutTests
    {
        [Fact]
        public void LockRefusesAWrongPasswordAndClosesOnTheCashiersOwn()
        {
            var session = TestStore.Fresh();
            using (FormLock form = new FormLock(session.LanguageID, session.UserID))
            {
                form.Show();
                TextEdit password = Ui.Find<TextEdit>(form, "PasswordTextBox");
                password.Text = "999";
                // A wrong password gives exactly one message and the form stays shown; the stored
                // password 123 then hides it.
                List<string> said = Dialogs.Answer(DialogResult.OK, () => Ui.Call(form, "PasswordTextBox_KeyDown", password, new KeyEventArgs(Keys.Enter)));
                Assert.Single(said);
                Assert.True(form.Visible);
                password.Text = "123";
                Ui.Find<SimpleButton>(form, "OKSimpleButton").PerformClick();
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void PasswordChangeIsSavedWhenTheOldPasswordIsRight()
        {
            var session = TestStore.Fresh();
            using (FormModifyPwd form = new FormModifyPwd(session.LanguageID, session.UserID))
            {
                form.Show();
                Ui.Find<TextEdit>(form, "teOldPassword").Text = "000";
                Ui.Find<TextEdit>(form, "teNewPassword1").Text = "abc789";
                Ui.Find<TextEdit>(form, "teNewPassword2").Text = "abc789";
                // A wrong old password, 000, gives one message, and the stored password remains
                // 123.
                Assert.Single(Dialogs.Answer(DialogResult.OK, () => Ui.Call(form, "btnOK_Click", null, null)));
                Assert.Equal("123", Store.Scalar("select Password from Users where UserID='0001'"));

                Ui.Find<TextEdit>(form, "teOldPassword").Text = "123";
                Ui.Find<TextEdit>(form, "teNewPassword2").Text = "abc788";
                // The old password is right but the two new entries differ (abc789 vs abc788): one
                // message, and nothing is saved.
                Assert.Single(Dialogs.Answer(DialogResult.OK, () => Ui.Call(form, "btnOK_Click", null, null)));
                Assert.Equal("123", Store.Scalar("select Password from Users where UserID='0001'"));

                // Both new boxes left blank and Yes to giving up: nothing is verified or saved.
                Ui.Find<TextEdit>(form, "teNewPassword1").Text = "";
                Ui.Find<TextEdit>(form, "teNewPassword2").Text = "";
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => Ui.Call(form, "btnOK_Click", null, null)));
                Assert.Equal("123", Store.Scalar("select Password from Users where UserID='0001'"));
                Ui.Find<TextEdit>(form, "teNewPassword1").Text = "abc789";

                // The right old password saves; the code then ends the message loop and starts the program again.
                Ui.Find<TextEdit>(form, "teNewPassword2").Text = "abc789";
                // Any Win32Exception from the handler is swallowed; the test checks only what was
                // stored.
                try { Ui.Call(form, "btnOK_Click", null, null); }
                catch (System.ComponentModel.Win32Exception) { }
                // ExitThread 投出的退出消息由一个空的模态循环接住，免得它结束之后别的测试的对话框。
                using (Form sink = new Form()) Dialogs.Answer(DialogResult.OK, () => sink.ShowDialog());
                Assert.Equal("abc789", Store.Scalar("select Password from Users where UserID='0001'"));
                // The change is also logged in SysLog against the same user.
                Assert.Equal("修改密码", Store.Scalar("select Action from SysLog where UserID='0001'"));
            }
        }

        [Fact]
        public void AboutShowsTheProgramVersion()
        {
            TestStore.Fresh();
            using (FormAbout form = new FormAbout())
            {
                form.Show();
                // The version label is read from the private field ver after the form is shown.
                Label version = (Label)Ui.Field(form, "ver");
                Assert.Equal("1.0.0", version.Text);
            }
        }
    }
}
