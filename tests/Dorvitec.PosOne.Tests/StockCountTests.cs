using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using StandIn;
using Xunit;

namespace Dorvitec.PosOne.Tests
{
    public class StockCountTests
    {
        /// <summary>
        /// 按主窗口的“盘点”建立盘点窗口，载入，选机构 S001 与停盘日期。
        /// </summary>
        private static FormGoodsAnalyse OpenForShop(PosFormMain main, string customerID, string date)
        {
            FormGoodsAnalyse form = main.NewGoodsAnalyse();
            Ui.Call(form, "FormGoodsAnalyse_Load", form, EventArgs.Empty);
            Control customer = Ui.Find<Control>(form, "lokCustomerID");
            customer.Text = customerID;
            Ui.Call(form, "CopyAndAtoIDform_CurrentCustomerID_Validating", customer, new CancelEventArgs());
            Ui.Find<Control>(form, "lookUp1").Text = date;
            return form;
        }

        /// <summary>
        /// 执行 action，其间弹出的模态窗口（消息框、表格查看窗）记下“标题: 内容”后关闭。
        /// </summary>
        private static List<string> Dismissing(Action action)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal)
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        shown.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        private static decimal StockOf(string shop, string goods, string color, string size)
        {
            return Convert.ToDecimal(Store.Scalar("select ifnull(sum(Qty), 0) from Stock where ShopID=@p0 and GoodsID=@p1 and ColorID=@p2 and SizeID=@p3", shop, goods, color, size));
        }

        [Fact]
        public void CountShowsDifferencesBySizeAndPostingMakesTheCountTheStock()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            using (FormGoodsAnalyse form = OpenForShop(main, "S001", "2026-12-12"))
            {
                List<string> shown = Dismissing(() => Ui.Find<Control>(form, "btnExec").PerformClick() );
                Assert.Contains(shown, m => m.Contains("执行完成!"));
                DataView result = (DataView)((Control)Ui.Field(form, "dataGridViewDorvitec1")).GetType().GetProperty("DataSource").GetValue(Ui.Field(form, "dataGridViewDorvitec1"));
                Assert.Equal(4, result.Count);
                DataRow tee = result.Table.Select("商品编号='G1001' and 颜色='01'")[0];
                Assert.Equal(5m, tee["账面数量"]);
                Assert.Equal(5m, tee["盘点数量"]);
                Assert.Equal(-1m, tee["SizeQty2"]);
                Assert.Equal(1m, tee["SizeQty3"]);
                Assert.Equal(2m, result.Table.Select("商品编号='G1002'")[0]["差异"]);
                Assert.Equal(-2m, result.Table.Select("商品编号='G1003'")[0]["SizeQty1"]);

                shown = Dismissing(() => Ui.Find<Control>(form, "btnExec1").PerformClick());
                Assert.Contains(shown, m => m.Contains("校正成功！"));
                Assert.Equal(4m, StockOf("S001", "G1001", "01", "M"));
                Assert.Equal(1m, StockOf("S001", "G1001", "01", "L"));
                Assert.Equal(6m, StockOf("S001", "G1002", "01", "M"));
                Assert.Equal(0m, StockOf("S001", "G1003", "03", "S"));
                Assert.Equal(6m, StockOf("S002", "G1001", "01", "M"));
            }
        }

        [Fact]
        public void PostingTheSameCountDateAgainIsRefused()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            using (FormGoodsAnalyse form = OpenForShop(main, "S001", "2026-12-12"))
            {
                Dismissing(() => Ui.Find<Control>(form, "btnExec1").PerformClick());
                Store.Execute("update ShopStocktake set Qty=9 where ShopID='S001' and GoodsID='G1002'");
                List<string> shown = Dismissing(() => Ui.Find<Control>(form, "btnExec1").PerformClick());
                Assert.Contains(shown, m => m.Contains("停盘日期不可以小于等于客户盘点机构有库存最大校正时间"));
                Assert.Equal(6m, StockOf("S001", "G1002", "01", "M"));
            }
        }

        [Fact]
        public void CountOnADayThePosHasNotBalancedIsRefused()
        {
            using (PosFormMain main = new PosFormMain(TestStore.Fresh()))
            {
                Store.Execute("insert into ShopStocktake values ('S001', '2026-12-13', 'G1002', '01', 'M', 1)");
                using (FormGoodsAnalyse form = OpenForShop(main, "S001", "2026-12-13"))
                {
                    List<string> shown = Dismissing(() => Ui.Find<Control>(form, "btnExec1").PerformClick());
                    Assert.Contains(shown, m => m.Contains("停盘日期与Pos同步日期不符合"));
                    Assert.Equal(4m, StockOf("S001", "G1002", "01", "M"));
                }
            }
        }
    }
}
