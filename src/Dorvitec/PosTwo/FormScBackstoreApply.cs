/*
 * Edits one kind of stock bill, using a bill list on the first tab and a bill editor on the
 * second. The focused list row, or an explicit bill number, drives ShowBillByID. That method loads
 * a header table, a goods detail table and a size detail table from the server into dsSever. The
 * header controls are bound once to dsSever's first table. The toolbar handlers move the form
 * between Browse, Add and Edit through CurrentEditStatus and BarManagerSetStatus. Save sends
 * dsSever to the server and reloads the bill. Load must run first, because it builds
 * toolBarManager and reads the size count that later loads depend on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Torvoza.Controls;
using Torvoza.Eip;
using Torvoza.Common;
using Torvoza.Fgs.Agent;
using DevExpress.XtraGrid.Columns;
using Torvoza.Core;

namespace Dorvitec.PosTwo
{
    /// <summary>
    /// 后场盘点
    /// </summary>
    public class FormScBackstoreApply : FormBillNormal
    {
        //定义指针菜单栏
        private ToolbarManager toolBarManager;
        /// <summary>
        /// 最大尺码个数
        /// </summary>
        private int serialNoEnabled = 0;
        /// <summary>
        /// 传递单据号
        /// </summary>
        private string txtBillID = "";
        ////数据集，主区和明细
        private System.Data.DataSet ds = null;
        /// <summary>
        /// 服务器数据集
        /// </summary>
        private System.Data.DataSet dsSever = null;
        /// <summary>
        /// 主数据表
        /// </summary>
        private System.Data.DataTable dtMain = null;

        ////定义IContainer组件
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The goods grid, whose view devGridView2 shows the goods detail table of dsSever;
        /// devGridControl2 with colorGridView2 below it shows the size detail table.
        /// </summary>
        private Torvoza.Controls.DevGridControl gridControlGoods;
        private Torvoza.Controls.DevGridView devGridView2;
        private Regent.Windows.LabelRegent lblShop;
        private Regent.Windows.LabelRegent lblOperateDate;
        private Regent.Windows.LabelRegent lblBillNumber;
        private Regent.Windows.LabelRegent lblMakeQty;
        private DevExpress.XtraEditors.DateEdit petOperateDate;
        private DevExpress.XtraEditors.TextEdit txtBillNumber;
        private DevExpress.XtraEditors.TextEdit txtMakeQty;
        private Torvoza.Controls.SelectControl xvShopID;
        private DevExpress.XtraEditors.CheckEdit chkReviewed;
        private DevExpress.XtraEditors.TextEdit txtCheckName;
        private Regent.Windows.LabelRegent lblCheckName;
        private DevExpress.XtraEditors.DateEdit CheckTime;
        private Regent.Windows.LabelRegent lblCheckTime;
        private DevExpress.XtraEditors.TextEdit txtDiff;
        private Regent.Windows.LabelRegent lblDiff;
        private Regent.Windows.LabelRegent lblErrorQty;
        private DevExpress.XtraEditors.SpinEdit txtErrorQty;
        private DevExpress.XtraEditors.TextEdit txtplace;
        private Regent.Windows.LabelRegent lblPlace;
        private DevExpress.XtraEditors.TextEdit txtsalesman;
        private Regent.Windows.LabelRegent lblSalesman;
        private DevExpress.XtraEditors.TextEdit txtcustomer;
        private Regent.Windows.LabelRegent lblCustomer;
        private DevExpress.XtraEditors.TextEdit txtRFID;
        private Regent.Windows.LabelRegent lblRFID;
        private Regent.Windows.LabelRegent lblRemark;
        private Regent.Windows.MemoEditRegent txtRemark;
        private Torvoza.Controls.DevGridControl devGridControl2;
        private Torvoza.Controls.DevGridView colorGridView2;
        private Regent.Windows.PanelRegent panelRegent1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelHead;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chkPosted;
        /// <summary>
        /// Supplies the filter that btnReportQuery_Click passes to the server Find call to fill the
        /// bill list.
        /// </summary>
        private Dorvitec.PosOne.ScBackstoreApplyFilter reportFilter;
        private DevExpress.XtraEditors.PanelControl panelQuery;
        private DevExpress.XtraEditors.SimpleButton btnReportQuery;

        /// <summary>
        /// 设置单据号
        /// </summary>
        public string BillID
        {
            // Write-only: the value is only stored here. FormScBackstoreApply_Load reads it to add
            // that bill to the list and focus it, so it must be set before the form loads.
            set { txtBillID = value; }
        }

        /// <summary>
        /// 设置或获取数据集
        /// </summary>
        public DataSet DataSetAccept
        {
            // Exposes ds; the editing code in this form works on dsSever, not on ds.
            get { return ds; }
            set { ds = value; }
        }

        #region 构造函数
        /// <summary>
        /// 初始化一个窗体类的新实例
        /// </summary>
        /// <param name="parentForm">父窗体</param>
        public FormScBackstoreApply(Regent.Windows.FormConsoleBase parentForm)
        {
            toolBarManager = null;
            serialNoEnabled = 0;
            txtBillID = "";
            components = null;            

            // The base class's list grid gets its handlers here rather than in
            // InitializeComponent, so every change of the focused list row reloads the editor.
            InitializeComponent();
            this.devGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(devGridView1_FocusedRowChanged);
            this.devGridControl1.DataSourceChanged += new EventHandler(devGridControl1_DataSourceChanged);
        }
        #endregion

        #region 主列表数据改变
        private void devGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // An empty ID makes ShowBillByID read the bill number from the newly focused list row.
            ShowBillByID("");
        }
        #endregion

        #region 列表数据改变
        private void devGridControl1_DataSourceChanged(object sender, EventArgs e)
        {
            // Restores the layout this user saved for the list grid, then applies localized
            // captions for four known columns and best-fits the column widths.
            PropertisManager.GetGridViewPropertis(this.Name, GlobalObject.UserID, this.devGridView1, this.devGridView1.Name);

            Dictionary<string, string> dicCaption = new Dictionary<string,string>();
            dicCaption.Add("Posted", "FieldCaption0081");
            dicCaption.Add("BillID", "FieldCaption0029");
            dicCaption.Add("ShopName", "FieldCaption0028");
            dicCaption.Add("Remark", "FieldCaption0031");

            LanguageManager.GridViewSetCaption(this.devGridView1, "", dicCaption, true);
            GenericCommon.GridViewBestFitColumns(this.devGridView1);
        }
        #endregion

        #region 初始化工具条
        /// <summary>
        /// Builds the standard toolbar plus an extra BeforeFirst item, whose click opens the bill
        /// message window. Access rights are applied before any click handlers are attached.
        /// </summary>
        private void InitToolbar()
        {
            toolBarManager = new ToolbarManager(barNavigation, imageList1, barStatus);
            toolBarManager.InitToolbarNormal();
            toolBarManager.InsertToolBarItem(ToolbarItems.Print, ToolbarItems.BeforeFirst);
            // The ampersand makes S the keyboard accelerator of the inserted item.
            toolBarManager.GetBarItem(ToolbarItems.BeforeFirst).Caption = "盘点单上架(&S)";

            AccessRightManager.SetAccessRight(toolBarManager, "Token0030");

            toolBarManager.GetBarItem(ToolbarItems.Save).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Save_ItemClick);
            toolBarManager.GetBarItem(ToolbarItems.New).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_New_ItemClick);
            toolBarManager.GetBarItem(ToolbarItems.Edit).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Edit_ItemClick);
            toolBarManager.GetBarItem(ToolbarItems.Delete).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Delete_ItemClick);
            toolBarManager.GetBarItem(ToolbarItems.Cancel).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Cancel_ItemClick);
            toolBarManager.GetBarItem(ToolbarItems.Post).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Post_ItemClick);
            toolBarManager.GetBarItem(ToolbarItems.Print).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Print_ItemClick);
            toolBarManager.GetBarItem(ToolbarItems.Import).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Import_ItemClick);
            toolBarManager.GetBarItem(ToolbarItems.Check).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Check_ItemClick);
            toolBarManager.GetBarItem(ToolbarItems.BeforeFirst).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMessage_ItemClick);

            // The Print button may carry a drop-down: its first entry prints like the button
            // itself, and its second opens the report designer; without a drop-down only the
            // button is wired.
            PopupMenu printMenu = (PopupMenu)((BarButtonItem)toolBarManager.GetBarItem(ToolbarItems.Print)).DropDownControl;
            if (printMenu != null)
            {
                printMenu.ItemLinks[0].Item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Print_ItemClick);
                printMenu.ItemLinks[1].Item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_PrintSet_ItemClick);
            }

            // The Export button itself exports horizontally; the drop-down's first entry does the
            // same and its second exports vertically.
            toolBarManager.GetBarItem(ToolbarItems.Export).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_ExportHorz_ItemClick);
            PopupMenu exportMenu = (PopupMenu)((BarButtonItem)toolBarManager.GetBarItem(ToolbarItems.Export)).DropDownControl;
            if (exportMenu != null)
            {
                exportMenu.ItemLinks[0].Item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_ExportHorz_ItemClick);
                exportMenu.ItemLinks[1].Item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolBarManager_Export_ItemClick);
            }
        }
        #endregion

        #region 新增
        /// <summary>
        /// Starts a new bill. If no bill has been loaded yet, ShowBillByID("") first creates
        /// dsSever and binds the header controls. The header table is then reduced to one blank row
        /// and both detail tables are emptied, so the bound controls point at that single new row.
        /// </summary>
        private void toolBarManager_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dsSever == null)
            {
                ShowBillByID("");
            }
            this.xtraTabControl1.SelectedTabPageIndex = 1;
            this.CurrentEditStatus = EditStatus.Add;
            BarManagerSetStatus(this.CurrentEditStatus);

            dsSever.Tables[ScBackstoreApply.dtMainName].Rows.Clear();
            DataRow row = dsSever.Tables[ScBackstoreApply.dtMainName].NewRow();
            dsSever.Tables[ScBackstoreApply.dtMainName].Rows.Add(row);
            dsSever.Tables[ScBackstoreApply.dtMainDetailName].Clear();
            dsSever.Tables[ScBackstoreApply.dtSizeDetailName].Clear();

            // Defaults are written into the row after it is added, so the bound checkboxes and
            // fields show them at once.
            row[ScBackstoreApply.SchemaKey.UserID] = GlobalObject.UserID;
            row[ScBackstoreApply.SchemaKey.Posted] = false;
            row[ScBackstoreApply.SchemaKey.Reviewed] = false;

            row[ScBackstoreApply.SchemaKey.ReviewedOperatorID] = false;

            // The shop is set before the bill number is generated, because GetNewBillNo takes
            // xvShopID.Value as its last argument.
            this.xvShopID.Display = GlobalObject.ShopName;
            this.xvShopID.Value = GlobalObject.ShopID;

            this.txtBillNumber.Text = Torvoza.Fgs.Agent.Generic.GetNewBillNo(ScBackstoreApply.BillTypeCode, ScBackstoreApply.dtMainName, ScBackstoreApply.TablePrimaryColumn, xvShopID.Value);
            this.chkReviewed.Checked = false;
            this.chkPosted.Checked = false;

            // Both dates come from the server clock rather than the local machine, shown in short
            // date format.
            this.petOperateDate.Text = new Regent.Generic.RegentServer().GetServerDateTime().ToShortDateString();
            this.CheckTime.Text = new Regent.Generic.RegentServer().GetServerDateTime().ToShortDateString();

            // Opens an empty line in the goods grid so entry can start straight away.
            this.devGridView2.NewRow();
        }
        #endregion

        #region 删除单据
        /// <summary>
        /// Deletes the shown bill after a Yes/No prompt whose default is No. Deletion is refused if
        /// the server reports the bill posted. The list row with the same bill number is removed,
        /// and the editor then reloads whatever row becomes focused.
        /// </summary>
        private void toolBarManager_Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(LanguageManager.GetLanguage("", "Token0009", "FieldCaption0050"), 
                LanguageManager.GetLanguage("FormCaption0012", "FormCaption0008"), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (CheckIsPosted() == false) { return; }
                Torvoza.Fgs.Agent.ScBackstoreApply.DeleteByID(this.txtBillNumber.Text, GlobalObject.UserID );
                BusinessCommon.DeleteListRow(this.devGridView1 ,ScBackstoreApply.SchemaKey.BillID ,txtBillNumber.Text );
                ShowBillByID("");
            }
        }
        #endregion

        #region 修改单据
        private void toolBarManager_Edit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The posted check runs before the tab switch, so a posted bill never enters Edit
            // mode.
            if (CheckIsPosted() == false) { return; }
            if (dsSever == null)
            {
                ShowBillByID("");
            }
            this.xtraTabControl1.SelectedTabPageIndex = 1;
            this.CurrentEditStatus = EditStatus.Edit;
            BarManagerSetStatus(this.CurrentEditStatus );
            this.xvShopID.Focus();
        }
        #endregion

        #region 执行单据
        /// <summary>
        /// Posts the bill on the server after confirmation. It then returns to Browse and reloads
        /// this bill by number, so the header shows the server's new state.
        /// </summary>
        private void toolBarManager_Post_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(LanguageManager.GetLanguage("", "Token0010", "FieldCaption0123"),
                LanguageManager.GetLanguage("FormCaption0012", "FormCaption0008"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (CheckIsPosted() == false) { return; }
                Torvoza.Fgs.Agent.ScBackstoreApply.Post(this.txtBillNumber.Text, GlobalObject.UserID);
                this.CurrentEditStatus = EditStatus.Browse;
                BarManagerSetStatus(this.CurrentEditStatus);
                ShowBillByID(this.txtBillNumber.Text);
            }
        }
        #endregion

        #region 保存信息
        /// <summary>
        /// Saves the bill. PostEditor commits the cell being typed in the goods grid, and
        /// EndCurrentEdit pushes the bound header controls into the header row. Without these two
        /// calls the last typed values would be missing from dsSever when it is validated and sent.
        /// </summary>
        private void toolBarManager_Save_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.devGridView2.PostEditor();
            this.BindingContext[dsSever.Tables[ScBackstoreApply.dtMainName]].EndCurrentEdit();
            if (CheckDataValidity() == false) { return; }

            bool updateFlag = false;
            // The server save is told to update only in Edit mode; in Add mode it inserts and
            // returns the bill ID.
            if (this.CurrentEditStatus == EditStatus.Edit) { updateFlag = true; }
            string strBillID = Torvoza.Fgs.Agent.ScBackstoreApply.Save(dsSever, updateFlag, this.txtBillNumber.Text, GlobalObject.UserID); //单据保存
            // Marks the rows as unchanged so a later Cancel cannot roll back to pre-save values.
            dsSever.AcceptChanges();

            // In Add mode the returned ID replaces the displayed number before the reload, so
            // ShowBillByID fetches the bill just created.
            if (this.CurrentEditStatus == EditStatus.Add) { this.txtBillNumber.Text = strBillID; txtBillID = strBillID; }
            ShowBillByID(this.txtBillNumber.Text);
            if (this.CurrentEditStatus == EditStatus.Add)
            {
                // Adds the new bill to the list grid using the column names and values given in
                // matching order. A non-null result becomes the list's new data source, and the
                // new row is then focused.
                DataTable dt = BusinessCommon.BillListAddNewRow(this.DataSource, strBillID, ScBackstoreApply.TablePrimaryColumn, typeof(Torvoza.Fgs.Agent.ScBackstoreApply),
                    new string[] { ScBackstoreApply.TablePrimaryColumn, ScBackstoreApply.SchemaKey.Posted,
                        ScBackstoreApply.SchemaKey.ShopID, ScBackstoreApply.SchemaKey.ShopName, ScBackstoreApply.SchemaKey.Remark}, new object[]{
                    strBillID,
                    this.chkPosted.Checked,
                    this.xvShopID.Value,
                    this.xvShopID.Display,
                    this.txtRemark.Text});
                if (dt != null) { this.DataSource = dt; }
                BusinessCommon.SetGirdViewFocusRow(this.devGridView1, ScBackstoreApply.SchemaKey.BillID, strBillID);
            }
            MessageBox.Show("Token0007", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.CurrentEditStatus = EditStatus.Browse;
            this.BarManagerSetStatus(this.CurrentEditStatus);
        }
        #endregion

        #region 调用领用信息
        /// <summary>
        /// Imports detail rows into dsSever through the shared helper, then refreshes the size view
        /// and goods picture for the focused goods row.
        /// </summary>
        private void toolBarManager_Import_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BusinessCommon.BillImport(GetDataControlCollection());
            BillDetailAppendNewRow(null, null);
        }
        #endregion

        #region 获取绑定控件集合
        /// <summary>
        /// Packages dsSever with this bill's table and field names so the shared import and export
        /// helpers can work on any bill type; the bill number is trimmed.
        /// </summary>
        private BillInfo GetDataControlCollection()
        {
            BillInfo info = new BillInfo();
            info.DsMain = dsSever;
            info.BillDateFieldName = ScBackstoreApply.SchemaKey.OperateDate;
            info.BillIDFieldName = ScBackstoreApply.SchemaKey.BillID;
            info.BillID = this.txtBillNumber.Text.Trim();
            info.GoodsDetailIDFieldName = ScBackstoreApply.Item_No;
            info.GoodsDetailTableName = ScBackstoreApply.dtMainDetailName;
            info.MainTableName = ScBackstoreApply.dtMainName;
            info.SizeDetailTableName = ScBackstoreApply.dtSizeDetailName;
            info.BillCaption = LanguageManager.GetLanguage("", "", "FieldCaption0001");
            return info;
        }
        #endregion

        #region 导出Excel垂直导出/导入
        private void toolBarManager_Export_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BusinessCommon.BillExportVertical(this.GetDataControlCollection());
        }
        #endregion

        #region 水平导出/导入
        private void toolBarManager_ExportHorz_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BusinessCommon.BillExportHorz(this.GetDataControlCollection());
        }
        #endregion

        #region 打印单据
        /// <summary>
        /// Prints from the template in the reports folder under the startup path. Data is fetched
        /// by the trimmed bill number. When the StatusCode column is hidden in the goods grid, that
        /// field is set to 0 in both detail tables of the print data. The reprint update runs
        /// before the preview opens.
        /// </summary>
        private void toolBarManager_Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string path = Application.StartupPath + "\\reports\\ScBackstoreApplySize.repx";
            System.Data.DataSet dsPrint = Torvoza.Fgs.Agent.ScBackstoreApply.GetPrintDataByID(this.txtBillNumber.Text.Trim());
            if (!this.devGridView2.Columns[ScBackstoreApply.SchemaKey.StatusCode].Visible)
            {
                GenericCommon.SetDataTableFieldValue(ScBackstoreApply.SchemaKey.StatusCode, 0, dsPrint.Tables[ScBackstoreApply.dtMainDetailName]);
                GenericCommon.SetDataTableFieldValue(ScBackstoreApply.SchemaKey.StatusCode, 0, dsPrint.Tables[ScBackstoreApply.dtSizeDetailName]);
            }
            BusinessCommon.BillPrintRePrintUpdate(dsPrint, ScBackstoreApply.dtMainName, this.txtBillNumber.Text);
            ReportManager.SizeManager.Preview(path, dsPrint  );
        }
        #endregion

        #region 设置打印纸
        private void toolBarManager_PrintSet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string path = Application.StartupPath + "\\reports\\ScBackstoreApplySize.repx";
            // An empty bill number is passed because the designer only needs the print data's
            // shape, not a real bill.
            System.Data.DataSet dsPrint = Torvoza.Fgs.Agent.ScBackstoreApply.GetPrintDataByID("");
            ReportManager.SizeManager.DesignReport(path, dsPrint);
        }
        #endregion

        #region 取消操作
        /// <summary>
        /// On Yes, returns to Browse and clears the shop selector's chosen row. RejectChanges then
        /// undoes every edit since the last AcceptChanges, and the bill of the focused list row is
        /// reloaded.
        /// </summary>
        private void toolBarManager_Cancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Token0008", 
                "FormCaption0012", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {                
                this.CurrentEditStatus = EditStatus.Browse;
                this.BarManagerSetStatus(this.CurrentEditStatus );
                this.xvShopID.CurrentRow = null;
                dsSever.RejectChanges();
                ShowBillByID("");
            }
        }
        #endregion

        #region 从条码文件读取明细
        /// <summary>
        /// Fills the detail tables from a barcode file. It does nothing in Browse mode and needs a
        /// shop, because both the file read and the batch lookup use the shop text. Empty detail
        /// rows are cleared before new rows are merged in.
        /// </summary>
        private void toolBarManager_Check_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditStatus == EditStatus.Browse) return;

            if (string.IsNullOrEmpty(this.xvShopID.Text))
            {
                BusinessCommon.ShowMessage("FieldCaption0028", "");
                this.xvShopID.Focus();
                return;
            }

            BusinessCommon.BillCheckEmptyRows(dsSever.Tables[ScBackstoreApply.dtMainDetailName], dsSever.Tables[ScBackstoreApply.dtSizeDetailName], ScBackstoreApply.Item_No, this.serialNoEnabled);

            string errMsg = "";
            DataSet dsBox = BusinessCommon.GetDataFromBacodeFile(this.xvShopID.Text.Trim(), false, ref errMsg);
            // A null result from either step ends the command without changing the detail tables.
            if (dsBox == null) { return; }
            // errMsg is passed by value here, after the file read may have filled it.
            DataSet goodsDataSet = BusinessCommon.GetBarcodeDataByBatch2(dsBox, this.xvShopID.Text.Trim(), "", false, false, false, false, errMsg);
            if (goodsDataSet == null) { return; }

            DataRow row = null, row2 = null;
            bool Flag = false;
            // Merges the looked-up goods in Tables[0] into the goods and size detail tables for
            // this bill, keyed by Item_No and distinguished by color; the out values are not used
            // afterwards.
            BusinessCommon.BillGetDataByCJQ(dsSever.Tables[ScBackstoreApply.dtMainDetailName],
                dsSever.Tables[ScBackstoreApply.dtSizeDetailName], goodsDataSet.Tables[0], 
                this.txtBillNumber.Text, ScBackstoreApply.TablePrimaryColumn, ScBackstoreApply.Item_No, out row, out row2, out Flag, ScBackstoreApply.SchemaKey.Color);
            // Fills prices for all goods detail rows in one batch for the chosen shop.
            BusinessCommon.GetDpPriceByBatch("", this.xvShopID.Text, dsSever.Tables[ScBackstoreApply.dtMainDetailName]);
            // Tables[1] holds the barcodes that could not be resolved; when it has any rows, a
            // modal grid lists them with reason, barcode and size columns.
            if (goodsDataSet.Tables[1].Rows.Count != 0)
            {
                GridViewerForm form = new GridViewerForm(goodsDataSet.Tables[1]);
                form.FieldCaptionListStrings = "FieldCaption0046,FieldCaption0007,FieldCaption0111,Token0116";
                form.FieldListStrings = "ErrorReason,int_barcode,ms,SizeID";
                form.ShowDialog();
            }
        }
        #endregion

        #region 发送消息
        private void btnMessage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the message window for this bill, keyed by the bill number, the header table
            // name and its primary column.
            MessageManager.MessageCenter mc = new MessageManager.MessageCenter(GlobalObject.UserID, 0, GlobalObject.UserName );
            string pagename = ScBackstoreApply.dtMainName;
            mc.OpenBillMessageForm(this.txtBillNumber.Text, pagename,
                ScBackstoreApply.TablePrimaryColumn, "FieldCaption0001");
        }
        #endregion

        #region 设置状态栏异动信息
        private void BarManagerInitStatus()
        {
            // Prepares the status bar areas that BillShowOperatInfo fills later.
            BusinessCommon.BillInitStatusBar(toolBarManager, barStatus);
        }
        #endregion

        #region 设置当前单据状态
        private void BillShowOperatInfo()
        {
            // Shows the header row's operation details in the status bar for the current edit
            // status.
            BusinessCommon.BillShowOperatInfo(toolBarManager, this.dsSever.Tables[ScBackstoreApply.dtMainName], this.CurrentEditStatus);
        }
        #endregion

        #region 窗体的Load操作
        /// <summary>
        /// The toolbar is built first, because BarManagerInitStatus and BarManagerSetStatus both
        /// use toolBarManager. serialNoEnabled is read before any bill is loaded, because
        /// ShowBillByID adds that many size quantity columns.
        /// </summary>
        private void FormScBackstoreApply_Load(object sender, EventArgs e)
        {
            this.InitToolbar();
            this.BarManagerInitStatus();
            this.InitContextMenuManager();
            this.serialNoEnabled = CacheManager.MaxSizeCount;
            this.CurrentEditStatus = EditStatus.Browse;
            this.BarManagerSetStatus(this.CurrentEditStatus);
            // When a bill number was passed in, it is added to the list with the header controls'
            // current values and focused. Focusing loads the bill through FocusedRowChanged, and
            // the editor tab is then shown.
            if (this.txtBillID != "")
            {
                DataTable dt = BusinessCommon.BillListAddNewRow(this.DataSource, this.txtBillID, ScBackstoreApply.TablePrimaryColumn, typeof(Torvoza.Fgs.Agent.ScBackstoreApply),
                    new string[] { ScBackstoreApply.TablePrimaryColumn, ScBackstoreApply.SchemaKey.Posted, 
                        ScBackstoreApply.SchemaKey.ShopID, ScBackstoreApply.SchemaKey.ShopName, ScBackstoreApply.SchemaKey.Remark}, new object[]{
                    this.txtBillID,
                    this.chkPosted.Checked,
                    this.xvShopID.Value,
                    this.xvShopID.Display,
                    this.txtRemark.Text});
                if (dt != null) { this.DataSource = dt; }
                BusinessCommon.SetGirdViewFocusRow(this.devGridView1, ScBackstoreApply.TablePrimaryColumn, this.txtBillID);
                this.xtraTabControl1.SelectedTabPageIndex = 1;
            }
        }
        #endregion

        #region 初始化右键菜单
        private void InitContextMenuManager()
        {
            // Lets the context menu save and restore layouts for all three grid views under this
            // form and user, and adds the picture option to the goods grid.
            ContextMenuManager contextMenu = new ContextMenuManager(popupMenuContext, this);
            contextMenu.InitSavePropertis(this.Name, GlobalObject.UserID, new GridView[] { this.devGridView1, this.devGridView2, this.colorGridView2 }, 
                new string[] { this.devGridView1.Name, this.devGridView2.Name, this.colorGridView2.Name });

            contextMenu.InitShowPicture(this.devGridView2);
        }
        #endregion

        #region 根据主列表ID显示信息
        /// <summary>
        /// 根据主列表ID显示信息
        /// </summary>
        /// <param name="billID">单据号，为空时取主列表当前行</param>
        private void ShowBillByID(string billID)
        {            
            // Picks the bill: the given ID; otherwise the primary key of the focused list row;
            // otherwise an empty string when the list has no rows.
            string billid = "";
            if (!string.IsNullOrEmpty(billID))
            {
                billid = billID;
            }
            else
            {
                if (this.devGridView1.RowCount > 0)
                {
                    billid = ConvertService.ConvertToString((this.devGridView1.GetFocusedDataRow())[ScBackstoreApply.TablePrimaryColumn]);
                }
            }
            DataSet dsSeverTemp = Torvoza.Fgs.Agent.ScBackstoreApply.SelectByID(billid);

            // On the first load the server data set is copied whole and the header controls are
            // bound to it. Later loads copy values into the existing first header row, so the
            // bindings stay attached to the same table and row.
            if (this.dsSever == null || this.dsSever.Tables[ScBackstoreApply.dtMainName] == null)
            {
                this.dsSever = dsSeverTemp.Copy();
                this.BillDataBinding();
            }
            else
            {
                if (dsSeverTemp.Tables[ScBackstoreApply.dtMainName].Rows.Count > 0)
                {
                    // A header table emptied earlier, for example by a load that found no bill,
                    // gets one new row so the copy has a target.
                    if (dsSever.Tables[ScBackstoreApply.dtMainName].Rows.Count == 0) { dsSever.Tables[ScBackstoreApply.dtMainName].Rows.Add(dsSever.Tables[ScBackstoreApply.dtMainName].NewRow()); }
                    GenericCommon.CopyDataRow(dsSever.Tables[ScBackstoreApply.dtMainName].Rows[0], dsSeverTemp.Tables[ScBackstoreApply.dtMainName].Rows[0]);
                }
                else
                {
                    // No header came back, so the header table is emptied and the bound controls
                    // show no row.
                    dsSever.Tables[ScBackstoreApply.dtMainName].Rows.Clear();
                }
            }
            BillShowOperatInfo();
            // Makes sure the size detail table has quantity columns for serialNoEnabled sizes.
            BusinessCommon.BillDetailTableAppendQtyColumn(dsSever.Tables[ScBackstoreApply.dtSizeDetailName], this.serialNoEnabled);
            // Adds diff_sl_count once, as an expression column whose value is the constant 0. It
            // is added before the goods grid gets its data source, so that grid's setup can find
            // the column.
            if (!dsSever.Tables[ScBackstoreApply.dtMainDetailName].Columns.Contains(ScBackstoreApply.SchemaKey.diff_sl_count))
            {
                dsSever.Tables[ScBackstoreApply.dtMainDetailName].Columns.Add(ScBackstoreApply.SchemaKey.diff_sl_count, typeof(decimal), "convert(0, System.Decimal)");
            }
            // The detail tables are cleared and merged rather than replaced, so the table objects
            // held by dsSever and the grids stay the same.
            dsSever.Tables[ScBackstoreApply.dtMainDetailName].Clear();
            dsSever.Tables[ScBackstoreApply.dtMainDetailName].Merge(dsSeverTemp.Tables[ScBackstoreApply.dtMainDetailName]);
            this.gridControlGoods.DataSource = dsSever.Tables[ScBackstoreApply.dtMainDetailName];
            dsSever.Tables[ScBackstoreApply.dtSizeDetailName].Clear();
            dsSever.Tables[ScBackstoreApply.dtSizeDetailName].Merge(dsSeverTemp.Tables[ScBackstoreApply.dtSizeDetailName]);
            this.devGridControl2.DataSource = dsSever.Tables[ScBackstoreApply.dtSizeDetailName];

            // The loaded rows are marked unchanged, so Cancel's RejectChanges returns to exactly
            // this state.
            dsSever.AcceptChanges();

            this.ShowDetail();
        }
        #endregion

        #region 根据编辑状态设置按钮等可用性
        /// <summary>
        /// 根据编辑状态设置按钮等可用性
        /// </summary>
        private void BarManagerSetStatus(EditStatus cStatus)
        {
            // Browse locks the editors; Add and Edit unlock them, and in single-shop mode the shop
            // selector stays read-only. The toolbar items are then set for the same status.
            switch (cStatus)
            {
                case EditStatus.Browse:
                    XtraTabControlEnabled(false);
                    break;
                case EditStatus.Edit:
                    XtraTabControlEnabled(true);
                    if ( GlobalObject.VersionMode == VersionMode.SingleShop ) GenericCommon.SetButtonEditReadOnly(xvShopID, true);
                    break;
                case EditStatus.Add:
                    XtraTabControlEnabled(true);
                    if (GlobalObject.VersionMode == VersionMode.SingleShop) GenericCommon.SetButtonEditReadOnly(xvShopID, true);
                    break;
            }
            toolBarManager.SetBarItemStatus(cStatus);
        }
        #endregion

        #region 设置编辑控件可用性
        /// <summary>
        /// 设置编辑控件可用性
        /// </summary>
        private void XtraTabControlEnabled(bool enabled)
        {
            // These controls keep their state when the header panel is switched. The goods grid's
            // editability follows the flag, while the list grid and query button take the opposite
            // state, so another bill cannot be chosen during editing.
            Control[] exceptControls = new Control[] { this.chkPosted, this.gridControlGoods, this.devGridControl2, this.txtBillNumber, this.devGridControl1, this.reportFilter };
            GenericCommon.SetControlStatus(this.tableLayoutPanel1.Controls, enabled, exceptControls);
            this.devGridView2.OptionsBehavior.Editable = enabled;
            this.devGridControl1.Enabled = !enabled;
            this.btnReportQuery.Enabled = !enabled;
        }
        #endregion

        #region 检查数据有效性
        /// <summary>
        /// 检查数据有效性
        /// </summary>
        private bool CheckDataValidity()
        {
            // The checks run in order and stop at the first failure: shop present, bill date not
            // before the stock date, date not in the future, then detail not empty. The
            // future-date check returns false without a message from this method.
            if (this.xvShopID.Value == "")
            {
                MessageBox.Show("店铺不能为空！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else if (!BusinessCommon.CheckBillDateStockDate(this.petOperateDate.DateTime, this.xvShopID.Value))
            {
                MessageBox.Show("单据日期不能早于库存日期！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else if (BusinessCommon.CheckBillDateOverNow(this.petOperateDate.DateTime))
            {
                return false;
            }
            else if (BusinessCommon.BillCheckEmptyRows(dsSever.Tables[ScBackstoreApply.dtMainDetailName], dsSever.Tables[ScBackstoreApply.dtSizeDetailName], ScBackstoreApply.Item_No, this.serialNoEnabled))
            {
                MessageBox.Show("单据明细不能为空！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else return true;
        }
        #endregion

        #region 单据明细数据绑定
        /// <summary>
        /// 单据明细数据绑定
        /// </summary>
        private void BillDataBinding()
        {
            // Binds the header controls to the first table of dsSever, which must be the header
            // table. It is called only once, from the first ShowBillByID; binding the same
            // property twice throws in WinForms.
            DataTable dt = dsSever.Tables[0];

            this.txtBillNumber.DataBindings.Add("Text", dt, ScBackstoreApply.TablePrimaryColumn);
            this.petOperateDate.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.OperateDate);
            this.txtMakeQty.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.make_Qty);
            // The shop selector is bound twice, with the name on Display and the ID on Value.
            this.xvShopID.DataBindings.Add("Display", dt, ScBackstoreApply.SchemaKey.ShopName);
            this.xvShopID.DataBindings.Add("Value", dt, ScBackstoreApply.SchemaKey.ShopID);
            this.CheckTime.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.CreateDate);
            this.txtCheckName.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.ScCheckName);
            this.txtDiff.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.DiffQty);
            this.txtRFID.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.CheckCode);
            this.txtcustomer.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.customer);
            this.txtsalesman.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.salesman);
            this.txtplace.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.place);
            this.txtErrorQty.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.Check_Qty);

            this.txtRemark.DataBindings.Add("Text", dt, ScBackstoreApply.SchemaKey.Remark);
            // The checkboxes bind EditValue, so the header's boolean fields map directly to
            // checked state.
            this.chkPosted.DataBindings.Add("EditValue", dt, ScBackstoreApply.SchemaKey.Posted);
            this.chkReviewed.DataBindings.Add("EditValue", dt, ScBackstoreApply.SchemaKey.Reviewed);
        }
        #endregion

        #region 用退货数据填充列表
        /// <summary>
        /// 用退货数据填充列表
        /// </summary>
        private void SetFindCondition(Regent.Generic.WsRegentModule.ShopReturn[] shopReturns)
        {
            // Replaces every row in the list grid's table with one row per entry in shopReturns.
            // The first three columns are filled by position, with the date as yyyy-MM-dd text.
            // BeginDataUpdate and EndDataUpdate, the latter in finally, keep the grid from
            // redrawing for each row.
            DataTable dt = (DataTable)this.devGridControl1.DataSource;

            this.devGridView1.BeginDataUpdate();
            try
            {
                dt.Rows.Clear();
                foreach (Regent.Generic.WsRegentModule.ShopReturn sr in shopReturns)
                {
                    DataRow row = dt.NewRow();
                    row[0] = sr.Posted;
                    row[1] = sr.ReturnId;
                    row[2] = sr.ReturnDate.ToString("yyyy-MM-dd");
                    row["CustomerAbbrev"] = sr.CustomerId;
                    row["CustomerId"] = sr.CustomerAbbrev;
                    dt.Rows.Add(row);
                }
            }
            finally
            {
                this.devGridView1.EndDataUpdate();
            }
        }
        #endregion

        #region 明细行改变时显示尺码明细
        /// <summary>
        /// 明细行改变时显示尺码明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BillDetailAppendNewRow(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Runs whenever the focused goods row changes, and directly after an import: refreshes
            // the size rows for that goods item and shows its picture.
            ShowDetail();
            BusinessControlComm.ShowPicture(true, this.devGridView2);
        }
        #endregion

        #region 单元格值发生改变时
        private void devGridView2_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Only a cell the user actually changed is processed, and only in the Item_No column.
            if (!GenericCommon.GridViewIsCellModified(this.devGridView2)) { return; }

            DataRow dr = this.devGridView2.GetFocusedDataRow();
            if (this.devGridView2.FocusedColumn.FieldName == ScBackstoreApply.SchemaKey.Item_No)
            {
                // A goods number needs a shop, so without one the typed value is cleared and
                // validation stops.
                if (this.xvShopID.Text.Trim() == "")
                {
                    BusinessCommon.ShowMessage("FieldCaption0051", "");
                    e.Value = "";
                    return;
                }

                string value = ConvertService.ConvertToString(e.Value);
                BusinessCommon BcommonService = new BusinessCommon();
                // The subscription is made on a new helper instance on each validation, and its
                // handler has no body.
                BcommonService.BillGoodsNoValidatingEditorEvent += new EventHandler<CommonCustomerEventArgs>(BillGoodsNoValidatingEditor);///重载事件                
                // A false result means the goods number was not accepted, so no price is looked
                // up.
                if (BcommonService.BillGoodsNoValidatingEditor(e, this.devGridView2, dsSever.Tables[ScBackstoreApply.dtMainDetailName],
                    dsSever.Tables[ScBackstoreApply.dtSizeDetailName], this.txtBillNumber.Text, ScBackstoreApply.TablePrimaryColumn, ScBackstoreApply.Item_No, false , this.xvShopID.Value) == false) { return; }
                // Looks up the retail price for the typed goods number at the chosen shop; only
                // the first row is used, and the price stays unchanged when nothing comes back.
                DataTable dtPrice = Torvoza.Fgs.Agent.Price.GetPriceByRetail(value, null, this.xvShopID.Value, null, Regent.Common.GlobalTradeType.PosSale);
                if (dtPrice != null && dtPrice.Rows.Count > 0)
                {
                    dr[ScBackstoreApply.SchemaKey.ItemPrice] = ConvertService.ConvertToDecimal(dtPrice.Rows[0][Regent.Common.ReturnNameDefine.GetColumnData]);
                }
                BusinessControlComm.ShowPicture (true, this.devGridView2);
            }
        }
        private void BillGoodsNoValidatingEditor(object sender, Torvoza.Controls.CommonCustomerEventArgs e)
        {
        }
        #endregion

        #region 明细列表中按键功能
        /// <summary>
        /// Key handling in the goods grid is left to the shared bill helper.
        /// </summary>
        private void devGridView2_KeyDown(object sender, KeyEventArgs e)
        {
            BusinessCommon.BillGoodsDetailKeyDown(this.devGridView2, e);
        }
        #endregion

        #region 按下回车键自动添加新行
        /// <summary>
        /// 按下回车键自动添加新行
        /// </summary>
        public void EnterToGetGoodsIDNew()
        {
            // Adds the entered goods to the size detail table for this bill and shop, then
            // refreshes the size view.
            BusinessControlComm.EnterToGetGoodsIDNew(this.devGridView2, dsSever.Tables[ScBackstoreApply.dtSizeDetailName], ScBackstoreApply.TablePrimaryColumn, this.txtBillNumber.Text, ScBackstoreApply.Item_No, xvShopID.Value);
            ShowDetail();
        }
        #endregion

        #region 双击尺码数量数量
        private void devGridView2_DoubleClick(object sender, EventArgs e)
        {
            // Nothing opens while the goods grid has no data; otherwise a double-click on the
            // quantity column opens the size window.
            if (this.gridControlGoods.DataSource == null) return;
            if (this.devGridView2.FocusedColumn.FieldName.Equals(ScBackstoreApply.SchemaKey.Make_Qty))
            {
                OpenSizeDetailForm();
            }
        }
        #endregion

        #region 打开尺码明细窗口
        /// <summary>
        /// 打开尺码明细窗口
        /// </summary>
        public void OpenSizeDetailForm()
        {
            // The helper decides whether the size window is needed and raises
            // OpenSizeDetailFormEvent, which shows it.
            BusinessControlComm BcommonService = new BusinessControlComm();
            BcommonService.OpenSizeDetailFormEvent += new EventHandler<CommonCustomerEventArgs>(OpenSizeDetailFormEvent);///重载事件
            if (BcommonService.OpenSizeDetailForm(this.devGridView2, this.colorGridView2, dsSever.Tables[ScBackstoreApply.dtSizeDetailName],
                this.CurrentEditStatus, ScBackstoreApply.Item_No))
            {
                string colColor = ConvertService.ConvertToString(this.devGridView2.GetFocusedRowCellValue(ScBackstoreApply.SchemaKey.Item_No));
            }
        }
        private void OpenSizeDetailFormEvent(object sender, CommonCustomerEventArgs e)
        {
            // The window shows only size detail rows whose Item_No equals the focused goods row's
            // value, which is quoted into the filter text.
            string colColor = ConvertService.ConvertToString(this.devGridView2.GetFocusedRowCellValue(ScBackstoreApply.SchemaKey.Item_No));
            // 色码窗口：焦点货品行各颜色的尺码数量（e.Value 为尺码名称），浏览时只读
            FormGoodsColor form = new FormGoodsColor(this);
            form.IsModal = true;
            form.GoodsID = colColor;
            // 0 makes the window read-only in Browse mode; 1 allows editing in Add and Edit.
            form.ViewState = this.CurrentEditStatus == EditStatus.Browse ? 0 : 1;
            form.TableToDisplay = dsSever.Tables[ScBackstoreApply.dtSizeDetailName];
            form.SetGoodsFilter(ScBackstoreApply.Item_No + " = '" + ConvertService.ConvertToString(this.devGridView2.GetFocusedRowCellValue(ScBackstoreApply.Item_No)) + "'");
            form.SetGoodsSizeHeader((string[])e.Value, this.serialNoEnabled);
            form.SetGridState();
            // Any result other than OK cancels, so the helper treats closing or cancelling as no
            // change.
            e.Cancel = form.ShowDialog(this) != DialogResult.OK;
        }
        #endregion

        #region 显示行号
        private void devGridView2_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Numbers the rows from 1 in the indicator column; negative row handles, such as the
            // new-item row, stay blank.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0) { e.Info.DisplayText = (e.RowHandle + 1).ToString(); }
        }
        #endregion

        #region 判断单据是否已经审核，已经审核的单据不可以修改
        /// <summary>
        /// The name reads inverted: it returns true when the server reports the bill not posted, so
        /// it may change. For a posted bill it shows a message and returns false.
        /// </summary>
        private bool CheckIsPosted()
        {
            bool IsPosted = Torvoza.Fgs.Agent.Generic.IsPosted(ScBackstoreApply.BillTypeCode, ScBackstoreApply.TablePrimaryColumn, this.txtBillNumber.Text);
            if (IsPosted)
            {
                MessageBox.Show(Regent.Common.LanguageManager.GetLanguage("FormCaption0012", "FormCaption0001"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else { return true; }
        }
        #endregion

        #region 表头右键菜单
        private void tableLayoutPanel1_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click on the header panel opens the shared context menu at the click's
            // screen position, except in design mode or when ShowContextMenu is off.
            if (e.Button == MouseButtons.Right)
            {
                if (!this.DesignMode && this.ShowContextMenu)
                {
                    this.popupMenuContext.ShowPopup(this.PointToScreen(e.Location));
                }
            }
        }
        #endregion

        #region 查询单据列表
        /// <summary>
        /// 按查询条件读取单据列表
        /// </summary>
        private void btnReportQuery_Click(object sender, EventArgs e)
        {
            // Replaces the list grid's data with the server result for the current filter; the
            // list's DataSourceChanged handler then restores layout and captions.
            this.DataSource = Torvoza.Fgs.Agent.ScBackstoreApply.Find(this.reportFilter.GetFilter());
        }
        #endregion
        
        #region 明细列表初始化
        private void gridControlGoods_DataSourceChanged(object sender, EventArgs e)
        {
            // Restores the goods grid layout, applies localized captions, and leaves only Item_No
            // editable, so quantities change only through the size window or barcode import.
            PropertisManager.GetGridViewPropertis(this.Name, GlobalObject.UserID, this.devGridView2, this.devGridView2.Name);

            Dictionary<string, string> dicCaption = new Dictionary<string, string>();
            dicCaption.Add(ScBackstoreApply.SchemaKey.Item_No, "FieldCaption0029");
            dicCaption.Add(ScBackstoreApply.SchemaKey.ItemName, "FieldCaption0027");
            dicCaption.Add(ScBackstoreApply.SchemaKey.Make_Qty, "FieldCaption0028");
            dicCaption.Add(ScBackstoreApply.SchemaKey.ItemPrice, "FieldCaption0031");
            dicCaption.Add(ScBackstoreApply.SchemaKey.diff_sl_count, "FieldCaption0081");
            dicCaption.Add(ScBackstoreApply.SchemaKey.Remark, "FieldCaption0111");
            LanguageManager.GridViewSetCaption(this.devGridView2, "", dicCaption, true);

            foreach (GridColumn col in this.devGridView2.Columns)
            {
                if (col.FieldName == ScBackstoreApply.SchemaKey.Item_No) { col.OptionsColumn.AllowEdit = true; }
                else { col.OptionsColumn.AllowEdit = false; }
            }

            // Both columns must already exist; ShowBillByID adds diff_sl_count before it sets this
            // grid's data source.
            this.devGridView2.Columns[ScBackstoreApply.SchemaKey.Make_Qty].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.devGridView2.Columns[ScBackstoreApply.SchemaKey.diff_sl_count].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
        }
        #endregion

        #region 尺码明细列表初始化
        private void devGridControl2_DataSourceChanged(object sender, EventArgs e)
        {
            // Applies the shared browse settings to the size grid, keyed by Item_No, before the
            // user's saved layout is restored over them.
            Torvoza.Eip.BusinessCommon.BillBrowseDetailGridSetting(this.colorGridView2, ScBackstoreApply.Item_No); 

            PropertisManager.GetGridViewPropertis(this.Name, GlobalObject.UserID , this.colorGridView2, this.colorGridView2.Name );
        }
        #endregion

        #region 增行
        private void devGridView2_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // Each new goods row starts with the cursor in the Item_No column.
            this.devGridView2.FocusedColumn = this.devGridView2.Columns[ScBackstoreApply.SchemaKey.Item_No];
        }
        #endregion

        #region 显示尺码明细
        private void ShowDetail()
        {
            // Shows in the size grid only the rows that belong to the focused goods row, matched
            // on Item_No.
            BusinessCommon.BillShowDetail(this.devGridView2, this.colorGridView2, ScBackstoreApply.Item_No);
        }
        #endregion

        #region 功能命令键
        private void FormScBackstoreApply_KeyDown(object sender, KeyEventArgs e)
        {
            // F8 switches between the goods grid alone and goods plus sizes; KeyPreview lets the
            // form see the key before the focused control does.
            if (e.KeyCode == Keys.F8)
            {
                if (this.splitContainerControl1.PanelVisibility == DevExpress.XtraEditors.SplitPanelVisibility.Panel1)
                {
                    this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                }
                else
                {
                    this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
                }
            }
        }
        #endregion

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for managed disposal, then lets the base form
            // dispose its own parts.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer layout: the header fields sit in an eight-column table, the goods grid sits
        /// above a fixed-height size grid in a vertical split, and the filter and query button go
        /// into the base list tab's panel. It also wires the grid, button and form events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScBackstoreApply));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridControlGoods = new Torvoza.Controls.DevGridControl();
            this.devGridView2 = new Torvoza.Controls.DevGridView();
            this.lblShop = new Regent.Windows.LabelRegent();
            this.lblOperateDate = new Regent.Windows.LabelRegent();
            this.lblBillNumber = new Regent.Windows.LabelRegent();
            this.lblMakeQty = new Regent.Windows.LabelRegent();
            this.petOperateDate = new DevExpress.XtraEditors.DateEdit();
            this.txtBillNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtMakeQty = new DevExpress.XtraEditors.TextEdit();
            this.xvShopID = new Torvoza.Controls.SelectControl();
            this.chkReviewed = new DevExpress.XtraEditors.CheckEdit();
            this.txtRemark = new Regent.Windows.MemoEditRegent();
            this.lblRemark = new Regent.Windows.LabelRegent();
            this.devGridControl2 = new Torvoza.Controls.DevGridControl();
            this.colorGridView2 = new Torvoza.Controls.DevGridView();
            this.lblCheckTime = new Regent.Windows.LabelRegent();
            this.txtErrorQty = new DevExpress.XtraEditors.SpinEdit();
            this.lblErrorQty = new Regent.Windows.LabelRegent();
            this.CheckTime = new DevExpress.XtraEditors.DateEdit();
            this.lblCheckName = new Regent.Windows.LabelRegent();
            this.txtplace = new DevExpress.XtraEditors.TextEdit();
            this.txtCheckName = new DevExpress.XtraEditors.TextEdit();
            this.lblPlace = new Regent.Windows.LabelRegent();
            this.lblCustomer = new Regent.Windows.LabelRegent();
            this.txtsalesman = new DevExpress.XtraEditors.TextEdit();
            this.txtcustomer = new DevExpress.XtraEditors.TextEdit();
            this.lblSalesman = new Regent.Windows.LabelRegent();
            this.lblRFID = new Regent.Windows.LabelRegent();
            this.txtDiff = new DevExpress.XtraEditors.TextEdit();
            this.txtRFID = new DevExpress.XtraEditors.TextEdit();
            this.lblDiff = new Regent.Windows.LabelRegent();
            this.panelRegent1 = new Regent.Windows.PanelRegent();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkPosted = new DevExpress.XtraEditors.CheckEdit();
            this.panelHead = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelQuery = new DevExpress.XtraEditors.PanelControl();
            this.btnReportQuery = new DevExpress.XtraEditors.SimpleButton();
            this.reportFilter = new Dorvitec.PosOne.ScBackstoreApplyFilter();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.petOperateDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.petOperateDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMakeQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xvShopID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReviewed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErrorQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtplace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsalesman.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPosted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHead)).BeginInit();
            this.panelHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelQuery)).BeginInit();
            this.panelQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.reportFilter);
            this.panelControl1.Controls.Add(this.panelQuery);
            this.panelControl1.Location = new System.Drawing.Point(0, 173);
            this.panelControl1.Size = new System.Drawing.Size(787, 158);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.splitContainerControl1);
            this.xtraTabPage2.Controls.Add(this.panelHead);
            this.xtraTabPage2.Size = new System.Drawing.Size(787, 331);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 31);
            this.xtraTabControl1.Size = new System.Drawing.Size(793, 360);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Size = new System.Drawing.Size(787, 331);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "Image00");
            this.imageList1.Images.SetKeyName(1, "Image01");
            this.imageList1.Images.SetKeyName(2, "Image02");
            this.imageList1.Images.SetKeyName(3, "Image03");
            this.imageList1.Images.SetKeyName(4, "Image04");
            this.imageList1.Images.SetKeyName(5, "Image05");
            this.imageList1.Images.SetKeyName(6, "Image06");
            this.imageList1.Images.SetKeyName(7, "Image07");
            this.imageList1.Images.SetKeyName(8, "Image08");
            this.imageList1.Images.SetKeyName(9, "Image09");
            this.imageList1.Images.SetKeyName(10, "Image10");
            this.imageList1.Images.SetKeyName(11, "Image11");
            this.imageList1.Images.SetKeyName(12, "Image12");
            this.imageList1.Images.SetKeyName(13, "Image13");
            this.imageList1.Images.SetKeyName(14, "Image14");
            this.imageList1.Images.SetKeyName(15, "Image15");
            this.imageList1.Images.SetKeyName(16, "Image16");
            this.imageList1.Images.SetKeyName(17, "Image17");
            this.imageList1.Images.SetKeyName(18, "Image18");
            this.imageList1.Images.SetKeyName(19, "Image19");
            this.imageList1.Images.SetKeyName(20, "Image20");
            this.imageList1.Images.SetKeyName(21, "Image21");
            // 
            // gridControlGoods
            // 
            this.gridControlGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlGoods.Location = new System.Drawing.Point(0, 0);
            this.gridControlGoods.MainView = this.devGridView2;
            this.gridControlGoods.Name = "gridControlGoods";
            this.gridControlGoods.Size = new System.Drawing.Size(787, 63);
            this.gridControlGoods.TabIndex = 0;
            this.gridControlGoods.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.devGridView2});
            this.gridControlGoods.DataSourceChanged += new System.EventHandler(this.gridControlGoods_DataSourceChanged);
            // 
            // devGridView2
            // 
            this.devGridView2.AllowAddRow = true;
            this.devGridView2.AllowDeleteRow = true;
            this.devGridView2.AllowSetEditColumnColor = true;
            this.devGridView2.GridControl = this.gridControlGoods;
            this.devGridView2.IndicatorWidth = 40;
            this.devGridView2.Name = "devGridView2";
            this.devGridView2.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.devGridView2.OptionsView.ShowGroupPanel = false;
            this.devGridView2.ShowDeleteMessage = true;
            this.devGridView2.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.devGridView2_CustomDrawRowIndicator);
            this.devGridView2.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.devGridView2_InitNewRow);
            this.devGridView2.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.BillDetailAppendNewRow);
            this.devGridView2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.devGridView2_KeyDown);
            this.devGridView2.DoubleClick += new System.EventHandler(this.devGridView2_DoubleClick);
            this.devGridView2.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.devGridView2_ValidatingEditor);
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.BackColor = System.Drawing.Color.Transparent;
            this.lblShop.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblShop.Location = new System.Drawing.Point(37, 25);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(31, 25);
            this.lblShop.TabIndex = 6;
            this.lblShop.Text = "店铺";
            this.lblShop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOperateDate
            // 
            this.lblOperateDate.AutoSize = true;
            this.lblOperateDate.BackColor = System.Drawing.Color.Transparent;
            this.lblOperateDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblOperateDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOperateDate.ForeColor = System.Drawing.Color.Navy;
            this.lblOperateDate.Location = new System.Drawing.Point(275, 0);
            this.lblOperateDate.Name = "lblOperateDate";
            this.lblOperateDate.Size = new System.Drawing.Size(29, 25);
            this.lblOperateDate.TabIndex = 8;
            this.lblOperateDate.Text = "日期";
            this.lblOperateDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBillNumber
            // 
            this.lblBillNumber.AutoSize = true;
            this.lblBillNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblBillNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBillNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblBillNumber.Location = new System.Drawing.Point(3, 0);
            this.lblBillNumber.Name = "lblBillNumber";
            this.lblBillNumber.Size = new System.Drawing.Size(65, 25);
            this.lblBillNumber.TabIndex = 10;
            this.lblBillNumber.Text = "单号";
            this.lblBillNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMakeQty
            // 
            this.lblMakeQty.AutoSize = true;
            this.lblMakeQty.BackColor = System.Drawing.Color.Transparent;
            this.lblMakeQty.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMakeQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMakeQty.ForeColor = System.Drawing.Color.Navy;
            this.lblMakeQty.Location = new System.Drawing.Point(487, 0);
            this.lblMakeQty.Name = "lblMakeQty";
            this.lblMakeQty.Size = new System.Drawing.Size(53, 25);
            this.lblMakeQty.TabIndex = 11;
            this.lblMakeQty.Text = "数量";
            this.lblMakeQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // petOperateDate
            // 
            this.petOperateDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.petOperateDate.EditValue = null;
            this.petOperateDate.EnterMoveNextControl = true;
            this.petOperateDate.Location = new System.Drawing.Point(310, 3);
            this.petOperateDate.Name = "petOperateDate";
            this.petOperateDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.petOperateDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.petOperateDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.petOperateDate.Properties.ShowToday = false;
            this.petOperateDate.Size = new System.Drawing.Size(171, 20);
            this.petOperateDate.TabIndex = 1;
            // 
            // txtBillNumber
            // 
            this.txtBillNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBillNumber.EditValue = "";
            this.txtBillNumber.EnterMoveNextControl = true;
            this.txtBillNumber.Location = new System.Drawing.Point(74, 3);
            this.txtBillNumber.Name = "txtBillNumber";
            this.txtBillNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtBillNumber.Properties.ReadOnly = true;
            this.txtBillNumber.Size = new System.Drawing.Size(171, 20);
            this.txtBillNumber.TabIndex = 0;
            // 
            // txtMakeQty
            // 
            this.txtMakeQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMakeQty.EditValue = "";
            this.txtMakeQty.EnterMoveNextControl = true;
            this.txtMakeQty.Location = new System.Drawing.Point(546, 3);
            this.txtMakeQty.Name = "txtMakeQty";
            this.txtMakeQty.Size = new System.Drawing.Size(171, 20);
            this.txtMakeQty.TabIndex = 2;
            // 
            // xvShopID
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.xvShopID, 3);
            this.xvShopID.CurrentRow = null;
            this.xvShopID.DataSource = null;
            this.xvShopID.Display = "";
            this.xvShopID.DisplayMember = "";
            this.xvShopID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xvShopID.EditValue = "";
            this.xvShopID.EnterMoveNextControl = true;
            this.xvShopID.Location = new System.Drawing.Point(74, 28);
            this.xvShopID.Name = "xvShopID";
            this.xvShopID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject1, "", null, null, true)});
            this.xvShopID.Separator = ",";
            this.xvShopID.Size = new System.Drawing.Size(407, 20);
            this.xvShopID.TabIndex = 3;
            this.xvShopID.Value = "";
            this.xvShopID.ValueMember = "";
            // 
            // chkReviewed
            // 
            this.chkReviewed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkReviewed.Location = new System.Drawing.Point(723, 28);
            this.chkReviewed.Name = "chkReviewed";
            this.chkReviewed.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.chkReviewed.Properties.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.chkReviewed.Properties.Appearance.Options.UseFont = true;
            this.chkReviewed.Properties.Appearance.Options.UseForeColor = true;
            this.chkReviewed.Properties.Caption = "复核";
            this.chkReviewed.Size = new System.Drawing.Size(56, 19);
            this.chkReviewed.TabIndex = 4;
            this.chkReviewed.TabStop = false;
            // 
            // txtRemark
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtRemark, 5);
            this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemark.EnterMoveNextControl = true;
            this.txtRemark.Location = new System.Drawing.Point(74, 128);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(643, 44);
            this.txtRemark.TabIndex = 0;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.BackColor = System.Drawing.Color.Transparent;
            this.lblRemark.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblRemark.ForeColor = System.Drawing.Color.Navy;
            this.lblRemark.Location = new System.Drawing.Point(37, 125);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(31, 50);
            this.lblRemark.TabIndex = 29;
            this.lblRemark.Text = "备注";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // devGridControl2
            // 
            this.devGridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devGridControl2.Location = new System.Drawing.Point(0, 0);
            this.devGridControl2.MainView = this.colorGridView2;
            this.devGridControl2.Name = "devGridControl2";
            this.devGridControl2.Size = new System.Drawing.Size(787, 80);
            this.devGridControl2.TabIndex = 74;
            this.devGridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.colorGridView2});
            this.devGridControl2.DataSourceChanged += new System.EventHandler(this.devGridControl2_DataSourceChanged);
            // 
            // colorGridView2
            // 
            this.colorGridView2.GridControl = this.devGridControl2;
            this.colorGridView2.IndicatorWidth = 40;
            this.colorGridView2.Name = "colorGridView2";
            this.colorGridView2.OptionsBehavior.Editable = false;
            this.colorGridView2.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.colorGridView2.OptionsCustomization.AllowFilter = false;
            this.colorGridView2.OptionsCustomization.AllowGroup = false;
            this.colorGridView2.OptionsCustomization.AllowSort = false;
            this.colorGridView2.OptionsView.ColumnAutoWidth = false;
            this.colorGridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.colorGridView2.OptionsView.ShowFooter = true;
            this.colorGridView2.OptionsView.ShowGroupPanel = false;
            // 
            // lblCheckTime
            // 
            this.lblCheckTime.AutoSize = true;
            this.lblCheckTime.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCheckTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckTime.ForeColor = System.Drawing.Color.Navy;
            this.lblCheckTime.Location = new System.Drawing.Point(15, 50);
            this.lblCheckTime.Name = "lblCheckTime";
            this.lblCheckTime.Size = new System.Drawing.Size(53, 25);
            this.lblCheckTime.TabIndex = 10;
            this.lblCheckTime.Text = "盘点时间";
            this.lblCheckTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtErrorQty
            // 
            this.txtErrorQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtErrorQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtErrorQty.EnterMoveNextControl = true;
            this.txtErrorQty.Location = new System.Drawing.Point(546, 103);
            this.txtErrorQty.Name = "txtErrorQty";
            this.txtErrorQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtErrorQty.Size = new System.Drawing.Size(171, 20);
            this.txtErrorQty.TabIndex = 7;
            // 
            // lblErrorQty
            // 
            this.lblErrorQty.AutoSize = true;
            this.lblErrorQty.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorQty.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblErrorQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorQty.ForeColor = System.Drawing.Color.Navy;
            this.lblErrorQty.Location = new System.Drawing.Point(487, 100);
            this.lblErrorQty.Name = "lblErrorQty";
            this.lblErrorQty.Size = new System.Drawing.Size(53, 25);
            this.lblErrorQty.TabIndex = 25;
            this.lblErrorQty.Text = "盘点数量";
            this.lblErrorQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckTime
            // 
            this.CheckTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckTime.EditValue = null;
            this.CheckTime.EnterMoveNextControl = true;
            this.CheckTime.Location = new System.Drawing.Point(74, 53);
            this.CheckTime.Name = "CheckTime";
            this.CheckTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.CheckTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CheckTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.CheckTime.Properties.ShowToday = false;
            this.CheckTime.Size = new System.Drawing.Size(171, 20);
            this.CheckTime.TabIndex = 0;
            // 
            // lblCheckName
            // 
            this.lblCheckName.AutoSize = true;
            this.lblCheckName.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCheckName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckName.ForeColor = System.Drawing.Color.Navy;
            this.lblCheckName.Location = new System.Drawing.Point(251, 50);
            this.lblCheckName.Name = "lblCheckName";
            this.lblCheckName.Size = new System.Drawing.Size(53, 25);
            this.lblCheckName.TabIndex = 13;
            this.lblCheckName.Text = "盘点人";
            this.lblCheckName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtplace
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtplace, 3);
            this.txtplace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtplace.EditValue = "";
            this.txtplace.EnterMoveNextControl = true;
            this.txtplace.Location = new System.Drawing.Point(74, 103);
            this.txtplace.Name = "txtplace";
            this.txtplace.Size = new System.Drawing.Size(407, 20);
            this.txtplace.TabIndex = 6;
            // 
            // txtCheckName
            // 
            this.txtCheckName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCheckName.EditValue = "";
            this.txtCheckName.EnterMoveNextControl = true;
            this.txtCheckName.Location = new System.Drawing.Point(310, 53);
            this.txtCheckName.Name = "txtCheckName";
            this.txtCheckName.Size = new System.Drawing.Size(171, 20);
            this.txtCheckName.TabIndex = 1;
            // 
            // lblPlace
            // 
            this.lblPlace.AutoSize = true;
            this.lblPlace.BackColor = System.Drawing.Color.Transparent;
            this.lblPlace.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPlace.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPlace.ForeColor = System.Drawing.Color.Navy;
            this.lblPlace.Location = new System.Drawing.Point(15, 100);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(53, 25);
            this.lblPlace.TabIndex = 23;
            this.lblPlace.Text = "地点";
            this.lblPlace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCustomer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustomer.ForeColor = System.Drawing.Color.Navy;
            this.lblCustomer.Location = new System.Drawing.Point(251, 75);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(53, 25);
            this.lblCustomer.TabIndex = 19;
            this.lblCustomer.Text = "客户";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtsalesman
            // 
            this.txtsalesman.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtsalesman.EditValue = "";
            this.txtsalesman.EnterMoveNextControl = true;
            this.txtsalesman.Location = new System.Drawing.Point(546, 78);
            this.txtsalesman.Name = "txtsalesman";
            this.txtsalesman.Size = new System.Drawing.Size(171, 20);
            this.txtsalesman.TabIndex = 5;
            // 
            // txtcustomer
            // 
            this.txtcustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtcustomer.EditValue = "";
            this.txtcustomer.EnterMoveNextControl = true;
            this.txtcustomer.Location = new System.Drawing.Point(310, 78);
            this.txtcustomer.Name = "txtcustomer";
            this.txtcustomer.Size = new System.Drawing.Size(171, 20);
            this.txtcustomer.TabIndex = 4;
            // 
            // lblSalesman
            // 
            this.lblSalesman.AutoSize = true;
            this.lblSalesman.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesman.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSalesman.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesman.ForeColor = System.Drawing.Color.Navy;
            this.lblSalesman.Location = new System.Drawing.Point(511, 75);
            this.lblSalesman.Name = "lblSalesman";
            this.lblSalesman.Size = new System.Drawing.Size(29, 25);
            this.lblSalesman.TabIndex = 21;
            this.lblSalesman.Text = "业务";
            this.lblSalesman.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRFID
            // 
            this.lblRFID.AutoSize = true;
            this.lblRFID.BackColor = System.Drawing.Color.Transparent;
            this.lblRFID.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblRFID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRFID.ForeColor = System.Drawing.Color.Navy;
            this.lblRFID.Location = new System.Drawing.Point(27, 75);
            this.lblRFID.Name = "lblRFID";
            this.lblRFID.Size = new System.Drawing.Size(41, 25);
            this.lblRFID.TabIndex = 17;
            this.lblRFID.Text = "盘点码";
            this.lblRFID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDiff
            // 
            this.txtDiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDiff.EditValue = "";
            this.txtDiff.EnterMoveNextControl = true;
            this.txtDiff.Location = new System.Drawing.Point(546, 53);
            this.txtDiff.Name = "txtDiff";
            this.txtDiff.Size = new System.Drawing.Size(171, 20);
            this.txtDiff.TabIndex = 2;
            // 
            // txtRFID
            // 
            this.txtRFID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRFID.EditValue = "";
            this.txtRFID.EnterMoveNextControl = true;
            this.txtRFID.Location = new System.Drawing.Point(74, 78);
            this.txtRFID.Name = "txtRFID";
            this.txtRFID.Size = new System.Drawing.Size(171, 20);
            this.txtRFID.TabIndex = 3;
            // 
            // lblDiff
            // 
            this.lblDiff.AutoSize = true;
            this.lblDiff.BackColor = System.Drawing.Color.Transparent;
            this.lblDiff.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDiff.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDiff.ForeColor = System.Drawing.Color.Navy;
            this.lblDiff.Location = new System.Drawing.Point(487, 50);
            this.lblDiff.Name = "lblDiff";
            this.lblDiff.Size = new System.Drawing.Size(53, 25);
            this.lblDiff.TabIndex = 15;
            this.lblDiff.Text = "差异数量";
            this.lblDiff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelRegent1
            // 
            this.panelRegent1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelRegent1.Location = new System.Drawing.Point(15, 100);
            this.panelRegent1.Margin = new System.Windows.Forms.Padding(1);
            this.panelRegent1.Name = "panelRegent1";
            this.panelRegent1.Size = new System.Drawing.Size(572, 81);
            this.panelRegent1.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.txtRemark, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtErrorQty, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblRemark, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCheckTime, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblErrorQty, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkReviewed, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtplace, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblCheckName, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPlace, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtCheckName, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtsalesman, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.CheckTime, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSalesman, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtcustomer, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.petOperateDate, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.xvShopID, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblShop, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtRFID, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblRFID, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtMakeQty, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDiff, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMakeQty, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblOperateDate, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtBillNumber, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblBillNumber, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDiff, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCustomer, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkPosted, 6, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(783, 179);
            this.tableLayoutPanel1.TabIndex = 27;
            this.tableLayoutPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseUp);
            // 
            // chkPosted
            // 
            this.chkPosted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPosted.Location = new System.Drawing.Point(723, 3);
            this.chkPosted.Name = "chkPosted";
            this.chkPosted.Properties.Caption = "FieldCaption0081";
            this.chkPosted.Size = new System.Drawing.Size(56, 19);
            this.chkPosted.TabIndex = 30;
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.tableLayoutPanel1);
            this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHead.Location = new System.Drawing.Point(0, 0);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(787, 183);
            this.panelHead.TabIndex = 28;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 183);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControlGoods);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.devGridControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(787, 148);
            this.splitContainerControl1.SplitterPosition = 80;
            this.splitContainerControl1.TabIndex = 29;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // panelQuery
            // 
            this.panelQuery.Controls.Add(this.btnReportQuery);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelQuery.Location = new System.Drawing.Point(2, 126);
            this.panelQuery.Name = "panelQuery";
            this.panelQuery.Size = new System.Drawing.Size(783, 30);
            this.panelQuery.TabIndex = 0;
            // 
            // btnReportQuery
            // 
            this.btnReportQuery.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReportQuery.Location = new System.Drawing.Point(2, 2);
            this.btnReportQuery.Name = "btnReportQuery";
            this.btnReportQuery.Size = new System.Drawing.Size(75, 26);
            this.btnReportQuery.TabIndex = 0;
            this.btnReportQuery.Text = "查询";
            this.btnReportQuery.Click += new System.EventHandler(this.btnReportQuery_Click);
            // 
            // reportFilter
            // 
            this.reportFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportFilter.EnableIXtraResizeableControlInterfaceProxy = false;
            this.reportFilter.FilterData = null;
            this.reportFilter.FilterTable = null;
            this.reportFilter.Location = new System.Drawing.Point(2, 2);
            this.reportFilter.ModuleID = null;
            this.reportFilter.Name = "reportFilter";
            this.reportFilter.Size = new System.Drawing.Size(783, 124);
            this.reportFilter.TabIndex = 1;
            this.reportFilter.UserID = null;
            // 
            // FormScBackstoreApply
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(793, 418);
            this.Controls.Add(this.panelRegent1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormScBackstoreApply";
            this.KeyPreview = true;
            this.Text = "FieldCaption0001";
            this.Load += new System.EventHandler(this.FormScBackstoreApply_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormScBackstoreApply_KeyDown);
            this.Controls.SetChildIndex(this.panelRegent1, 0);
            this.Controls.SetChildIndex(this.xtraTabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.petOperateDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.petOperateDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMakeQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xvShopID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReviewed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErrorQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsalesman.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRegent1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPosted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHead)).EndInit();
            this.panelHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelQuery)).EndInit();
            this.panelQuery.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
