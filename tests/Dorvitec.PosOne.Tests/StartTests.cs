/*
 * Checks the main sales window just after start and its goods entry. The title must show shop,
 * cashier and date from the store. Typing a goods code or a barcode and pressing Enter adds a sale
 * line and updates the total, while an unknown code adds nothing and is named in labelMessage. The
 * licence wrapper must give no instance, and the picture button must open a picture window for the
 * selected line.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsShopCashierAndDateFromTheStore()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                Assert.Contains("S001 中心店", main.Text);
                Assert.Contains("0001 张敏", main.Text);
                Assert.Contains("2026-12-13", main.Text);
            }
        }

        [Fact]
        public void GoodsCodeAndBarcodeAddLinesAndTheTotalFollows()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                // A goods code adds G1002 as the first line.
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
                // A barcode also resolves to a goods, size and colour: here G1001, white, size L.
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "6901001020001");
                DataTable lines = main.SaleInfo.SaleDetail;
                Assert.Equal(2, lines.Rows.Count);
                Assert.Equal("牛仔裤", lines.Rows[0]["Goodsname"]);
                Assert.Equal("黑色", lines.Rows[0]["ColorName"]);
                Assert.Equal("G1001", lines.Rows[1]["Goods"]);
                Assert.Equal("白色", lines.Rows[1]["ColorName"]);
                Assert.Equal("L", lines.Rows[1]["SizeName"]);
                // The total label shows the sum of both lines with two decimals.
                Assert.Equal("358.00", Ui.Find<Label>(main, "labelTotal").Text);
            }
        }

        [Fact]
        public void UnknownCodeAddsNothingAndSaysSo()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "NOSUCH");
                // The unknown code leaves the single G1001 line and its 99.00 total as they were.
                Assert.Equal(1, main.SaleInfo.SaleDetail.Rows.Count);
                Assert.Equal("99.00", Ui.Find<Label>(main, "labelTotal").Text);
                Assert.Contains("NOSUCH", Ui.Find<Label>(main, "labelMessage").Text);
            }
        }

        [Fact]
        public void LicenceServiceCannotBeReachedSoTheWrapperGivesNoInstance()
        {
            // With no licence service reachable, Instance is expected to be null rather than to
            // throw.
            Assert.Null(Torvoza.Pos.CheckDogServerWrap.Instance);
        }
    
        [Fact]
        public void PictureOfTheSelectedLineOpensFromTheStore()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                // Shown so the grid has real rows and CurrentCell can be set on it.
                main.Show();
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                DataGridView lines = Ui.Find<DataGridView>(main, "gridSale");
                // Selecting a cell of row 0 makes it the line whose picture is opened.
                lines.CurrentCell = lines.Rows[0].Cells[1];
                Ui.Find<Button>(main, "buttonPicture").PerformClick();
                // Single fails if no picture window or more than one is open.
                FormGoodsPicture picture = Application.OpenForms.OfType<FormGoodsPicture>().Single();
                Assert.NotNull(((PictureBox)Ui.Field(picture, "pictureBox1")).Image);
                // The picture form is not in a using block, so it is closed here.
                picture.Close();
            }
        }
    }
}
