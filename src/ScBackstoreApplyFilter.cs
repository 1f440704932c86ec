/*
 * Builds a query form for store-return requests and turns what the user entered into a filter
 * DataSet through GetFilter. On Load, InitData fills the shop code and name from GlobalObject and
 * then locks both fields, so the shop condition always starts as the current shop. GetFilter reads
 * every text box, the four date-range pairs and the two status check boxes. It adds one key/value
 * row per filled-in condition to the first table of a dataset taken from BusinessCommon, and
 * stores that dataset where FilterTable can reach it. The two status boxes clear each other, so at
 * most one status goes into the filter.
 */
using CloudPos;
using CloudPos.JXC;
using Dorvitec.Generic.WsDorvitecGeneric;
using Dorvitec.Windows;
using Torvoza.Common;
using Torvoza.Controls;
using Torvoza.Eip;
using System;
using System.Data;
using System.Drawing;

namespace Dorvitec.PosOne
{
	/// <summary>
	/// 退仓申请单查询条件
	/// </summary>
	public class ScBackstoreApplyFilter : ModuleFilter
	{
		//设计器变量
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Customer list that GetCustomerAbbrev and CheckShop search by CustomerId; both loops need
		/// it to be non-null when they run.
		/// </summary>
		private Customer[] myCustomers;  //客户信息
		private Dorvitec.Generic.WebServiceDorvitecGeneric myGeneric;
		/// <summary>
		/// Holds the dataset built by the latest GetFilter call; each call replaces it, and
		/// FilterTable reads or overwrites it.
		/// </summary>
		private System.Data.DataSet filterDataSet = null;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private Dorvitec.Windows.LabelDorvitec lblInvoice_No;
		private Dorvitec.Windows.TextBoxDorvitec txtInvoice_No;
		private Dorvitec.Windows.LabelDorvitec lblMaker;
		private Dorvitec.Windows.TextBoxDorvitec txtMaker;
		private Dorvitec.Windows.LabelDorvitec lblRemark;
		private Dorvitec.Windows.TextBoxDorvitec txtRemark;
		private Dorvitec.Windows.LabelDorvitec lblShopID;
		private Dorvitec.Windows.ComboBoxEditDorvitec cmbShopID;
		private Dorvitec.Windows.LabelDorvitec lblShopName;
		private Dorvitec.Windows.TextBoxDorvitec txtShopName;
		private Dorvitec.Windows.LabelDorvitec lblReceiver;
		private Dorvitec.Windows.TextBoxDorvitec txtReceiver;
		private Dorvitec.Windows.LabelDorvitec lblOut_Invoice_No;
		private Dorvitec.Windows.TextBoxDorvitec txtOut_Invoice_No;
		private Dorvitec.Windows.LabelDorvitec lblCustomer;
		private Dorvitec.Windows.TextBoxDorvitec txtCustomer;
		private Dorvitec.Windows.LabelDorvitec lblCustomerDest;
		private Dorvitec.Windows.TextBoxDorvitec txtCustomerDest;
		private Dorvitec.Windows.LabelDorvitec lblAllocate_Date;
		private Dorvitec.Windows.LabelDorvitec lblCheck_Date;
		private Dorvitec.Windows.LabelDorvitec lblSend_Date;
		private Dorvitec.Windows.LabelDorvitec lblConfirm_Date;
		private DevExpress.XtraEditors.DateEdit dtpCheck_Date0;
		private DevExpress.XtraEditors.DateEdit dtpCheck_Date1;
		private DevExpress.XtraEditors.DateEdit dtpAllocate_Date0;
		private DevExpress.XtraEditors.DateEdit dtpAllocate_Date1;
		private DevExpress.XtraEditors.DateEdit dtpSend_Date0;
		private DevExpress.XtraEditors.DateEdit dtpSend_Date1;
		private DevExpress.XtraEditors.DateEdit dtpConfirm_Date0;
		private DevExpress.XtraEditors.DateEdit dtpConfirm_Date1;
		private DevExpress.XtraEditors.CheckEdit cbxIsApply;
		private DevExpress.XtraEditors.CheckEdit cbxIsReceive;

		/// <summary>
		/// 过滤条件数据集
		/// </summary>
		public DataSet FilterTable
		{
			get{return filterDataSet;}
			set{filterDataSet = value;}
		}


		public ScBackstoreApplyFilter()
		{

			//
			// Windows 窗体设计器支持所必需的
			//

			// 初始化调度和网络服务
			myGeneric = new Dorvitec.Generic.WebServiceDorvitecGeneric();

			components = null;

			//初始化控件
			InitializeComponent();
		}


		#region 自定义函数

		/// <summary>
		/// 初始化并导入数据
		/// </summary>
		private void InitData()
		{
			// The order matters: LoadShop fills the shop fields first, then InitForm disables
			// them, so the user cannot change the prefilled current shop.
			LoadShop();
			InitForm();
		}

		/// <summary>
		/// 装载店铺
		/// </summary>
		private void LoadShop()
		{
			//加载下拉框
			cmbShopID.Text = GlobalObject.ShopID;

			txtShopName.Text = GlobalObject.ShopName;
		}

		/// <summary>
		/// 用客户代码查名称
		/// </summary>
		/// <param name="textValue"></param>
		/// <returns></returns>
		private string GetCustomerAbbrev(string textValue)
		{
			// The text is expected as "code name", for example "A01 North"; only the part before
			// the first space is used as the code, here "A01".
			string abbrev = textValue;
			//客户
			string sCustomerCode = abbrev.Split(' ')[0];

			// The first customer whose trimmed id equals the code wins; the code itself is not
			// trimmed, so a leading space in the text gives no match.
			foreach(Customer item in myCustomers)
			{
				if(sCustomerCode == item.CustomerId.Trim())
				{
					return item.CustomerAbbrev.Trim();					
				}
			}

			// An empty string means no customer matched, and the caller then shows a blank name.
			return "";			
			
		}


		/// <summary>
		/// 界面初始化
		/// </summary>
		private void InitForm()
		{
			DateTime time = new Dorvitec.Generic.DorvitecServer().GetServerDateTime();

			// Turns off dictSel, which InitializeComponent set to true, before the combo is
			// disabled.
			cmbShopID.dictSel = false;
			cmbShopID.Enabled = false;
			txtShopName.Enabled = false;
		}


		/// <summary>
		/// 校验代码并显示名称，不存在时清空
		/// </summary>
		/// <param name="code"></param>
		private void CheckShop(string code)
		{
			// Unlike GetCustomerAbbrev, this compares the raw code with the untrimmed CustomerId,
			// so padding on either side prevents a match.
			bool found = false;

			foreach(Customer item in myCustomers)
			{
				if(item.CustomerId == code)
				{
					found = true;
					txtShopName.Text = item.CustomerAbbrev;
					break;
				}
			}

			if(!found)
			{
				// On an unknown code the user is warned and both shop fields are cleared, which
				// removes the ShopID condition from the next GetFilter.
				System.Windows.Forms.MessageBox.Show(LanguageManager.GetLanguage("", "代码不存在！", ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				cmbShopID.Text = "";
				txtShopName.Text = "";
			}
		}


		#endregion

		#region 重载方法


		/// <summary>
		/// 需要查询的数据
		/// </summary>
		/// <returns></returns>
		public DataSet GetFilter()
		{
			// A fresh filter dataset is fetched on each call and stored in the field, so
			// conditions from an earlier call are not reused.
			filterDataSet = BusinessCommon.GetFilterDataSet();

			// All conditions go into the first table as key/value rows through AddFilter.
			DataTable table = filterDataSet.Tables[0];
						

			//营业员代码(1)
			BusinessCommon.AddFilter("operateid", GlobalObject.UserID, table);

			//单据编号
			if(txtInvoice_No.Text.Trim()!="")
				BusinessCommon.AddFilter("InvoiceNO", txtInvoice_No.Text, table);

			//制单人
			if(txtMaker.Text.Trim()!="")
				BusinessCommon.AddFilter("createid", txtMaker.Text, table);

			//店铺代码 (2)
			if(cmbShopID.Text.Trim()!="")
				BusinessCommon.AddFilter("ShopID", cmbShopID.Text, table);
			
			//单据日期			
			if(dtpAllocate_Date0.DateTime!=System.DateTime.MinValue) 
				BusinessCommon.AddFilter("beginorderdate", dtpAllocate_Date0.DateTime.ToString(), table);				
			// A date editor that yields DateTime.MinValue is treated as having no date, so either
			// end of a range can be left open. The date is sent as DateTime.ToString() text, which
			// follows the current culture.
			if(dtpAllocate_Date1.DateTime!=System.DateTime.MinValue) 
				BusinessCommon.AddFilter("endorderdate", dtpAllocate_Date1.DateTime.ToString(), table);			

			//审核日期			
			if(dtpCheck_Date0.DateTime!=System.DateTime.MinValue) 
				BusinessCommon.AddFilter("beginsenddate", dtpCheck_Date0.DateTime.ToString(), table);				
			// The check-date pair fills the beginsenddate/endsenddate keys, and the send-date pair
			// below fills the receive-date keys. Keep this pairing if the editors or keys are
			// renamed.
			if(dtpCheck_Date1.DateTime!=System.DateTime.MinValue) 
				BusinessCommon.AddFilter("endsenddate", dtpCheck_Date1.DateTime.ToString(), table);

			//收货日期			
			if(dtpSend_Date0.DateTime!=System.DateTime.MinValue) 
				BusinessCommon.AddFilter("beginreceivedate", dtpSend_Date0.DateTime.ToString(), table);				
			if(dtpSend_Date1.DateTime!=System.DateTime.MinValue) 
				BusinessCommon.AddFilter("endreceivedate", dtpSend_Date1.DateTime.ToString(), table);

			//确认日期
			if(dtpConfirm_Date0.DateTime!=System.DateTime.MinValue) 
				BusinessCommon.AddFilter("beginconfirmdate", dtpConfirm_Date0.DateTime.ToString(), table);				
			if(dtpConfirm_Date1.DateTime!=System.DateTime.MinValue) 
				BusinessCommon.AddFilter("endconfirmdate", dtpConfirm_Date1.DateTime.ToString(), table);

			// If both boxes were somehow checked, Approve would win, because it is tested first;
			// the CheckedChanged handlers normally keep only one box checked.
			if(cbxIsApply.Checked||cbxIsReceive.Checked)
			{
				string status = "";

				if(cbxIsApply.Checked) 
					status = Keys.DocumentStatus.Approve;					
				else if(cbxIsReceive.Checked) 
					status = Keys.DocumentStatus.Receive;
				
				BusinessCommon.AddFilter("invoicestatus", status, table);
			}
			//收货人
			if(txtReceiver.Text.Trim()!="")
				BusinessCommon.AddFilter("Sender", txtReceiver.Text, table);
			//送货单号
			if(txtOut_Invoice_No.Text.Trim()!="")
				BusinessCommon.AddFilter("Out_Invoice_No", txtOut_Invoice_No.Text, table);

			//供应商
			if(txtCustomer.Text.Trim()!="")
				BusinessCommon.AddFilter("customerid", txtCustomer.Text, table);

			// The receiving-shop text box feeds the ShopDest key, not customerid.
			if(txtCustomerDest.Text.Trim()!="")
				BusinessCommon.AddFilter("ShopDest", txtCustomerDest.Text, table);

			//备注
			if(txtRemark.Text.Trim()!="")
				BusinessCommon.AddFilter("remark", txtRemark.Text, table);

			// The same dataset is also kept in filterDataSet, so FilterTable returns it until the
			// next call.
			return filterDataSet;
		}

		#endregion

		#region Method
		/// <summary>
		/// 事件：界面装载时引发
		/// 执行装载程序，创建数据表
		/// </summary>
		private void ucFilter_Load(object sender, System.EventArgs e)
		{
			//初始化界面
			InitData();
		}

		/// <summary>
		/// 已审核与已收货互斥
		/// </summary>
		private void cbxIsApply_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking the other box raises its CheckedChanged handler, which does nothing
			// because that box is now unchecked, so the two handlers do not loop.
			if(cbxIsApply.Checked)
				cbxIsReceive.Checked = false;
		}

		/// <summary>
		/// 已收货与已审核互斥
		/// </summary>
		private void cbxIsReceive_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cbxIsReceive.Checked)
				cbxIsApply.Checked = false;
		}

		/// <summary>
		/// 选择后拆分代码并显示名称
		/// </summary>
		private void cmbShopID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The full text is read before it is cut down, because GetCustomerAbbrev needs it. For
			// example, "A01 North" leaves "A01" in the combo, and the name comes from the customer
			// with id A01.
			string textValue = cmbShopID.Text;
			cmbShopID.Text = textValue.Split(' ')[0];
			txtShopName.Text = GetCustomerAbbrev(textValue);
		}

		/// <summary>
		/// 回车时校验代码
		/// </summary>
		private void cmbShopID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Return triggers validation; other keys pass through unchanged.
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				string code = cmbShopID.Text;
				CheckShop(code);
			}
		}

		/// <summary>
		/// 离开时校验代码
		/// </summary>
		private void cmbShopID_Leave(object sender, System.EventArgs e)
		{
			// Validates on every loss of focus, so an empty or unknown code also brings up the
			// warning and clears the fields.
			string code = cmbShopID.Text;
			CheckShop(code);
		}


		#endregion

		/// <summary>
		/// 清理所有正在使用的资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// Runs whether or not disposing is true, so the base class always releases its own
			// resources.
			base.Dispose( disposing );
		}	

		#region 组件设计器生成的代码

		/// <summary>
		/// Lays out three tables inside groupControl1 to groupControl3: text conditions in a
		/// 6-column grid, date ranges with a start and end column, and the two status check boxes.
		/// It wires Load to ucFilter_Load and the check boxes to their mutual-exclusion handlers,
		/// and starts every date editor with EditValue null.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.lblInvoice_No = new Dorvitec.Windows.LabelDorvitec();
			this.txtInvoice_No = new Dorvitec.Windows.TextBoxDorvitec();
			this.lblMaker = new Dorvitec.Windows.LabelDorvitec();
			this.txtMaker = new Dorvitec.Windows.TextBoxDorvitec();
			this.lblRemark = new Dorvitec.Windows.LabelDorvitec();
			this.txtRemark = new Dorvitec.Windows.TextBoxDorvitec();
			this.lblShopID = new Dorvitec.Windows.LabelDorvitec();
			this.cmbShopID = new Dorvitec.Windows.ComboBoxEditDorvitec();
			this.lblShopName = new Dorvitec.Windows.LabelDorvitec();
			this.txtShopName = new Dorvitec.Windows.TextBoxDorvitec();
			this.lblReceiver = new Dorvitec.Windows.LabelDorvitec();
			this.txtReceiver = new Dorvitec.Windows.TextBoxDorvitec();
			this.lblOut_Invoice_No = new Dorvitec.Windows.LabelDorvitec();
			this.txtOut_Invoice_No = new Dorvitec.Windows.TextBoxDorvitec();
			this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
			this.txtCustomer = new Dorvitec.Windows.TextBoxDorvitec();
			this.lblCustomerDest = new Dorvitec.Windows.LabelDorvitec();
			this.txtCustomerDest = new Dorvitec.Windows.TextBoxDorvitec();
			this.lblAllocate_Date = new Dorvitec.Windows.LabelDorvitec();
			this.lblCheck_Date = new Dorvitec.Windows.LabelDorvitec();
			this.lblConfirm_Date = new Dorvitec.Windows.LabelDorvitec();
			this.lblSend_Date = new Dorvitec.Windows.LabelDorvitec();
			this.dtpCheck_Date0 = new DevExpress.XtraEditors.DateEdit();
			this.dtpCheck_Date1 = new DevExpress.XtraEditors.DateEdit();
			this.dtpAllocate_Date0 = new DevExpress.XtraEditors.DateEdit();
			this.dtpAllocate_Date1 = new DevExpress.XtraEditors.DateEdit();
			this.dtpSend_Date0 = new DevExpress.XtraEditors.DateEdit();
			this.dtpSend_Date1 = new DevExpress.XtraEditors.DateEdit();
			this.dtpConfirm_Date0 = new DevExpress.XtraEditors.DateEdit();
			this.dtpConfirm_Date1 = new DevExpress.XtraEditors.DateEdit();
			this.cbxIsApply = new DevExpress.XtraEditors.CheckEdit();
			this.cbxIsReceive = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtInvoice_No.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbShopID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReceiver.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOut_Invoice_No.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerDest.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpCheck_Date0.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpCheck_Date0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpCheck_Date1.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpCheck_Date1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpAllocate_Date0.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpAllocate_Date0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpAllocate_Date1.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpAllocate_Date1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSend_Date0.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSend_Date0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSend_Date1.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSend_Date1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpConfirm_Date0.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpConfirm_Date0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpConfirm_Date1.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpConfirm_Date1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxIsApply.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxIsReceive.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.Controls.Add(this.tableLayoutPanel1);
			this.groupControl1.Size = new System.Drawing.Size(390, 127);
			// 
			// groupControl2
			// 
			this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.groupControl2.AppearanceCaption.Options.UseFont = true;
			this.groupControl2.Controls.Add(this.tableLayoutPanel2);
			this.groupControl2.Location = new System.Drawing.Point(390, 0);
			this.groupControl2.Size = new System.Drawing.Size(293, 127);
			// 
			// groupControl3
			// 
			this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.groupControl3.AppearanceCaption.Options.UseFont = true;
			this.groupControl3.Controls.Add(this.tableLayoutPanel3);
			this.groupControl3.Location = new System.Drawing.Point(683, 0);
			this.groupControl3.Size = new System.Drawing.Size(136, 127);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.Controls.Add(this.lblInvoice_No, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtInvoice_No, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblMaker, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtMaker, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblRemark, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtRemark, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblShopID, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.cmbShopID, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblShopName, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtShopName, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblReceiver, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtReceiver, 5, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblOut_Invoice_No, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtOut_Invoice_No, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblCustomer, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtCustomer, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblCustomerDest, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtCustomerDest, 5, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 22);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(386, 103);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.lblAllocate_Date, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblCheck_Date, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblSend_Date, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.lblConfirm_Date, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.dtpCheck_Date0, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.dtpCheck_Date1, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.dtpAllocate_Date0, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.dtpAllocate_Date1, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.dtpSend_Date0, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.dtpSend_Date1, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.dtpConfirm_Date0, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.dtpConfirm_Date1, 2, 3);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 22);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 5;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(289, 103);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.cbxIsApply, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.cbxIsReceive, 1, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 22);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 5;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(132, 103);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// lblInvoice_No
			// 
			this.lblInvoice_No.AutoSize = true;
			this.lblInvoice_No.BackColor = System.Drawing.Color.Transparent;
			this.lblInvoice_No.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblInvoice_No.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblInvoice_No.Location = new System.Drawing.Point(39, 0);
			this.lblInvoice_No.Name = "lblInvoice_No";
			this.lblInvoice_No.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblInvoice_No.Size = new System.Drawing.Size(31, 25);
			this.lblInvoice_No.TabIndex = 9;
			this.lblInvoice_No.Text = "单号";
			this.lblInvoice_No.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtInvoice_No
			// 
			this.txtInvoice_No.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtInvoice_No.EnterMoveNextControl = true;
			this.txtInvoice_No.Location = new System.Drawing.Point(76, 3);
			this.txtInvoice_No.Name = "txtInvoice_No";
			this.txtInvoice_No.Size = new System.Drawing.Size(49, 20);
			this.txtInvoice_No.TabIndex = 10;
			// 
			// lblMaker
			// 
			this.lblMaker.AutoSize = true;
			this.lblMaker.BackColor = System.Drawing.Color.Transparent;
			this.lblMaker.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblMaker.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblMaker.Location = new System.Drawing.Point(143, 0);
			this.lblMaker.Name = "lblMaker";
			this.lblMaker.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblMaker.Size = new System.Drawing.Size(55, 25);
			this.lblMaker.TabIndex = 11;
			this.lblMaker.Text = "制单人";
			this.lblMaker.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMaker
			// 
			this.txtMaker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMaker.EnterMoveNextControl = true;
			this.txtMaker.Location = new System.Drawing.Point(204, 3);
			this.txtMaker.Name = "txtMaker";
			this.txtMaker.Size = new System.Drawing.Size(49, 20);
			this.txtMaker.TabIndex = 12;
			// 
			// lblRemark
			// 
			this.lblRemark.AutoSize = true;
			this.lblRemark.BackColor = System.Drawing.Color.Transparent;
			this.lblRemark.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblRemark.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblRemark.Location = new System.Drawing.Point(295, 0);
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblRemark.Size = new System.Drawing.Size(31, 25);
			this.lblRemark.TabIndex = 13;
			this.lblRemark.Text = "备注";
			this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRemark
			// 
			this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRemark.EnterMoveNextControl = true;
			this.txtRemark.Location = new System.Drawing.Point(332, 3);
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(51, 20);
			this.txtRemark.TabIndex = 14;
			// 
			// lblShopID
			// 
			this.lblShopID.AutoSize = true;
			this.lblShopID.BackColor = System.Drawing.Color.Transparent;
			this.lblShopID.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblShopID.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblShopID.Location = new System.Drawing.Point(15, 25);
			this.lblShopID.Name = "lblShopID";
			this.lblShopID.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblShopID.Size = new System.Drawing.Size(55, 25);
			this.lblShopID.TabIndex = 15;
			this.lblShopID.Text = "店铺代码";
			this.lblShopID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbShopID
			// 
			this.cmbShopID.dictSel = true;
			this.cmbShopID.dictType = Dorvitec.Generic.WsDorvitecGeneric.DictType.Shop;
			this.cmbShopID.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbShopID.EnterMoveNextControl = true;
			this.cmbShopID.IsInited = false;
			this.cmbShopID.Location = new System.Drawing.Point(76, 28);
			this.cmbShopID.Name = "cmbShopID";
			this.cmbShopID.OnlyInitOneTime = true;
			this.cmbShopID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbShopID.Size = new System.Drawing.Size(49, 20);
			this.cmbShopID.TabIndex = 16;
			// 
			// lblShopName
			// 
			this.lblShopName.AutoSize = true;
			this.lblShopName.BackColor = System.Drawing.Color.Transparent;
			this.lblShopName.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblShopName.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblShopName.Location = new System.Drawing.Point(143, 25);
			this.lblShopName.Name = "lblShopName";
			this.lblShopName.Size = new System.Drawing.Size(55, 25);
			this.lblShopName.TabIndex = 17;
			this.lblShopName.Text = "店铺名称";
			this.lblShopName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtShopName
			// 
			this.txtShopName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtShopName.EnterMoveNextControl = true;
			this.txtShopName.Location = new System.Drawing.Point(204, 28);
			this.txtShopName.Name = "txtShopName";
			this.txtShopName.Size = new System.Drawing.Size(49, 20);
			this.txtShopName.TabIndex = 18;
			// 
			// lblReceiver
			// 
			this.lblReceiver.AutoSize = true;
			this.lblReceiver.BackColor = System.Drawing.Color.Transparent;
			this.lblReceiver.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblReceiver.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblReceiver.Location = new System.Drawing.Point(259, 25);
			this.lblReceiver.Name = "lblReceiver";
			this.lblReceiver.Size = new System.Drawing.Size(67, 25);
			this.lblReceiver.TabIndex = 19;
			this.lblReceiver.Text = "收货人";
			this.lblReceiver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtReceiver
			// 
			this.txtReceiver.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtReceiver.EnterMoveNextControl = true;
			this.txtReceiver.Location = new System.Drawing.Point(332, 28);
			this.txtReceiver.Name = "txtReceiver";
			this.txtReceiver.Size = new System.Drawing.Size(51, 20);
			this.txtReceiver.TabIndex = 20;
			// 
			// lblOut_Invoice_No
			// 
			this.lblOut_Invoice_No.AutoSize = true;
			this.lblOut_Invoice_No.BackColor = System.Drawing.Color.Transparent;
			this.lblOut_Invoice_No.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblOut_Invoice_No.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblOut_Invoice_No.Location = new System.Drawing.Point(3, 50);
			this.lblOut_Invoice_No.Name = "lblOut_Invoice_No";
			this.lblOut_Invoice_No.Size = new System.Drawing.Size(67, 25);
			this.lblOut_Invoice_No.TabIndex = 21;
			this.lblOut_Invoice_No.Text = "送货单号";
			this.lblOut_Invoice_No.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOut_Invoice_No
			// 
			this.txtOut_Invoice_No.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtOut_Invoice_No.EnterMoveNextControl = true;
			this.txtOut_Invoice_No.Location = new System.Drawing.Point(76, 53);
			this.txtOut_Invoice_No.Name = "txtOut_Invoice_No";
			this.txtOut_Invoice_No.Size = new System.Drawing.Size(49, 20);
			this.txtOut_Invoice_No.TabIndex = 22;
			// 
			// lblCustomer
			// 
			this.lblCustomer.AutoSize = true;
			this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomer.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblCustomer.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblCustomer.Location = new System.Drawing.Point(131, 50);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(67, 25);
			this.lblCustomer.TabIndex = 23;
			this.lblCustomer.Text = "供应商";
			this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCustomer
			// 
			this.txtCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCustomer.EnterMoveNextControl = true;
			this.txtCustomer.Location = new System.Drawing.Point(204, 53);
			this.txtCustomer.Name = "txtCustomer";
			this.txtCustomer.Size = new System.Drawing.Size(49, 20);
			this.txtCustomer.TabIndex = 24;
			// 
			// lblCustomerDest
			// 
			this.lblCustomerDest.AutoSize = true;
			this.lblCustomerDest.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomerDest.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblCustomerDest.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblCustomerDest.Location = new System.Drawing.Point(259, 50);
			this.lblCustomerDest.Name = "lblCustomerDest";
			this.lblCustomerDest.Size = new System.Drawing.Size(67, 25);
			this.lblCustomerDest.TabIndex = 25;
			this.lblCustomerDest.Text = "收货店铺";
			this.lblCustomerDest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCustomerDest
			// 
			this.txtCustomerDest.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCustomerDest.EnterMoveNextControl = true;
			this.txtCustomerDest.Location = new System.Drawing.Point(332, 53);
			this.txtCustomerDest.Name = "txtCustomerDest";
			this.txtCustomerDest.Size = new System.Drawing.Size(51, 20);
			this.txtCustomerDest.TabIndex = 26;
			// 
			// lblAllocate_Date
			// 
			this.lblAllocate_Date.AutoSize = true;
			this.lblAllocate_Date.BackColor = System.Drawing.Color.Transparent;
			this.lblAllocate_Date.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblAllocate_Date.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblAllocate_Date.Location = new System.Drawing.Point(27, 25);
			this.lblAllocate_Date.Name = "lblAllocate_Date";
			this.lblAllocate_Date.Size = new System.Drawing.Size(55, 25);
			this.lblAllocate_Date.TabIndex = 28;
			this.lblAllocate_Date.Text = "单据日期";
			this.lblAllocate_Date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCheck_Date
			// 
			this.lblCheck_Date.AutoSize = true;
			this.lblCheck_Date.BackColor = System.Drawing.Color.Transparent;
			this.lblCheck_Date.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblCheck_Date.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblCheck_Date.Location = new System.Drawing.Point(3, 0);
			this.lblCheck_Date.Name = "lblCheck_Date";
			this.lblCheck_Date.Size = new System.Drawing.Size(79, 25);
			this.lblCheck_Date.TabIndex = 27;
			this.lblCheck_Date.Text = "审核日期";
			this.lblCheck_Date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblConfirm_Date
			// 
			this.lblConfirm_Date.AutoSize = true;
			this.lblConfirm_Date.BackColor = System.Drawing.Color.Transparent;
			this.lblConfirm_Date.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblConfirm_Date.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblConfirm_Date.Location = new System.Drawing.Point(27, 75);
			this.lblConfirm_Date.Name = "lblConfirm_Date";
			this.lblConfirm_Date.Size = new System.Drawing.Size(55, 25);
			this.lblConfirm_Date.TabIndex = 30;
			this.lblConfirm_Date.Text = "确认日期";
			this.lblConfirm_Date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSend_Date
			// 
			this.lblSend_Date.AutoSize = true;
			this.lblSend_Date.BackColor = System.Drawing.Color.Transparent;
			this.lblSend_Date.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblSend_Date.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
			this.lblSend_Date.Location = new System.Drawing.Point(27, 50);
			this.lblSend_Date.Name = "lblSend_Date";
			this.lblSend_Date.Size = new System.Drawing.Size(55, 25);
			this.lblSend_Date.TabIndex = 29;
			this.lblSend_Date.Text = "收货日期";
			this.lblSend_Date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpCheck_Date0
			// 
			this.dtpCheck_Date0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpCheck_Date0.EditValue = null;
			this.dtpCheck_Date0.Location = new System.Drawing.Point(88, 3);
			this.dtpCheck_Date0.Name = "dtpCheck_Date0";
			this.dtpCheck_Date0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpCheck_Date0.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpCheck_Date0.Size = new System.Drawing.Size(94, 20);
			this.dtpCheck_Date0.TabIndex = 31;
			// 
			// dtpCheck_Date1
			// 
			this.dtpCheck_Date1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpCheck_Date1.EditValue = null;
			this.dtpCheck_Date1.Location = new System.Drawing.Point(188, 3);
			this.dtpCheck_Date1.Name = "dtpCheck_Date1";
			this.dtpCheck_Date1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpCheck_Date1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpCheck_Date1.Size = new System.Drawing.Size(94, 20);
			this.dtpCheck_Date1.TabIndex = 32;
			// 
			// dtpAllocate_Date0
			// 
			this.dtpAllocate_Date0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpAllocate_Date0.EditValue = null;
			this.dtpAllocate_Date0.Location = new System.Drawing.Point(88, 28);
			this.dtpAllocate_Date0.Name = "dtpAllocate_Date0";
			this.dtpAllocate_Date0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpAllocate_Date0.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpAllocate_Date0.Size = new System.Drawing.Size(94, 20);
			this.dtpAllocate_Date0.TabIndex = 32;
			// 
			// dtpAllocate_Date1
			// 
			this.dtpAllocate_Date1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpAllocate_Date1.EditValue = null;
			this.dtpAllocate_Date1.Location = new System.Drawing.Point(188, 28);
			this.dtpAllocate_Date1.Name = "dtpAllocate_Date1";
			this.dtpAllocate_Date1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpAllocate_Date1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpAllocate_Date1.Size = new System.Drawing.Size(94, 20);
			this.dtpAllocate_Date1.TabIndex = 32;
			// 
			// dtpSend_Date0
			// 
			this.dtpSend_Date0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpSend_Date0.EditValue = null;
			this.dtpSend_Date0.Location = new System.Drawing.Point(88, 53);
			this.dtpSend_Date0.Name = "dtpSend_Date0";
			this.dtpSend_Date0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpSend_Date0.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpSend_Date0.Size = new System.Drawing.Size(94, 20);
			this.dtpSend_Date0.TabIndex = 32;
			// 
			// dtpSend_Date1
			// 
			this.dtpSend_Date1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpSend_Date1.EditValue = null;
			this.dtpSend_Date1.Location = new System.Drawing.Point(188, 53);
			this.dtpSend_Date1.Name = "dtpSend_Date1";
			this.dtpSend_Date1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpSend_Date1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpSend_Date1.Size = new System.Drawing.Size(94, 20);
			this.dtpSend_Date1.TabIndex = 32;
			// 
			// dtpConfirm_Date0
			// 
			this.dtpConfirm_Date0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpConfirm_Date0.EditValue = null;
			this.dtpConfirm_Date0.Location = new System.Drawing.Point(88, 78);
			this.dtpConfirm_Date0.Name = "dtpConfirm_Date0";
			this.dtpConfirm_Date0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpConfirm_Date0.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpConfirm_Date0.Size = new System.Drawing.Size(94, 20);
			this.dtpConfirm_Date0.TabIndex = 32;
			// 
			// dtpConfirm_Date1
			// 
			this.dtpConfirm_Date1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtpConfirm_Date1.EditValue = null;
			this.dtpConfirm_Date1.Location = new System.Drawing.Point(188, 78);
			this.dtpConfirm_Date1.Name = "dtpConfirm_Date1";
			this.dtpConfirm_Date1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpConfirm_Date1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpConfirm_Date1.Size = new System.Drawing.Size(94, 20);
			this.dtpConfirm_Date1.TabIndex = 32;
			// 
			// cbxIsApply
			// 
			this.cbxIsApply.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxIsApply.Location = new System.Drawing.Point(3, 3);
			this.cbxIsApply.Name = "cbxIsApply";
			this.cbxIsApply.Properties.Caption = "已审核";
			this.cbxIsApply.Size = new System.Drawing.Size(57, 19);
			this.cbxIsApply.TabIndex = 0;
			this.cbxIsApply.CheckedChanged += new System.EventHandler(this.cbxIsApply_CheckedChanged);
			// 
			// cbxIsReceive
			// 
			this.cbxIsReceive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxIsReceive.Location = new System.Drawing.Point(66, 3);
			this.cbxIsReceive.Name = "cbxIsReceive";
			this.cbxIsReceive.Properties.Caption = "已收货";
			this.cbxIsReceive.Size = new System.Drawing.Size(63, 19);
			this.cbxIsReceive.TabIndex = 0;
			this.cbxIsReceive.CheckedChanged += new System.EventHandler(this.cbxIsReceive_CheckedChanged);
			// 
			// ScBackstoreApplyFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ScBackstoreApplyFilter";
			this.Size = new System.Drawing.Size(819, 127);
			this.Load += new System.EventHandler(this.ucFilter_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtInvoice_No.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbShopID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReceiver.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOut_Invoice_No.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerDest.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpCheck_Date0.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpCheck_Date0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpCheck_Date1.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpCheck_Date1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpAllocate_Date0.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpAllocate_Date0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpAllocate_Date1.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpAllocate_Date1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSend_Date0.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSend_Date0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSend_Date1.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSend_Date1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpConfirm_Date0.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpConfirm_Date0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpConfirm_Date1.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpConfirm_Date1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxIsApply.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxIsReceive.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
