/*
 * Tests parking and recalling sales in the main sale window. Every test starts from FreshMain,
 * which gives a new test store and no parked sales. RingUp types goods codes, while Park and
 * Recall drive the park and recall paths; PaymentTests reuses Park and Recall. A parked sale is
 * written to XML files named after its park number, and recall reads those files back and deletes
 * them.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class ParkTests
    {
        /// <summary>
        /// 新的替身库与空的挂单目录（程序目录旁的 hangs，见 App.config）。
        /// </summary>
        private static PosFormMain FreshMain()
        {
            PosFormMain main = new PosFormMain(TestStore.Fresh());
            // Creates the folder if it is missing and deletes the park-list file, so parked sales
            // from earlier tests are gone.
            Directory.CreateDirectory(HangFolder);
            HangsListXML.deleteXmlFile();
            return main;
        }

        private static string HangFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hangs"); }
        }

        private static void RingUp(PosFormMain main, params string[] codes)
        {
            foreach (string code in codes)
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", code);
            }
        }

        /// <summary>
        /// 如主窗口“挂单”按钮；返回挂单号（主窗口的提示里）。
        /// </summary>
        internal static string Park(PosFormMain main)
        {
            Ui.Call(main, "buttonPark_Click", null, EventArgs.Empty);
            string message = Ui.Find<Label>(main, "labelMessage").Text;
            Assert.StartsWith("已挂单: ", message);
            // The park number is the rest of the message after the fixed prefix.
            return message.Substring("已挂单: ".Length);
        }

        /// <summary>
        /// 如主窗口“取单”按钮：挂单清单中选“取单”（确认提示），选单号，确定；主窗口处理结果。
        /// </summary>
        internal static PosHangsList Recall(PosFormMain main, string hangNo)
        {
            PosHangsList hangsList = (PosHangsList)Ui.Call(main, "CreateHangsList");
            // Selecting the recall tab raises a confirmation, which the callback answers with Yes.
            Modal.Answer(() => Ui.Find<RadioButton>(hangsList, "Frm/othorTabPage").Checked = true, form => form.DialogResult = DialogResult.Yes);
            Ui.Find<Control>(hangsList, "cmbHangNo").Text = hangNo;
            Modal.Answer(() => Ui.Call(hangsList, "btnOK_Click", null, EventArgs.Empty));
            // The list form is never shown modally, so its NumbID and DialogResult are passed to
            // the main window's HangsListClosed directly.
            Ui.Call(main, "HangsListClosed", hangsList.NumbID, hangsList.DialogResult);
            return hangsList;
        }

        private static void AttachVip(PosFormMain main, string card)
        {
            // CreatePosVip opens the VIP dialog for the card number left in the goods-code box.
            Ui.Find<TextBox>(main, "textGoodsCode").Text = card;
            PosVIP posVip = (PosVIP)Ui.Call(main, "CreatePosVip");
            posVip.Show();
            Ui.Call(posVip, "btnOK_Click", null, EventArgs.Empty);
            Ui.Call(main, "AttachVip", posVip);
        }

        [Fact]
        public void ParkThenRecallGivesBackTheSameLinesAndVip()
        {
            using (PosFormMain main = FreshMain())
            {
                RingUp(main, "G1002", "6901001020001");
                AttachVip(main, "V0001");
                string hangNo = Park(main);
                // Parking empties the current sale and its VIP and writes two files for the park
                // number.
                Assert.Equal(0, main.SaleInfo.SaleDetail.Rows.Count);
                Assert.Equal("", main.Vip);
                Assert.True(File.Exists(Path.Combine(HangFolder, hangNo + ".XML")));
                Assert.True(File.Exists(Path.Combine(HangFolder, hangNo + "COF002.XML")));
                // 挂单的表头（单号、默认备注）与商品一起存下，挂单清单找得到它
                DataRow header = Assert.Single(HangsListXML.SelectSeve().Select("OrderID='" + hangNo + "'"));
                Assert.Equal("挂单", header["Remarks"]);

                // A new sale is in progress at the moment of recall.
                RingUp(main, "G1003");
                PosHangsList hangsList = Recall(main, hangNo);
                Assert.Equal(DialogResult.Yes, hangsList.DialogResult);

                DataTable lines = main.SaleInfo.SaleDetail;
                // Only the two parked lines come back; the G1003 line rung up after parking is not
                // among them. The barcode's line is G1001 at 99, so 358.00 − 99 = 259 for G1002.
                Assert.Equal(2, lines.Rows.Count);
                Assert.Equal("G1002", lines.Rows[0]["Goods"]);
                Assert.Equal("牛仔裤", lines.Rows[0]["Goodsname"]);
                Assert.Equal("黑色", lines.Rows[0]["ColorName"]);
                Assert.Equal("G1001", lines.Rows[1]["Goods"]);
                Assert.Equal("白色", lines.Rows[1]["ColorName"]);
                Assert.Equal("L", lines.Rows[1]["SizeName"]);
                Assert.Equal(99m, lines.Rows[1]["Price"]);
                Assert.Equal("358.00", Ui.Find<Label>(main, "labelTotal").Text);
                Assert.Equal("V0001", main.Vip);
                Assert.Contains("王芳", Ui.Find<Label>(main, "labelVip").Text);
                // Recall deletes both files of the park number.
                Assert.False(File.Exists(Path.Combine(HangFolder, hangNo + ".XML")));
                Assert.False(File.Exists(Path.Combine(HangFolder, hangNo + "COF002.XML")));
            }
        }

        [Fact]
        public void TheSaleInProgressIsParkedBeforeARecallAndCanBeRecalledInTurn()
        {
            using (PosFormMain main = FreshMain())
            {
                RingUp(main, "G1001");
                string first = Park(main);
                // This sale is still open when the first one is recalled.
                RingUp(main, "G1003", "G1003");
                Recall(main, first);
                // Only the recalled G1001 line is on the sale.
                Assert.Equal(1, main.SaleInfo.SaleDetail.Rows.Count);

                // The recall parked the G1003 sale under a new number, and that number is the only
                // park left.
                string[] parked = (string[])HangsListXML.GetHangNoList().ToArray(typeof(string));
                string second = Assert.Single(parked);
                Recall(main, second);
                Assert.Equal(2, main.SaleInfo.SaleDetail.Rows.Count);
                // 377.00 is the total of the two G1003 lines.
                Assert.Equal("377.00", Ui.Find<Label>(main, "labelTotal").Text);
                // Recalling the second park in turn parks the G1001 sale, so the list holds one
                // number again.
                Assert.Single(HangsListXML.GetHangNoList());
            }
        }

        [Fact]
        public void TheListRefusesANumberAlreadyParked()
        {
            using (PosFormMain main = FreshMain())
            {
                RingUp(main, "G1001");
                string hangNo = Park(main);
                RingUp(main, "G1002");
                // The recall tab is not selected, so OK tries to park the current sale under the
                // typed number, which is already taken.
                PosHangsList hangsList = (PosHangsList)Ui.Call(main, "CreateHangsList");
                Ui.Find<Control>(hangsList, "cmbHangNo").Text = hangNo;
                var shown = Modal.Answer(() => Ui.Call(hangsList, "btnOK_Click", null, EventArgs.Empty));
                Assert.Contains(shown, s => s.Contains("挂单号不能重复"));
                // The list stays unanswered and the sale keeps its single G1002 line.
                Assert.NotEqual(DialogResult.OK, hangsList.DialogResult);
                Assert.Equal(1, main.SaleInfo.SaleDetail.Rows.Count);
            }
        }
    }
}
