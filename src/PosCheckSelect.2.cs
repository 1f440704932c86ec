/*
 * Shows a maximized dialog that lists a shop's checks and sale lines for a date range in a
 * DevExpress grid. Filters cover shift and accounted status, plus agent shop and salesman when
 * online. The constructor fills the date editors, filter state and pickers, then calls BindData.
 * BindData either takes the table from the "PosOneCheck" plugin or builds a fixed schema, queries
 * the server when online and appends local checks missing from the result. The grid layout
 * round-trips through an XML file that is restored after the first bind and saved on closing and
 * on column changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Regent.Generic;
using WsRegentGeneric = Regent.Generic.WsRegentGeneric;
using GenericCommon = Regent.Common.GenericCommon;
using Regent.LocalBusiness;
using Regent.Windows;
using Torvoza.Common;
using Torvoza.Eip;
using Torvoza.Eip.BusinessControl;
using Torvoza.Eip.Interfaces;
using Torvoza.Fgs.Agent;
using Torvoza.Controls;

namespace Dorvitec.PosOne
{
	public class PosCheckSelect : FormDialogRegent
	{
		private WebServiceRegentModule wsModule = new WebServiceRegentModule();

		public string sReturID = string.Empty;

		/// <summary>
		/// Localized key/value pairs filled by InitLanguage; each key names the form itself or one
		/// of its controls.
		/// </summary>
		private WsRegentGeneric.Property[] propertyArray;

		private WebServiceRegentGeneric posOneGenericWebService = new WebServiceRegentGeneric();

		private string LanguageID = string.Empty;

		private string ShopID = string.Empty;

		private string UserShift = string.Empty;

		private CheckBusiness checkBusiness = new CheckBusiness();

		private GlobalRegent globalRegent;

		private Regent.LocalBusiness.GenericBusiness genericBusiness = new Regent.LocalBusiness.GenericBusiness();

        /// <summary>
        /// Sales data plugin resolved in the constructor; when it is null, BindData builds and
        /// fills the table itself.
        /// </summary>
        private IShopSalesData RefCheckSelect = null;

        /// <summary>
        /// Grid layout file, read back in the constructor only if it exists, and rewritten on
        /// closing and on each column change.
        /// </summary>
        private string SelectColumnXmlPath = Application.StartupPath + "\\ColumnLayOut\\SelectHmCheckColumn.xml";

		private IContainer components = null;

        private DataGridViewRegent dataGridViewRegent;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView;

        private ButtonRegent buttonCancel;

        private PanelRegent panelRegent1;

		private ButtonRegent btnToday;

		private CheckEdit chkCheckDate;

		private DateEditRegent dteEditEndDate;

		private LabelRegent lblBillDate;

		private DateEditRegent dteEditBeginDate;

		private LabelRegent label6;

		private CheckBoxRegent chkIsHasAccount;

		private ButtonRegent btnPrint;

		private LabelRegent labelAgentShop;

		private ButtonEditMultiSelect BtnEditAgentShop;

		private LabelRegent labelSaleMan;

		private ButtonEditCheckedMultiSelect CheckedBtnEditSaleMan;

		public PosCheckSelect()
		{
			InitializeComponent();
		}

		public PosCheckSelect(GlobalRegent globalRegent)
		{
			InitializeComponent();
            // The plugin lookup has to come before BindData, which picks its data path by whether
            // RefCheckSelect is null.
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            RefCheckSelect = pluginManager.GetPluginFunction("PosOneCheck") as IShopSalesData;
            LanguageID = globalRegent.LanguageID;
            Language = globalRegent.LanguageID;
            this.globalRegent = globalRegent;
            ShopID = globalRegent.ShopID;
            UserShift = globalRegent.UserShift;
			InitLanguage();
			// Both editors start on the date part of the shop's business date and must be set
			// before BindData reads them as the query range.
			DateTime shopDate = Convert.ToDateTime(this.globalRegent.ShopDate);
			dteEditBeginDate.DateTime = shopDate.Date;
			dteEditEndDate.DateTime = shopDate.Date;
			// Restores the flag that PosCheckSelect_FormClosed writes under the same key, again
			// before the first bind reads it.
			chkIsHasAccount.Checked = Convert.ToBoolean(genericBusiness.GetValue("CHECK_BUTTON_ISHASACCOUNT", false));
			// 经营店铺和销售员的选择框，离线时隐藏
            if (!Regent.Generic.GenericObject.IsOffline)
			{
				BtnEditAgentShop.Caption = LanguageManager.GetLanguage("", "", "GenericAgentShop");
				// The pickers are filled before BindData because its online branch turns their
				// selected rows into query filters.
				BtnEditAgentShop.SelectProperties.DataSource = AgentShopData();
				BtnEditAgentShop.SelectProperties.DisplayFieldName = "SHOP_NAME";
				BtnEditAgentShop.SelectProperties.VisibleColumns = new List<string> { "SHOP_NAME", "CODE", "TEL_NUMBER" };
				BtnEditAgentShop.SelectProperties.DataSourceCaptions = new Dictionary<string, string> 
				{
					{"SHOP_NAME", ""},
					{"CODE", ""},
					{"TEL_NUMBER", ""}
				};
				SetRequirement();
			}
			else
			{
				labelAgentShop.Visible = false;
				labelSaleMan.Visible = false;
				BtnEditAgentShop.Visible = false;
				CheckedBtnEditSaleMan.Visible = false;
			}
			BindData(ShopID, UserShift);
			// Restoring after the first bind lets the saved layout apply to columns that now
			// exist; stored sorting and column filters are dropped so every fetched row shows.
			if (File.Exists(SelectColumnXmlPath))
            {
				gridView.RestoreLayoutFromXml(SelectColumnXmlPath);
				gridView.ClearSorting();
				gridView.ClearColumnsFilter();
            }
		}

		/// <summary>
		/// Fetches rows for shopID between the two editor dates, binds them and rebuilds footer
		/// sums; userShift is passed unchanged to whichever source is used.
		/// </summary>
		private void BindData(string shopID, string userShift)
		{
			DataTable tbSaleData = new DataTable();
			if (RefCheckSelect != null)
			{
				tbSaleData = RefCheckSelect.GetSaleData(shopID, dteEditBeginDate.DateTime.Date, dteEditEndDate.DateTime.Date, userShift, chkIsHasAccount.Checked, GenericObject.IsOffline.ToString(), "").Tables[0];
			}
			else
			{
				tbSaleData.Columns.Add("STR_AMT", typeof(string));
				tbSaleData.Columns.Add("MAIN_ID", typeof(string));
				tbSaleData.Columns.Add("USER_NAME", typeof(string));
				tbSaleData.Columns.Add("ITEM_NAME", typeof(string));
				tbSaleData.Columns.Add("COUNT", typeof(string));
				tbSaleData.Columns.Add("EXIGENCE_DESCRIBE", typeof(string));
				tbSaleData.Columns.Add("STANDARD_UNIT", typeof(string));
				tbSaleData.Columns.Add("ITEM_ID", typeof(string));
				tbSaleData.Columns.Add("CHECK_ID", typeof(string));
				tbSaleData.Columns.Add("CHECK_DATE", typeof(string));
				tbSaleData.Columns.Add("ACCOUNT_STATUS", typeof(string));
				tbSaleData.Columns.Add("USER_SHIFT", typeof(string));
				tbSaleData.Columns.Add("PRICE_VIP", typeof(string));
				tbSaleData.Columns.Add("ITEM_COLOR", typeof(string));
				tbSaleData.Columns.Add("ITEM_SIZE", typeof(string));
				tbSaleData.Columns.Add("BARCODE", typeof(string));
				tbSaleData.Columns.Add("CHECK_NO", typeof(string));
				tbSaleData.Columns.Add("ITEM_BATCH", typeof(string));
				tbSaleData.Columns.Add("SALE_USER", typeof(string));
				tbSaleData.Columns.Add("CHECK_ITEM_NUM", typeof(int));
				tbSaleData.Columns.Add("ACCOUNT_COUNT", typeof(decimal));
				tbSaleData.Columns.Add("CHECK_COUNT", typeof(decimal));
				tbSaleData.Columns.Add("client_Money", typeof(decimal));
				tbSaleData.Columns.Add("CHECK_AMT", typeof(decimal));
				// Computed columns: e.g. CHECK_AMT 300, ACCOUNT_COUNT 2 and purchase_price 80 give
				// COST_AMT 300 - 160 = 140, and PRICE_VIP_AMT 100 with AMT_ADJUSTMENT -10 gives
				// CHANGED_AMT 90.
				tbSaleData.Columns.Add("PRICE_VIP_AMT", typeof(decimal)).Expression = "COUNT * PRICE_VIP";
				tbSaleData.Columns.Add("purchase_price", typeof(decimal));
				tbSaleData.Columns.Add("COST_AMT", typeof(decimal)).Expression = "CHECK_AMT - (Account_COUNT * purchase_price)";
				tbSaleData.Columns.Add("ACCOUNT_BATCH_NO", typeof(string));
				tbSaleData.Columns.Add("AMT_ADJUSTMENT", typeof(decimal));
				tbSaleData.Columns.Add("CHANGED_AMT", typeof(decimal)).Expression = "PRICE_VIP_AMT + AMT_ADJUSTMENT";
				tbSaleData.Columns.Add("AGENT_SHOP_NAME", typeof(string));
				tbSaleData.Columns.Add("EMPLOYEE_NAME", typeof(string));
				tbSaleData.Columns.Add("POTENTIAL_CUSTOMER_NAME", typeof(string));
				// The empty schema is bound before any query, so gridView.Columns already holds
				// these columns when the loop below sizes them.
				gridView.GridControl.DataSource = tbSaleData;
				DateTime shopDate = Convert.ToDateTime(globalRegent.ShopDate);

				if (!Regent.Generic.GenericObject.IsOffline)
				{
					DataSet dsPara = BusinessCommon.GetFilterDataSet();
					BusinessCommon.AddFilter("SHOP_ID", shopID, dsPara.Tables[0]);
					BusinessCommon.AddFilter("START_DATE", dteEditBeginDate.DateTime.Date, dsPara.Tables[0]);
					BusinessCommon.AddFilter("END_DATE", dteEditEndDate.DateTime.Date, dsPara.Tables[0]);
					BusinessCommon.AddFilter("USER_SHIFT", userShift, dsPara.Tables[0]);
					BusinessCommon.AddFilter("IS_HAS_ACCOUNT", chkIsHasAccount.Checked, dsPara.Tables[0]);

					// Rows picked in each picker become filters: agent shops under
					// POTENTIAL_CUSTOMER_ID from their SHOP_NAME, salesmen under USER_NAME.
					BusinessCommon.AddFilterFromDataTable(dsPara.Tables[0], "POTENTIAL_CUSTOMER_ID", "SHOP_NAME", BtnEditAgentShop.SelectProperties.GetSelectedDataTable(false));
					BusinessCommon.AddFilterFromDataTable(dsPara.Tables[0], "USER_NAME", "USER_NAME", CheckedBtnEditSaleMan.SelectProperties.GetSelectedDataTable(false));

					// The server's table replaces the schema table, so from here its columns are
					// whatever the server returns.
					tbSaleData = Check.GetSaleList(dsPara).Tables[0];
					if (GenericCommon.IsHasRow(tbSaleData))
					{
						foreach (GridColumn gridColumn in gridView.Columns)
						{
							gridColumn.BestFit();
						}
					}
				}

				// Local checks are read in both modes; offline they are the only rows, online they
				// only fill gaps in the server result.
				DataTable checkData = checkBusiness.GetLocalCheckData(shopID, dteEditBeginDate.DateTime.Date, dteEditEndDate.DateTime.Date,userShift,GenericObject.IsOffline);
				// Matching runs against this snapshot, so each local row is checked only against
				// the query result; two local rows sharing a CHECK_ID are both appended.
				DataTable tbTemp = tbSaleData.Copy();

				foreach (DataRow dr in checkData.Rows)
                {
					// Only a check whose CHECK_ID is absent is appended, as one row with an empty
					// ITEM_ID and UNIQUECODE copied into ITEM_BATCH.
					DataRow[] drs = tbTemp.Select("CHECK_ID ='" + dr["CHECK_ID"] + "'");
					if (drs.Length == 0)
					{
						DataRow drPOS = tbSaleData.NewRow();
						drPOS["ITEM_ID"] = "";
						drPOS["CHECK_ID"] = dr["CHECK_ID"];
						drPOS["CHECK_DATE"] = dr["CHECK_DATE"];
						drPOS["ACCOUNT_STATUS"] = dr["ACCOUNT_STATUS"];
						drPOS["USER_SHIFT"] = dr["USER_SHIFT"];
						drPOS["PRICE_VIP"] = dr["PRICE_VIP"];
						drPOS["ITEM_COLOR"] = dr["ITEM_COLOR"];
						drPOS["ITEM_SIZE"] = dr["ITEM_SIZE"];
						drPOS["BARCODE"] = dr["BARCODE"];
						drPOS["CHECK_NO"] = dr["CHECK_NO"];
						drPOS["CHECK_ITEM_NUM"] = dr["CHECK_ITEM_NUM"];
						drPOS["CHECK_AMT"] = dr["CHECK_AMT"];
						drPOS["STANDARD_UNIT"] = dr["STANDARD_UNIT"];
						drPOS["MAIN_ID"] = dr["MAIN_ID"];
						drPOS["ACCOUNT_COUNT"] = dr["ACCOUNT_COUNT"];
						drPOS["CHECK_COUNT"] = dr["CHECK_COUNT"];
						drPOS["client_Money"] = dr["client_Money"];
						drPOS["ITEM_BATCH"] = dr["UNIQUECODE"];
						drPOS["SALE_USER"] = dr["信用销售人"];
						tbSaleData.Rows.Add(drPOS);
					}
                }	
			}

			gridView.GridControl.DataSource = tbSaleData;

            ShowFooterSummary();

			// Average CHECK_ITEM_NUM per distinct ITEM_ID, or 0 when there are none: a footer sum
			// of 12 over 4 distinct IDs gives 3. Appended local rows share the empty ITEM_ID and
			// count as one value.
			float totalInfo = Convert.ToInt32(gridView.Columns["CHECK_ITEM_NUM"].SummaryText);
			DataView view = (DataView)gridView.DataSource;
			float f = view.ToTable(true, new string[1]
			{
				"ITEM_ID"
			}).Rows.Count;
			gridView.Columns[0].SummaryItem.SetSummary(SummaryItemType.Custom, string.Format("", (f > 0f) ? (totalInfo / f) : 0f));

			// SALE_USER shows only when accounted rows are requested; the null check covers a
			// bound table without that column.
			if (gridView.Columns["SALE_USER"] != null)
			{
				gridView.Columns["SALE_USER"].Visible = chkIsHasAccount.Checked;
			}

			// With auto width off, BestFitColumns can make columns wider than the view, which then
			// scrolls horizontally.
			gridView.OptionsView.ColumnAutoWidth = false;
			gridView.BestFitColumns();
		}

		// 加载界面多语言文字
		private void InitLanguage()
		{
			// Each returned key is compared with the form name and six control names; a match sets
			// that caption and any other key is ignored.
			propertyArray = posOneGenericWebService.GetLocaleString("PosCheckSelect", LanguageID);
			foreach (WsRegentGeneric.Property property in propertyArray)
			{
				if (property.key.ToString() == "PosCheckSelect") Text = property.value.ToString();
				if (property.key.ToString() == "chkCheckDate") chkCheckDate.Text = property.value.ToString();
				if (property.key.ToString() == "btnToday") btnToday.Text = property.value.ToString();
				if (property.key.ToString() == "label6") label6.Text = property.value.ToString();
				if (property.key.ToString() == "lblBillDate") lblBillDate.Text = property.value.ToString();
				if (property.key.ToString() == "btnPrint") btnPrint.Text = property.value.ToString();
				if (property.key.ToString() == "chkIsHasAccount") chkIsHasAccount.Text = property.value.ToString();
			}
		}

		// 显示页脚统计
		private void ShowFooterSummary()
		{
			gridView.OptionsView.ShowFooter = true;

			gridView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
			// BindData calls this on every refresh, so clearing first keeps each refresh from
			// adding another pair of group sums.
			gridView.GroupSummary.Clear();

			// 设置统计列
			GridColumn column = gridView.Columns["CHECK_ITEM_NUM"];
			// CHECK_ITEM_NUM and CHECK_AMT are summed in both the total footer and the group
			// footers; BindData reads the CHECK_ITEM_NUM footer text back as a number.
			column.SummaryItem.SummaryType = SummaryItemType.Sum;
			gridView.GroupSummary.Add(new GridGroupSummaryItem(SummaryItemType.Sum, column.FieldName, column, "0"));

			column = gridView.Columns["CHECK_AMT"];
			column.SummaryItem.SummaryType = SummaryItemType.Sum;
			gridView.GroupSummary.Add(new GridGroupSummaryItem(SummaryItemType.Sum, column.FieldName, column, "0"));
		}

		private void SetColumnPct(GridColumn column)
		{
		}

		private void MemberSelector_Load(object sender, EventArgs e)
		{
			// Load runs after the constructor's first bind, so captions and the plugin's view
			// settings apply to columns that already exist.
			LoadCaptionsProperty(base.Name);
			base.SetGridViewCaptions(gridView);
            
			if (RefCheckSelect != null)
			{
				RefCheckSelect.SetView(gridView);
			}

			base.WindowState = FormWindowState.Maximized;
			// Export is enabled only for users holding the M_POS_BUTTON_TODAY module right.
			btnPrint.Enabled = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("M_POS_BUTTON_TODAY");
			gridView.BestFitColumns();

			// These columns get captions only when the bound table has them.
			if (gridView.Columns["AMT_ADJUSTMENT"] != null)
            {
				gridView.Columns["AMT_ADJUSTMENT"].Caption = "";
				gridView.Columns["CHANGED_AMT"].Caption = "";
            }

			gridView.Columns["COUNT"].Caption = "";
			gridView.Columns["ACCOUNT_BATCH_NO"].Caption = "";
			gridView.Columns["STR_AMT"].Caption = "";
			gridView.Columns["USER_NAME"].Caption = "";

			if (gridView.Columns["AGENT_SHOP_NAME"] != null)
            {
				gridView.Columns["AGENT_SHOP_NAME"].Caption = "";
				gridView.Columns["EMPLOYEE_NAME"].Caption = "";
				gridView.Columns["POTENTIAL_CUSTOMER_NAME"].Caption = "";
            }

			// Attaching these last means the restore, captions and best fit above never write the
			// layout file.
			base.FormClosing += new FormClosingEventHandler(PosCheckSelect_FormClosing);
			gridView.ColumnChanged += new EventHandler(gridView_ColumnChanged);
		}

		// 设置销售员查询条件
		private void SetRequirement()
		{
			// Builds a four-row, one-column USER_NAME table as the salesman list; Select("") with
			// an empty filter returns every row, so every entry starts selected.
			CheckedBtnEditSaleMan.NewMultiFrom();
			DataTable dtEditBuy = new DataTable("User");
			dtEditBuy.Columns.Add("USER_NAME", typeof(string));
			dtEditBuy.Rows.Add(new object[] { "" });
			dtEditBuy.Rows.Add(new object[] { "" });
			dtEditBuy.Rows.Add(new object[] { "" });
			dtEditBuy.Rows.Add(new object[] { "" });
			dtEditBuy.Columns["USER_NAME"].Caption = "";
			CheckedBtnEditSaleMan.SelectProperties.DataSource = dtEditBuy;
			DataTable tblSelect = dtEditBuy.Select("").CopyToDataTable();
			CheckedBtnEditSaleMan.SelectProperties.SetSelectData(tblSelect, new object[] { "USER_NAME" });
			CheckedBtnEditSaleMan.Text = "";
		}

		// 经营店铺数据
		private DataTable AgentShopData()
		{
			// Filters by the user and shop from Torvoza.Common.GlobalObject rather than
			// globalRegent, keeping only rows with DEL_FLAG 0.
			DataSet dsPara = BusinessCommon.GetFilterDataSet();
			DataTable dtPara = dsPara.Tables[0];
            BusinessCommon.AddFilter("EMPLOYEE_ID", Torvoza.Common.GlobalObject.UserID, dtPara);
            BusinessCommon.AddFilter("FKSHOP_ID", Torvoza.Common.GlobalObject.ShopID, dtPara);
			BusinessCommon.AddFilter("DEL_FLAG", 0, dtPara);
			return Torvoza.Fgs.Agent.BuisnessMan.Find(dsPara);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void btnToday_Click(object sender, EventArgs e)
		{
			// The begin date is clamped to the allowed look-back window; MinValue comes back only
			// when there is no window and the editor already held MinValue, and then the editor is
			// left as is.
			DateTime dt = FindBillFilterDate(dteEditBeginDate.DateTime);

			if (!dt.Equals(DateTime.MinValue))
			{
				dteEditBeginDate.DateTime = dt;
			}

			// When chkCheckDate is checked, an empty shift goes to BindData instead of the current
			// UserShift; the date range applies either way.
			if (chkCheckDate.Checked)
			{
				BindData(ShopID, "");
			}
			else
			{
				BindData(ShopID, UserShift);
			}
		}

		private int GetFindBillFilterDays()
		{
			// Stays 0 unless the user holds M_POS_GENERIC_FILTER and the
			// POSONE_FIND_BILL_FILTER_DATE option is non-blank.
			int days = 0;
			if (RightAddList.IsHaveModuleRightStatic("M_POS_GENERIC_FILTER"))
			{
				string daysStr = posOneGenericWebService.GetOptions("POSONE_FIND_BILL_FILTER_DATE").Trim();
				if (!string.IsNullOrEmpty(daysStr))
				{
					days = GenericObject.ConvertToInt(daysStr);
				}
			}
			return days;
		}

		private DateTime FindBillFilterDate(DateTime beginDate)
		{
			DateTime resultDate = DateTime.MinValue;
			// The window length comes from Regent.GenericBusiness.Utility, not from
			// GetFindBillFilterDays in this class.
			int days = Regent.GenericBusiness.Utility.GetFindBillFilterDays();
			DateTime shopDate = Convert.ToDateTime(globalRegent.ShopDate).Date;

			// 如果为0返回原值
			if (days == 0)
			{
				return beginDate;
			}

			// With a shop date of the 10th and 7 days, minDate is the 3rd: a begin of the 1st
			// becomes the 3rd, the 5th stays, MinValue becomes the 3rd. Only the date part is
			// compared, and an accepted begin keeps its time.
			DateTime minDate = shopDate.AddDays(-days);

			if (beginDate.Equals(DateTime.MinValue))
			{
				resultDate = minDate;
			}
			else if (beginDate.Date >= minDate)//如果查询时间大于最小时间返回原始时间
			{
				resultDate = beginDate;
			}
			else//否则返回最小时间
			{
				resultDate = minDate;
			}

			return resultDate;
		}

		private void PosCheckSelect_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Stores the flag under the key the constructor reads on the next open.
			genericBusiness.WriteGeneric("CHECK_BUTTON_ISHASACCOUNT", chkIsHasAccount.Checked.ToString());
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// An empty grid exports nothing and opens no dialog.
			if (gridView.RowCount == 0)
			{
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = "";
			saveFileDialog.DefaultExt = "";
			saveFileDialog.Filter = "";
			string fileName = "";
			// Export happens only when the save dialog is confirmed; cancelling leaves nothing
			// written.
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				fileName = saveFileDialog.FileName;
				gridView.ExportToXls(fileName);
				XtraMessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a top-docked panel of filter controls and buttons over a fill-docked, read-only
		/// grid with a red footer; buttonCancel is the form's CancelButton, so Escape closes the
		/// dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridViewRegent = new Regent.Windows.DataGridViewRegent();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.buttonCancel = new Regent.Windows.ButtonRegent();
			this.panelRegent1 = new Regent.Windows.PanelRegent();
			this.BtnEditAgentShop = new Torvoza.Controls.ButtonEditMultiSelect();
			this.chkIsHasAccount = new Regent.Windows.CheckBoxRegent();
			this.dteEditEndDate = new Regent.Windows.DateEditRegent();
			this.lblBillDate = new Regent.Windows.LabelRegent();
			this.dteEditBeginDate = new Regent.Windows.DateEditRegent();
			this.labelAgentShop = new Regent.Windows.LabelRegent();
			this.label6 = new Regent.Windows.LabelRegent();
			this.chkCheckDate = new DevExpress.XtraEditors.CheckEdit();
			this.btnPrint = new Regent.Windows.ButtonRegent();
			this.btnToday = new Regent.Windows.ButtonRegent();
			this.labelSaleMan = new Regent.Windows.LabelRegent();
			this.CheckedBtnEditSaleMan = new Torvoza.Controls.ButtonEditCheckedMultiSelect();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).BeginInit();
			this.panelRegent1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BtnEditAgentShop.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsHasAccount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEditEndDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEditEndDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEditBeginDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEditBeginDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckedBtnEditSaleMan.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewRegent
			// 
			this.dataGridViewRegent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewRegent.Location = new System.Drawing.Point(0, 67);
			this.dataGridViewRegent.MainView = this.gridView;
			this.dataGridViewRegent.Name = "dataGridViewRegent";
			this.dataGridViewRegent.Size = new System.Drawing.Size(925, 369);
			this.dataGridViewRegent.TabIndex = 0;
			this.dataGridViewRegent.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// gridView
			// 
			this.gridView.Appearance.FooterPanel.Font = new System.Drawing.Font("", 10F);
			this.gridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
			this.gridView.Appearance.FooterPanel.Options.UseFont = true;
			this.gridView.Appearance.FooterPanel.Options.UseForeColor = true;
			this.gridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.White;
			this.gridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.White;
			this.gridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.White;
			this.gridView.Appearance.GroupFooter.Options.UseBackColor = true;
			this.gridView.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.gridView.Appearance.GroupFooter.Options.UseForeColor = true;
			this.gridView.GridControl = this.dataGridViewRegent;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsView.ColumnAutoWidth = false;
			this.gridView.OptionsView.ShowFooter = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.buttonCancel.Appearance.Options.UseForeColor = true;
			this.buttonCancel.ButtonName = "";
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(30, 395);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(55, 0);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panelRegent1
			// 
			this.panelRegent1.Controls.Add(this.CheckedBtnEditSaleMan);
			this.panelRegent1.Controls.Add(this.BtnEditAgentShop);
			this.panelRegent1.Controls.Add(this.chkIsHasAccount);
			this.panelRegent1.Controls.Add(this.dteEditEndDate);
			this.panelRegent1.Controls.Add(this.labelSaleMan);
			this.panelRegent1.Controls.Add(this.lblBillDate);
			this.panelRegent1.Controls.Add(this.dteEditBeginDate);
			this.panelRegent1.Controls.Add(this.labelAgentShop);
			this.panelRegent1.Controls.Add(this.label6);
			this.panelRegent1.Controls.Add(this.chkCheckDate);
			this.panelRegent1.Controls.Add(this.btnPrint);
			this.panelRegent1.Controls.Add(this.btnToday);
			this.panelRegent1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRegent1.Location = new System.Drawing.Point(0, 0);
			this.panelRegent1.Margin = new System.Windows.Forms.Padding(1);
			this.panelRegent1.Name = "panelRegent1";
			this.panelRegent1.Size = new System.Drawing.Size(925, 67);
			this.panelRegent1.TabIndex = 2;
			// 
			// BtnEditAgentShop
			// 
			this.BtnEditAgentShop.Caption = "";
			this.BtnEditAgentShop.Location = new System.Drawing.Point(99, 12);
			this.BtnEditAgentShop.Name = "BtnEditAgentShop";
			this.BtnEditAgentShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.BtnEditAgentShop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.BtnEditAgentShop.Size = new System.Drawing.Size(152, 20);
			this.BtnEditAgentShop.TabIndex = 22;
			// 
			// chkIsHasAccount
			// 
			this.chkIsHasAccount.Location = new System.Drawing.Point(602, 12);
			this.chkIsHasAccount.Name = "chkIsHasAccount";
			this.chkIsHasAccount.Properties.AutoWidth = true;
			this.chkIsHasAccount.Properties.Caption = "";
			this.chkIsHasAccount.Size = new System.Drawing.Size(70, 19);
			this.chkIsHasAccount.TabIndex = 21;
			// 
			// dteEditEndDate
			// 
			this.dteEditEndDate.EditValue = new System.DateTime(2007, 11, 5, 0, 0, 0, 0);
			this.dteEditEndDate.Location = new System.Drawing.Point(349, 39);
			this.dteEditEndDate.Name = "dteEditEndDate";
			this.dteEditEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dteEditEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteEditEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteEditEndDate.Properties.ShowToday = false;
			this.dteEditEndDate.Size = new System.Drawing.Size(150, 20);
			this.dteEditEndDate.TabIndex = 20;
			// 
			// lblBillDate
			// 
			this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
			this.lblBillDate.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblBillDate.ForeColor = System.Drawing.Color.Black;
			this.lblBillDate.Location = new System.Drawing.Point(252, 42);
			this.lblBillDate.Name = "lblBillDate";
			this.lblBillDate.Size = new System.Drawing.Size(91, 14);
			this.lblBillDate.TabIndex = 19;
			this.lblBillDate.Text = "";
			this.lblBillDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dteEditBeginDate
			// 
			this.dteEditBeginDate.EditValue = new System.DateTime(2007, 11, 5, 0, 0, 0, 0);
			this.dteEditBeginDate.Location = new System.Drawing.Point(99, 39);
			this.dteEditBeginDate.Name = "dteEditBeginDate";
			this.dteEditBeginDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dteEditBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteEditBeginDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteEditBeginDate.Properties.ShowToday = false;
			this.dteEditBeginDate.Size = new System.Drawing.Size(152, 20);
			this.dteEditBeginDate.TabIndex = 20;
			// 
			// labelAgentShop
			// 
			this.labelAgentShop.BackColor = System.Drawing.Color.Transparent;
			this.labelAgentShop.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelAgentShop.ForeColor = System.Drawing.Color.Black;
			this.labelAgentShop.Location = new System.Drawing.Point(12, 15);
			this.labelAgentShop.Name = "labelAgentShop";
			this.labelAgentShop.Size = new System.Drawing.Size(83, 14);
			this.labelAgentShop.TabIndex = 19;
			this.labelAgentShop.Text = "";
			this.labelAgentShop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(12, 43);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(83, 14);
			this.label6.TabIndex = 19;
			this.label6.Text = "";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkCheckDate
			// 
			this.chkCheckDate.Location = new System.Drawing.Point(522, 11);
			this.chkCheckDate.Name = "chkCheckDate";
			this.chkCheckDate.Properties.Caption = "";
			this.chkCheckDate.Size = new System.Drawing.Size(87, 19);
			this.chkCheckDate.TabIndex = 6;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrint.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.btnPrint.Appearance.Options.UseForeColor = true;
			this.btnPrint.ButtonName = "";
			this.btnPrint.Image = Properties.Resources._10;
			this.btnPrint.Location = new System.Drawing.Point(814, 26);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(99, 33);
			this.btnPrint.TabIndex = 5;
			this.btnPrint.Text = "";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnToday
			// 
			this.btnToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnToday.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.btnToday.Appearance.Options.UseForeColor = true;
			this.btnToday.ButtonName = "";
			this.btnToday.Image = Properties.Resources._011;
			this.btnToday.Location = new System.Drawing.Point(709, 26);
			this.btnToday.Name = "btnToday";
			this.btnToday.Size = new System.Drawing.Size(99, 33);
			this.btnToday.TabIndex = 5;
			this.btnToday.Text = "";
			this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
			// 
			// labelSaleMan
			// 
			this.labelSaleMan.BackColor = System.Drawing.Color.Transparent;
			this.labelSaleMan.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelSaleMan.ForeColor = System.Drawing.Color.Black;
			this.labelSaleMan.Location = new System.Drawing.Point(252, 15);
			this.labelSaleMan.Name = "labelSaleMan";
			this.labelSaleMan.Size = new System.Drawing.Size(91, 14);
			this.labelSaleMan.TabIndex = 19;
			this.labelSaleMan.Text = "";
			this.labelSaleMan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CheckedBtnEditSaleMan
			// 
			this.CheckedBtnEditSaleMan.Caption = "";
			this.CheckedBtnEditSaleMan.Location = new System.Drawing.Point(349, 11);
			this.CheckedBtnEditSaleMan.Name = "CheckedBtnEditSaleMan";
			this.CheckedBtnEditSaleMan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.CheckedBtnEditSaleMan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.CheckedBtnEditSaleMan.Size = new System.Drawing.Size(150, 20);
			this.CheckedBtnEditSaleMan.TabIndex = 23;
			// 
			// PosCheckSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(925, 436);
			this.Controls.Add(this.dataGridViewRegent);
			this.Controls.Add(this.panelRegent1);
			this.Controls.Add(this.buttonCancel);
			this.LookAndFeel.UseDefaultLookAndFeel = true;
			this.Name = "PosCheckSelect";
			this.Text = "";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PosCheckSelect_FormClosed);
			this.Load += new System.EventHandler(this.MemberSelector_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).EndInit();
			this.panelRegent1.ResumeLayout(false);
			this.panelRegent1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BtnEditAgentShop.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsHasAccount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEditEndDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEditEndDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEditBeginDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteEditBeginDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCheckDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckedBtnEditSaleMan.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private void PosCheckSelect_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves the layout on every close so the next open restores it.
			gridView.SaveLayoutToXml(SelectColumnXmlPath);
		}

		private void gridView_ColumnChanged(object sender, EventArgs e)
		{
			// Writes the layout file at each column change as well as on closing.
			gridView.SaveLayoutToXml(SelectColumnXmlPath);
		}
	}
}
