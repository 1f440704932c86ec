/*
 * xUnit tests for the store-side bill forms opened from the POS main window and for the
 * colour/size quantity dialog. Each test builds PosFormMain on a fresh store. Most open a form
 * through a main-window click handler, call the form's private handlers through Ui, and check grid
 * row counts, field texts and stored rows, while a MessageBoxes instance answers and records
 * message boxes. Dialogs that a handler shows modally, such as the colour/size window and the mall
 * info window, are filled by WhenShown. WhenShown must be armed before the blocking call that
 * shows the dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.PosTwo;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 商场：主窗口打开的单据窗体（模特、营销活动、商品电商说明、后场盘点），以及色码录入窗口。
    /// </summary>
    public class MallTests
    {
        /// <summary>
        /// 按主窗口的按钮打开单据窗体（非模态，主窗口为其所有者）。
        /// </summary>
        private static T Open<T>(PosFormMain main, string handler) where T : Form
        {
            // The sender is the main window. Single throws unless the handler left exactly one
            // owned form of type T.
            Ui.Call(main, handler, main, EventArgs.Empty);
            return main.OwnedForms.OfType<T>().Single();
        }

        private static void Click(Form form, string handler)
        {
            Ui.Call(form, handler, null, null);
        }

        [Fact]
        public void EmulantFilterFindsSavesAndRefusesWithoutName()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                FormEmulant form = Open<FormEmulant>(main, "buttonEmulant_Click");
                GridView list = (GridView)Ui.Field(form, "devGridView1");
                // 过滤条件一栏整个在表里，看得见、可以录入
                Assert.True(Ui.Find<Control>(form, "txtNation").Bottom <= Ui.Find<Control>(form, "tableLayout").ClientSize.Height);

                Ui.Call(form, "BtnQuery_Click", null, EventArgs.Empty);
                // The fresh store holds two models, and after the query the detail fields show the
                // first row.
                Assert.Equal(2, list.RowCount);
                Assert.Equal("小雅", Ui.Find<Control>(form, "txtEmulant0Chi").Text);

                // 没有名字：拒绝
                Click(form, "ToolbarManager_Add_Click");
                Ui.Find<Control>(form, "txtEmulant0WZ").Text = "C区";
                // Saving with a position but no name is refused, and no row is added.
                Click(form, "ToolbarManager_Save_Click");
                Assert.Contains("名字不能為空！", boxes.Shown);
                Assert.Equal(2L, Store.Scalar("select count(*) from EMULANT"));

                // 新模特
                Ui.Find<Control>(form, "cmbEmulant0Name").Text = "东门商场";
                Ui.Find<Control>(form, "txtEmulant0Chi").Text = "小美";
                Click(form, "ToolbarManager_Save_Click");
                Assert.Contains("保存成功！", boxes.Shown);
                // The new model gets the next ID after the two stored ones.
                Assert.Equal("EM0003", Ui.Find<Control>(form, "txthash").Text);

                Ui.Call(form, "BtnQuery_Click", null, EventArgs.Empty);
                Assert.Equal(3, list.RowCount);
                DataRow saved = Store.Query("select * from EMULANT where IID='EM0003'").Rows[0];
                Assert.Equal("小美", saved["CHI"]);
                Assert.Equal("C区", saved["WZ"]);
                // The shop column is filled with S001, though the test never typed a shop.
                Assert.Equal("S001", saved["SHOP"]);
            }
        }

        [Fact]
        public void MarketActivityFilterFindsSavesTwoProductsAndRefusesALineWithoutProduct()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                FormMarketActivity form = Open<FormMarketActivity>(main, "buttonMarketActivity_Click");
                GridView list = (GridView)Ui.Field(form, "devGridView1");
                GridView detail = (GridView)Ui.Field(form, "grdvBillDetail");

                Ui.Call(form, "barBtnFilter_Click", null, EventArgs.Empty);
                // The filter finds the one stored activity, and its two product lines load into
                // the detail grid.
                Assert.Equal(1, list.RowCount);
                Assert.Equal("圣诞满减", Ui.Find<Control>(form, "edtActivityName").Text);
                Assert.Equal(2, detail.RowCount);

                // 新活动：两行货品
                Click(form, "Create");
                // Create starts the bill with one empty line; a Down key on the detail grid
                // appends another, giving two.
                DevExpress.XtraGrid.GridControl cells = (DevExpress.XtraGrid.GridControl)Ui.Field(form, "grdcBillDetail");
                DataTable lines = (DataTable)cells.DataSource;
                Assert.Equal(1, lines.Rows.Count);
                Ui.TypeIntoCell(cells, 0, "ProductID", "G1001");
                Ui.Call(form, "devGridView2_KeyDown", detail, new KeyEventArgs(Keys.Down));
                Assert.Equal(2, lines.Rows.Count);
                Ui.TypeIntoCell(cells, 1, "ProductID", "G1003");

                // 只填了状态、没有货品编号的一行：离开这一行时表格拒绝，并在货品列上提示
                Ui.Call(form, "devGridView2_KeyDown", detail, new KeyEventArgs(Keys.Down));
                Ui.TypeIntoCell(cells, 2, "ProductStatus", "1");
                // Trying to move back to row 1 is refused: the current cell stays on row 2, and
                // that row carries the error text.
                cells.CurrentCell = cells.Rows[1].Cells[cells.CurrentCell.ColumnIndex];
                Assert.Equal(2, cells.CurrentCell.RowIndex);
                Assert.Equal("货品编号不能为空", cells.Rows[2].ErrorText);

                Ui.Find<Control>(form, "edtActivityName").Text = "元旦促销";
                Ui.Find<Control>(form, "edtActivityDescription").Text = "两件九折";
                Click(form, "Save");
                Assert.Contains("已经保存成功", boxes.Shown);
                Assert.Equal("MA0002", Ui.Find<Control>(form, "edtActivityID").Text);
                DataTable saved = Store.Query("select ProductID from MarketActivityDetail where ActivityID='MA0002' order by ProductID");
                // Only the two lines with products are stored for the new activity; the
                // status-only line is not among them.
                Assert.Equal(new object[] { "G1001", "G1003" }, saved.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());

                Ui.Call(form, "barBtnFilter_Click", null, EventArgs.Empty);
                Assert.Equal(2, list.RowCount);
                // After the re-query, the focus goes to the new activity so the checks below read
                // its header and lines.
                BusinessCommonFocus(list, "ActivityID", "MA0002");
                Assert.Equal("元旦促销", Ui.Find<Control>(form, "edtActivityName").Text);
                Assert.Equal(2, detail.RowCount);

                // 修改：删去一行已保存的货品再保存
                Click(form, "Edit");
                detail.FocusedRowHandle = 0;
                Ui.Call(form, "devGridView2_KeyDown", detail, new KeyEventArgs(Keys.Delete));
                // Shown is cleared so that the next Contains proves the second save was answered,
                // not the first.
                boxes.Shown.Clear();
                Click(form, "Save");
                Assert.Contains("已经保存成功", boxes.Shown);
                // group_concat over the remaining lines yields only G1003, so deleting row 0
                // removed G1001.
                Assert.Equal("G1003", Store.Scalar("select group_concat(ProductID) from MarketActivityDetail where ActivityID='MA0002'"));
            }
        }

        [Fact]
        public void MarketPlaceExplainFilterFindsByStallAndSavesANewExplanation()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                FormMarketPlaceExplain form = Open<FormMarketPlaceExplain>(main, "buttonMarketPlaceExplain_Click");
                GridView list = (GridView)Ui.Field(form, "devGridView1");

                Ui.Call(form, "FilterControl_BtnFilterClick", null, EventArgs.Empty);
                // One explanation is stored to begin with.
                Assert.Equal(1, list.RowCount);
                Assert.Equal("洗涤说明", Ui.Find<Control>(form, "textBox_Explain_name").Text);

                Click(form, "AddData");
                Ui.Find<Control>(form, "textBox_company_id").Text = "C02";
                Ui.Find<Control>(form, "textBox_company_name").Text = "华东公司";
                Ui.Find<Control>(form, "textBox_Explain_name").Text = "尺码说明";
                Ui.Find<Control>(form, "memoEdit_Explain_content").Text = "偏小一码";
                Ui.Find<Control>(form, "comboBoxEditRegent1").Text = "JD";
                Ui.Find<Control>(form, "comboBoxEditRegent2").Text = "Y";
                Click(form, "SaveData");
                Assert.Contains("保存成功！", boxes.Shown);
                Assert.Equal("EX0002", Ui.Find<Control>(form, "textBox_Explain_id").Text);

                // 按摊位（电商平台）查：只有新的一条
                Ui.Find<Control>(form, "TalMarketID").Text = "JD";
                Ui.Call(form, "FilterControl_BtnFilterClick", null, EventArgs.Empty);
                Assert.Equal(1, list.RowCount);
                Assert.Equal("EX0002", list.GetDataRow(0)["Explain_id"]);
                Assert.Equal("偏小一码", Ui.Find<Control>(form, "memoEdit_Explain_content").Text);
            }
        }

        [Fact]
        public void BackstoreCountFilterFindsSavesTwoGoodsWithColourSizeQuantitiesAndRefusesAnEmptyBill()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                FormScBackstoreApply form = Open<FormScBackstoreApply>(main, "buttonScBackstoreApply_Click");
                GridView list = (GridView)Ui.Field(form, "devGridView1");
                GridView goods = (GridView)Ui.Field(form, "devGridView2");

                Ui.Call(form, "btnReportQuery_Click", null, EventArgs.Empty);
                Assert.Equal(1, list.RowCount);
                Assert.Equal(1, goods.RowCount);
                // The stored bill has one goods line with quantity 3.
                Assert.Equal(3m, Convert.ToDecimal(goods.GetDataRow(0)["Make_Qty"]));

                // 空单：拒绝
                Click(form, "toolBarManager_New_ItemClick");
                // A new bill with no goods lines is refused, and the bill count stays at 1.
                Click(form, "toolBarManager_Save_ItemClick");
                Assert.Contains("单据明细不能为空！", boxes.Shown);
                Assert.Equal(1L, Store.Scalar("select count(*) from ScBackstoreApply"));

                // 两行货品，各自在色码窗口里录入数量
                EnterGoods(goods, "G1001");
                // Two colour rows: 2 in size 1 of the first row and 1 in size 2 of the second, so
                // Make_Qty becomes 3.
                SizeQuantities(form, goods, new[] { 2, 0 }, new[] { 0, 1 });
                Assert.Equal(3m, Convert.ToDecimal(goods.GetFocusedDataRow()["Make_Qty"]));
                // Down leads to a second goods line, as the two stored goods rows checked below
                // confirm.
                Ui.Call(form, "devGridView2_KeyDown", goods, new KeyEventArgs(Keys.Down));
                EnterGoods(goods, "G1003");
                SizeQuantities(form, goods, new[] { 4 });
                Assert.Equal(4m, Convert.ToDecimal(goods.GetFocusedDataRow()["Make_Qty"]));
                // One colour row with 4 in its first size; the item price for G1003 is filled in
                // without being typed.
                Assert.Equal(188.50m, Convert.ToDecimal(goods.GetFocusedDataRow()["ItemPrice"]));

                ((Control)Ui.Field(form, "txtRemark")).Text = "年末盘点";
                Click(form, "toolBarManager_Save_ItemClick");
                Assert.Contains("Token0007", boxes.Shown);
                // The new bill number follows the one stored bill.
                Assert.Equal("SBA-S001-0002", Ui.Find<Control>(form, "txtBillNumber").Text);
                // The sizes sum to 2 + 1 + 4 = 7 across both goods lines.
                Assert.Equal(7L, Store.Scalar("select sum(Qty) from ScBackstoreApplySize where BillID='SBA-S001-0002'"));
                Assert.Equal(2L, Store.Scalar("select count(*) from ScBackstoreApplyGoods where BillID='SBA-S001-0002'"));

                Ui.Call(form, "btnReportQuery_Click", null, EventArgs.Empty);
                Assert.Equal(2, list.RowCount);
                BusinessCommonFocus(list, "BillID", "SBA-S001-0002");
                Assert.Equal(2, goods.RowCount);
                Assert.Equal("年末盘点", ((Control)Ui.Field(form, "txtRemark")).Text);
                DataRow bill = Store.Query("select ShopID, date(OperateDate) as OperateDate, UserID from ScBackstoreApply where BillID='SBA-S001-0002'").Rows[0];
                Assert.Equal("S001", bill["ShopID"]);
                // date() drops the time of day, so the stored operate date must equal today's.
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), bill["OperateDate"]);
            }
        }

        [Fact]
        public void MallVipSaleAsksForTheMallInfoAndSavesItWithTheSale()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
                Ui.Find<TextBox>(main, "textGoodsCode").Text = "V0001";
                // The code box holds V0001 when the VIP window is built.
                PosVIP posVip = (PosVIP)Ui.Call(main, "CreatePosVip");
                posVip.Show();
                ((CheckBox)Ui.Field(posVip, "chkIsMarketVip")).Checked = true;
                Ui.Call(posVip, "btnOK_Click", null, EventArgs.Empty);
                Ui.Call(main, "AttachVip", posVip);

                using (PosCheck posCheck = main.NewCheck())
                {
                    posCheck.Show();
                    ((GridView)Ui.Field(posCheck, "gridView1")).SetRowCellValue(0, "Amount", 100m);
                    // Paying 100 and pressing OK leaves the check's DialogResult at OK.
                    Ui.Call(posCheck, "cmdOK_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, posCheck.DialogResult);
                    CheckoutSteps.ClosePosSale();

                    // 保存前问商场信息
                    WhenShown<PosMarket>(market =>
                    {
                        ((Control)Ui.Field(market, "textBoxFIELD1")).Text = " MK-20261213-07 ";
                        ((Control)Ui.Field(market, "textBoxFIELD2")).Text = "3F-12";
                        ((Control)Ui.Field(market, "textBoxFIELD3")).Text = "商场收银台";
                        Ui.Call(market, "OkButton_Click", null, EventArgs.Empty);
                    });
                    // WhenShown is armed before SaveSale because the mall window opens during
                    // SaveSale, and the test must fill it inside that window's modal loop.
                    string checkID = main.SaveSale(posCheck);

                    DataRow saved = Store.Query("select Field1, Field2, Field3 from ShopCheckMarket where CheckID=@p0", checkID).Rows[0];
                    // The first value was typed with surrounding spaces and is stored trimmed.
                    Assert.Equal("MK-20261213-07", saved["Field1"]);
                    Assert.Equal("3F-12", saved["Field2"]);
                    Assert.Equal("商场收银台", saved["Field3"]);
                }
            }
        }

        [Fact]
        public void WithoutTheModuleRightABillCanBeListedButNotChanged()
        {
            Dorvitec.Generic.GlobalDorvitec session = TestStore.Fresh();
            session.UserID = "0002";
            using (PosFormMain main = new PosFormMain(session))
            {
                FormEmulant form = Open<FormEmulant>(main, "buttonEmulant_Click");
                Torvoza.Controls.ToolbarManager toolbar = (Torvoza.Controls.ToolbarManager)Ui.Field(form, "_toolbarManager");
                // User 0002 gets no Add or Edit on the toolbar, yet the query still lists both
                // models.
                Assert.False(toolbar.GetBarItem(Torvoza.Controls.ToolbarItems.Add).Enabled);
                Assert.False(toolbar.GetBarItem(Torvoza.Controls.ToolbarItems.Edit).Enabled);
                Ui.Call(form, "BtnQuery_Click", null, EventArgs.Empty);
                Assert.Equal(2, ((GridView)Ui.Field(form, "devGridView1")).RowCount);
            }
            // With a fresh session's own user, Add is enabled, so the disabled items above follow
            // from the switch to user 0002.
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                FormEmulant form = Open<FormEmulant>(main, "buttonEmulant_Click");
                Torvoza.Controls.ToolbarManager toolbar = (Torvoza.Controls.ToolbarManager)Ui.Field(form, "_toolbarManager");
                Assert.True(toolbar.GetBarItem(Torvoza.Controls.ToolbarItems.Add).Enabled);
            }
        }

        /// <summary>
        /// 在明细表格的货号格里输入货号（如同键入后离开该格）。
        /// </summary>
        private static void EnterGoods(GridView goods, string goodsID)
        {
            // A row is added only when the grid is empty or no row is focused. Otherwise the item
            // goes into the last row, for example the line that Down just appended.
            if (goods.RowCount == 0 || goods.FocusedRowHandle < 0)
            {
                goods.AddNewRow();
            }
            Ui.TypeIntoCell(goods.GridControl, goods.RowCount - 1, "Item_No", goodsID);
        }

        /// <summary>
        /// 双击数量格打开色码窗口；按颜色行依次填各尺码的数量（0 不填），确认关闭。
        /// </summary>
        private static void SizeQuantities(Form form, GridView goods, params int[][] quantities)
        {
            // The double-click is sent with Make_Qty as the focused column, so it lands on the
            // quantity cell.
            goods.FocusedColumn = goods.Columns["Make_Qty"];
            WhenShown<FormGoodsColor>(dialog =>
            {
                GridView sizes = (GridView)Ui.Field(dialog, "_goodsColorSizeGridView");
                // There is one int array per colour row, and the dialog must show exactly that
                // many rows.
                Assert.Equal(quantities.Length, sizes.RowCount);
                for (int row = 0; row < quantities.Length; row++)
                {
                    for (int size = 0; size < quantities[row].Length; size++)
                    {
                        if (quantities[row][size] == 0)
                        {
                            continue;
                        }
                        sizes.FocusedRowHandle = row;
                        // Size index 0 maps to column SizeValue#1.
                        sizes.FocusedColumn = sizes.Columns["SizeValue#" + (size + 1)];
                        DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(quantities[row][size]);
                        // Each value goes through the dialog's own editor validation and is
                        // written only if it passes, using e.Value as the handler left it.
                        Ui.Call(dialog, "DetailControl_ValidatingEditor", sizes, e);
                        Assert.True(e.Valid, e.ErrorText);
                        sizes.SetFocusedValue(e.Value);
                    }
                }
                Ui.Call(dialog, "btnOK_Click", null, null);
            });
            // The double-click blocks while the colour window is open; the armed timer fills and
            // confirms it inside that loop.
            Ui.Call(form, "devGridView2_DoubleClick", goods, EventArgs.Empty);
        }

        /// <summary>
        /// 模态窗口显示后（在它的消息循环里）对它做 act。
        /// </summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // The timer is not in a using block. It stops and disposes itself on the first hit,
            // before act runs, so act runs once even if act pumps messages.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    T found = open as T;
                    if (found != null && found.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        act(found);
                        return;
                    }
                }
            };
            // Returns at once; the caller then makes the call that opens the dialog.
            timer.Start();
        }

        private static void BusinessCommonFocus(GridView list, string column, string value)
        {
            // Used after a re-query so the checks that follow read the bill with the given column
            // value.
            Torvoza.Eip.BusinessCommon.SetGirdViewFocusRow(list, column, value);
        }
    }
}
