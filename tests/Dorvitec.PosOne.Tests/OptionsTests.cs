/*
 * Tests the options screen. It lists the store's machines, and an option changed and saved for one
 * machine appears again when the screen is reopened on the same session. The option is also stored
 * in the Options table.
 */
using System;
using System.Windows.Forms;
using Dorvitec.Generic;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class OptionsTests
    {
        private static FindOption Opened(GlobalDorvitec session)
        {
            // The form is built from the session's shop and user IDs and is never shown.
            FindOption form = new FindOption(session.ShopID, session.UserID, session);
            Ui.Call(form, "FindOption_Load", form, EventArgs.Empty);
            return form;
        }

        [Fact]
        public void OptionsListTheMachinesAndAChangedOptionIsReadBackOnReopening()
        {
            GlobalDorvitec session = TestStore.Fresh();
            using (FindOption form = Opened(session))
            {
                DevExpress.XtraEditors.ComboBoxEdit machines = (DevExpress.XtraEditors.ComboBoxEdit)Ui.Field(form, "cboMachine");
                Assert.Equal(2, machines.Properties.Items.Count);
                Assert.Equal("01", machines.Properties.Items[0].ToString());
                Assert.Equal("02", machines.Properties.Items[1].ToString());
                Assert.False(((DevExpress.XtraEditors.CheckEdit)Ui.Field(form, "chkServerOption1")).Checked);

                // The second machine, 02, is selected first so that the changes belong to it; the
                // reopened form has 02 selected again.
                machines.SelectedIndex = 1;
                ((DevExpress.XtraEditors.CheckEdit)Ui.Field(form, "chkServerOption1")).Checked = true;
                ((Control)Ui.Field(form, "txtServerText1")).Text = "欢迎光临";
                // Saving is wrapped so that its confirmation is answered with OK.
                Dialogs.Answer(DialogResult.OK, () => Ui.Call(form, "btnSaveOptions_Click", null, EventArgs.Empty));
            }
            using (FindOption form = Opened(session))
            {
                Assert.True(((DevExpress.XtraEditors.CheckEdit)Ui.Field(form, "chkServerOption1")).Checked);
                Assert.Equal("02", ((DevExpress.XtraEditors.ComboBoxEdit)Ui.Field(form, "cboMachine")).Text);
                Assert.Equal("欢迎光临", ((Control)Ui.Field(form, "txtServerText1")).Text);
            }
            // The ticked option is persisted as the text True under option name 38192.
            Assert.Equal("True", Store.Scalar("select OptionValue from Options where OptionName='38192'"));
        }
    }
}
