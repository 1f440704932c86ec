/*
 * Lets the cashier edit the salesperson split table in a modal dialog, and keeps the edited table
 * on the form only when the dialog is confirmed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 收银窗口的营业员分成：“分成”按钮打开 PosCheckScale，确定后的表在保存销售时交给 ShopSales.Business2（dtCheckScale）。
    /// </summary>
    public partial class PosCheck
    {
        /// <summary>
        /// 营业员分成（SalesManID、UserID、UserName、PayAmount）；没有分成时为 null。
        /// </summary>
        public DataTable dtCheckScale = null;

        private void btnScale_Click(object sender, EventArgs e)
        {
            using (PosCheckScale scale = new PosCheckScale(this.global))
            {
                scale.DataSource = this.dtCheckScale;
                // Any result other than OK, such as closing the dialog, leaves dtCheckScale as it
                // was, even when it is null.
                if (scale.ShowDialog(this) == DialogResult.OK)
                {
                    this.dtCheckScale = scale.DataSource;
                }
            }
        }
    }
}
