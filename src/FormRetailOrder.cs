/*
 * Lets a store build a replenishment order from query results and submit it. On load the form sets
 * default dates, reads the number of size columns from the web service, builds an empty order
 * table with one column per size and loads the user's warehouse list for the store picker. The
 * query fills a summary grid and an editable detail grid in which only size-quantity columns
 * accept input. The generate button copies suggested per-size quantities into the order columns.
 * The order button copies every detail row with a positive size quantity into the order table and
 * saves it through the Orders agent. SizeColCount is shared state: it must be set before the order
 * table is built and before any per-size loop runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ScreenKeyboard;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Report.Component;
using Dorvitec.Report.Define;
using Torvoza.Fgs.Agent;


namespace Dorvitec.PosOne
{
    /// <summary>
    /// 由门店向总仓申请补货
    /// </summary>
    public class FormRetailOrder : Dorvitec.Windows.FormDialogDorvitec
    {
        /// <summary>
        /// Both web service clients are created in the constructor. webModule supplies the summary
        /// and detail query data, and webGeneric supplies the size count and the warehouse list.
        /// </summary>
        Generic.WebServiceDorvitecModule webModule;
        Generic.WebServiceDorvitecGeneric webGeneric;

        /// <summary>
        /// Captured from ActiveControl when the mouse moves over the keyboard link, before the
        /// click. It is handed to a newly created ScreenKeyboard as the control to type into.
        /// </summary>
        Control CurrentControl = null;  // 当前控件

        /// <summary>
        /// Kept between clicks so one keyboard window is reused until it is disposed.
        /// </summary>
        ScreenKeyboard.ScreenKeyboard screenKeyboard = null;

        /// <summary>
        /// Holds one table named "Table" with WarehouseId and WarehouseName columns. It is read by
        /// the store picker dialog and by store validation.
        /// </summary>
        DataSet dsWarehouse;
        Generic.GlobalDorvitec globalInfo;
        /// <summary>
        /// Stays 0 until Load reads it from the web service. Every per-size loop runs from 1 to
        /// this value, so a loop that runs before Load does nothing.
        /// </summary>
        int SizeColCount = 0;       // 尺码字段数量

        /// <summary>
        /// Built empty by InitOrderTable, refilled by CreateOrderInfo on each order attempt, and
        /// passed whole to SaveBuOrder.
        /// </summary>
        DataSet ObOrderDataTable = null;   // 订货数据集
        /// <summary>
        /// Filled only by the query. Export reads its second table as the size list and the first
        /// cell of its third table as the size count.
        /// </summary>
        DataSet dsList;                    // 明细列表

        private System.ComponentModel.IContainer components = null;



        #region 初始化

        /// <summary>
        /// Language is assigned before LoadCaptionsProperty so the captions load in the user's
        /// language. globalInfo is stored last, and nothing in the constructor reads it.
        /// </summary>
        public FormRetailOrder(Generic.GlobalDorvitec globalDorvitec)
        {
            webModule = new WebServiceDorvitecModule();
            webGeneric = new WebServiceDorvitecGeneric();

            InitializeComponent();

            this.Language = globalDorvitec.LanguageID;
            this.LoadCaptionsProperty(this.Name);

            // The 30-pixel indicator column leaves room for the row numbers drawn in
            // gridDetail_CustomDrawRowIndicator.
            gridDetail.GridView.IndicatorWidth = 30;
            gridDetail.GridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(gridDetail_CustomDrawRowIndicator);
            gridDetail.GridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridDetail_FocusedRowChanged);

            this.globalInfo = globalDorvitec;
        }

        /// <summary>
        /// Re-applies the size-column locks whenever focus moves to another detail row.
        /// </summary>
        void gridDetail_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            LockSizeColCell(); // 禁止输入非尺码列
        }

        void gridDetail_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Only rows with a non-negative handle are numbered, so other rows keep their default
            // indicator. Numbering is one-based: handle 0 shows "1" and handle 9 shows "10".
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        // 禁止输入非尺码列
        private void LockSizeColCell()
        {
            // Visits OrderSizeQty1 to OrderSizeQtyN and skips any name the grid lacks. A column
            // with a blank caption is an unused size slot and is made read-only; a column with a
            // caption is made editable. Example: N = 3 with captions "S", "M" and "" leaves only
            // the third column locked.
            string strSizeField = "";

            for (int lop = 1; lop <= SizeColCount; lop++)
            {
                strSizeField = "OrderSizeQty" + lop.ToString();

                if (gridDetail.GridView.Columns[strSizeField] == null) continue;

                if (gridDetail.GridView.Columns[strSizeField].Caption.Trim() == "")
                    gridDetail.GridView.Columns[strSizeField].OptionsColumn.AllowEdit = false;
                else
                    gridDetail.GridView.Columns[strSizeField].OptionsColumn.AllowEdit = true;

                // Incremental search is turned off in these columns so typing in a size cell is
                // not taken as a row search.
                gridDetail.GridView.Columns[strSizeField].OptionsColumn.AllowIncrementalSearch = false;
            }
        }

        // 生成订货向量
        void btnSetOrderVector_Click(object sender, EventArgs e)
        {
            // An empty grid leaves everything unchanged, including the button state.
            if (gridDetail.GridView.RowCount == 0) return;

            // 注意：此处修改之后需批量修改页面上的列名
            DataTable table = gridDetail.DataSource;
            // For each row and size i, OrderSizeQty_i takes SuggestSizeQty_i, and
            // WaitSendSizeQty_i is reduced by the suggested amount. Example: wait 10 and suggest 4
            // give order 4 and wait 6. The grid's DataSource is used as the row table, so these
            // edits are made in the data the grid shows.
            foreach (DataRow each in table.Rows)
            {
                for (int i = 1; i <= SizeColCount; i++)
                {
                    each["OrderSizeQty" + i.ToString()] = each["SuggestSizeQty" + i.ToString()];
                    each["WaitSendSizeQty" + i.ToString()] = GenericObject.ConvertToInt( each["WaitSendSizeQty" + i.ToString()] )  - GenericObject.ConvertToInt(each["SuggestSizeQty" + i.ToString()]);
                }
            }

            // Disabled after one pass so the wait quantities are reduced only once per query.
            // btnQuery_Click enables the button again.
            btnSetOrderVector.Enabled = false;
        }
        #endregion

        #region FormRetailOrder_Load
        /// <summary>
        /// The steps run in a fixed order. SizeColCount must be fetched before InitOrderTable,
        /// because that method creates one OrderSize column per size.
        /// </summary>
        private void FormRetailOrder_Load(object sender, EventArgs e)
        {
            SetGridViewCaptions(gridViewSummary);
            LoadLanguage();
            SetColumnLength();
            // Stored as "ID/Name". GetPrefix later takes back the ID for the summary query and for
            // saving.
            txtWarehouse.Text = globalInfo.ShopID + "/" + globalInfo.ShopName;
            dateBill.DateTime = DateTime.Now;
            dateArrive.DateTime = DateTime.Now;
            // Formatting and re-parsing the date sets the end to 23:59:59 today. The start is the
            // same day of the previous month at 00:00:00, so the default range covers one month up
            // to the end of today.
            dateEnd.DateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
            dateStart.DateTime = Convert.ToDateTime((dateEnd.DateTime.AddMonths(-1)).ToString("yyyy-MM-dd 00:00:00"));

            SizeColCount = webGeneric.GetMaxSizeCount();
            InitOrderTable();
            InitDataSet();
            this.WindowState = FormWindowState.Maximized;
        }

        // 装载语言
        private void LoadLanguage()
        {
            // Form-specific captions come from GetCaption by key. Shared button texts come from
            // the "Common" group of LanguageManager.
            this.Text = GetCaption("FormOrder");    
            this.layoutGroupOrderParam.Text = GetCaption("RetailParam");    
            this.layoutGroupQueryParam.Text = GetCaption("StoreParam");    
            this.grpView.Text = GetCaption("ViewStyle");    
            this.lblBillDate.Text = GetCaption("BillNo");                  
            this.lblBillNo.Text = GetCaption("Comment");
            this.lblArriveDate.Text = GetCaption("AllRetailGoods");
            
            this.lnkKeyboard.Text = LanguageManager.GetLanguage("Common", "LeftMouseExpendMenu");
            this.btnClose.Text = LanguageManager.GetLanguage("Common", "ClosePage");
            this.btnOrder.Text = LanguageManager.GetLanguage("Common", "PreView");
            this.btnQuery.Text = LanguageManager.GetLanguage("Common", "Summary");
            this.btnSetOrderVector.Text = LanguageManager.GetLanguage("Common", "Reset");
            this.btnExport.Text = LanguageManager.GetLanguage("Common", "Export");

            this.lblRetailDepot.Text = GetCaption("RetailDepot");
            this.lblWarehouse.Text = GetCaption("RegionalWarehouse");
            this.lblComment.Text = GetCaption("SuggestHaulAddress");
            this.lblRegional.Text = GetCaption("BuyStartDate");
            this.lblStartDate.Text = GetCaption("BuyEndDate");
            this.lblEndDate.Text = GetCaption("BillldnghDate");
            this.chkShowSizeInfo.Text = GetCaption("ShowSizeInfo");
            this.chkZeroDisplay.Text = GetCaption("ZeroDisplay");
        }

        // 设置编辑框项目的最大长度
        private void SetColumnLength()
        {
            // Both maximum lengths are read from the "OrderParameter" column-length settings for
            // the comment and bill-number fields.
            Dorvitec.LocalBusiness.ColumnLengthBusiness bllCodeLength = new Dorvitec.LocalBusiness.ColumnLengthBusiness();
            string strInfo = "OrderParameter";
            memoComment.Properties.MaxLength = bllCodeLength.GetColumnLength(strInfo, "BIZ_CommentContent");
            txtBillNo.Properties.MaxLength = bllCodeLength.GetColumnLength(strInfo, "BIZ_BillNo");
        }
        #endregion

        #region 虚拟键盘
        private void lnkKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A new keyboard is created only when none exists or the last one was closed.
            // Otherwise the existing window is shown again. TopMost keeps it above this form.
            if (screenKeyboard == null || screenKeyboard.IsDisposed)
                screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, CurrentControl);

            screenKeyboard.TopMost = true;
            screenKeyboard.Show();
        }
        private void lnkKeyboard_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CurrentControl = this.ActiveControl;
        }
        #endregion

        #region 查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A store is required. With a blank store the user is warned, focus returns to the
            // field, and nothing is queried.
            if (txtRetailDepot.Text.Trim() == "")
            {
                MessageBox.Show(GetCaption("NotInputB"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRetailDepot.Focus();
                return;
            }

            // 汇总部分
            DataSet dsSummary = webModule.GetStoreToRepairSummaryData(GetPrefix(txtWarehouse.Text), dateEnd.DateTime);
            if (dsSummary != null)
                gridSummary.DataSource = dsSummary.Tables[0]; 

            // 明细列表
            dsList = webModule.GetStoreToRepairDetailData(
                            globalInfo.UserID,
                            globalInfo.ShopID,
                            GetPrefix(txtRetailDepot.Text),
                            dateStart.DateTime,
                            dateEnd.DateTime,
                            GetRegional(),
                            chkShowSizeInfo.Checked,
                            chkZeroDisplay.Checked);

            gridDetail.ExceptGroupSummaryColumns = "OrderQty";

            // A null result leaves the previous detail data bound. When data arrives,
            // AssistantName and OrderSummaryQty are hidden, but they stay in the table that
            // CreateOrderInfo reads.
            if (dsList != null)
            {
                gridDetail.DataSource = dsList.Tables[0];
                gridDetail.GridView.BestFitColumns();
                gridDetail.GridView.OptionsView.ShowGroupPanel = false;
                gridDetail.GridView.Columns["AssistantName"].Visible = false;
                gridDetail.GridView.Columns["OrderSummaryQty"].Visible = false;
            }


            // 汇总
            gridViewSummary.BestFitColumns();
            gridViewSummary.Columns["StyleNo"].Caption = GetCaption("StyleNo");
            gridViewSummary.Columns["BrandName"].Caption = GetCaption("BrandName");
            gridViewSummary.Columns["UnitDesc"].Caption = GetCaption("UnitDesc");
            gridViewSummary.Columns["RetailPrice"].Caption = GetCaption("RetailPrice");
            gridViewSummary.Columns["SalePrice"].Caption = GetCaption("SalePrice");
            gridViewSummary.Columns["SizeGroupName"].Caption = GetCaption("SizeGroupName");
            gridViewSummary.Columns["GoodsSex"].Caption = GetCaption("GoodsSex");
            gridViewSummary.Columns["WaitSendQty"].Caption = GetCaption("WaitSendQty");

            // The view is made editable first, and then every column whose field name lacks
            // "SizeQty" is locked. Order, suggested and wait size columns all remain editable
            // until LockSizeColCell locks the blank-caption order columns.
            gridDetail.GridView.OptionsBehavior.Editable = true;

            foreach (DevExpress.XtraGrid.Columns.GridColumn cns in gridDetail.GridView.Columns)
            {
                if (cns.FieldName.Contains("SizeQty") == false)
                {
                    cns.OptionsColumn.AllowEdit = false;
                }
            }

            // A fresh query allows one more generate pass.
            btnSetOrderVector.Enabled = true;
        }
        #endregion





        #region 订货
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Both checks stop before saving: first when the grid has no rows, then when no row
            // has a positive size quantity.
            if (gridDetail.GridView.RowCount == 0)
            {
                MessageBox.Show("NotDataOrder", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnQuery.Focus();
                return;
            }

            // 生成订货列表
            CreateOrderInfo();

            if (ObOrderDataTable.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("NotDataOrder", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                gridDetail.Focus();
                return;
            }

            // Answering No does not cancel the order. It saves the order with Confirm false, and
            // only Yes passes true.
            bool Confirm = false;

            if (MessageBox.Show("IsSubmitted", "SystemConfirm",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            { 
                Confirm = true;
            }

            // Saves with the warehouse ID, the typed bill number, the bill date, the user, the
            // comment and the order table. The returned bill number is shown, and the form then
            // closes.
            string strBillNo = Torvoza.Fgs.Agent.Orders.SaveBuOrder(
                    GetPrefix(txtWarehouse.Text),
                    txtBillNo.Text,
                    dateBill.DateTime,
                    globalInfo.UserID,
                    memoComment.Text,
                    ObOrderDataTable,
                    false,
                    Confirm);

            MessageBox.Show("SaveString" + strBillNo + "BillNo", "",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();

        }
        #endregion


        #region 初始订货表
        private void InitOrderTable()
        {
            // Must run after SizeColCount is set. Example: with 3 sizes the table gets OrderSize1
            // to OrderSize3 as Int32 after the six fixed columns.
            ObOrderDataTable = new DataSet();
            DataTable newTable = new DataTable();

            ObOrderDataTable.Tables.Add(newTable);
            newTable.Columns.Add("RefuseBillNo", typeof(System.String));
            newTable.Columns.Add("GoodsNo", typeof(System.String));
            newTable.Columns.Add("ColorSizeNo", typeof(System.String));
            newTable.Columns.Add("OrderQty", typeof(System.Decimal));
            newTable.Columns.Add("OrderSummaryQty", typeof(System.Decimal));
            newTable.Columns.Add("ExpectArriveDate", typeof(System.DateTime));


            for (int i = 1; i <= SizeColCount; i++)
            {
                newTable.Columns.Add("OrderSize" + i.ToString(), typeof(System.Int32));
            }
        }
        #endregion

        #region 获取分区
        private DataSet GetRegional()
        {
            DataSet retData = new DataSet();
            // The selected DataTable is copied into a new DataSet so the query gets its own copy.
            // Null is returned when nothing is selected.
            if (popupRegional.ResultValue != null)
            {
                retData.Tables.Add(((DataTable)popupRegional.ResultValue).Copy());
            }
            else
                retData = null;

            return retData;
        }
        #endregion

        #region 截取前缀
        private string GetPrefix(string strText)
        {
            // Returns the text before the first '/'. Example: "A001/Main" gives "A001". Text
            // without '/' is returned whole, and empty text gives "".
            string[] temp = strText.Split('/');
            return temp[0];
        }
        #endregion


        #region 装载数据集
        private void InitDataSet()
        {
            dsWarehouse = new DataSet();

            DataTable table = new DataTable("Table");
            table.Columns.Add("WarehouseId", typeof(string));
            table.Columns.Add("WarehouseName", typeof(string));

            // A ReturnID of zero or more fills the table. A negative value shows the service
            // message and leaves the table empty. In both cases the table is added, so
            // dsWarehouse.Tables[0] exists for the picker and for validation.
            Generic.WsDorvitecGeneric.Warehouse[] wares = webGeneric.GetWarehouseListByUser(globalInfo.UserID);

            if (webGeneric.ReturnID >= 0)
            {
                DataRow dr;
                foreach (Generic.WsDorvitecGeneric.Warehouse war in wares)
                {
                    dr = table.NewRow();
                    dr["WarehouseId"] = war.WarehouseId;
                    dr["WarehouseName"] = war.WarehouseName;
                    table.Rows.Add(dr);
                }
            }
            else if (webGeneric.ReturnID < 0)
            {
                MessageBox.Show(webGeneric.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            dsWarehouse.Tables.Add(table);
        }
        #endregion


        #region 查询事件
        private void txtWarehouse_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void txtWarehouse_Validated(object sender, EventArgs e)
        {
        }
        #endregion

        #region 查询库房
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();       
        }

        private void txtRetailDepot_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the picker on the warehouse table, preset to the current store ID. On OK the
            // field becomes "Id/Name". The dialog is closed whether or not a row was chosen.
            Pos.FormFilterTable filter = new Pos.FormFilterTable();
            filter.Language = this.Language;
            filter.FormID = "FormFilterRetailStore";
            filter.Text = "RetailStore";
            filter.FilterFieldID = "WarehouseId";
            filter.FilterTagID = "WarehouseName";
            filter.FilterValueID = txtRetailDepot.Text.Split('/')[0];
            filter.FilterTable = dsWarehouse.Tables[0];

            if (filter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataRow dataReturn = filter.DataRowReturn;   // 获取返回的结果集

                txtRetailDepot.Text = dataReturn["WarehouseId"] + "/" + dataReturn["WarehouseName"].ToString().Trim();
            }

            filter.Close();
        }

        private void txtRetailDepot_Validated(object sender, EventArgs e)
        {
            txtRetailDepot.Text = Generic.GenericObject.GetTheName(dsWarehouse.Tables[0], txtRetailDepot.Text);
        }

        #endregion


        #region 获取控件文本（
        /// <summary>
        /// Collects the first column of each row as a string. Export uses it to build the size list
        /// from the detail result.
        /// </summary>
        private ArrayList GetListFromDataTable(DataTable table)
        {
            ArrayList ret = new ArrayList();

            foreach (DataRow dr in table.Rows)
            {
                ret.Add(dr[0].ToString());
            }

            return ret;
        }
        #endregion



        #region 预览
        /// <summary>
        /// Requires a prior query, because it reads dsList. Two title lines carry the shop ID and
        /// the selected store ID, and the grid is given the size list and size count before it is
        /// written to the workbook.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (gridDetail.GridView.RowCount == 0)
            {
                MessageBox.Show(LanguageManager.GetLanguage("Common", "NoData"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ExcelHelper excel = new ExcelHelper();

            ArrayList alTitle = new ArrayList();
            alTitle.Add("BillNo:" + globalInfo.ShopID);
            alTitle.Add("BillNo:" + GetPrefix(txtRetailDepot.Text));

            excel.FilterString = alTitle;

            gridDetail.SizeList = GetListFromDataTable(dsList.Tables[1]);
            gridDetail.SizeCount = (int)dsList.Tables[2].Rows[0][0];

            excel.toExcel(gridDetail, "QueryRetailOrder", "QueryRetailOrder");   // 表格，Excel名称，Sheet名称
        }
        #endregion


        #region 生成订货列表
        /// <summary>
        /// Rebuilds the order rows from scratch on each call. SendBillNo is copied into
        /// RefuseBillNo, and every size quantity is copied as well. A row is kept only if some size
        /// quantity is above zero. Example: sizes 0, 2, 0 are kept, while all zeros or negatives
        /// are dropped.
        /// </summary>
        private void CreateOrderInfo()
        {
            DataRow drOrder = null;
            DataTable dtOrder = gridDetail.DataSource;

            bool boolResult = false;

            ObOrderDataTable.Tables[0].Rows.Clear();

            foreach (DataRow drSend in dtOrder.Rows)
            {
                drOrder = ObOrderDataTable.Tables[0].NewRow();
                drOrder["RefuseBillNo"] = drSend["SendBillNo"];
                drOrder["GoodsNo"] = drSend["GoodsNo"];
                drOrder["ColorSizeNo"] = drSend["ColorSizeNo"];
                drOrder["OrderQty"] = drSend["OrderQty"];
                drOrder["OrderSummaryQty"] = drSend["OrderSummaryQty"];
                // The formatting round trip drops the time, so the expected arrival date is
                // midnight of the day picked in dateArrive.
                drOrder["ExpectArriveDate"] = Convert.ToDateTime(dateArrive.DateTime.ToString("yyyy-MM-dd 00:00:00"));

                boolResult = false;
                for (int i = 1; i <= SizeColCount; i++)
                {
                    if (GenericObject.ConvertToInt(drSend["OrderSizeQty" + i.ToString()]) > 0)
                    { 
                        boolResult = true;
                    }

                    drOrder["OrderSize" + (i.ToString())] = drSend["OrderSizeQty" + (i.ToString())];
                }

                if (boolResult)
                {
                    ObOrderDataTable.Tables[0].Rows.Add(drOrder);
                }
            }
        }
        #endregion



        #region 过虑条件发生变化时，将全部中的复选框设为非选中状态
        /// <summary>
        /// Changing this checkbox clears chkZeroDisplay if it is checked. The next handler does the
        /// same in reverse.
        /// </summary>
        private void chkShowSizeInfo_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (chkZeroDisplay.Checked)
            {
                chkZeroDisplay.Checked = false;
            }
        }

        private void chkZeroDisplay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (chkShowSizeInfo.Checked)
            {
                chkShowSizeInfo.Checked = false;
            }
        }

        private void chkShowSizeInfo_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkZeroDisplay_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkShowSizeInfo_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void chkZeroDisplay_CheckStateChanged(object sender, EventArgs e)
        {
        }
        #endregion


        #region 窗体设计器生成的代码
        /// <summary>
        /// Releases designer components, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and layout. Each BeginInit and SuspendLayout call here is matched by
        /// an EndInit or ResumeLayout call at the end, so the layout is applied once after every
        /// property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.lnkKeyboard = new System.Windows.Forms.LinkLabel();
            this.btnSetOrderVector = new Dorvitec.Windows.ButtonDorvitec();
            this.lblRegional = new Dorvitec.Windows.LabelDorvitec();
            this.popupRegional = new Dorvitec.Report.Component.PopupEditM2();
            this.dateBill = new Dorvitec.Windows.DateEditDorvitec();
            this.lblBillDate = new Dorvitec.Windows.LabelDorvitec();
            this.txtBillNo = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblBillNo = new Dorvitec.Windows.LabelDorvitec();
            this.txtWarehouse = new Dorvitec.Windows.ButtonEditDorvitec();
            this.txtRetailDepot = new Dorvitec.Windows.ButtonEditDorvitec();
            this.lblRetailDepot = new Dorvitec.Windows.LabelDorvitec();
            this.lblWarehouse = new Dorvitec.Windows.LabelDorvitec();
            this.lblComment = new Dorvitec.Windows.LabelDorvitec();
            this.memoComment = new Dorvitec.Windows.MemoEditDorvitec();
            this.grpOrderParam = new Dorvitec.Windows.GroupBoxDorvitec();
            this.tlpOrderParam = new System.Windows.Forms.TableLayoutPanel();
            this.dateArrive = new Dorvitec.Windows.DateEditDorvitec();
            this.lblArriveDate = new Dorvitec.Windows.LabelDorvitec();
            this.dateStart = new Dorvitec.Windows.DateEditDorvitec();
            this.lblStartDate = new Dorvitec.Windows.LabelDorvitec();
            this.dateEnd = new Dorvitec.Windows.DateEditDorvitec();
            this.lblEndDate = new Dorvitec.Windows.LabelDorvitec();
            this.grpQueryParam = new Dorvitec.Windows.GroupBoxDorvitec();
            this.tlpQueryParam = new System.Windows.Forms.TableLayoutPanel();
            this.chkZeroDisplay = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkShowSizeInfo = new Dorvitec.Windows.CheckBoxDorvitec();
            this.btnQuery = new Dorvitec.Windows.ButtonDorvitec();
            this.btnOrder = new Dorvitec.Windows.ButtonDorvitec();
            this.btnClose = new Dorvitec.Windows.ButtonDorvitec();
            this.grpView = new Dorvitec.Windows.GroupBoxDorvitec();
            this.gridDetail = new Dorvitec.Report.Component.GridControlEx();
            this.gridSummary = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gridViewSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnExport = new Dorvitec.Windows.ButtonDorvitec();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemView = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemButtons = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupOrderParam = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemOrderParam = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupQueryParam = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemQueryParam = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.dateBill.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetailDepot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOrderParam)).BeginInit();
            this.grpOrderParam.SuspendLayout();
            this.tlpOrderParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateArrive.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateArrive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQueryParam)).BeginInit();
            this.grpQueryParam.SuspendLayout();
            this.tlpQueryParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkZeroDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSizeInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpView)).BeginInit();
            this.grpView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupOrderParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOrderParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupQueryParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemQueryParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            this.SuspendLayout();
            // 
            // lnkKeyboard
            // 
            this.lnkKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.lnkKeyboard.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lnkKeyboard.LinkColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lnkKeyboard.Location = new System.Drawing.Point(582, 10);
            this.lnkKeyboard.Name = "LeftMouseExpendMenu";
            this.lnkKeyboard.Size = new System.Drawing.Size(75, 14);
            this.lnkKeyboard.TabIndex = 37;
            this.lnkKeyboard.TabStop = true;
            this.lnkKeyboard.Text = "屏幕键盘";
            this.lnkKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkKeyboard_LinkClicked);
            this.lnkKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lnkKeyboard_MouseMove);
            // 
            // btnSetOrderVector
            // 
            this.btnSetOrderVector.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnSetOrderVector.Appearance.Options.UseForeColor = true;
            this.btnSetOrderVector.ButtonName = "";
            this.btnSetOrderVector.Location = new System.Drawing.Point(23, 3);
            this.btnSetOrderVector.Name = "Reset";
            this.btnSetOrderVector.Size = new System.Drawing.Size(87, 28);
            this.btnSetOrderVector.TabIndex = 3;
            this.btnSetOrderVector.Text = "生成订货";
            this.btnSetOrderVector.Click += new System.EventHandler(this.btnSetOrderVector_Click);
            // 
            // lblRegional
            // 
            this.lblRegional.BackColor = System.Drawing.Color.Transparent;
            this.lblRegional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRegional.Location = new System.Drawing.Point(3, 0);
            this.lblRegional.Name = "BuyStartDate";
            this.lblRegional.Size = new System.Drawing.Size(60, 29);
            this.lblRegional.TabIndex = 49;
            this.lblRegional.Text = "分区";
            this.lblRegional.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // popupRegional
            // 
            this.popupRegional.Caption = "";
            this.popupRegional.DataTable1 = null;
            this.popupRegional.DataTable2 = null;
            this.popupRegional.DataValueType = default(ReportHelper.DataValueType);
            this.popupRegional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupRegional.EditText = "";
            this.popupRegional.ExtWhere = "";
            this.popupRegional.IsExcludeShutout = true;
            this.popupRegional.IsUseEditRight = true;
            this.popupRegional.IsUseRight = true;
            this.popupRegional.KeyName = "";
            this.popupRegional.Location = new System.Drawing.Point(69, 3);
            this.popupRegional.Module = "Regional";
            this.popupRegional.Name = "popupRegional";
            this.popupRegional.ReadOnly = false;
            this.popupRegional.ShowFilterPanel = true;
            this.popupRegional.Size = new System.Drawing.Size(115, 23);
            this.popupRegional.TabIndex = 0;
            // 
            // dateBill
            // 
            this.dateBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateBill.EditValue = null;
            this.dateBill.EnterMoveNextControl = true;
            this.dateBill.Location = new System.Drawing.Point(76, 3);
            this.dateBill.Name = "dateBill";
            this.dateBill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateBill.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateBill.Size = new System.Drawing.Size(116, 20);
            this.dateBill.TabIndex = 0;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBillDate.Location = new System.Drawing.Point(3, 0);
            this.lblBillDate.Name = "BillNo";
            this.lblBillDate.Size = new System.Drawing.Size(67, 26);
            this.lblBillDate.TabIndex = 54;
            this.lblBillDate.Text = "单据日期";
            this.lblBillDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBillNo
            // 
            this.txtBillNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBillNo.EnterMoveNextControl = true;
            this.txtBillNo.Location = new System.Drawing.Point(271, 3);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(116, 20);
            this.txtBillNo.TabIndex = 1;
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBillNo.Location = new System.Drawing.Point(198, 0);
            this.lblBillNo.Name = "Comment";
            this.lblBillNo.Size = new System.Drawing.Size(67, 26);
            this.lblBillNo.TabIndex = 56;
            this.lblBillNo.Text = "单号";
            this.lblBillNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWarehouse
            // 
            this.tlpOrderParam.SetColumnSpan(this.txtWarehouse, 3);
            this.txtWarehouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWarehouse.Enabled = false;
            this.txtWarehouse.EnterMoveNextControl = true;
            this.txtWarehouse.Location = new System.Drawing.Point(271, 29);
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtWarehouse.Size = new System.Drawing.Size(313, 20);
            this.txtWarehouse.TabIndex = 4;
            this.txtWarehouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWarehouse_ButtonClick);
            this.txtWarehouse.Validated += new System.EventHandler(this.txtWarehouse_Validated);
            // 
            // txtRetailDepot
            // 
            this.txtRetailDepot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRetailDepot.EditValue = "";
            this.txtRetailDepot.EnterMoveNextControl = true;
            this.txtRetailDepot.Location = new System.Drawing.Point(76, 29);
            this.txtRetailDepot.Name = "txtRetailDepot";
            this.txtRetailDepot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtRetailDepot.Size = new System.Drawing.Size(116, 20);
            this.txtRetailDepot.TabIndex = 3;
            this.txtRetailDepot.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtRetailDepot_ButtonClick);
            this.txtRetailDepot.Validated += new System.EventHandler(this.txtRetailDepot_Validated);
            // 
            // lblRetailDepot
            // 
            this.lblRetailDepot.AutoSize = true;
            this.lblRetailDepot.BackColor = System.Drawing.Color.Transparent;
            this.lblRetailDepot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRetailDepot.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblRetailDepot.ForeColor = System.Drawing.Color.Black;
            this.lblRetailDepot.Location = new System.Drawing.Point(3, 26);
            this.lblRetailDepot.Name = "RetailDepot";
            this.lblRetailDepot.Size = new System.Drawing.Size(67, 27);
            this.lblRetailDepot.TabIndex = 60;
            this.lblRetailDepot.Text = "门店";
            this.lblRetailDepot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.AutoSize = true;
            this.lblWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.lblWarehouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarehouse.Location = new System.Drawing.Point(198, 26);
            this.lblWarehouse.Name = "RegionalWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(67, 27);
            this.lblWarehouse.TabIndex = 59;
            this.lblWarehouse.Text = "仓库";
            this.lblWarehouse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComment.Location = new System.Drawing.Point(3, 53);
            this.lblComment.Name = "SuggestHaulAddress";
            this.lblComment.Size = new System.Drawing.Size(67, 48);
            this.lblComment.TabIndex = 62;
            this.lblComment.Text = "备注";
            this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // memoComment
            // 
            this.tlpOrderParam.SetColumnSpan(this.memoComment, 5);
            this.memoComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoComment.EnterMoveNextControl = true;
            this.memoComment.Location = new System.Drawing.Point(76, 56);
            this.memoComment.Name = "memoComment";
            this.memoComment.Size = new System.Drawing.Size(508, 42);
            this.memoComment.TabIndex = 5;
            // 
            // grpOrderParam
            // 
            this.grpOrderParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOrderParam.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpOrderParam.Controls.Add(this.tlpOrderParam);
            this.grpOrderParam.Controls.Add(this.lnkKeyboard);
            this.grpOrderParam.Location = new System.Drawing.Point(24, 44);
            this.grpOrderParam.Name = "RetailParam";
            this.grpOrderParam.Size = new System.Drawing.Size(696, 116);
            this.grpOrderParam.TabIndex = 0;
            // 
            // tlpOrderParam
            // 
            this.tlpOrderParam.ColumnCount = 6;
            this.tlpOrderParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOrderParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpOrderParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOrderParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpOrderParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOrderParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpOrderParam.Controls.Add(this.lblBillDate, 0, 0);
            this.tlpOrderParam.Controls.Add(this.memoComment, 1, 2);
            this.tlpOrderParam.Controls.Add(this.dateArrive, 5, 0);
            this.tlpOrderParam.Controls.Add(this.dateBill, 1, 0);
            this.tlpOrderParam.Controls.Add(this.lblComment, 0, 2);
            this.tlpOrderParam.Controls.Add(this.txtWarehouse, 3, 1);
            this.tlpOrderParam.Controls.Add(this.lblArriveDate, 4, 0);
            this.tlpOrderParam.Controls.Add(this.lblWarehouse, 2, 1);
            this.tlpOrderParam.Controls.Add(this.txtRetailDepot, 1, 1);
            this.tlpOrderParam.Controls.Add(this.lblBillNo, 2, 0);
            this.tlpOrderParam.Controls.Add(this.txtBillNo, 3, 0);
            this.tlpOrderParam.Controls.Add(this.lblRetailDepot, 0, 1);
            this.tlpOrderParam.Location = new System.Drawing.Point(9, 5);
            this.tlpOrderParam.Name = "tlpOrderParam";
            this.tlpOrderParam.RowCount = 3;
            this.tlpOrderParam.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOrderParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOrderParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpOrderParam.Size = new System.Drawing.Size(587, 101);
            this.tlpOrderParam.TabIndex = 65;
            // 
            // dateArrive
            // 
            this.dateArrive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateArrive.EditValue = null;
            this.dateArrive.EnterMoveNextControl = true;
            this.dateArrive.Location = new System.Drawing.Point(466, 3);
            this.dateArrive.Name = "dateArrive";
            this.dateArrive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateArrive.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateArrive.Size = new System.Drawing.Size(118, 20);
            this.dateArrive.TabIndex = 2;
            // 
            // lblArriveDate
            // 
            this.lblArriveDate.AutoSize = true;
            this.lblArriveDate.BackColor = System.Drawing.Color.Transparent;
            this.lblArriveDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblArriveDate.Location = new System.Drawing.Point(393, 0);
            this.lblArriveDate.Name = "AllRetailGoods";
            this.lblArriveDate.Size = new System.Drawing.Size(67, 26);
            this.lblArriveDate.TabIndex = 64;
            this.lblArriveDate.Text = "到货日期";
            this.lblArriveDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateStart
            // 
            this.dateStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateStart.EditValue = null;
            this.dateStart.EnterMoveNextControl = true;
            this.dateStart.Location = new System.Drawing.Point(263, 3);
            this.dateStart.Name = "dateStart";
            this.dateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateStart.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dateStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateStart.Properties.Mask.EditMask = "G";
            this.dateStart.Size = new System.Drawing.Size(123, 20);
            this.dateStart.TabIndex = 1;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lblStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartDate.Location = new System.Drawing.Point(190, 0);
            this.lblStartDate.Name = "BuyEndDate";
            this.lblStartDate.Size = new System.Drawing.Size(67, 29);
            this.lblStartDate.TabIndex = 56;
            this.lblStartDate.Text = "开始日期";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateEnd
            // 
            this.dateEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateEnd.EditValue = null;
            this.dateEnd.EnterMoveNextControl = true;
            this.dateEnd.Location = new System.Drawing.Point(465, 3);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dateEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEnd.Properties.Mask.EditMask = "G";
            this.dateEnd.Size = new System.Drawing.Size(122, 20);
            this.dateEnd.TabIndex = 2;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lblEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndDate.Location = new System.Drawing.Point(392, 0);
            this.lblEndDate.Name = "BillldnghDate";
            this.lblEndDate.Size = new System.Drawing.Size(67, 29);
            this.lblEndDate.TabIndex = 58;
            this.lblEndDate.Text = "结束日期";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpQueryParam
            // 
            this.grpQueryParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpQueryParam.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpQueryParam.Controls.Add(this.tlpQueryParam);
            this.grpQueryParam.Controls.Add(this.btnQuery);
            this.grpQueryParam.Location = new System.Drawing.Point(24, 208);
            this.grpQueryParam.Name = "StoreParam";
            this.grpQueryParam.Size = new System.Drawing.Size(696, 73);
            this.grpQueryParam.TabIndex = 1;
            // 
            // tlpQueryParam
            // 
            this.tlpQueryParam.ColumnCount = 6;
            this.tlpQueryParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpQueryParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.33696F));
            this.tlpQueryParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpQueryParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.23913F));
            this.tlpQueryParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpQueryParam.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.69565F));
            this.tlpQueryParam.Controls.Add(this.lblRegional, 0, 0);
            this.tlpQueryParam.Controls.Add(this.chkZeroDisplay, 2, 1);
            this.tlpQueryParam.Controls.Add(this.popupRegional, 1, 0);
            this.tlpQueryParam.Controls.Add(this.lblStartDate, 2, 0);
            this.tlpQueryParam.Controls.Add(this.dateEnd, 5, 0);
            this.tlpQueryParam.Controls.Add(this.lblEndDate, 4, 0);
            this.tlpQueryParam.Controls.Add(this.dateStart, 3, 0);
            this.tlpQueryParam.Controls.Add(this.chkShowSizeInfo, 0, 1);
            this.tlpQueryParam.Location = new System.Drawing.Point(6, 3);
            this.tlpQueryParam.Name = "tlpQueryParam";
            this.tlpQueryParam.RowCount = 2;
            this.tlpQueryParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpQueryParam.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpQueryParam.Size = new System.Drawing.Size(590, 59);
            this.tlpQueryParam.TabIndex = 59;
            // 
            // chkZeroDisplay
            // 
            this.tlpQueryParam.SetColumnSpan(this.chkZeroDisplay, 2);
            this.chkZeroDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkZeroDisplay.Location = new System.Drawing.Point(190, 32);
            this.chkZeroDisplay.Name = "ZeroDisplay";
            this.chkZeroDisplay.Properties.Caption = "零值显示";
            this.chkZeroDisplay.Size = new System.Drawing.Size(196, 19);
            this.chkZeroDisplay.TabIndex = 5;
            this.chkZeroDisplay.CheckedChanged += new System.EventHandler(this.chkZeroDisplay_CheckedChanged);
            this.chkZeroDisplay.CheckStateChanged += new System.EventHandler(this.chkZeroDisplay_CheckStateChanged);
            this.chkZeroDisplay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.chkZeroDisplay_EditValueChanging);
            // 
            // chkShowSizeInfo
            // 
            this.tlpQueryParam.SetColumnSpan(this.chkShowSizeInfo, 2);
            this.chkShowSizeInfo.EditValue = true;
            this.chkShowSizeInfo.Location = new System.Drawing.Point(3, 32);
            this.chkShowSizeInfo.Name = "ShowSizeInfo";
            this.chkShowSizeInfo.Properties.Caption = "显示尺码信息";
            this.chkShowSizeInfo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkShowSizeInfo.Size = new System.Drawing.Size(141, 19);
            this.chkShowSizeInfo.TabIndex = 4;
            this.chkShowSizeInfo.CheckedChanged += new System.EventHandler(this.chkShowSizeInfo_CheckedChanged);
            this.chkShowSizeInfo.CheckStateChanged += new System.EventHandler(this.chkShowSizeInfo_CheckStateChanged);
            this.chkShowSizeInfo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.chkShowSizeInfo_EditValueChanging);
            // 
            // btnQuery
            // 
            this.btnQuery.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnQuery.Appearance.Options.UseForeColor = true;
            this.btnQuery.ButtonName = "";
            this.btnQuery.Location = new System.Drawing.Point(637, 7);
            this.btnQuery.Name = "Summary";
            this.btnQuery.Size = new System.Drawing.Size(83, 28);
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnOrder.Appearance.Options.UseForeColor = true;
            this.btnOrder.ButtonName = "";
            this.btnOrder.Location = new System.Drawing.Point(227, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(87, 28);
            this.btnOrder.TabIndex = 5;
            this.btnOrder.Text = "订货";
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.ButtonName = "";
            this.btnClose.Location = new System.Drawing.Point(329, 3);
            this.btnClose.Name = "ClosePage";
            this.btnClose.Size = new System.Drawing.Size(87, 28);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "返回";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpView
            // 
            this.grpView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpView.Controls.Add(this.gridDetail);
            this.grpView.Controls.Add(this.gridSummary);
            this.grpView.Location = new System.Drawing.Point(12, 297);
            this.grpView.Name = "ViewStyle";
            this.grpView.Size = new System.Drawing.Size(720, 121);
            this.grpView.TabIndex = 2;
            this.grpView.Text = "查看";
            // 
            // gridDetail
            // 
            this.gridDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDetail.ClearZero = true;
            this.gridDetail.DataSource = null;
            this.gridDetail.ExceptClearZeroColumns = "";
            this.gridDetail.ExceptGroupSummaryColumns = "";
            this.gridDetail.GoodsNo = "";
            this.gridDetail.GoodsNoFieldName = "SendBillNo";
            this.gridDetail.GoodsTable = "";
            this.gridDetail.HeaderGroupSeparation = '$';
            this.gridDetail.Location = new System.Drawing.Point(1, 86);
            this.gridDetail.Name = "gridDetail";
            this.gridDetail.NeedHeaderGroup = true;
            this.gridDetail.NeedSummary = true;
            this.gridDetail.Size = new System.Drawing.Size(719, 34);
            this.gridDetail.SizeCount = 0;
            this.gridDetail.SizeList = null;
            this.gridDetail.TabIndex = 64;
            // 
            // gridSummary
            // 
            this.gridSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSummary.Location = new System.Drawing.Point(1, 24);
            this.gridSummary.MainView = this.gridViewSummary;
            this.gridSummary.Name = "gridSummary";
            this.gridSummary.Size = new System.Drawing.Size(719, 63);
            this.gridSummary.TabIndex = 61;
            this.gridSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridViewSummary});
            // 
            // gridViewSummary
            // 
            this.gridViewSummary.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridViewSummary.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewSummary.GridControl = this.gridSummary;
            this.gridViewSummary.Name = "gridViewSummary";
            this.gridViewSummary.OptionsBehavior.Editable = false;
            this.gridViewSummary.OptionsView.ShowGroupPanel = false;
            // 
            // btnExport
            // 
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.ButtonName = "";
            this.btnExport.Location = new System.Drawing.Point(125, 3);
            this.btnExport.Name = "Export";
            this.btnExport.Size = new System.Drawing.Size(87, 28);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.pnlButtons);
            this.layoutControl.Controls.Add(this.grpOrderParam);
            this.layoutControl.Controls.Add(this.grpQueryParam);
            this.layoutControl.Controls.Add(this.grpView);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(744, 474);
            this.layoutControl.TabIndex = 66;
            this.layoutControl.Text = "layoutControl";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Controls.Add(this.btnSetOrderVector);
            this.pnlButtons.Controls.Add(this.btnOrder);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Location = new System.Drawing.Point(295, 422);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(437, 40);
            this.pnlButtons.TabIndex = 67;
            // 
            // layoutRoot
            // 
            this.layoutRoot.CustomizationFormText = "layoutRoot";
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutItemView,
                this.layoutItemButtons,
                this.layoutGroupOrderParam,
                this.layoutGroupQueryParam,
                this.emptySpaceItem});
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(744, 474);
            this.layoutRoot.Text = "layoutRoot";
            this.layoutRoot.TextVisible = false;
            // 
            // layoutItemView
            // 
            this.layoutItemView.Control = this.grpView;
            this.layoutItemView.CustomizationFormText = "layoutItemView";
            this.layoutItemView.Location = new System.Drawing.Point(0, 285);
            this.layoutItemView.Name = "layoutItemView";
            this.layoutItemView.Size = new System.Drawing.Size(724, 125);
            this.layoutItemView.Text = "layoutItemView";
            this.layoutItemView.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemView.TextVisible = false;
            // 
            // layoutItemButtons
            // 
            this.layoutItemButtons.Control = this.pnlButtons;
            this.layoutItemButtons.CustomizationFormText = "layoutItemButtons";
            this.layoutItemButtons.Location = new System.Drawing.Point(283, 410);
            this.layoutItemButtons.MaxSize = new System.Drawing.Size(441, 44);
            this.layoutItemButtons.MinSize = new System.Drawing.Size(441, 44);
            this.layoutItemButtons.Name = "layoutItemButtons";
            this.layoutItemButtons.Size = new System.Drawing.Size(441, 44);
            this.layoutItemButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemButtons.Text = "layoutItemButtons";
            this.layoutItemButtons.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemButtons.TextVisible = false;
            // 
            // layoutGroupOrderParam
            // 
            this.layoutGroupOrderParam.CustomizationFormText = "订货参数";
            this.layoutGroupOrderParam.ExpandButtonVisible = true;
            this.layoutGroupOrderParam.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutItemOrderParam});
            this.layoutGroupOrderParam.Location = new System.Drawing.Point(0, 0);
            this.layoutGroupOrderParam.Name = "layoutGroupOrderParam";
            this.layoutGroupOrderParam.Size = new System.Drawing.Size(724, 164);
            this.layoutGroupOrderParam.Text = "订货参数";
            // 
            // layoutItemOrderParam
            // 
            this.layoutItemOrderParam.Control = this.grpOrderParam;
            this.layoutItemOrderParam.CustomizationFormText = "layoutItemOrderParam";
            this.layoutItemOrderParam.Location = new System.Drawing.Point(0, 0);
            this.layoutItemOrderParam.MaxSize = new System.Drawing.Size(0, 120);
            this.layoutItemOrderParam.MinSize = new System.Drawing.Size(111, 120);
            this.layoutItemOrderParam.Name = "layoutItemOrderParam";
            this.layoutItemOrderParam.Size = new System.Drawing.Size(700, 120);
            this.layoutItemOrderParam.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemOrderParam.Text = "layoutItemOrderParam";
            this.layoutItemOrderParam.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOrderParam.TextVisible = false;
            // 
            // layoutGroupQueryParam
            // 
            this.layoutGroupQueryParam.CustomizationFormText = "查询参数";
            this.layoutGroupQueryParam.ExpandButtonVisible = true;
            this.layoutGroupQueryParam.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutItemQueryParam});
            this.layoutGroupQueryParam.Location = new System.Drawing.Point(0, 164);
            this.layoutGroupQueryParam.Name = "layoutGroupQueryParam";
            this.layoutGroupQueryParam.Size = new System.Drawing.Size(724, 121);
            this.layoutGroupQueryParam.Text = "查询参数";
            // 
            // layoutItemQueryParam
            // 
            this.layoutItemQueryParam.Control = this.grpQueryParam;
            this.layoutItemQueryParam.CustomizationFormText = "layoutItemQueryParam";
            this.layoutItemQueryParam.Location = new System.Drawing.Point(0, 0);
            this.layoutItemQueryParam.MaxSize = new System.Drawing.Size(0, 77);
            this.layoutItemQueryParam.MinSize = new System.Drawing.Size(111, 77);
            this.layoutItemQueryParam.Name = "layoutItemQueryParam";
            this.layoutItemQueryParam.Size = new System.Drawing.Size(700, 77);
            this.layoutItemQueryParam.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemQueryParam.Text = "layoutItemQueryParam";
            this.layoutItemQueryParam.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemQueryParam.TextVisible = false;
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.AllowHotTrack = false;
            this.emptySpaceItem.CustomizationFormText = "emptySpaceItem";
            this.emptySpaceItem.Location = new System.Drawing.Point(0, 410);
            this.emptySpaceItem.Name = "emptySpaceItem";
            this.emptySpaceItem.Size = new System.Drawing.Size(283, 44);
            this.emptySpaceItem.Text = "emptySpaceItem";
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // FormRetailOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(744, 474);
            this.Controls.Add(this.layoutControl);
            this.Name = "FormRetailOrder";
            this.Text = "QueryRetailOrder";
            this.Load += new System.EventHandler(this.FormRetailOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateBill.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetailDepot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOrderParam)).EndInit();
            this.grpOrderParam.ResumeLayout(false);
            this.tlpOrderParam.ResumeLayout(false);
            this.tlpOrderParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateArrive.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateArrive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpQueryParam)).EndInit();
            this.grpQueryParam.ResumeLayout(false);
            this.tlpQueryParam.ResumeLayout(false);
            this.tlpQueryParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkZeroDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSizeInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpView)).EndInit();
            this.grpView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupOrderParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOrderParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupQueryParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemQueryParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


        #region 控件定义
        // 控件定义
        private Dorvitec.Windows.ButtonDorvitec btnSetOrderVector;
        private System.Windows.Forms.LinkLabel lnkKeyboard;
        private Dorvitec.Windows.LabelDorvitec lblRegional;
        private Dorvitec.Windows.TextBoxDorvitec txtBillNo;
        private Dorvitec.Windows.LabelDorvitec lblBillNo;
        private Dorvitec.Windows.LabelDorvitec lblBillDate;
        private Dorvitec.Windows.DateEditDorvitec dateBill;
        /// <summary>
        /// GetRegional reads its ResultValue as a DataTable.
        /// </summary>
        private PopupEditM2 popupRegional;
        private Dorvitec.Windows.LabelDorvitec lblRetailDepot;
        /// <summary>
        /// Disabled in the designer. Load fills it with the current shop as "ID/Name".
        /// </summary>
        private Dorvitec.Windows.ButtonEditDorvitec txtWarehouse;        
        private Dorvitec.Windows.ButtonEditDorvitec txtRetailDepot;
        private Dorvitec.Windows.LabelDorvitec lblWarehouse;
        private Dorvitec.Windows.LabelDorvitec lblComment;
        private Dorvitec.Windows.MemoEditDorvitec memoComment;
        private Dorvitec.Windows.GroupBoxDorvitec grpOrderParam;

        private Dorvitec.Windows.DateEditDorvitec dateStart;
        private Dorvitec.Windows.LabelDorvitec lblStartDate;
        private Dorvitec.Windows.DateEditDorvitec dateEnd;
        private Dorvitec.Windows.LabelDorvitec lblEndDate;

        private Dorvitec.Windows.GroupBoxDorvitec grpQueryParam;

        private Dorvitec.Windows.ButtonDorvitec btnQuery;
        private Dorvitec.Windows.ButtonDorvitec btnOrder;
        private Dorvitec.Windows.ButtonDorvitec btnClose;
        private Dorvitec.Windows.GroupBoxDorvitec grpView;
        private Dorvitec.Windows.DataGridViewDorvitec gridSummary;

        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSummary;

        /// <summary>
        /// Its DataSource is used directly as the row table by the generate pass and by
        /// CreateOrderInfo.
        /// </summary>
        private GridControlEx gridDetail;
        private Dorvitec.Windows.ButtonDorvitec btnExport;
        private Dorvitec.Windows.CheckBoxDorvitec chkZeroDisplay;
        private Dorvitec.Windows.CheckBoxDorvitec chkShowSizeInfo;
        private Dorvitec.Windows.DateEditDorvitec dateArrive;
        private Dorvitec.Windows.LabelDorvitec lblArriveDate;
        private System.Windows.Forms.TableLayoutPanel tlpOrderParam;
        private System.Windows.Forms.TableLayoutPanel tlpQueryParam;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOrderParam;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemQueryParam;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemView;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemButtons;

        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupOrderParam;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupQueryParam;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;        
        #endregion
    }
}
