// 替身：会员模块的会员查询对话框。按卡号或姓名在替身库 Vip 表中查找；选择模式下确定带回所选会员的卡号与加密卡号。
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using StandIn;

namespace Dorvitec.Vip
{
    public partial class PosVipInquire : Form
    {
        private readonly Dorvitec.Generic.GlobalDorvitec globalDorvitec;
        private TextBox textFind;
        private Button buttonFind;
        private DataGridView gridVip;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// 所选会员的卡号。
        /// </summary>
        public string VipNo { get; private set; }

        /// <summary>
        /// 所选会员的加密卡号。
        /// </summary>
        public string EncryptVip { get; private set; }

        /// <param name="isSelect">选择模式：可确定带回所选会员</param>
        public PosVipInquire(string languageID, bool isSelect, bool isReturn, Dorvitec.Generic.GlobalDorvitec globalDorvitec)
        {
            this.globalDorvitec = globalDorvitec;
            this.VipNo = "";
            this.EncryptVip = "";
            this.textFind = new TextBox();
            this.buttonFind = new Button();
            this.gridVip = new DataGridView();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.textFind.Name = "textFind";
            this.textFind.Location = new Point(12, 12);
            this.textFind.Size = new Size(200, 21);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Text = "查询";
            this.buttonFind.Location = new Point(220, 10);
            this.buttonFind.Click += new EventHandler(this.buttonFind_Click);
            this.gridVip.Name = "gridVip";
            this.gridVip.Location = new Point(12, 42);
            this.gridVip.Size = new Size(560, 250);
            this.gridVip.ReadOnly = true;
            this.gridVip.AllowUserToAddRows = false;
            this.gridVip.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "确定";
            this.buttonOK.Location = new Point(410, 300);
            this.buttonOK.Visible = isSelect;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "关闭";
            this.buttonCancel.Location = new Point(495, 300);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.textFind);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.gridVip);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonFind;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(584, 336);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "会员查询";
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            string find = "%" + this.textFind.Text.Trim() + "%";
            this.gridVip.DataSource = Store.Query("select VipID, EncryptVIP, VipName, VipGrade, Discount, Points, Balance, BeginDate, EndDate, ShopID from Vip"
                + " where VipID like @p0 or VipName like @p0 order by VipID", find);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.gridVip.CurrentRow == null)
            {
                return;
            }
            DataRowView row = (DataRowView)this.gridVip.CurrentRow.DataBoundItem;
            this.VipNo = Convert.ToString(row["VipID"]);
            this.EncryptVip = Convert.ToString(row["EncryptVIP"]);
            this.DialogResult = DialogResult.OK;
        }
    }
}
