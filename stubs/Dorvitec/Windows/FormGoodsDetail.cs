// 替身：框架的商品资料对话框：输入商品编号，列出该商品各颜色、尺码的条码、零售价与本店库存（替身库 Barcode、Goods、ShopStock）。
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using StandIn;

namespace Dorvitec.Windows
{
    public class FormGoodsDetail : Form
    {
        private readonly string userId;
        private readonly Dorvitec.Generic.GlobalDorvitec globalDorvitec;
        private readonly TextBox textGoods = new TextBox();
        private readonly DataGridView gridDetail = new DataGridView();
        private readonly Label labelGoods = new Label();

        public FormGoodsDetail(string userId, Dorvitec.Generic.GlobalDorvitec globalDorvitec)
        {
            this.userId = userId;
            this.globalDorvitec = globalDorvitec;
            Label label = new Label { Text = "商品编号：", Location = new Point(12, 15), AutoSize = true };
            this.textGoods.Name = "textGoods";
            this.textGoods.Location = new Point(90, 12);
            this.textGoods.Size = new Size(160, 21);
            Button buttonFind = new Button { Name = "buttonFind", Text = "查询", Location = new Point(260, 10) };
            buttonFind.Click += new EventHandler(this.buttonFind_Click);
            this.labelGoods.Name = "labelGoods";
            this.labelGoods.Location = new Point(350, 15);
            this.labelGoods.Size = new Size(320, 20);
            this.gridDetail.Name = "gridDetail";
            this.gridDetail.Location = new Point(12, 42);
            this.gridDetail.Size = new Size(660, 300);
            this.gridDetail.ReadOnly = true;
            this.gridDetail.AllowUserToAddRows = false;
            Button buttonClose = new Button { Name = "buttonClose", Text = "关闭", Location = new Point(597, 350), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { label, this.textGoods, buttonFind, this.labelGoods, this.gridDetail, buttonClose });
            this.AcceptButton = buttonFind;
            this.CancelButton = buttonClose;
            this.ClientSize = new Size(684, 384);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "商品资料";
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            string goodsID = this.textGoods.Text.Trim();
            object name = Store.Scalar("select GoodsName from Goods where GoodsID=@p0", goodsID);
            this.labelGoods.Text = name == null ? "商品不存在: " + goodsID : goodsID + " " + name;
            this.gridDetail.DataSource = Store.Query("select b.ColorID, c.ColorName, b.SizeID, b.Barcode, g.UnitPrice as RetailPrice,"
                + " ifnull((select sum(s.Quantity) from ShopStock s where s.ShopID=@p1 and s.GoodsID=b.GoodsID and s.ColorID=b.ColorID and s.SizeID=b.SizeID),0) as Quantity"
                + " from Barcode b join Goods g on g.GoodsID=b.GoodsID left join Color c on c.ColorID=b.ColorID where b.GoodsID=@p0 order by b.ColorID, b.SizeID",
                goodsID, this.globalDorvitec == null ? "" : this.globalDorvitec.ShopID);
        }
    }
}
