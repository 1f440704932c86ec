// 替身：会员模块中查询菜单打开的对话框：会员查询的返回码与脱机的会员查询、会员资料与积分（FormCustomerVipInfo）、
// 会员按品类的消费（FormVipOneConsumerCategory）。都是在替身库上查询的简单对话框（会员表 Vip，销售为收银保存的 ShopCheck、ShopCheckDetail，品类 GoodsClass.TypeName）。
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using StandIn;

namespace Dorvitec.Vip
{
    public partial class PosVipInquire
    {
        /// <summary>
        /// 打开时的返回码：空表示可以显示。这里的查询在显示后才进行，建立时没有失败的情形。
        /// </summary>
        public string sReturID = "";
    }

    /// <summary>
    /// 脱机时的会员查询：本地库即替身库，查法同联机。
    /// </summary>
    public class PosVipInquireOffline : PosVipInquire
    {
        public PosVipInquireOffline(string languageID, bool isSelect, bool isReturn, Dorvitec.Generic.GlobalDorvitec globalDorvitec)
            : base(languageID, isSelect, isReturn, globalDorvitec)
        {
            this.Text = "会员查询（脱机）";
        }
    }

    /// <summary>
    /// 查询对话框的共同部分：一个输入框、查询按钮与结果表格。
    /// </summary>
    public abstract class VipQueryForm : Form
    {
        protected readonly TextBox textFind = new TextBox();
        protected readonly Button buttonFind = new Button();
        protected readonly DataGridView gridResult = new DataGridView();
        protected readonly Label labelMessage = new Label();

        protected VipQueryForm(string title, string prompt)
        {
            Label label = new Label { Text = prompt, Location = new Point(12, 15), AutoSize = true };
            this.textFind.Name = "textFind";
            this.textFind.Location = new Point(100, 12);
            this.textFind.Size = new Size(200, 21);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Text = "查询";
            this.buttonFind.Location = new Point(310, 10);
            this.buttonFind.Click += new EventHandler(this.buttonFind_Click);
            this.gridResult.Name = "gridResult";
            this.gridResult.Location = new Point(12, 42);
            this.gridResult.Size = new Size(660, 280);
            this.gridResult.ReadOnly = true;
            this.gridResult.AllowUserToAddRows = false;
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Location = new Point(12, 330);
            this.labelMessage.Size = new Size(660, 20);
            Button buttonClose = new Button { Name = "buttonClose", Text = "关闭", Location = new Point(597, 352), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { label, this.textFind, this.buttonFind, this.gridResult, this.labelMessage, buttonClose });
            this.AcceptButton = this.buttonFind;
            this.CancelButton = buttonClose;
            this.ClientSize = new Size(684, 384);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            DataTable table = this.Find(this.textFind.Text.Trim());
            this.gridResult.DataSource = table;
            this.labelMessage.Text = table.Rows.Count == 0 ? "没有找到: " + this.textFind.Text.Trim() : "共 " + table.Rows.Count + " 行";
        }

        protected abstract DataTable Find(string text);
    }

    /// <summary>
    /// 会员资料与积分：按卡号、姓名或手机（含）查找会员。
    /// </summary>
    public class FormCustomerVipInfo : VipQueryForm
    {
        private readonly string userNo;
        private readonly string customerID;

        public FormCustomerVipInfo(string userNo, string customerID)
            : base("会员资料", "卡号/姓名：")
        {
            this.userNo = userNo;
            this.customerID = customerID;
        }

        /// <summary>
        /// 从后台（查询菜单）打开：只查看；为假时选中行双击确定（DialogResult.OK）并以 VipID 带回。
        /// </summary>
        public bool IsOpenBE { get; set; }

        public string VipID { get; private set; } = "";

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.gridResult.CellDoubleClick += (s, a) =>
            {
                if (this.IsOpenBE || a.RowIndex < 0) return;
                this.VipID = Convert.ToString(this.gridResult.Rows[a.RowIndex].Cells["VipID"].Value);
                this.DialogResult = DialogResult.OK;
            };
        }

        protected override DataTable Find(string text)
        {
            return Store.Query("select VipID, VipName, VipGrade, Discount, Points, Balance, BeginDate, EndDate, ShopID from Vip"
                + " where VipID=@p0 or VipName like '%' || @p0 || '%' order by VipID", text);
        }
    }

    /// <summary>
    /// 一个会员按品类的消费：卡号 → 各品类的数量与金额；空卡号没有消费（不是没有会员的销售）。
    /// </summary>
    public class FormVipOneConsumerCategory : VipQueryForm
    {
        private readonly string userNo;
        private readonly string customerID;

        public FormVipOneConsumerCategory(string userNo, string customerID)
            : base("会员品类消费", "会员卡号：")
        {
            this.userNo = userNo;
            this.customerID = customerID;
        }

        protected override DataTable Find(string text)
        {
            return Store.Query("select ifnull(gc.TypeName,'(未分类)') as TypeName, total(d.Count) as Quantity, total(d.Amount) as Amount, count(distinct c.CheckID) as Checks"
                + " from ShopCheck c join ShopCheckDetail d on d.CheckID=c.CheckID left join GoodsClass gc on gc.GoodsID=d.GoodsID"
                + " where c.VipID=@p0 and @p0<>'' group by gc.TypeName order by Amount desc", text);
        }
    }
}
