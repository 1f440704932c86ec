using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Generic;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 收银主窗口：会话信息、正在录入的销售（商品编号框、销售明细、合计），以及打开各功能的按钮。
    /// </summary>
    public class PosFormMain : Regent.Windows.FormConsoleBase
    {
        private GlobalDorvitec globalDorvitec;
        private SaleInfo saleInfo;
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();

        private Label labelShop;
        private Label labelCashier;
        private Label labelDate;
        private Label labelGoodsCode;
        private TextBox textGoodsCode;
        private Label labelMessage;
        private DataGridView gridSale;
        private Label labelTotalCaption;
        private Label labelTotal;
        private FlowLayoutPanel panelButtons;

        public PosFormMain(GlobalDorvitec globalDorvitec)
        {
            this.globalDorvitec = globalDorvitec;
            this.InitializeComponent();
            this.NewSale();
            this.InitialFrameText();
        }

        /// <summary>
        /// 会话对象，各功能窗口由它取门店、收银员与权限。
        /// </summary>
        public GlobalDorvitec GlobalDorvitec
        {
            get { return this.globalDorvitec; }
        }

        /// <summary>
        /// 正在录入的销售。
        /// </summary>
        public SaleInfo SaleInfo
        {
            get { return this.saleInfo; }
        }

        /// <summary>
        /// 标题与状态栏：门店、收银员、营业日期、语言。
        /// </summary>
        public void InitialFrameText()
        {
            this.Text = string.Format("POS - {0} {1} - {2} {3} - {4} - {5}", this.globalDorvitec.ShopID, this.globalDorvitec.ShopName,
                this.globalDorvitec.UserID, this.globalDorvitec.UserName, this.globalDorvitec.ShopDate, this.globalDorvitec.LanguageID);
            this.labelShop.Text = this.globalDorvitec.ShopID + " " + this.globalDorvitec.ShopName;
            this.labelCashier.Text = this.globalDorvitec.UserID + " " + this.globalDorvitec.UserName;
            this.labelDate.Text = this.globalDorvitec.ShopDate;
        }

        /// <summary>
        /// 开始一笔新销售：空的销售明细。
        /// </summary>
        public void NewSale()
        {
            DataTable saleDetail = new DataTable("SaleDetail");
            saleDetail.Columns.Add("ID", typeof(int));
            saleDetail.Columns.Add("Goods", typeof(string));
            saleDetail.Columns.Add("Goodsname", typeof(string));
            saleDetail.Columns.Add("ColorID", typeof(string));
            saleDetail.Columns.Add("ColorName", typeof(string));
            saleDetail.Columns.Add("SizeID", typeof(string));
            saleDetail.Columns.Add("SizeName", typeof(string));
            saleDetail.Columns.Add("Barcode", typeof(string));
            saleDetail.Columns.Add("Count", typeof(decimal));
            saleDetail.Columns.Add("Price", typeof(decimal));
            saleDetail.Columns.Add("RetailPrice", typeof(decimal));
            saleDetail.Columns.Add("Amount", typeof(decimal));
            this.saleInfo = new SaleInfo();
            this.saleInfo.SaleDetail = saleDetail;
            this.gridSale.DataSource = saleDetail;
            this.labelMessage.Text = "";
            this.ShowTotal();
        }

        /// <summary>
        /// 销售合计。
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal total = 0m;
                foreach (DataRow row in this.saleInfo.SaleDetail.Rows)
                {
                    total += Convert.ToDecimal(row["Amount"]);
                }
                return total;
            }
        }

        private void ShowTotal()
        {
            this.labelTotal.Text = this.Total.ToString("0.00");
        }

        /// <summary>
        /// 按商品编号或条码加一行（数量 1）；库中没有的编号不加，并提示收银员。
        /// </summary>
        public bool AddGoods(string code)
        {
            code = code.Trim();
            DataTable goods = this.wsDorvitecGeneric.GetGoodsByBarcode(code);
            if (code.Length == 0 || goods.Rows.Count == 0)
            {
                this.labelMessage.Text = "商品不存在: " + code;
                return false;
            }
            DataRow found = goods.Rows[0];
            DataTable saleDetail = this.saleInfo.SaleDetail;
            DataRow row = saleDetail.NewRow();
            row["ID"] = saleDetail.Rows.Count + 1;
            row["Goods"] = found["GoodsID"];
            row["Goodsname"] = found["GoodsName"];
            row["ColorID"] = found["ColorID"];
            row["ColorName"] = found["ColorName"];
            row["SizeID"] = found["SizeID"];
            row["SizeName"] = found["SizeName"];
            row["Barcode"] = found["Barcode"];
            row["Count"] = 1m;
            row["Price"] = Convert.ToDecimal(found["UnitPrice"]);
            row["RetailPrice"] = Convert.ToDecimal(found["UnitPrice"]);
            row["Amount"] = Convert.ToDecimal(found["UnitPrice"]);
            saleDetail.Rows.Add(row);
            this.labelMessage.Text = "";
            this.ShowTotal();
            return true;
        }

        private void textGoodsCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.AddGoods(this.textGoodsCode.Text))
                {
                    this.textGoodsCode.Text = "";
                }
                else
                {
                    this.textGoodsCode.SelectAll();
                }
                e.Handled = true;
            }
        }

        private void buttonLock_Click(object sender, EventArgs e)
        {
            new FormLock(this.globalDorvitec.LanguageID, this.globalDorvitec.UserID).ShowDialog(this);
        }

        private void buttonModifyPwd_Click(object sender, EventArgs e)
        {
            new FormModifyPwd(this.globalDorvitec.LanguageID, this.globalDorvitec.UserID).ShowDialog(this);
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            new FormAbout().ShowDialog(this);
        }

        /// <summary>
        /// 选中销售行的商品图片：取自库，存为图片窗口读取的 XML 文件后显示。
        /// </summary>
        private void buttonPicture_Click(object sender, EventArgs e)
        {
            if (this.gridSale.CurrentRow == null)
            {
                return;
            }
            string goodsID = Convert.ToString(((DataRowView)this.gridSale.CurrentRow.DataBoundItem)["Goods"]);
            DataTable picture = this.wsDorvitecGeneric.GetGoodsPicture(goodsID);
            if (picture.Rows.Count == 0)
            {
                this.labelMessage.Text = "商品没有图片: " + goodsID;
                return;
            }
            DataSet ds = new DataSet("GoodsPicture");
            ds.Tables.Add(picture);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GoodsPicture_" + goodsID + ".xml");
            ds.WriteXml(file);
            new FormGoodsPicture().ShowPicture(file);
        }

        private void buttonEmulant_Click(object sender, EventArgs e)
        {
            new Dorvitec.PosTwo.FormEmulant(this).Show(this);
        }

        private void buttonMarketActivity_Click(object sender, EventArgs e)
        {
            new Dorvitec.PosTwo.FormMarketActivity(this).Show(this);
        }

        private void buttonMarketPlaceExplain_Click(object sender, EventArgs e)
        {
            new Dorvitec.PosTwo.FormMarketPlaceExplain(this).Show(this);
        }

        private void buttonScBackstoreApply_Click(object sender, EventArgs e)
        {
            new Dorvitec.PosTwo.FormScBackstoreApply(this).Show(this);
        }

        /// <summary>
        /// 功能按钮：放在主窗口底部的按钮区。
        /// </summary>
        private Button AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Size = new Size(100, 30);
            button.Click += click;
            this.panelButtons.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.labelShop = new Label();
            this.labelCashier = new Label();
            this.labelDate = new Label();
            this.labelGoodsCode = new Label();
            this.textGoodsCode = new TextBox();
            this.labelMessage = new Label();
            this.gridSale = new DataGridView();
            this.labelTotalCaption = new Label();
            this.labelTotal = new Label();
            this.panelButtons = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)this.gridSale).BeginInit();
            this.SuspendLayout();
            this.labelShop.Location = new Point(12, 9);
            this.labelShop.Name = "labelShop";
            this.labelShop.Size = new Size(220, 20);
            this.labelCashier.Location = new Point(240, 9);
            this.labelCashier.Name = "labelCashier";
            this.labelCashier.Size = new Size(180, 20);
            this.labelDate.Location = new Point(430, 9);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new Size(120, 20);
            this.labelGoodsCode.Location = new Point(12, 40);
            this.labelGoodsCode.Name = "labelGoodsCode";
            this.labelGoodsCode.Size = new Size(90, 20);
            this.labelGoodsCode.Text = "商品/条码";
            this.textGoodsCode.Location = new Point(104, 37);
            this.textGoodsCode.Name = "textGoodsCode";
            this.textGoodsCode.Size = new Size(200, 21);
            this.textGoodsCode.KeyDown += new KeyEventHandler(this.textGoodsCode_KeyDown);
            this.labelMessage.ForeColor = Color.Red;
            this.labelMessage.Location = new Point(312, 40);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(300, 20);
            this.gridSale.AllowUserToAddRows = false;
            this.gridSale.ReadOnly = true;
            this.gridSale.Location = new Point(12, 68);
            this.gridSale.Name = "gridSale";
            this.gridSale.Size = new Size(760, 300);
            this.gridSale.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.labelTotalCaption.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelTotalCaption.Location = new Point(560, 376);
            this.labelTotalCaption.Name = "labelTotalCaption";
            this.labelTotalCaption.Size = new Size(60, 24);
            this.labelTotalCaption.Text = "合计";
            this.labelTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelTotal.Font = new Font(this.Font.FontFamily, 14f, FontStyle.Bold);
            this.labelTotal.Location = new Point(620, 372);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new Size(150, 28);
            this.labelTotal.TextAlign = ContentAlignment.MiddleRight;
            this.panelButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelButtons.Location = new Point(12, 408);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(760, 70);
            // 各功能按钮（每个功能一行）
            this.AddButton("buttonPicture", "商品图片", new EventHandler(this.buttonPicture_Click));
            this.AddButton("buttonLock", "锁屏", new EventHandler(this.buttonLock_Click));
            this.AddButton("buttonModifyPwd", "修改密码", new EventHandler(this.buttonModifyPwd_Click));
            this.AddButton("buttonAbout", "关于", new EventHandler(this.buttonAbout_Click));
            this.AddButton("buttonEmulant", "模特管理", new EventHandler(this.buttonEmulant_Click));
            this.AddButton("buttonMarketActivity", "营销活动", new EventHandler(this.buttonMarketActivity_Click));
            this.AddButton("buttonMarketPlaceExplain", "商品电商说明", new EventHandler(this.buttonMarketPlaceExplain_Click));
            this.AddButton("buttonScBackstoreApply", "后场盘点", new EventHandler(this.buttonScBackstoreApply_Click));
            this.ClientSize = new Size(784, 490);
            this.Controls.Add(this.labelShop);
            this.Controls.Add(this.labelCashier);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelGoodsCode);
            this.Controls.Add(this.textGoodsCode);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.gridSale);
            this.Controls.Add(this.labelTotalCaption);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.panelButtons);
            this.Name = "PosFormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)this.gridSale).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
