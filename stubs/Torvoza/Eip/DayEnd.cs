// 替身：Eip 中日结用到的部分：调价执行窗（FormExecuteAdjustPrice，列出应执行的调价，按“执行”逐行执行）、
// 客户（门店）选择框 CustomerTreeButtonEdit（按按钮从替身库的门店中选一个，Value 为所选门店编号）、选项缓存（表 Options）。
using System;
using System.Data;
using System.Windows.Forms;
using StandIn;

namespace Torvoza.Eip
{
    public class FormExecuteAdjustPrice : Form
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly Button buttonExecute = new Button();

        public FormExecuteAdjustPrice(Regent.Generic.GlobalRegent globalRegent, bool mustExecute)
        {
            this.Text = "调价执行";
            this.Size = new System.Drawing.Size(640, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.buttonExecute.Name = "buttonExecute";
            this.buttonExecute.Text = "执行";
            this.buttonExecute.Dock = DockStyle.Bottom;
            this.buttonExecute.Click += new EventHandler(this.buttonExecute_Click);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.buttonExecute);
            this.ControlBox = !mustExecute;
        }

        /// <summary>
        /// 要执行的调价行（BillNo、GoodsID、NewPrice …）。
        /// </summary>
        public DataTable DtSource
        {
            get { return this.grid.DataSource as DataTable; }
            set { this.grid.DataSource = value; }
        }

        private void buttonExecute_Click(object sender, EventArgs e)
        {
            foreach (DataRow row in this.DtSource.Rows)
            {
                Torvoza.Fgs.Agent.PriceAdjust.Execute(Convert.ToString(row["BillNo"]), Convert.ToString(row["GoodsID"]), Convert.ToDecimal(row["NewPrice"]));
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    public class CustomerTreeButtonEdit : DevExpress.XtraEditors.ButtonEdit
    {
        public bool IsByCustomerGroup { get; set; }
        public bool IsMultiSelect { get; set; } = true;
        /// <summary>
        /// 所选的门店（编号、名称）。
        /// </summary>
        public DataTable SelectData { get; set; }

        /// <summary>
        /// 所选门店的编号（多选时以逗号连接）；即 EditValue。
        /// </summary>
        public object Value
        {
            get { return this.EditValue ?? ""; }
            set { this.EditValue = value; }
        }

        public CustomerTreeButtonEdit()
        {
            this.ButtonClick += (s, e) => this.ShowPopup();
        }

        /// <summary>
        /// 列出替身库的门店供选择；所选的编号设为 Value。
        /// </summary>
        public void ShowPopup()
        {
            DataTable shops = Store.Query("select ShopID, ShopName from Shop order by ShopID");
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (DataRow r in shops.Rows)
            {
                DataRow row = r;
                menu.Items.Add(row["ShopID"] + " " + row["ShopName"], null, (s, e) => this.Choose(row));
            }
            if (this.IsHandleCreated) menu.Show(this, new System.Drawing.Point(0, this.Height));
        }

        private void Choose(DataRow row)
        {
            DataTable chosen = row.Table.Clone();
            chosen.ImportRow(row);
            this.SelectData = chosen;
            this.Value = Convert.ToString(row["ShopID"]);
        }
    }

    public static partial class CacheManager
    {
        /// <summary>
        /// 选项值（表 Options）；没有设置时为空串。
        /// </summary>
        public static string GetOption(string optionId)
        {
            return new Regent.Generic.WebServiceRegentGeneric().GetOptions(optionId);
        }
    }
}
