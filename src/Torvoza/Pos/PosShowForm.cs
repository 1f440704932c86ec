/*
 * Customer-facing payment display: ShowPayment writes the amounts due and received into the label
 * and binds the payment table to the grid, RefreshDataSoruce only rebinds the grid, and
 * ClosePayment blanks both.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Torvoza.Pos
{
    /// <summary>
    /// 顾客看的付款单：应收、实收与各付款方式的金额。收银窗口付款时刷新它。
    /// </summary>
    public class PosShowForm : Form, Dorvitec.PosOne.IPosShowForm
    {
        private Label labelAmount;
        private DataGridView gridPayment;

        public PosShowForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The grid is added before the label, so the Top-docked label takes its strip first and
        /// the filled grid gets the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAmount = new Label();
            this.gridPayment = new DataGridView();
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Dock = DockStyle.Top;
            this.labelAmount.Height = 40;
            this.labelAmount.Font = new Font(this.Font.FontFamily, 16F);
            this.gridPayment.Name = "gridPayment";
            this.gridPayment.Dock = DockStyle.Fill;
            this.gridPayment.ReadOnly = true;
            this.gridPayment.AllowUserToAddRows = false;
            this.Controls.Add(this.gridPayment);
            this.Controls.Add(this.labelAmount);
            this.Name = "PosShowForm";
            this.Text = "付款单";
            this.ClientSize = new Size(480, 320);
        }

        /// <summary>
        /// 挂单小票的细项更新后重新显示。
        /// </summary>
        public void RefreshDataSoruce(DataTable dt)
        {
            this.gridPayment.DataSource = dt;
        }

        /// <summary>
        /// 显示应收、实收与付款单。
        /// </summary>
        public void ShowPayment(string YingShou, string ShiShou, DataTable dtPayment)
        {
            this.labelAmount.Text = "应收 " + YingShou + "    实收 " + ShiShou;
            this.gridPayment.DataSource = dtPayment;
        }

        public void ClosePayment()
        {
            this.labelAmount.Text = "";
            this.gridPayment.DataSource = null;
        }
    }
}
