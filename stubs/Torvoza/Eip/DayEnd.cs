// 替身：Eip 中日结用到的调价执行窗（FormExecuteAdjustPrice）：列出应执行的调价，按“执行”逐行执行。
using System;
using System.Data;
using System.Windows.Forms;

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
}
