/*
 * Drives the attendance window PosCheckWork through its private handlers and checks sign-on,
 * sign-off and the inquiry window against the CheckWork table. Each test starts from
 * TestStore.Fresh and opens the window with Open. Sign sets the check type and the employee
 * number, then presses the accept handler while Dialogs closes each message box with OK. Sign
 * returns the texts of those boxes, so an empty list means the step passed without a prompt. The
 * first test also follows the window's shortcut button into PosCheckWorkInquire and compares its
 * row with the attendance grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Dorvitec.Generic;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class AttendanceTests
    {
        /// <summary>
        /// 考勤窗口，如主窗口的“考勤”按钮所开；显示后已载入当天记录。
        /// </summary>
        private static PosCheckWork Open(GlobalDorvitec session)
        {
            PosCheckWork form = new PosCheckWork(session);
            form.Show();
            return form;
        }

        /// <summary>
        /// 输入人员编号，选处理类型（0 签到，1 签退），按“授权”。返回其间的提示。
        /// </summary>
        private static List<string> Sign(PosCheckWork form, string employeeID, int checkType)
        {
            Ui.Find<ComboBoxEdit>(form, "cbxCheckType").SelectedIndex = checkType;
            Ui.Find<Control>(form, "tbxCustomerID").Text = employeeID;
            // Ui.Call invokes the private click handler by name, with the accept button as sender.
            // Dialogs.Answer collects the text of every box that the handler raises.
            return Dialogs.Answer(DialogResult.OK, () => Ui.Call(form, "btnAccept_Click", Ui.Find<Control>(form, "btnAccept"), EventArgs.Empty));
        }

        [Fact]
        public void AnEmployeeSignsOnThenOffAndTheInquiryListsBoth()
        {
            GlobalDorvitec session = TestStore.Fresh();
            using (PosCheckWork form = Open(session))
            {
                // A sign-on with type 0 must pass without a prompt and leave exactly one CheckWork
                // row for SM01: OnDutyTime is set and OffDutyTime is still null.
                Assert.Empty(Sign(form, "SM01", 0));
                DataTable record = Store.Query("select OnDutyTime, OffDutyTime, ShopID from CheckWork where EmployeeID='SM01'");
                Assert.Equal(1, record.Rows.Count);
                Assert.NotEqual(DBNull.Value, record.Rows[0]["OnDutyTime"]);
                Assert.Equal(DBNull.Value, record.Rows[0]["OffDutyTime"]);

                // Signing off with type 1 completes the same record instead of adding one, so the
                // grid still holds one row, with both times filled in the DF13EntTTT and DF13Out
                // columns.
                Assert.Empty(Sign(form, "SM01", 1));
                DataTable shown = (DataTable)Ui.Find<GridControl>(form, "dataGridView").DataSource;
                Assert.Equal(1, shown.Rows.Count);
                Assert.Equal("SM01", shown.Rows[0]["DF13NO"]);
                Assert.NotEqual(DBNull.Value, shown.Rows[0]["DF13EntTTT"]);
                Assert.NotEqual(DBNull.Value, shown.Rows[0]["DF13Out"]);

                // 查询由考勤窗口的按钮打开。
                DataTable listed = null;
                bool opened = Dialogs.OnOpen<PosCheckWorkInquire>(
                    () => Ui.Find<Button>(form, "btnShortcut").PerformClick(),
                    inquire =>
                    {
                        Ui.Find<ComboBoxEdit>(inquire, "txtDJLX").SelectedIndex = 1;
                        Ui.Find<Button>(inquire, "btnQuery").PerformClick();
                        listed = (DataTable)Ui.Find<GridControl>(inquire, "dgvQuery").DataSource;
                    });
                // The grid's times must match the inquiry's times, which shows that both windows
                // read the one record written above; the name is the one seeded for SM01.
                Assert.True(opened);
                Assert.Equal(1, listed.Rows.Count);
                Assert.Equal("王芳", listed.Rows[0]["PartnerName"]);
                Assert.Equal(shown.Rows[0]["DF13EntTTT"], listed.Rows[0]["ArrivalworkDatetime"]);
                Assert.Equal(shown.Rows[0]["DF13Out"], listed.Rows[0]["OffWorkDatetime"]);
            }
        }

        [Fact]
        public void SigningOnTwiceIsRefused()
        {
            using (PosCheckWork form = Open(TestStore.Fresh()))
            {
                // While SM01's sign-on is still open, a second sign-on gives exactly one refusal
                // box.
                Sign(form, "SM01", 0);
                List<string> refused = Sign(form, "SM01", 0);
                Assert.Single(refused);
                Assert.Contains("不能再签到", refused[0]);

                // After signing off, a new sign-on gives a different refusal. The count stays at
                // one, so neither refusal wrote a record; count(*) comes back as a long, hence 1L.
                Sign(form, "SM01", 1);
                refused = Sign(form, "SM01", 0);
                Assert.Single(refused);
                Assert.Contains("不能重复签到", refused[0]);
                Assert.Equal(1L, Store.Scalar("select count(*) from CheckWork where EmployeeID='SM01'"));
            }
        }

        [Fact]
        public void ANumberThatIsNoValidSalesmanOfTheShopIsCleared()
        {
            using (PosCheckWork form = Open(TestStore.Fresh()))
            {
                Control number = Ui.Find<Control>(form, "tbxCustomerID");
                number.Text = "SM09";
                // The Validating handler is called directly with a fresh CancelEventArgs. SM09
                // raises exactly one box, and the number box is emptied.
                List<string> said = Dialogs.Answer(DialogResult.OK, () => Ui.Call(form, "tbxCustomerID_Validating", number, new System.ComponentModel.CancelEventArgs()));
                Assert.Single(said);
                Assert.Equal("", number.Text);
            }
        }
    }
}
