/*
 * The main till window holds one sale in memory: a SaleDetail table bound to the grid, the member
 * fields, the total coupon deduction and the coupon data set. AddGoods appends rows and Total sums
 * their Amount column. Checkout passes the sale to PosCheck, and SaveSale then writes it and
 * starts over. The coupon and points-exchange dialogs rewrite Price and Amount on existing rows.
 * Parking and recalling move the whole sale to and from XML files under HangFolder. NewSale resets
 * every piece of per-sale state. The remaining buttons open dialogs that receive only the session
 * object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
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
        /// <summary>
        /// Set once in the constructor. The shop, cashier, machine, shift, business date and
        /// language all come from this object.
        /// </summary>
        private GlobalDorvitec globalDorvitec;
        private SaleInfo saleInfo;
        /// <summary>
        /// A single client that serves the goods lookups in AddGoods and RecallSale and the picture
        /// lookup.
        /// </summary>
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();

        private Label labelShop;
        private Label labelCashier;
        private Label labelDate;
        private Label labelGoodsCode;
        private TextBox textGoodsCode;
        private Label labelMessage;
        /// <summary>
        /// Read-only and with no new-row line, so rows change only through code. NewSale rebinds
        /// the grid to each new table.
        /// </summary>
        private DataGridView gridSale;
        private Label labelTotalCaption;
        private Label labelTotal;
        /// <summary>
        /// Buttons appear in the order AddButton adds them.
        /// </summary>
        private FlowLayoutPanel panelButtons;
        /// <summary>
        /// 这笔销售用的折扣券所抵扣的金额（收银窗口的折扣）。
        /// </summary>
        private decimal ticketDiscount;
        /// <summary>
        /// 这笔销售用的折扣券（折扣券窗口的 DiscountTicketInfo），随销售保存。
        /// </summary>
        private DataSet ticketInfo;
        /// <summary>
        /// 积分兑换窗口的销售行（tblPosSalesDetail）：兑换的行由窗口改价。
        /// </summary>
        private DataTable exchangeDetail;
        /// <summary>
        /// Shows the member line built by ShowVip, or is empty when the sale has no member.
        /// </summary>
        private Label labelVip;
        // 销售明细各列的中文标题（按字段名）
        private static readonly Dictionary<string, string> SaleDetailHeaders = new Dictionary<string, string>
        {
            { "ID", "序号" }, { "Goods", "货号" }, { "Goodsname", "品名" }, { "ColorID", "颜色编号" }, { "ColorName", "颜色" },
            { "SizeID", "尺码编号" }, { "SizeName", "尺码" }, { "Barcode", "条码" }, { "Count", "数量" }, { "Price", "单价" },
            { "RetailPrice", "零售价" }, { "Amount", "金额" }, { "Style", "款号" }, { "Discount", "折扣" }, { "IsSamePrice", "同价" },
            { "IsGiveReturnReasonID", "退货原因编号" }, { "IsGiveReturnReasonName", "退货原因" }, { "RowName", "行名" },
            { "DealType", "处理方式" }, { "AssistantID", "营业员" }, { "ColumnKey", "唯一键" }, { "RowNO", "行号" },
            { "ServiceManID", "服务员" }, { "Relationrowguid", "关联行" }, { "Relationbillcode", "关联单号" },
            { ModelColumnName.SaleDetail.PaymentID, "付款方式" }
        };

        // 本单的会员（PosVIP 确定后放上，新的一单时清空）
        private string vipCode = "";
        /// <summary>
        /// These fields are set together by AttachVip or RecallSale and reset by NewSale. A
        /// vipDiscount of 1 means no discount.
        /// </summary>
        private string vipName = "";
        private string vipGrade = "";
        private decimal vipDiscount = 1m;
        /// <summary>
        /// Handed to the points-exchange dialog as the member's available points.
        /// </summary>
        private decimal vipPoints = 0m;
        /// <summary>
        /// Passed back into PosVIP, so the card dialog opens with the remark from the last member
        /// lookup.
        /// </summary>
        private string vipRemark = "";
        // 商场会员（会员卡对话框的商场选项）：收银保存前录入商场信息（PosMarket），随销售保存
        private bool isMarketVip;

        /// <summary>
        /// InitializeComponent must run before NewSale, because NewSale binds the grid and writes
        /// labels that only exist afterwards.
        /// </summary>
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
        /// 本单的会员卡号，没有会员时为空串（结账取它）。
        /// </summary>
        public string Vip
        {
            get { return this.vipCode; }
        }

        /// <summary>
        /// 本单会员的姓名、等级与折扣（含授权折扣，1 为不打折）。
        /// </summary>
        public string VipName
        {
            get { return this.vipName; }
        }

        public string VipGrade
        {
            get { return this.vipGrade; }
        }

        public decimal VipDiscount
        {
            get { return this.vipDiscount; }
        }

        /// <summary>
        /// 标题与状态栏：门店、收银员、营业日期、语言。
        /// </summary>
        public void InitialFrameText()
        {
            // The title has six parts: shop id and name, user id and name, business date, and
            // language id.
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
            // Each call builds a new table instead of clearing the old one, so the grid and
            // saleInfo both switch to a fresh instance.
            DataTable saleDetail = new DataTable("SaleDetail");
            saleDetail.Columns.Add("ID", typeof(int));
            saleDetail.Columns.Add("Goods", typeof(string));
            saleDetail.Columns.Add("Goodsname", typeof(string));
            saleDetail.Columns.Add("ColorID", typeof(string));
            saleDetail.Columns.Add("ColorName", typeof(string));
            saleDetail.Columns.Add("SizeID", typeof(string));
            saleDetail.Columns.Add("SizeName", typeof(string));
            saleDetail.Columns.Add("Barcode", typeof(string));
            // Count, Price, RetailPrice and Amount have no default. AddGoods and RecallSale always
            // set Amount, which Total relies on.
            saleDetail.Columns.Add("Count", typeof(decimal));
            saleDetail.Columns.Add("Price", typeof(decimal));
            saleDetail.Columns.Add("RetailPrice", typeof(decimal));
            saleDetail.Columns.Add("Amount", typeof(decimal));
            // 挂单（HangsListXML）读的明细列：款式、折扣（1 为不打折）、唯一键（条码）等
            saleDetail.Columns.Add("Style", typeof(string)).DefaultValue = "";
            // A Discount of 1 means the row is not discounted.
            saleDetail.Columns.Add("Discount", typeof(decimal)).DefaultValue = 1m;
            saleDetail.Columns.Add("IsSamePrice", typeof(bool)).DefaultValue = false;
            saleDetail.Columns.Add("IsGiveReturnReasonID", typeof(string)).DefaultValue = "";
            saleDetail.Columns.Add("IsGiveReturnReasonName", typeof(string)).DefaultValue = "";
            saleDetail.Columns.Add("RowName", typeof(string)).DefaultValue = "";
            saleDetail.Columns.Add("DealType", typeof(string)).DefaultValue = "";
            saleDetail.Columns.Add("AssistantID", typeof(string)).DefaultValue = "";
            saleDetail.Columns.Add("ColumnKey", typeof(string)).DefaultValue = "";
            saleDetail.Columns.Add("RowNO", typeof(string)).DefaultValue = "";
            saleDetail.Columns.Add("ServiceManID", typeof(string)).DefaultValue = "";
            // 收银窗口按这些列判断高低换货与储值付款的行
            saleDetail.Columns.Add("Relationrowguid", typeof(string));
            saleDetail.Columns.Add("Relationbillcode", typeof(string));
            saleDetail.Columns.Add(ModelColumnName.SaleDetail.PaymentID, typeof(string));
            // Replacing saleInfo also resets the PromoExchangeIntegral that SaveSale and ParkSale
            // read, to whatever a new SaleInfo holds.
            this.saleInfo = new SaleInfo();
            this.saleInfo.SaleDetail = saleDetail;
            this.ticketDiscount = 0m;
            // An empty set means ApplyDiscountTicket's duplicate check starts with no coupons.
            this.ticketInfo = new DataSet();
            this.gridSale.DataSource = saleDetail;
            this.labelMessage.Text = "";
            this.vipCode = "";
            this.vipName = "";
            this.vipGrade = "";
            this.vipDiscount = 1m;
            this.vipPoints = 0m;
            this.vipRemark = "";
            this.isMarketVip = false;
            this.ShowVip();
            this.ShowTotal();
        }

        private void ShowVip()
        {
            // Prints the discount with up to three decimals and the points with none. For example,
            // a discount of 0.850 shows as 0.85 and 1234.4 points show as 1234.
            this.labelVip.Text = this.vipCode == "" ? ""
                : string.Format("会员 {0} {1} {2} 折扣 {3:0.###} 积分 {4:0}", this.vipCode, this.vipName, this.vipGrade, this.vipDiscount, this.vipPoints);
        }

        /// <summary>
        /// 销售合计。
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal total = 0m;
                // Recomputed on every read. An empty table gives 0. Convert.ToDecimal throws on
                // DBNull, so every row must carry an Amount.
                foreach (DataRow row in this.saleInfo.SaleDetail.Rows)
                {
                    total += Convert.ToDecimal(row["Amount"]);
                }
                return total;
            }
        }

        private void ShowTotal()
        {
            // Formatted with the current culture.
            this.labelTotal.Text = this.Total.ToString("0.00");
        }

        /// <summary>
        /// 按商品编号或条码加一行（数量 1）；库中没有的编号不加，并提示收银员。
        /// </summary>
        public bool AddGoods(string code)
        {
            // Only the first row the lookup returns is used. An empty code or no match leaves the
            // sale unchanged and returns false.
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
            // IDs count up from the current row count: with 3 rows, the new row gets 4.
            row["ID"] = saleDetail.Rows.Count + 1;
            row["Goods"] = found["GoodsID"];
            row["Goodsname"] = found["GoodsName"];
            row["ColorID"] = found["ColorID"];
            row["ColorName"] = found["ColorName"];
            row["SizeID"] = found["SizeID"];
            row["SizeName"] = found["SizeName"];
            row["Barcode"] = found["Barcode"];
            // The count is 1, so Price, RetailPrice and Amount all take the unit price.
            row["Count"] = 1m;
            row["Price"] = Convert.ToDecimal(found["UnitPrice"]);
            row["RetailPrice"] = Convert.ToDecimal(found["UnitPrice"]);
            row["Amount"] = Convert.ToDecimal(found["UnitPrice"]);
            row["Style"] = found["GoodsID"];
            // The barcode is stored as ColumnKey as well, and RecallSale uses it to reload colour,
            // size and barcode.
            row["ColumnKey"] = found["Barcode"];
            saleDetail.Rows.Add(row);
            this.labelMessage.Text = "";
            this.ShowTotal();
            return true;
        }

        private void gridSale_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string header;
            // Columns whose DataPropertyName is not in SaleDetailHeaders keep their default
            // header.
            if (SaleDetailHeaders.TryGetValue(e.Column.DataPropertyName, out header)) e.Column.HeaderText = header;
        }

        private void textGoodsCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter acts. On success the box is cleared; on failure the text is selected so
            // the next scan replaces it. Handled stops any further handling of the key.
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
            // CurrentRow is null when the grid has no rows.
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
            // The file name depends only on the goods id, so the same goods overwrites its earlier
            // temp file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GoodsPicture_" + goodsID + ".xml");
            ds.WriteXml(file);
            new FormGoodsPicture().ShowPicture(file);
        }

        private void buttonEmulant_Click(object sender, EventArgs e)
        {
            // The PosTwo windows are modeless and owned by this form, and each receives the main
            // window itself.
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
        /// 收银：把这笔销售交给收银窗口；收银确认后保存销售并开始新的一笔，取消时销售留在主窗口。
        /// </summary>
        private void buttonCheckout_Click(object sender, EventArgs e)
        {
            if (this.saleInfo.SaleDetail.Rows.Count == 0)
            {
                this.labelMessage.Text = "没有要收银的商品";
                return;
            }
            // SaveSale runs inside the using block because it reads posCheck's tables, remark and
            // change before the form is disposed.
            using (PosCheck posCheck = this.NewCheck())
            {
                if (posCheck.ShowDialog(this) == DialogResult.OK)
                {
                    this.SaveSale(posCheck);
                }
            }
        }

        /// <summary>
        /// 收银窗口：应收为销售合计，门店即客户，会员卡、语言、会话与销售取自主窗口。
        /// </summary>
        internal PosCheck NewCheck()
        {
            // The total is passed as a string with two decimals, and the shop id is passed twice.
            return new PosCheck(this.Total.ToString("0.00"), this.globalDorvitec.ShopID, this.globalDorvitec.LanguageID, this.ticketDiscount, false, this.Vip,
                this.globalDorvitec, this.saleInfo, this.globalDorvitec.ShopID);
        }

        /// <summary>
        /// 保存收过银的销售：明细、付款与找零，营业日期与收银员取自会话。保存不了时销售留在主窗口。
        /// </summary>
        public string SaveSale(PosCheck posCheck)
        {
            // 表头同旧式调用（ShopSales.Business2 的第一种写法）；营业员分成（收银窗口的 dtCheckScale）随销售一起保存；用过的折扣券与商场会员的商场信息（PosMarket 的表）放在 dsEx 中一起保存。
            DataTable head = ShopSales.NewCheckHead();
            DataRow drCheck = head.NewRow();
            // The shop itself is recorded as the customer.
            drCheck["CustomerID"] = this.globalDorvitec.ShopID;
            drCheck["Remark"] = posCheck.Remark;
            drCheck["UserID"] = this.globalDorvitec.UserID;
            drCheck["VipID"] = this.Vip;
            // The change comes from posCheck.cheng and is stored on the head row as ChangeAmount.
            drCheck["ChangeAmount"] = Regent.Generic.GenericObject.ConvertToDecimal(posCheck.cheng);
            drCheck["ClassName"] = this.globalDorvitec.UserShift;
            drCheck["MachineID"] = this.globalDorvitec.Machine;
            // ShopDate is parsed with the current culture and rewritten as yyyy-MM-dd.
            // DateTime.Parse throws a FormatException if the date cannot be read.
            drCheck["CheckDate"] = DateTime.Parse(this.globalDorvitec.ShopDate).ToString("yyyy-MM-dd");
            drCheck["ManualID"] = "";
            drCheck["CounteractIntegral"] = this.saleInfo.PromoExchangeIntegral;
            drCheck["DiscountAmount"] = this.ticketDiscount;
            head.Rows.Add(drCheck);
            // A copy is used so that adding the market table does not alter ticketInfo. After a
            // failed save, the sale still holds only its coupons.
            DataSet dsEx = this.ticketInfo.Copy();
            if (this.isMarketVip)
            {
                PosMarket posMarket = new PosMarket();
                // The market dialog opens on every save attempt for a market member. If it is
                // cancelled, the sale is still saved, just without market data.
                if (posMarket.ShowDialog(this) == DialogResult.OK && posMarket.DataSource != null)
                {
                    dsEx.Tables.Add(posMarket.DataSource);
                }
            }
            string checkID = ShopSales.Business2(this.saleInfo.SaleDetail, posCheck.dt, drCheck, posCheck.dataTableReturnTokin, posCheck.dataTableVipPayment,
                posCheck.dtCheckScale, null, null, null, null, null, 1, dsEx);
            // A null check id means the save failed. NewSale is not called, so the rows, member
            // and coupons stay on screen.
            if (checkID == null)
            {
                MessageBox.Show(ShopSales.ReturnMessage, "收银", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // 打印小票：与补打小票同一份销售数据、同一个小票格式
            Regent.Print.ModulePrint.DirectPrint(Regent.Print.Module.QuabeNia, "SaleBill",
                new Regent.Generic.WebServiceRegentModule().GetShopSalesForSizeVertical2(checkID, "", Regent.Generic.WsRegentModule.OrderType.PreOrder));
            // NewSale clears labelMessage, so the saved message is set afterwards.
            this.NewSale();
            this.labelMessage.Text = "已保存小票 " + checkID;
            return checkID;
        }

        /// <summary>
        /// 会员：以商品编号框里输入的卡号打开会员卡对话框；确定后会员放到本单上。
        /// </summary>
        private void buttonVip_Click(object sender, EventArgs e)
        {
            // The card number is whatever is typed in the goods-code box. The box is cleared only
            // on OK, so a cancel leaves the number there.
            PosVIP posVip = this.CreatePosVip();
            if (posVip.ShowDialog(this) == DialogResult.OK)
            {
                this.AttachVip(posVip);
                this.textGoodsCode.Text = "";
            }
        }

        private PosVIP CreatePosVip()
        {
            PosVIP posVip = new PosVIP(this.textGoodsCode.Text.Trim(), this.vipRemark, this.globalDorvitec.LanguageID, this.globalDorvitec);
            posVip.MainForm = this;
            return posVip;
        }

        /// <summary>
        /// 会员卡对话框确定后：卡号、姓名、等级、折扣（含授权折扣）、积分与备注放到本单上并显示。
        /// </summary>
        private void AttachVip(PosVIP posVip)
        {
            // Points come from the dialog's VipObject rather than a property of its own.
            this.vipCode = posVip.VipCode;
            this.vipName = posVip.VipName;
            this.vipGrade = posVip.VipGrade;
            this.vipDiscount = posVip.IDiscount;
            this.vipPoints = posVip.VipObject.Points;
            this.vipRemark = posVip.sRemark;
            this.isMarketVip = posVip.IsMarketVip;
            this.ShowVip();
        }

        /// <summary>
        /// 挂单：本单以新单号挂起，主窗口开始新的一单。
        /// </summary>
        private void buttonPark_Click(object sender, EventArgs e)
        {
            // An empty sale is never parked.
            if (this.saleInfo.SaleDetail.Rows.Count == 0)
            {
                this.labelMessage.Text = "没有可挂起的销售";
                return;
            }
            this.ParkSale(this.NewHangNo());
        }

        /// <summary>
        /// 取单：挂单清单列出挂起的单；取回所选的单（或在清单中把本单挂在所填单号下）。
        /// </summary>
        private void buttonRecall_Click(object sender, EventArgs e)
        {
            // NumbID is read after the dialog closes, and the result decides whether to park or
            // recall.
            PosHangsList hangsList = this.CreateHangsList();
            DialogResult result = hangsList.ShowDialog(this);
            this.HangsListClosed(hangsList.NumbID, result);
        }

        private PosHangsList CreateHangsList()
        {
            // Directory.CreateDirectory does nothing when the folder already exists, so the list
            // always has a folder to read.
            Directory.CreateDirectory(HangFolder());
            return new PosHangsList(this.saleInfo.SaleDetail, this.globalDorvitec.LanguageID);
        }

        /// <summary>
        /// 挂单清单的结果：OK 为把本单挂在该单号下，Yes 为取回该单号的挂单。
        /// </summary>
        private void HangsListClosed(string hangNo, DialogResult result)
        {
            // Any other result, such as Cancel, leaves the sale unchanged.
            if (result == DialogResult.OK)
            {
                this.ParkSale(hangNo);
            }
            else if (result == DialogResult.Yes)
            {
                this.RecallSale(hangNo);
            }
        }

        /// <summary>
        /// 挂单文件目录：框架设置 SYSVirtualPath + desktopPath，与 HangsListXML 相同。
        /// </summary>
        private static string HangFolder()
        {
            // The two settings are concatenated as-is, without Path.Combine, so any separator
            // between them has to be inside the settings.
            return DorvitecLibWindows.Config.GetValue(DorvitecLibWindows.CommandKey.SYSVirtualPath)
                + DorvitecLibWindows.Config.GetValue(DorvitecLibWindows.CommandKey.desktopPath);
        }

        private string NewHangNo()
        {
            // The machine id is followed by thirteen digits: month, day, hour, minute, second and
            // millisecond.
            return this.globalDorvitec.Machine + DateTime.Now.ToString("MMddHHmmssfff");
        }

        /// <summary>
        /// 把本单挂起为 XML（明细；扩展信息中的会员、备注、收银员、折扣券的抵扣与券行、兑换的积分），写成后主窗口开始新的一单。
        /// </summary>
        private bool ParkSale(string hangNo)
        {
            string folder = HangFolder();
            Directory.CreateDirectory(folder);
            // An empty table with three name columns is handed to HangIn as the receive
            // information.
            DataTable receiveInfo = new DataTable("ReceiveInfo");
            receiveInfo.Columns.Add("CustomerName", typeof(string));
            receiveInfo.Columns.Add("SalesManName", typeof(string));
            receiveInfo.Columns.Add("PartnerCustomerName", typeof(string));
            Dictionary<string, string> extend = new Dictionary<string, string>();
            extend["Vip"] = this.vipCode;
            extend["VipName"] = this.vipName;
            extend["VipGrade"] = this.vipGrade;
            // Invariant culture keeps the decimal point, so RecallSale's decimal.Parse reads 0.85
            // back whatever the regional settings; a comma-decimal culture would otherwise write
            // 0,85.
            extend["VipDiscount"] = this.vipDiscount.ToString(CultureInfo.InvariantCulture);
            extend["VipPoints"] = this.vipPoints.ToString(CultureInfo.InvariantCulture);
            extend["Remark"] = this.vipRemark;
            extend["UserID"] = this.globalDorvitec.UserID;
            extend["TicketDiscount"] = this.ticketDiscount.ToString(CultureInfo.InvariantCulture);
            StringWriter tickets = new StringWriter();
            // The schema is written so that RecallSale's ReadSchema restores the coupon tables
            // with their names and types.
            this.ticketInfo.WriteXml(tickets, XmlWriteMode.WriteSchema);
            extend["TicketInfo"] = tickets.ToString();
            extend["ExchangeIntegral"] = this.saleInfo.PromoExchangeIntegral.ToString(CultureInfo.InvariantCulture);
            HangsListXML.HangIn(this.saleInfo.SaleDetail, hangNo, null, null, null, receiveInfo, extend);
            // HangIn's result is not checked; the sale counts as parked only if the file with this
            // number exists. RecallSale reads the same name.
            if (!File.Exists(Path.Combine(folder, hangNo + ".XML")))
            {
                this.labelMessage.Text = "挂单失败: " + hangNo;
                return false;
            }
            // The sale is cleared only after the file exists, so a failed park keeps it on screen.
            this.NewSale();
            this.labelMessage.Text = "已挂单: " + hangNo;
            return true;
        }

        /// <summary>
        /// 取回挂单：本单有明细时先挂起；挂单的明细、会员、折扣券与兑换的积分回到主窗口，它的文件删除。
        /// </summary>
        private void RecallSale(string hangNo)
        {
            string folder = HangFolder();
            // 挂单文件不带结构（商品表里有同名的 Goods 列），按本单明细的列读成文本
            DataSet parked = new DataSet("POSXML");
            // Every column is read as text, so IgnoreSchema loads only elements that match the
            // sale-detail column names and drops the rest.
            parked.Tables.Add("Goods");
            foreach (DataColumn column in this.saleInfo.SaleDetail.Columns)
            {
                parked.Tables["Goods"].Columns.Add(column.ColumnName, typeof(string));
            }
            // The parked file is read before the current sale is touched, so a missing or
            // unreadable file throws while nothing has changed yet.
            parked.ReadXml(Path.Combine(folder, hangNo + ".XML"), XmlReadMode.IgnoreSchema);
            DataSet extend = new DataSet();
            // The extension file is optional; without it, only the rows come back.
            if (File.Exists(Path.Combine(folder, hangNo + "COF002.XML")))
            {
                extend.ReadXml(Path.Combine(folder, hangNo + "COF002.XML"), XmlReadMode.ReadSchema);
            }
            // If the current sale cannot be parked, the recall stops with the current sale and the
            // parked file both untouched.
            if (this.saleInfo.SaleDetail.Rows.Count > 0 && !this.ParkSale(this.NewHangNo()))
            {
                return;
            }
            this.NewSale();
            DataTable saleDetail = this.saleInfo.SaleDetail;
            foreach (DataRow line in parked.Tables["Goods"].Rows)
            {
                DataRow row = saleDetail.NewRow();
                foreach (DataColumn column in parked.Tables["Goods"].Columns)
                {
                    // Empty strings are skipped so typed columns keep their default or DBNull; ""
                    // cannot convert to decimal or bool. ID is renumbered below.
                    if (column.ColumnName != "ID" && Convert.ToString(line[column]) != "")
                    {
                        row[column.ColumnName] = line[column];
                    }
                }
                // Rows are renumbered in recall order: 1, 2, 3 and so on.
                row["ID"] = saleDetail.Rows.Count + 1;
                // 颜色、尺码与条码按唯一键（条码）取回
                DataTable goods = this.wsDorvitecGeneric.GetGoodsByBarcode(Convert.ToString(row["ColumnKey"]));
                // Colour, size and barcode are replaced only when the key is non-empty and the
                // lookup finds the goods; otherwise the parked text is kept.
                if (Convert.ToString(row["ColumnKey"]) != "" && goods.Rows.Count > 0)
                {
                    row["ColorID"] = goods.Rows[0]["ColorID"];
                    row["ColorName"] = goods.Rows[0]["ColorName"];
                    row["SizeID"] = goods.Rows[0]["SizeID"];
                    row["SizeName"] = goods.Rows[0]["SizeName"];
                    row["Barcode"] = goods.Rows[0]["Barcode"];
                }
                // The parked Amount is not used; it is rebuilt from the text values. For example,
                // a Price of 89.50 and a Count of 2 give 179.00.
                row["Amount"] = Convert.ToDecimal(row["Price"]) * Convert.ToDecimal(row["Count"]);
                saleDetail.Rows.Add(row);
            }
            // The key/value pairs are read from the second table of the extension file. Keys not
            // listed here, such as UserID, are ignored.
            if (extend.Tables.Count > 1)
            {
                foreach (DataRow pair in extend.Tables[1].Rows)
                {
                    string value = Convert.ToString(pair["Value"]);
                    switch (Convert.ToString(pair["Key"]))
                    {
                        case "Vip": this.vipCode = value; break;
                        case "VipName": this.vipName = value; break;
                        case "VipGrade": this.vipGrade = value; break;
                        case "VipDiscount": this.vipDiscount = decimal.Parse(value, CultureInfo.InvariantCulture); break;
                        case "VipPoints": this.vipPoints = decimal.Parse(value, CultureInfo.InvariantCulture); break;
                        case "Remark": this.vipRemark = value; break;
                        case "TicketDiscount": this.ticketDiscount = decimal.Parse(value, CultureInfo.InvariantCulture); break;
                        // Read into the empty set that NewSale just created, so only the parked
                        // coupons are held.
                        case "TicketInfo": this.ticketInfo.ReadXml(new StringReader(value), XmlReadMode.ReadSchema); break;
                        case "ExchangeIntegral": this.saleInfo.PromoExchangeIntegral = decimal.Parse(value, CultureInfo.InvariantCulture); break;
                    }
                }
            }
            // Removes the row file and its companion files. File.Delete does not throw when one of
            // them does not exist.
            foreach (string suffix in new string[] { "", "COF002", "BACK001", "LABEL01", "TEMPLABEL01" })
            {
                File.Delete(Path.Combine(folder, hangNo + suffix + ".XML"));
            }
            this.ShowVip();
            this.ShowTotal();
            this.labelMessage.Text = "已取单: " + hangNo;
        }

        /// <summary>
        /// 考勤：人员签到、签退；考勤查询由考勤窗口打开。
        /// </summary>
        private void buttonCheckWork_Click(object sender, EventArgs e)
        {
            // The using blocks dispose each modal dialog once it closes.
            using (PosCheckWork form = new PosCheckWork(this.globalDorvitec))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 短信：发给一个号码（或所选会员），或发给列出的多个号码与会员。
        /// </summary>
        private void buttonMessageSend_Click(object sender, EventArgs e)
        {
            using (FormMessageSend form = new FormMessageSend(this.globalDorvitec))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 补打小票：按小票号或手工单号再打印一张已保存的小票；补打窗口的门店与操作员由这里交给它。
        /// </summary>
        private void buttonPrintBill_Click(object sender, EventArgs e)
        {
            using (PrintBill form = new PrintBill(this.globalDorvitec))
            {
                // ShopID and UserID are set before ShowDialog so the form has them when it opens.
                form.ShopID = this.globalDorvitec.ShopID;
                form.UserID = this.globalDorvitec.UserID;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 按单补打：按小票号（或流水号）再打印一张已保存的小票。
        /// </summary>
        private void buttonPrintBillByCheckOrder_Click(object sender, EventArgs e)
        {
            using (PrintBillByCheckOrder form = new PrintBillByCheckOrder(this.globalDorvitec))
            {
                form.ShopID = this.globalDorvitec.ShopID;
                form.UserID = this.globalDorvitec.UserID;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 云仓库存查询（无模式窗口）。
        /// </summary>
        private void buttonCloudWarehouseStock_Click(object sender, EventArgs e)
        {
            // The window is modeless and not disposed here, so each click opens another instance.
            new PosCloudWarehouseStock(this.globalDorvitec).Show();
        }

        /// <summary>
        /// 盘点：门店盘点与账面的差异，过账校正库存。
        /// </summary>
        private void buttonStockCount_Click(object sender, EventArgs e)
        {
            using (FormGoodsAnalyse form = this.NewGoodsAnalyse())
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 日结：交接班、结账并打印日结单；重打日结单与删除日结由日结窗口打开。
        /// </summary>
        private void buttonDayBalance_Click(object sender, EventArgs e)
        {
            using (PosDayBalance form = new PosDayBalance(this.globalDorvitec))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 按会话的收银员建立盘点窗口（它只列该收银员可见的机构）。
        /// </summary>
        internal FormGoodsAnalyse NewGoodsAnalyse()
        {
            FormGoodsAnalyse form = new FormGoodsAnalyse();
            // Only userID is set; the caller shows and disposes the form.
            form.userID = this.globalDorvitec.UserID;
            return form;
        }

        /// <summary>
        /// 订金单列表：从主窗口打开时管理订金单（可取消），不作选择。
        /// </summary>
        private void buttonDepositList_Click(object sender, EventArgs e)
        {
            using (FormDepositList form = new FormDepositList(this.globalDorvitec, true))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 门店向总仓申请补货。
        /// </summary>
        private void buttonRetailOrder_Click(object sender, EventArgs e)
        {
            using (FormRetailOrder form = new FormRetailOrder(this.globalDorvitec))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 收银选项与报表模板：本门店为客户。
        /// </summary>
        private void buttonOption_Click(object sender, EventArgs e)
        {
            using (FindOption form = new FindOption(this.globalDorvitec.ShopID, this.globalDorvitec.UserID, this.globalDorvitec))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 查询菜单：各查询画面按收银员的模块权限可用。
        /// </summary>
        private void buttonQuery_Click(object sender, EventArgs e)
        {
            new PosGoodsSelect(this.globalDorvitec).ShowDialog(this);
        }

        /// <summary>
        /// 折扣券：按这笔销售的商品与会员查券；券的抵扣按金额比例分到各销售行，收银时应收随之降低，抵扣额作收银窗口的折扣。
        /// </summary>
        private void buttonDiscountTicket_Click(object sender, EventArgs e)
        {
            if (this.saleInfo.SaleDetail.Rows.Count == 0)
            {
                this.labelMessage.Text = "没有要收银的商品";
                return;
            }
            // The form is cast to IDiscountTicket only after OK, when its coupon values are filled
            // in.
            using (Form form = this.NewDiscountTicket())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.ApplyDiscountTicket((IDiscountTicket)form);
                }
            }
        }

        /// <summary>
        /// 折扣券窗口（IDiscountTicket），带这笔销售的商品行与会员。
        /// </summary>
        internal Form NewDiscountTicket()
        {
            PosDiscountTicket form = new PosDiscountTicket(this.globalDorvitec);
            IDiscountTicket ticket = form;
            // The dialog gets the live SaleDetail table, not a copy.
            ticket.GoodsTable = this.saleInfo.SaleDetail;
            ticket.Vip = this.vipCode;
            return form;
        }

        /// <summary>
        /// 券的抵扣额按各行金额的比例分摊（末行取余数），成交价随之改为金额除以数量。本单已用的券（券在保存销售时才记为已使用）不再接受。
        /// </summary>
        internal void ApplyDiscountTicket(IDiscountTicket ticket)
        {
            // Coupons are matched by number across every coupon row merged into this sale so far.
            if (this.ticketInfo.Tables.Contains("DiscountTicketInfo"))
            {
                foreach (DataRow used in this.ticketInfo.Tables["DiscountTicketInfo"].Rows)
                {
                    if (Convert.ToString(used["DiscountTicketNo"]) == ticket.DiscountTicketNo)
                    {
                        this.labelMessage.Text = "折扣券 " + ticket.DiscountTicketNo + " 已在本单使用";
                        return;
                    }
                }
            }
            decimal total = this.Total;
            // The deduction is capped at the total. Because of this cap, a total of 0 always gives
            // a deduction of at most 0 and returns before the division below.
            decimal discount = Math.Min(ticket.Discount, total);
            if (discount <= 0)
            {
                return;
            }
            decimal left = discount;
            DataRowCollection rows = this.saleInfo.SaleDetail.Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                decimal amount = Convert.ToDecimal(rows[i]["Amount"]);
                // Every row except the last takes its share rounded to cents; the last row takes
                // whatever is left. For example, with amounts 100 and 200 and a 50 coupon: 50 ×
                // 100 ÷ 300 = 16.67, the last row gets 33.33, and the new amounts are 83.33 and
                // 166.67.
                decimal share = i == rows.Count - 1 ? left : Math.Round(discount * amount / total, 2);
                left -= share;
                rows[i]["Amount"] = amount - share;
                decimal count = Convert.ToDecimal(rows[i]["Count"]);
                // A row with a zero count keeps its old Price, although its Amount still drops by
                // its share.
                if (count != 0)
                {
                    rows[i]["Price"] = Math.Round((amount - share) / count, 2);
                }
            }
            // Several coupons add up, and each one merges its rows into ticketInfo, which SaveSale
            // and ParkSale write out.
            this.ticketDiscount += discount;
            this.ticketInfo.Merge(ticket.DsDiscountTIcketInfo);
            this.ShowTotal();
            this.labelMessage.Text = "折扣券 " + ticket.DiscountTicketNo + " 抵扣 " + discount.ToString("0.00");
        }

        /// <summary>
        /// 积分兑换：本单有会员时打开；勾选的商品所需积分记入销售（收银窗口显示它），兑换的商品取窗口给的价格。
        /// </summary>
        private void buttonExchangeGoods_Click(object sender, EventArgs e)
        {
            // A member and at least one row are required, because the dialog needs the member's
            // points and the sale rows.
            if (this.vipCode == "" || this.saleInfo.SaleDetail.Rows.Count == 0)
            {
                this.labelMessage.Text = "请先录入商品并刷会员卡";
                return;
            }
            using (SelectExchangeGoods form = this.NewExchangeGoods())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.saleInfo.PromoExchangeIntegral = form.ExchangeIntegral;
                    // Only rows the dialog changed after AcceptChanges are returned. IndexOf maps
                    // each one back to the sale row at the same position, since exchangeDetail was
                    // built in SaleDetail row order. RealPay becomes the Price and Option becomes
                    // the Amount.
                    foreach (DataRow row in this.exchangeDetail.Select("", "", DataViewRowState.ModifiedCurrent))
                    {
                        DataRow line = this.saleInfo.SaleDetail.Rows[this.exchangeDetail.Rows.IndexOf(row)];
                        line["Price"] = row["RealPay"];
                        line["Amount"] = row["Option"];
                    }
                    this.ShowTotal();
                    this.labelMessage.Text = "兑换积分 " + form.ExchangeIntegral.ToString("0");
                }
            }
        }

        /// <summary>
        /// 积分兑换窗口：销售行（tblPosSalesDetail）、可兑换的商品（tblPosIntegralExchange）与本单会员的积分。
        /// </summary>
        internal SelectExchangeGoods NewExchangeGoods()
        {
            // Kept in a field so the click handler can read the dialog's edits after it closes.
            DataTable detail = this.exchangeDetail = new DataTable("tblPosSalesDetail");
            foreach (string name in new string[] { "GoodsCode", "GoodsTxt" })
                detail.Columns.Add(name, typeof(string));
            detail.Columns.Add("AssistQuantity", typeof(int));
            foreach (string name in new string[] { "RealPay", "SalesMoney", "UnitCoefficientTxt", "Discount", "Option", "BalanceMoney", "DpRate", "BasicMoney" })
                detail.Columns.Add(name, typeof(decimal));
            foreach (DataRow row in this.saleInfo.SaleDetail.Rows)
            {
                // Values are positional: GoodsCode, GoodsTxt, AssistQuantity, RealPay, SalesMoney,
                // UnitCoefficientTxt, Discount, Option, BalanceMoney, DpRate, BasicMoney.
                // Convert.ToInt32 rounds a fractional count to the nearest even integer, so 2.5
                // becomes 2.
                detail.Rows.Add(row["Goods"], row["Goodsname"], Convert.ToInt32(row["Count"]), row["Amount"], row["Amount"], row["RetailPrice"], 1m, row["Amount"], 1m, 1m, row["Amount"]);
            }
            // Marks every row as unchanged, so the later ModifiedCurrent select finds only the
            // dialog's edits.
            detail.AcceptChanges();
            DataSet ds = new DataSet();
            ds.Tables.Add(detail);
            // Copied because a table that belongs to one DataSet cannot be added to another; it is
            // then renamed so the dialog finds it by name.
            DataTable exchange = Torvoza.Fgs.Agent.Generic.GetTableData("tblPosIntegralExchange", "ExchangeGoodsCode,CreditRatio", "").Tables[0].Copy();
            exchange.TableName = "tblPosIntegralExchange";
            ds.Tables.Add(exchange);
            return new SelectExchangeGoods(ds, this.vipPoints);
        }

        /// <summary>
        /// 功能按钮：放在主窗口底部的按钮区。
        /// </summary>
        private Button AddButton(string name, string text, EventHandler click)
        {
            // Every button gets a 100×30 size, so the flow panel wraps them in rows.
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Size = new Size(100, 30);
            button.Click += click;
            this.panelButtons.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Builds and lays out the controls. The ColumnAdded handler is attached here, before
        /// NewSale first sets the grid's data source, so the generated columns get their Chinese
        /// headers. The grid is anchored on all four sides, while the total, member line and button
        /// panel are anchored to the bottom. Buttons are added in a fixed order, and that order is
        /// the order they appear in.
        /// </summary>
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
            this.labelVip = new Label();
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
            this.gridSale.ColumnAdded += new DataGridViewColumnEventHandler(this.gridSale_ColumnAdded);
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
            this.panelButtons.Size = new Size(760, 150);
            this.labelVip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelVip.ForeColor = Color.DarkBlue;
            this.labelVip.Location = new Point(12, 376);
            this.labelVip.Name = "labelVip";
            this.labelVip.Size = new Size(540, 24);
            // 各功能按钮（每个功能一行）
            this.AddButton("buttonCheckout", "收银", new EventHandler(this.buttonCheckout_Click));
            this.AddButton("buttonPicture", "商品图片", new EventHandler(this.buttonPicture_Click));
            this.AddButton("buttonLock", "锁屏", new EventHandler(this.buttonLock_Click));
            this.AddButton("buttonModifyPwd", "修改密码", new EventHandler(this.buttonModifyPwd_Click));
            this.AddButton("buttonAbout", "关于", new EventHandler(this.buttonAbout_Click));
            this.AddButton("buttonEmulant", "模特管理", new EventHandler(this.buttonEmulant_Click));
            this.AddButton("buttonMarketActivity", "营销活动", new EventHandler(this.buttonMarketActivity_Click));
            this.AddButton("buttonMarketPlaceExplain", "商品电商说明", new EventHandler(this.buttonMarketPlaceExplain_Click));
            this.AddButton("buttonScBackstoreApply", "后场盘点", new EventHandler(this.buttonScBackstoreApply_Click));
            this.AddButton("buttonVip", "会员", new EventHandler(this.buttonVip_Click));
            this.AddButton("buttonPark", "挂单", new EventHandler(this.buttonPark_Click));
            this.AddButton("buttonRecall", "取单", new EventHandler(this.buttonRecall_Click));
            this.AddButton("buttonCheckWork", "考勤", new EventHandler(this.buttonCheckWork_Click));
            this.AddButton("buttonMessageSend", "短信", new EventHandler(this.buttonMessageSend_Click));
            this.AddButton("buttonPrintBill", "补打小票", new EventHandler(this.buttonPrintBill_Click));
            this.AddButton("buttonPrintBillByCheckOrder", "按单补打", new EventHandler(this.buttonPrintBillByCheckOrder_Click));
            this.AddButton("buttonCloudWarehouseStock", "云仓库存", new EventHandler(this.buttonCloudWarehouseStock_Click));
            this.AddButton("buttonStockCount", "盘点", new EventHandler(this.buttonStockCount_Click));
            this.AddButton("buttonDepositList", "订金单", new EventHandler(this.buttonDepositList_Click));
            this.AddButton("buttonRetailOrder", "补货申请", new EventHandler(this.buttonRetailOrder_Click));
            this.AddButton("buttonOption", "选项", new EventHandler(this.buttonOption_Click));
            this.AddButton("buttonQuery", "查询", new EventHandler(this.buttonQuery_Click));
            this.AddButton("buttonDayBalance", "日结", new EventHandler(this.buttonDayBalance_Click));
            this.AddButton("buttonDiscountTicket", "折扣券", new EventHandler(this.buttonDiscountTicket_Click));
            this.AddButton("buttonExchangeGoods", "积分兑换", new EventHandler(this.buttonExchangeGoods_Click));
            this.ClientSize = new Size(784, 570);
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
            this.Controls.Add(this.labelVip);
            // POS 的主窗体名（日结关闭其它窗口时不关它）
            this.Name = "POSEldeto";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)this.gridSale).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
