/*
 * Checks several stock query screens against the data of a new store, plus the effect of a sale on
 * shop stock. View, Sum and Cell read a grid through its private field, its column footer total
 * and a cell as text. Each screen test shows the form, enters a goods code, runs the query while
 * recording messages, then checks row count, chosen cells and the column total. An unknown code
 * must empty the grid and show the screen's own message. The counter screen is also exported to an
 * xls file that NPOI reads back and compares cell by cell with the grid. The last test saves a
 * cash sale and expects the shop total for G1001 to fall from 8 to 7.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 库存查询：每个画面按商品编号列出替身库中的库存与合计；不存在的编号什么也不列，并提示。
    /// </summary>
    public class StockTests
    {
        private static GridView View(Form form, string field)
        {
            // Grids are reached through the form's private field, not by control name.
            return (GridView)Ui.Field(form, field);
        }

        private static decimal Sum(GridView view, string column)
        {
            // Reads the column's footer summary, so the column must have a SummaryItem; the value
            // is converted to decimal for comparison.
            return Convert.ToDecimal(view.Columns[column].SummaryItem.SummaryValue);
        }

        private static string Cell(GridView view, int row, string column)
        {
            // Convert.ToString turns numbers into text, so quantities are compared as strings such
            // as "30".
            return Convert.ToString(view.GetRowCellValue(row, column));
        }

        [Fact]
        public void CustomerStockListsTheShopStockOfAGoodsCodeAndItsTotal()
        {
            using (PostCustomerStock form = new PostCustomerStock(TestStore.Fresh()))
            {
                // Shown so Load runs before the query.
                form.Show();
                QuabeNia.InputGoodsNoBarcode input = (QuabeNia.InputGoodsNoBarcode)Ui.Field(form, "inputGoodsNoBarcode");
                input.txtGoodsID.Text = "G1001";
                List<string> messages = Messages.During(() => Ui.Find<Button>(form, "btnSure").PerformClick(), form);
                GridView view = View(form, "gvComputerPageCurrent");
                Assert.Empty(messages);
                Assert.Equal(2, view.RowCount);
                Assert.Equal("中心店", Cell(view, 0, "ShopName"));
                Assert.Equal("02", Cell(view, 1, "ColorId"));
                // The footer sums both colour rows to 8.
                Assert.Equal(8m, Sum(view, "GoodsQty"));

                input.txtGoodsID.Text = "NOSUCH";
                messages = Messages.During(() => Ui.Find<Button>(form, "btnSure").PerformClick(), form);
                // The unknown code clears the grid instead of leaving the previous rows.
                Assert.Equal(0, view.RowCount);
                Assert.Contains("查询无库存", messages);
            }
        }

        [Fact]
        public void ShopCustomStockListsTheCountersOfTheShopAndExportsThemToXls()
        {
            using (PosshopCustom form = new PosshopCustom(TestStore.Fresh()))
            {
                form.Show();
                // 没有批次、颜色权限的收银员：F2、F3 不动被锁住的选项
                Ui.Call(form, "POSStockSelect_KeyDown", form, new KeyEventArgs(Keys.F2));
                Ui.Call(form, "POSStockSelect_KeyDown", form, new KeyEventArgs(Keys.F3));
                // Both keys are ignored for this cashier, so each option keeps its starting state.
                Assert.False(((CheckBox)Ui.Field(form, "chkEdit")).Checked);
                Assert.True(((CheckBox)Ui.Field(form, "checkBoxDorvitecBatch")).Checked);
                QuabeNia.InputGoodsNoBarcode input = (QuabeNia.InputGoodsNoBarcode)Ui.Field(form, "ctlInputGoodsNoBarcode");
                Button ok = Ui.Find<Button>(form, "btnOK");
                input.txtGoodsID.Text = "G1001";
                GridView view = View(form, "grvStock");
                List<string> messages = Messages.Query(ok, view.GridControl);
                Assert.Empty(messages);
                Assert.Equal(2, view.RowCount);
                Assert.Equal("万达专柜", Cell(view, 0, "FLD_CUSTOMER_ABBREV"));
                Assert.Equal("银泰专柜", Cell(view, 1, "FLD_CUSTOMER_ABBREV"));
                // The two counters' quantities add up to 6.
                Assert.Equal(6m, Sum(view, "FLD_STOCK_QTY"));

                // A new GUID name keeps each run from reusing an old export file.
                string file = Path.Combine(Path.GetTempPath(), "stock-" + Guid.NewGuid().ToString("N") + ".xls");
                // The export runs with file as the chosen save path.
                Messages.SaveFileAs(file, () => Ui.Find<Button>(form, "btnExportExtsock").PerformClick());
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    ISheet sheet = new HSSFWorkbook(stream).GetSheet("CustomerStock");
                    // LastRowNum is zero-based and row 0 is the header, so N data rows give
                    // LastRowNum N; two grid rows give 2.
                    Assert.Equal(view.RowCount, sheet.LastRowNum);
                    // Column 8 carries the stock quantity, headed "库存数量".
                    Assert.Equal("库存数量", sheet.GetRow(0).GetCell(8).StringCellValue);
                    for (int i = 0; i < view.RowCount; i++)
                    {
                        // i + 1 skips the header row.
                        IRow row = sheet.GetRow(i + 1);
                        Assert.Equal(Cell(view, i, "FLD_SUPPLIER_ID"), row.GetCell(0).StringCellValue);
                        Assert.Equal(Cell(view, i, "FLD_BILLNO"), row.GetCell(1).StringCellValue);
                        Assert.Equal(Cell(view, i, "FLD_GOODS_ID"), row.GetCell(3).StringCellValue);
                        // NPOI returns numeric cells as double, so the grid value is converted to
                        // double too.
                        Assert.Equal(Convert.ToDouble(view.GetRowCellValue(i, "FLD_STOCK_QTY")), row.GetCell(8).NumericCellValue);
                    }
                }

                input.txtGoodsID.Text = "NOSUCH";
                messages = Messages.Query(ok, view.GridControl);
                Assert.Equal(0, view.RowCount);
                Assert.Contains("没有找到记录，请检查查询条件！", messages);
            }
        }

        [Fact]
        public void WarehouseStockListsTheBatchesOfAWarehouseSummedByColourAndSize()
        {
            // The constructor takes a code, a culture name and the session from a new store.
            using (PosWarehouseStock form = new PosWarehouseStock("0001", "zh-CN", TestStore.Fresh()))
            {
                form.Show();
                Ui.Find<Control>(form, "txtEditCustomer").Text = "W01";
                Ui.Find<Control>(form, "txtEditGoods").Text = "G1001";
                List<string> messages = Messages.During(() => Ui.Find<Button>(form, "toolBtnQuery").PerformClick(), form);
                GridView view = View(form, "gvBarcode");
                Assert.Empty(messages);
                Assert.Equal(2, view.RowCount);
                Assert.Equal("总仓", Cell(view, 0, "WarehouseName"));
                Assert.Equal("30", Cell(view, 0, "Quantity"));
                // Two batches sum to 45; the first holds 30, so the second holds 15.
                Assert.Equal(45m, Sum(view, "Quantity"));

                Ui.Find<Control>(form, "txtEditGoods").Text = "NOSUCH";
                messages = Messages.During(() => Ui.Find<Button>(form, "toolBtnQuery").PerformClick(), form);
                Assert.Equal(0, view.RowCount);
                Assert.Contains("没有查询到数据!", messages);
            }
        }

        [Fact]
        public void CompanyStockListsWarehousesAndCountersTogether()
        {
            using (PosCompanyStock form = new PosCompanyStock("0001", "S001", "zh-CN"))
            {
                form.Show();
                Ui.Find<Control>(form, "textBoxPopEditSellID").Text = "G1001";
                List<string> messages = Messages.During(() => Ui.Find<Button>(form, "btnOk").PerformClick(), form);
                GridView view = View(form, "gvMain");
                Assert.Empty(messages);
                // Warehouses come first with a "[仓]" prefix and counters last with "[客]", seven
                // rows in all adding up to 95.
                Assert.Equal(7, view.RowCount);
                Assert.Equal("[仓]W01", Cell(view, 0, "仓库/客户编号"));
                Assert.Equal("[客]C002", Cell(view, 6, "仓库/客户编号"));
                Assert.Equal(95m, Sum(view, "数量"));

                Ui.Find<Control>(form, "textBoxPopEditSellID").Text = "NOSUCH";
                messages = Messages.During(() => Ui.Find<Button>(form, "btnOk").PerformClick(), form);
                Assert.Contains("仓库中没有该商品", messages);
            }
            // 本店柜台没有、仓库有的货品：列出仓库的库存
            using (PosCompanyStock form = new PosCompanyStock("0001", "S002", "zh-CN"))
            {
                form.Show();
                Ui.Find<Control>(form, "textBoxPopEditSellID").Text = "G1002";
                Assert.Empty(Messages.During(() => Ui.Find<Button>(form, "btnOk").PerformClick(), form));
                GridView view = View(form, "gvMain");
                // For S002 only the two warehouse rows are listed, together 21.
                Assert.Equal(2, view.RowCount);
                Assert.Equal(21m, Sum(view, "数量"));
            }
        }

        [Fact]
        public void CloudWarehouseStockOpensFromMainAndListsTheO2oWarehouse()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                main.Show();
                // The cloud stock window opens without a modal loop, so it is looked up among the
                // open forms.
                Ui.Find<Button>(main, "buttonCloudWarehouseStock").PerformClick();
                PosCloudWarehouseStock form = null;
                foreach (Form open in Application.OpenForms)
                {
                    // If several were open, the last one found is kept.
                    if (open is PosCloudWarehouseStock) form = (PosCloudWarehouseStock)open;
                }
                Assert.NotNull(form);
                // The found form is disposed at the end, like the others.
                using (form)
                {
                    QuabeNia.InputGoodsNoBarcode input = (QuabeNia.InputGoodsNoBarcode)Ui.Field(form, "inputGoodsNoBarcode1");
                    Button query = Ui.Find<Button>(form, "butChaX");
                    input.txtGoodsID.Text = "G1001";
                    GridView view = View(form, "gridView1");
                    List<string> messages = Messages.Query(query, view.GridControl);
                    Assert.Empty(messages);
                    Assert.Equal(2, view.RowCount);
                    Assert.Equal("L", Cell(view, 1, "GoodsSize"));
                    // The two size rows of G1001 sum to 38.
                    Assert.Equal(38m, Sum(view, "Quantity"));

                    input.txtGoodsID.Text = "NOSUCH";
                    messages = Messages.Query(query, view.GridControl);
                    Assert.Equal(0, view.RowCount);
                    Assert.Contains("没有库存", messages);
                }
            }
        }

        [Fact]
        public void ASaleSavedOnTheShopDayIsTakenOffTheShopStock()
        {
            Dorvitec.Generic.GlobalDorvitec session = TestStore.Fresh();
            using (PosFormMain main = new PosFormMain(session))
            {
                // The barcode adds one G1001 line in colour 01.
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "6901001010001");
                DataTable cash = new DataTable("Payment");
                cash.Columns.Add("PayWayID", typeof(string));
                cash.Columns.Add("PayWayName", typeof(string));
                cash.Columns.Add("Amount", typeof(decimal));
                // One cash payment of 99 covers the line.
                cash.Rows.Add("01", "现金", 99m);
                DataTable head = ShopSales.NewCheckHead();
                DataRow check = head.NewRow();
                check["ChangeAmount"] = 0m;
                // The head row is added to its table before it is passed on.
                head.Rows.Add(check);
                // A non-null result means the sale was saved.
                Assert.NotNull(ShopSales.Business2(main.SaleInfo.SaleDetail, cash, check, null, null, null, null, null, null, null, null, 1, null));
            }
            // The same session is reused, so the screen reads the store that holds the sale.
            using (PostCustomerStock form = new PostCustomerStock(session))
            {
                form.Show();
                ((QuabeNia.InputGoodsNoBarcode)Ui.Field(form, "inputGoodsNoBarcode")).txtGoodsID.Text = "G1001";
                Messages.During(() => Ui.Find<Button>(form, "btnSure").PerformClick(), form);
                GridView view = View(form, "gvComputerPageCurrent");
                Assert.Equal("01", Cell(view, 0, "ColorId"));
                Assert.Equal("4", Cell(view, 0, "GoodsQty"));
                // Colour 01 drops to 4 and the total drops from 8 to 7 by the one sold unit.
                Assert.Equal(7m, Sum(view, "GoodsQty"));
            }
        }
    }
}
