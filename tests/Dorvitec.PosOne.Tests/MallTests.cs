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

                Ui.Call(form, "BtnQuery_Click", null, EventArgs.Empty);
                Assert.Equal(2, list.RowCount);
                Assert.Equal("小雅", Ui.Find<Control>(form, "txtEmulant0Chi").Text);

                // 没有名字：拒绝
                Click(form, "ToolbarManager_Add_Click");
                Ui.Find<Control>(form, "txtEmulant0WZ").Text = "C区";
                Click(form, "ToolbarManager_Save_Click");
                Assert.Contains("名字不能為空！", boxes.Shown);
                Assert.Equal(2L, Store.Scalar("select count(*) from EMULANT"));

                // 新模特
                Ui.Find<Control>(form, "cmbEmulant0Name").Text = "东门商场";
                Ui.Find<Control>(form, "txtEmulant0Chi").Text = "小美";
                Click(form, "ToolbarManager_Save_Click");
                Assert.Contains("保存成功！", boxes.Shown);
                Assert.Equal("EM0003", Ui.Find<Control>(form, "txthash").Text);

                Ui.Call(form, "BtnQuery_Click", null, EventArgs.Empty);
                Assert.Equal(3, list.RowCount);
                DataRow saved = Store.Query("select * from EMULANT where IID='EM0003'").Rows[0];
                Assert.Equal("小美", saved["CHI"]);
                Assert.Equal("C区", saved["WZ"]);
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
                Assert.Equal(1, list.RowCount);
                Assert.Equal("圣诞满减", Ui.Find<Control>(form, "edtActivityName").Text);
                Assert.Equal(2, detail.RowCount);

                // 新活动：两行货品
                Click(form, "Create");
                DataTable lines = (DataTable)((DevExpress.XtraGrid.GridControl)Ui.Field(form, "grdcBillDetail")).DataSource;
                Assert.Equal(1, lines.Rows.Count);
                lines.Rows[0]["ProductID"] = "G1001";
                Ui.Call(form, "devGridView2_KeyDown", detail, new KeyEventArgs(Keys.Down));
                Assert.Equal(2, lines.Rows.Count);
                lines.Rows[1]["ProductID"] = "G1003";

                // 没有货品编号的一行：表格拒绝，并在货品列上提示
                detail.FocusedRowHandle = 1;
                Ui.Call(form, "devGridView2_KeyDown", detail, new KeyEventArgs(Keys.Down));
                detail.FocusedRowHandle = 2;
                DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs check = new DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs(2, lines.Rows[2]);
                Ui.Call(form, "devGridView2_ValidateRow", detail, check);
                Assert.False(check.Valid);
                Assert.Equal("货品编号不能为空", ((DataGridView)Ui.Field(form, "grdcBillDetail")).Rows[2].ErrorText);

                Ui.Find<Control>(form, "edtActivityName").Text = "元旦促销";
                Ui.Find<Control>(form, "edtActivityDescription").Text = "两件九折";
                Click(form, "Save");
                Assert.Contains("已经保存成功", boxes.Shown);
                Assert.Equal("MA0002", Ui.Find<Control>(form, "edtActivityID").Text);
                DataTable saved = Store.Query("select ProductID from MarketActivityDetail where ActivityID='MA0002' order by ProductID");
                Assert.Equal(new object[] { "G1001", "G1003" }, saved.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());

                Ui.Call(form, "barBtnFilter_Click", null, EventArgs.Empty);
                Assert.Equal(2, list.RowCount);
                BusinessCommonFocus(list, "ActivityID", "MA0002");
                Assert.Equal("元旦促销", Ui.Find<Control>(form, "edtActivityName").Text);
                Assert.Equal(2, detail.RowCount);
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

        private static void BusinessCommonFocus(GridView list, string column, string value)
        {
            Torvoza.Eip.BusinessCommon.SetGirdViewFocusRow(list, column, value);
        }
    }
}
