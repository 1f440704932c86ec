/*
 * Goods-number entry control: when the number box loses focus or OK is pressed, LoadGoods fetches
 * the goods' barcodes from the web service and fills the colour and size lists with their distinct
 * values. OK then raises BtnOkGoodsClick, unless CheckGoodsNo is on and the lookup's ReturnID is
 * not positive, in which case the service message is shown instead. The inner-length list is
 * cleared with the others but not filled here.
 */
namespace QuabeNia
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using Regent.Generic;

	/// <summary>
	/// 货号输入控件：录入货号后列出该货品的颜色、内长、尺码供选择；按确定（或在货号框回车）引发 BtnOkGoodsClick。
	/// 颜色项为 "编号-名称"，调用者以 GenericObject.SplitID(cboColor.Text, "-") 取编号。
	/// </summary>
	public class InputGoodsNoBarcode : UserControl
	{
		private GlobalRegent globalObject;
		private WebServiceRegentGeneric webService = new WebServiceRegentGeneric();
		/// <summary>
		/// Null at start, so the first LoadGoods call never matches it and always resets the lists.
		/// </summary>
		private string loadedGoodsID = null;
		private Label lblGoodsID;
		private Label lblColor;
		private Label lblLong;
		private Label lblSize;
		private Button btnOkGoods;
		public TextEdit txtGoodsID;
		public ComboBoxEdit cboColor;
		public ComboBoxEdit cboLong;
		public ComboBoxEdit cboSize;

		/// <summary>
		/// 按确定（或在货号框回车）时引发。
		/// </summary>
		public event EventHandler<EventArgs> BtnOkGoodsClick;

		/// <summary>
		/// 为 true 时录入的货号须是存在的货品，否则提示并不引发 BtnOkGoodsClick。
		/// </summary>
		public bool CheckGoodsNo { get; set; }

		public string Language { get; set; }

		/// <summary>
		/// 上一次取货品的结果编号（大于 0 找到，0 没有）与消息。
		/// </summary>
		public int ReturnID { get; set; }

		public string ReturnMessage { get; set; }

		/// <summary>
		/// 会话对象（用户、门店）。
		/// </summary>
		public GlobalRegent SetGlobalObject
		{
			set { this.globalObject = value; }
		}

		public InputGoodsNoBarcode()
		{
			this.CheckGoodsNo = true;
			this.InitializeComponent();
		}

		/// <summary>
		/// 按货号取颜色、内长、尺码列表；货号没变时不重取。
		/// </summary>
		private void LoadGoods()
		{
			string goodsID = this.txtGoodsID.Text.Trim();
			if (goodsID == this.loadedGoodsID) return;
			this.loadedGoodsID = goodsID;
			this.cboColor.Properties.Items.Clear();
			this.cboLong.Properties.Items.Clear();
			this.cboSize.Properties.Items.Clear();
			this.cboColor.Text = "";
			this.cboLong.Text = "";
			this.cboSize.Text = "";
			// An empty number returns before the service call, leaving ReturnID and ReturnMessage
			// from the previous lookup.
			if (goodsID == "") return;

			DataTable barcodes = this.webService.GetGoodsBarcodeByGoodsID(goodsID);
			this.ReturnID = this.webService.ReturnID;
			this.ReturnMessage = this.webService.ReturnMessage;
			List<string> colors = new List<string>();
			List<string> sizes = new List<string>();
			// Keeps distinct values in first-seen order: rows (01, Red, S), (01, Red, M), (02,
			// Blue, S) give colours 01-Red, 02-Blue and sizes S, M.
			foreach (DataRow row in barcodes.Rows)
			{
				string color = Convert.ToString(row["ColorID"]) + "-" + Convert.ToString(row["ColorName"]);
				string size = Convert.ToString(row["SizeID"]);
				if (!colors.Contains(color)) colors.Add(color);
				if (!sizes.Contains(size)) sizes.Add(size);
			}
			this.cboColor.Properties.Items.AddRange(colors.ToArray());
			this.cboSize.Properties.Items.AddRange(sizes.ToArray());
		}

		private void txtGoodsID_Leave(object sender, EventArgs e)
		{
			this.LoadGoods();
		}

		private void txtGoodsID_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter runs the same lookup and check as the button.
				this.btnOkGoods_Click(this.btnOkGoods, EventArgs.Empty);
			}
		}

		private void btnOkGoods_Click(object sender, EventArgs e)
		{
			this.LoadGoods();
			// With CheckGoodsNo off, the event is raised even when the lookup found nothing.
			if (this.CheckGoodsNo && this.ReturnID <= 0)
			{
				MessageBox.Show(this.ReturnMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.txtGoodsID.SelectAll();
				return;
			}
			if (this.BtnOkGoodsClick != null)
			{
				this.BtnOkGoodsClick(this, EventArgs.Empty);
			}
		}

		private void InitializeComponent()
		{
			this.lblGoodsID = new Label();
			this.lblColor = new Label();
			this.lblLong = new Label();
			this.lblSize = new Label();
			this.txtGoodsID = new TextEdit();
			this.cboColor = new ComboBoxEdit();
			this.cboLong = new ComboBoxEdit();
			this.cboSize = new ComboBoxEdit();
			this.btnOkGoods = new Button();
			this.SuspendLayout();
			this.lblGoodsID.Location = new Point(3, 12);
			this.lblGoodsID.Size = new Size(60, 18);
			this.lblGoodsID.Text = "商品编号:";
			this.txtGoodsID.Location = new Point(64, 9);
			this.txtGoodsID.Name = "txtGoodsID";
			this.txtGoodsID.Size = new Size(120, 21);
			this.txtGoodsID.Leave += new EventHandler(this.txtGoodsID_Leave);
			this.txtGoodsID.KeyDown += new KeyEventHandler(this.txtGoodsID_KeyDown);
			this.lblColor.Location = new Point(192, 12);
			this.lblColor.Size = new Size(40, 18);
			this.lblColor.Text = "颜色:";
			this.cboColor.Location = new Point(232, 9);
			this.cboColor.Name = "cboColor";
			this.cboColor.Size = new Size(120, 21);
			this.lblLong.Location = new Point(360, 12);
			this.lblLong.Size = new Size(40, 18);
			this.lblLong.Text = "内长:";
			this.cboLong.Location = new Point(400, 9);
			this.cboLong.Name = "cboLong";
			this.cboLong.Size = new Size(80, 21);
			this.lblSize.Location = new Point(488, 12);
			this.lblSize.Size = new Size(40, 18);
			this.lblSize.Text = "尺码:";
			this.cboSize.Location = new Point(528, 9);
			this.cboSize.Name = "cboSize";
			this.cboSize.Size = new Size(80, 21);
			this.btnOkGoods.Location = new Point(616, 6);
			this.btnOkGoods.Name = "btnOkGoods";
			this.btnOkGoods.Size = new Size(60, 27);
			this.btnOkGoods.Text = "确定";
			this.btnOkGoods.Click += new EventHandler(this.btnOkGoods_Click);
			this.Controls.Add(this.lblGoodsID);
			this.Controls.Add(this.txtGoodsID);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.cboColor);
			this.Controls.Add(this.lblLong);
			this.Controls.Add(this.cboLong);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.cboSize);
			this.Controls.Add(this.btnOkGoods);
			this.Name = "InputGoodsNoBarcode";
			this.Size = new Size(680, 41);
			this.ResumeLayout(false);
		}
	}
}
