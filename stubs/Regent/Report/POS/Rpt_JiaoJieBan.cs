// 替身：框架的 POS 交接班报表（Rpt_JiaoJieBan）：按门店、班次、营业日期（空为不限）列出小票的付款方式合计，取自替身库。
using System;
using System.Data;
using System.Windows.Forms;
using StandIn;

namespace Regent.Report.POS
{
    public class Rpt_JiaoJieBan : Form
    {
        private readonly DataGridView grid = new DataGridView();

        public Rpt_JiaoJieBan(string shopID, string userShift, string shopDate)
        {
            this.Text = "POS交接班报表";
            this.Size = new System.Drawing.Size(640, 400);
            this.grid.Name = "grid";
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.Controls.Add(this.grid);
            this.Data = Store.Query("select c.ShopID, c.CheckDate, c.UserShift, p.PayWayID, p.PayWayName, sum(p.Amount) as Amount, count(distinct c.CheckID) as CheckCount"
                + " from ShopCheck c join ShopCheckPayment p on p.CheckID=c.CheckID"
                + " where (@p0='' or c.ShopID=@p0) and (@p1='' or c.UserShift=@p1) and (@p2='' or c.CheckDate=@p2)"
                + " group by c.ShopID, c.CheckDate, c.UserShift, p.PayWayID, p.PayWayName order by c.ShopID, c.CheckDate, c.UserShift, p.PayWayID",
                shopID ?? "", userShift ?? "", shopDate ?? "");
            this.grid.DataSource = this.Data;
        }

        /// <summary>
        /// 报表的行。
        /// </summary>
        public DataTable Data { get; private set; }
    }
}
