/*
 * Creates, edits, deletes and browses marketing activity records, each a header row plus a grid of
 * product detail rows. The inherited list grid shows search results. Focusing a row, or finishing
 * an action, calls ShowBill, which replaces m_dsSave with a fresh load from
 * MarketActivity.SelectByID and binds its detail table to grdcBillDetail. Toolbar buttons wired in
 * InitToolBar drive Create, Edit, Save, Cancel and Cancellation, and ChangeEditStatus switches
 * which controls are enabled. Save first drops incomplete detail rows, rebuilds the header row
 * from the editors, then writes the returned ID back before reloading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using RegentCommon;
using Torvoza.Common;
using Torvoza.Controls;
using Torvoza.Core;
using Regent.Windows;
using Torvoza.Eip;
using Torvoza.Fgs.Agent;
using Regent.Generic;
using Regent.LocalBusiness;
using RegentPrint;



namespace Dorvitec.PosTwo
{
    public class FormMarketActivity : FormBillNormal
    {

        /// <summary>
        /// Stays null until InitToolBar runs on Load, and ShowBill and ChangeEditStatus both use
        /// it, so neither may run before Load.
        /// </summary>
        private ToolbarManager m_tbTool = null;
        private WebServiceRegentGeneric m_wsGeneric = new WebServiceRegentGeneric();
        private WebServiceRegentModule m_wsModule = new WebServiceRegentModule();
        private Dorvitec.PosOne.Dictionary m_dicSource = new Dorvitec.PosOne.Dictionary();
        /// <summary>
        /// Holds the header table Table.MarketActivity and the detail table
        /// Field.MarketActivityDetail. ShowBill replaces it on every call, so Save, Cancel and
        /// CreateDataSource act on whatever bill was loaded last.
        /// </summary>
        private DataSet m_dsSave;

        private System.ComponentModel.IContainer components = null;
        private Regent.Windows.DateEditRegent dtiBeginDate;
        private Regent.Windows.LabelRegent lblBeginDate;
        private Regent.Windows.MemoEditRegent edtActivityDescription;
        private Regent.Windows.LabelRegent lblActivityDescription;
        private Regent.Windows.ButtonEditRegent btnSelectCustomer;
        private Regent.Windows.LabelRegent lblCustomer;
        private Regent.Windows.TextBoxRegent edtActivityName;
        private Regent.Windows.LabelRegent lblActivityName;
        private Regent.Windows.TextBoxRegent edtActivityID;
        private Regent.Windows.LabelRegent lblActivityID;
        private Regent.Windows.LabelRegent lblEndDate;
        private Regent.Windows.DateEditRegent dtiEndDate;
        private Regent.Windows.LabelRegent lblMaxPrice;
        private Regent.Windows.SpinEditRegent spiMaxPrice;
        private Regent.Windows.DataGridViewRegent grdcBillDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView grdvBillDetail;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Dorvitec.PosOne.MarketActivityFilter marketActivityFilter1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnClearData;
        private DevExpress.XtraEditors.PanelControl panelControl3;


        /// <summary>
        /// The handlers are attached after InitializeComponent so that the inherited list grid and
        /// view exist by then.
        /// </summary>
        public FormMarketActivity(Regent.Windows.FormConsoleBase parentForm)
            : base(parentForm)
        {
            InitializeComponent();

            devGridView1.FocusedRowChanged += devGridView1_FocusedRowChanged;
            devGridControl1.DataSourceChanged += devGridControl1_DataSourceChanged;
        }


        /// <summary>
        /// Passing an empty ID makes ShowBill read the ActivityID from the newly focused list row.
        /// </summary>
        private void devGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ShowBill("");
        }


        /// <summary>
        /// Runs whenever the list is rebound, for example after a query. It reapplies the user's
        /// saved view settings, sets captions for the two activity columns, then fits the column
        /// widths.
        /// </summary>
        private void devGridControl1_DataSourceChanged(object sender, EventArgs e)
        {

            Torvoza.Eip.PropertisManager.GetGridViewPropertis(this.Name, Torvoza.Common.GlobalObject.UserID, devGridView1, this.devGridView1.Name);
            Dictionary<string, string> otherColumn;
            otherColumn = new Dictionary<string, string>();
            otherColumn.Add("ActivityID", "营销活动编号");
            otherColumn.Add("ActivityName", "营销活动名称");
            Torvoza.Eip.LanguageManager.GridViewSetCaption(this.devGridView1, "", otherColumn, true);
            Torvoza.Common.GenericCommon.GridViewBestFitColumns(this.devGridView1);
        }



        #region 单据初始化

        /// <summary>
        /// Access rights are applied before the click handlers are attached. The Check item is
        /// relabelled as a reply command and routed to ReplyMessage. PrintList is attached to the
        /// AddArray item, which is set hidden here.
        /// </summary>
        private void InitToolBar()
        {
            m_tbTool = new ToolbarManager(barNavigation, imageList1, barStatus);
            m_tbTool.InitToolbarBase2();   //保存,作废

            m_tbTool.InsertToolBarItem(ToolbarItems.PrintList, ToolbarItems.Check);
            m_tbTool.GetBarItem(ToolbarItems.AddArray).Visibility = BarItemVisibility.Never;
            m_tbTool.GetBarItem(ToolbarItems.Check).Caption = "回复(&E)";

            AccessRightManager.SetAccessRight(m_tbTool, Table.MarketActivity);
            m_tbTool.GetBarItem(ToolbarItems.Save).ItemClick += new ItemClickEventHandler(Save);
            m_tbTool.GetBarItem(ToolbarItems.Refresh).ItemClick += new ItemClickEventHandler(Cancel);
            m_tbTool.GetBarItem(ToolbarItems.Add).ItemClick += new ItemClickEventHandler(Create);
            m_tbTool.GetBarItem(ToolbarItems.Edit).ItemClick += new ItemClickEventHandler(Edit);
            m_tbTool.GetBarItem(ToolbarItems.Cancellation).ItemClick += new ItemClickEventHandler(Cancellation);
            m_tbTool.GetBarItem(ToolbarItems.AddArray).ItemClick += new ItemClickEventHandler(PrintList);
            m_tbTool.GetBarItem(ToolbarItems.Check).ItemClick += new ItemClickEventHandler(ReplyMessage);
        }


        private void InitStatusBar()
        {
            BusinessCommon.BillInitStatusBar(m_tbTool, barStatus);
        }


        /// <summary>
        /// blActivityRequired is true only when the ID box already has text, which is how an
        /// existing record differs from a new one. For a new bill the box is empty, so the flag is
        /// false and the returned ID fills the box.
        /// </summary>
        private void Save(object sender, ItemClickEventArgs e)
        {
            DeleteEmptyRow();
            SetPropertyData(m_dsSave);
            bool blActivityRequired = false;
            if (edtActivityID.Text.Trim() != "")
            {
                blActivityRequired = true;
            }
            // The returned ID replaces the box text, so a new record gets the ID that was assigned
            // to it.
            string activityID = MarketActivity.Save(m_dsSave, blActivityRequired, edtActivityID.Text, Torvoza.Common.GlobalObject.UserID);
            edtActivityID.Text = activityID;
            m_dsSave.Tables[Table.MarketActivity].Rows[0][Field.ActivityID] = activityID;
            // Rows marked Deleted are skipped because reading or writing a field of a deleted
            // DataRow throws.
            foreach (DataRow row in m_dsSave.Tables[Field.MarketActivityDetail].Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                row[Field.ActivityID] = activityID;
            }
            // Reloads the saved bill by its ID, which replaces m_dsSave with the stored state.
            ShowBill(edtActivityID.Text.Trim());

            MessageBox.Show("已经保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            CurrentEditStatus = EditStatus.StatusInit;
            ChangeEditStatus(CurrentEditStatus);
        }


        /// <summary>
        /// Acts only on Yes, and No is the default button. RejectChanges rolls back unsaved edits
        /// in m_dsSave before ShowBill reloads the focused list row.
        /// </summary>
        private void Cancel(object sender, ItemClickEventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == DevExpress.XtraEditors.XtraMessageBox.Show("您确定要取消当前操作吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                CurrentEditStatus = EditStatus.StatusInit;
                ChangeEditStatus(CurrentEditStatus);
                m_dsSave.RejectChanges();

                ShowBill("");
            }
        }


        /// <summary>
        /// Switches to the second tab page so the header editors and the detail grid are shown
        /// while editing.
        /// </summary>
        private void Edit(object sender, ItemClickEventArgs e)
        {
            CurrentEditStatus = EditStatus.StatusEdit;
            ChangeEditStatus(CurrentEditStatus);
            xtraTabControl1.SelectedTabPageIndex = 1;
        }


        /// <summary>
        /// Caps the name and description editors at the column lengths that ColumnLengthBusiness
        /// reports for the MarketActivity table.
        /// </summary>
        private void BusinessControlInit()
        {
            ColumnLengthBusiness columnLenghtBusiness = new ColumnLengthBusiness();
            string lowerTableName = Table.MarketActivity;
            edtActivityDescription.Properties.MaxLength = columnLenghtBusiness.GetColumnLength(lowerTableName, Field.ActivityDescription);
            edtActivityName.Properties.MaxLength = columnLenghtBusiness.GetColumnLength(lowerTableName, Field.ActivityName);
        }


        /// <summary>
        /// After deleting on the server, the matching list row is removed. ShowBill is then called
        /// with the deleted ID, and if that lookup finds no header row, the editors are cleared.
        /// </summary>
        private void Cancellation(object sender, ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(LanguageManager.GetLanguage("", "您确定要删除当前单据吗?"), LanguageManager.GetLanguage("MessageBoxTitleQuery", "提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                MarketActivity.DeleteByID(edtActivityID.Text, Torvoza.Common.GlobalObject.UserID);
                BusinessCommon.DeleteListRow(devGridView1, Field.ActivityID, edtActivityID.Text);
                ShowBill(edtActivityID.Text.Trim());
            }
        }


        /// <summary>
        /// The prompt says a preview holds only the first 300 records. On Yes this reloads the
        /// current bill through ShowBill.
        /// </summary>
        private void PrintList(object sender, ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(LanguageManager.GetLanguage("", "打印预览数据只含前300笔,需要看所有数据,请导出.") + "\n" + LanguageManager.GetLanguage("", "您确定要打印预览[当前单据]的数据吗?"), LanguageManager.GetLanguage("MessageBoxTitleQuery", "提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ShowBill(edtActivityID.Text);
            }
        }


        /// <summary>
        /// The status changes to Add before the data is reset. CreateDataSource then empties the
        /// editors and detail rows, and DevExpressGridColumnOperation adds a blank detail row if
        /// the detail view is editable. The end date defaults to one year after the begin date.
        /// </summary>
        private void Create(object sender, ItemClickEventArgs e)
        {
            xtraTabControl1.SelectedTabPageIndex = 1;
            CurrentEditStatus = EditStatus.StatusAdd;
            ChangeEditStatus(CurrentEditStatus);
            CreateDataSource();
            DevExpressGridColumnOperation();
            dtiBeginDate.DateTime = DateTime.Now;
            dtiEndDate.DateTime = DateTime.Now.AddYears(1);
            edtActivityName.Focus();
        }


        /// <summary>
        /// Order matters here. The toolbar must exist before ShowBill, ShowBill must bind the
        /// detail table before CreateArrayDetailDataSource hides one of its columns, and
        /// CreateDataSource needs the m_dsSave that ShowBill assigns.
        /// </summary>
        private void FormMarketActivity_Load(object sender, EventArgs e)
        {
            InitToolBar();
            InitStatusBar();
            BusinessControlInit();

            ShowBill("");
            CreateArrayDetailDataSource();
            CreateDataSource();

            btnSelectCustomer.Enabled = false;
            edtActivityID.Enabled = false;
            // The text is the shop ID, four spaces, then the shop name. SetPropertyData splits on
            // that same four-space separator to get CustomerID.
            btnSelectCustomer.Text = Torvoza.Common.GlobalObject.ShopID + "    " + Torvoza.Common.GlobalObject.ShopName;
        }


        /// <summary>
        /// Requires the detail table to be bound already, since the ActivityID column must exist
        /// before it can be hidden. Each detail row carries its parent ID, so the column is not
        /// shown.
        /// </summary>
        private void CreateArrayDetailDataSource()
        {
            this.grdvBillDetail.Columns[Field.ActivityID].Visible = false;
            grdvBillDetail.BestFitColumns();
        }


        /// <summary>
        /// Empties the header editors and removes all detail rows outright instead of marking them
        /// deleted.
        /// </summary>
        private void CreateDataSource()
        {
            edtActivityID.Text = "";
            edtActivityName.Text = "";
            edtActivityDescription.Text = "";
            spiMaxPrice.Value = 0;
            dtiBeginDate.Text = "";
            dtiEndDate.Text = "";
            if (m_dsSave.Tables[Table.MarketActivity] != null)
            {
                m_dsSave.Tables[Field.MarketActivityDetail].Rows.Clear();
            }
        }


        /// <summary>
        /// Opens the message form for the current activity ID, tagged with the business object name
        /// "MarketActivity" and the MarketActivity bill type.
        /// </summary>
        private void ReplyMessage(object sender, ItemClickEventArgs e)
        {
            MessageManager.MessageCenter message = new MessageManager.MessageCenter(Torvoza.Common.GlobalObject.UserID, 0, Torvoza.Common.GlobalObject.UserName);
            string boNo = "MarketActivity";

            message.OpenBillMessageForm(edtActivityID.Text, boNo, BillType.MarketActivity, "回复(&E)");
        }


        /// <summary>
        /// The header table is cleared and given one new row on every save, so it always holds
        /// exactly one row built from the editors. Both dates are cut to the day with .Date.
        /// </summary>
        private void SetPropertyData(DataSet dsSetPropertyDate)
        {
            dsSetPropertyDate.Tables[Table.MarketActivity].Rows.Clear();
            DataRow tblMarketactivity = dsSetPropertyDate.Tables[Table.MarketActivity].NewRow();
            dsSetPropertyDate.Tables[Table.MarketActivity].Rows.Add(tblMarketactivity);
            tblMarketactivity[Field.ActivityID] = edtActivityID.Text;
            tblMarketactivity[Field.ActivityName] = edtActivityName.Text;
            tblMarketactivity[Field.ActivityDescription] = edtActivityDescription.Text;
            tblMarketactivity[Field.EndDate] = dtiEndDate.DateTime.Date;
            tblMarketactivity[Field.BeginDate] = dtiBeginDate.DateTime.Date;
            tblMarketactivity[Field.MaxPrice] = spiMaxPrice.Value;
            tblMarketactivity[Field.CustomerID] = GenericObject.SplitID(btnSelectCustomer.Text, "    ");
            tblMarketactivity[Field.EmployeeID] = Torvoza.Common.GlobalObject.UserID;
        }


        /// <summary>
        /// Resolves the ID in order: the argument if it is non-empty, then the focused list row's
        /// ActivityID, then an empty string. With an empty list and no argument, the lookup
        /// receives an empty string.
        /// </summary>
        private void ShowBill(string activityID)
        {
            string strActivityID = "";

            if (!string.IsNullOrEmpty(activityID))
            {
                strActivityID = activityID;
            }
            else
            {
                if (devGridView1.RowCount > 0)
                {
                    strActivityID = ConvertService.ConvertToString(devGridView1.GetFocusedDataRow()[Field.ActivityID]);
                }
            }

            m_dsSave = MarketActivity.SelectByID(strActivityID);
            // Rebinding the detail grid fires grdvBillDetail_DataSourceChanged, which sets the
            // detail captions again.
            grdcBillDetail.DataSource = m_dsSave.Tables[Field.MarketActivityDetail];
            DataRow row;
            if (m_dsSave.Tables[Table.MarketActivity].Rows.Count > 0)
            {
                row = m_dsSave.Tables[Table.MarketActivity].Rows[0];
            }
            else
            {
                // With no header row, the editors are cleared and the toolbar state is left
                // unchanged.
                CreateDataSource();

                return;
            }

            m_tbTool.SetBarItemStatus(CurrentEditStatus);
            edtActivityID.Text = GenericObject.ConvertToString(row[Field.ActivityID]);
            edtActivityName.Text = GenericObject.ConvertToString(row[Field.ActivityName]);
            edtActivityDescription.Text = GenericObject.ConvertToString(row[Field.ActivityDescription]);
            // BeginDate and EndDate must be non-null in the loaded row, because Convert.ToDateTime
            // cannot convert DBNull.
            dtiBeginDate.DateTime = Convert.ToDateTime(row[Field.BeginDate]);
            dtiEndDate.DateTime = Convert.ToDateTime(row[Field.EndDate]);
            spiMaxPrice.Value = GenericObject.ConvertToDecimal(row[Field.MaxPrice]);
        }


        /// <summary>
        /// Walks from the end so that removing a row does not shift rows still to be visited. For
        /// example, with three rows, removing index 2 leaves indexes 0 and 1 unchanged. A row
        /// lacking either ProductID or ProductStatus is removed outright and never reaches the
        /// save.
        /// </summary>
        private void DeleteEmptyRow()
        {
            DataTable tableDetail = grdcBillDetail.DataSource as DataTable;
            string optionID = "";
            for (int i = tableDetail.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = tableDetail.Rows[i];
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                string productID = GenericObject.ConvertToString(row[Field.ProductID]);
                optionID = GenericObject.ConvertToString(row[Field.ProductStatus]);
                if ((string.IsNullOrEmpty(productID) || (string.IsNullOrEmpty(optionID))))
                {
                    tableDetail.Rows.Remove(row);
                }
            }
        }


        #region 明细表格事件


        /// <summary>
        /// Down arrow may append a blank row, as decided by DevExpressGridColumnOperation. Delete
        /// removes the focused row after a confirmation, but only when rows exist and the view is
        /// editable.
        /// </summary>
        private void devGridView2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                DevExpressGridColumnOperation();     //为可编辑格添加1行
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (grdvBillDetail.RowCount == 0)
                {
                    return;
                }
                if (!grdvBillDetail.OptionsBehavior.Editable)
                {
                    return;
                }
                if (DevExpress.XtraEditors.XtraMessageBox.Show("您确定要要删除当前行吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    grdvBillDetail.DeleteRow(grdvBillDetail.FocusedRowHandle);
                }
            }  
        }


        /// <summary>
        /// Rejects a row with an empty ProductID and marks that column with an error message.
        /// </summary>
        private void devGridView2_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            string productID = GenericObject.ConvertToString(grdvBillDetail.GetRowCellValue(e.RowHandle, Field.ProductID));
            if (string.IsNullOrEmpty(productID))
            {
                e.Valid = false;
                grdvBillDetail.SetColumnError(grdvBillDetail.Columns[Field.ProductID], "货品编号不能为空");
            }
        }


        /// <summary>
        /// NoAction suppresses the grid's default error dialog for an invalid row, so only the
        /// column error set in ValidateRow is shown.
        /// </summary>
        private void devGridView2_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }


        /// <summary>
        /// Setting the status to 0 means rows created through the grid pass the ProductStatus check
        /// in DeleteEmptyRow.
        /// </summary>
        private void devGridView2_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            grdvBillDetail.SetRowCellValue(e.RowHandle, Field.ProductStatus, 0);
        }

        #endregion


        #region * 货品信息单据

        /// <summary>
        /// Appends a row only when the view is editable and one of three things holds: focus is on
        /// the last row, the grid is empty, or there is no focused row (int.MinValue is the grid's
        /// invalid handle). For example, with 3 rows and focus on handle 2, 2 equals 3-1, so a
        /// fourth row is added. With focus on handle 0, nothing is added. PostEditor commits a
        /// pending cell edit before the row is added.
        /// </summary>
        private void DevExpressGridColumnOperation()
        {
            if (grdvBillDetail.OptionsBehavior.Editable && (grdvBillDetail.FocusedRowHandle == grdvBillDetail.RowCount - 1 || grdvBillDetail.RowCount == 0 || grdvBillDetail.FocusedRowHandle == int.MinValue))
            {
                grdvBillDetail.PostEditor();
                DataTable tableDetail = (DataTable)grdcBillDetail.DataSource;
                DataRow row = tableDetail.NewRow();
                tableDetail.Rows.Add(row);
                row[Field.ActivityID] = edtActivityID.Text;
                row[Field.ProductStatus] = "0";
                grdvBillDetail.FocusedColumn = grdvBillDetail.Columns[Field.ProductID];
            }
        }

        #endregion


        /// <summary>
        /// Init disables the editors, while Edit and Add enable them. The toolbar is updated for
        /// every status, including values that match no case.
        /// </summary>
        private void ChangeEditStatus(Torvoza.Controls.FormBill.EditStatus value)
        {
            switch (value)
            {
                case EditStatus.StatusInit: //初始化时，状态 反过来
                    ControlEnableChange(false);
                    break;
                case EditStatus.StatusEdit:
                    ControlEnableChange(true);
                    break;
                case EditStatus.StatusAdd:
                    ControlEnableChange(true);
                    break;
            }
            m_tbTool.SetBarItemStatus(value);
        }


        /// <summary>
        /// The list grid and query button are then set to the opposite state, so while editing, the
        /// list cannot be refocused or requeried, which would make ShowBill replace m_dsSave.
        /// </summary>
        private void ControlEnableChange(bool value)
        {
            Control[] controlArray = new Control[] { devGridControl1, btnClearData, edtActivityID, btnSelectCustomer };
            GenericCommon.SetControlStatus(tableLayoutPanel1.Controls, value, controlArray);
            devGridControl1.Enabled = !(value);
            btnClearData.Enabled = !(value);
        }


        /// <summary>
        /// Runs the query with the filter control's conditions and shows the first returned table
        /// as the list, which triggers the list caption setup.
        /// </summary>
        private void barBtnFilter_Click(object sender, EventArgs e)
        {
            base.DataSource = MarketActivity.Find(marketActivityFilter1.GetFilter()).Tables[0];
        }


        /// <summary>
        /// Reapplies saved view settings for the detail grid and sets captions for its product ID
        /// and product status columns.
        /// </summary>
        private void grdvBillDetail_DataSourceChanged(object sender, EventArgs e)
        {
            Torvoza.Eip.PropertisManager.GetGridViewPropertis(this.Name, Torvoza.Common.GlobalObject.UserID, grdvBillDetail, this.grdvBillDetail.Name);
            DevExpress.XtraGrid.Views.Grid.GridView dgv = grdvBillDetail;
            string strlowerTableNameField = "";
            string[] strPopupFieldArray = { Field.ProductID, Field.ProductStatus };
            string[] strPopupFieldNameArray = { "货品编号", "货品状态" };
            Torvoza.Eip.LanguageManager.GridViewSetCaption(dgv, strlowerTableNameField, strPopupFieldArray, strPopupFieldNameArray);
        }

        #endregion


        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// release its own resources.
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
        /// Lays out a 7-column table. Label columns size to fit, and the three editor columns share
        /// the width at one third each. Rows are 25 pixels high, except the 50-pixel description
        /// row. This also hooks the detail grid events and the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtiBeginDate = new Regent.Windows.DateEditRegent();
            this.lblBeginDate = new Regent.Windows.LabelRegent();
            this.edtActivityDescription = new Regent.Windows.MemoEditRegent();
            this.lblActivityDescription = new Regent.Windows.LabelRegent();
            this.btnSelectCustomer = new Regent.Windows.ButtonEditRegent();
            this.lblCustomer = new Regent.Windows.LabelRegent();
            this.edtActivityName = new Regent.Windows.TextBoxRegent();
            this.lblActivityName = new Regent.Windows.LabelRegent();
            this.edtActivityID = new Regent.Windows.TextBoxRegent();
            this.lblActivityID = new Regent.Windows.LabelRegent();
            this.lblEndDate = new Regent.Windows.LabelRegent();
            this.dtiEndDate = new Regent.Windows.DateEditRegent();
            this.lblMaxPrice = new Regent.Windows.LabelRegent();
            this.spiMaxPrice = new Regent.Windows.SpinEditRegent();
            this.grdcBillDetail = new Regent.Windows.DataGridViewRegent();
            this.grdvBillDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnClearData = new DevExpress.XtraEditors.SimpleButton();
            this.marketActivityFilter1 = new Dorvitec.PosOne.MarketActivityFilter();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiBeginDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiBeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtActivityDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtActivityName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtActivityID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spiMaxPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdcBillDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvBillDetail)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.marketActivityFilter1);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Location = new System.Drawing.Point(0, 289);
            this.panelControl1.Size = new System.Drawing.Size(808, 115);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.grdcBillDetail);
            this.xtraTabPage2.Controls.Add(this.panelControl3);
            this.xtraTabPage2.Size = new System.Drawing.Size(808, 404);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Size = new System.Drawing.Size(814, 433);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Size = new System.Drawing.Size(808, 404);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = null;
            // 
            // dtiBeginDate
            // 
            this.dtiBeginDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtiBeginDate.EditValue = new System.DateTime(2007, 11, 5, 0, 0, 0, 0);
            this.dtiBeginDate.EnterMoveNextControl = true;
            this.dtiBeginDate.Location = new System.Drawing.Point(76, 53);
            this.dtiBeginDate.Name = "dtiBeginDate";
            this.dtiBeginDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtiBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtiBeginDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtiBeginDate.Properties.ShowToday = false;
            this.dtiBeginDate.Size = new System.Drawing.Size(189, 20);
            this.dtiBeginDate.TabIndex = 3;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.AutoSize = true;
            this.lblBeginDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBeginDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBeginDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBeginDate.ForeColor = System.Drawing.Color.Navy;
            this.lblBeginDate.Location = new System.Drawing.Point(3, 50);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(67, 25);
            this.lblBeginDate.TabIndex = 71;
            this.lblBeginDate.Text = "开始日期";
            this.lblBeginDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtActivityDescription
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.edtActivityDescription, 5);
            this.edtActivityDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtActivityDescription.EditValue = "";
            this.edtActivityDescription.EnterMoveNextControl = true;
            this.edtActivityDescription.Location = new System.Drawing.Point(76, 103);
            this.edtActivityDescription.Name = "edtActivityDescription";
            this.edtActivityDescription.Size = new System.Drawing.Size(723, 44);
            this.edtActivityDescription.TabIndex = 6;
            // 
            // lblActivityDescription
            // 
            this.lblActivityDescription.AutoSize = true;
            this.lblActivityDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblActivityDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblActivityDescription.Location = new System.Drawing.Point(3, 100);
            this.lblActivityDescription.Name = "lblActivityDescription";
            this.lblActivityDescription.Size = new System.Drawing.Size(67, 50);
            this.lblActivityDescription.TabIndex = 70;
            this.lblActivityDescription.Text = "活动描述";
            this.lblActivityDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectCustomer
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnSelectCustomer, 3);
            this.btnSelectCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelectCustomer.Enabled = false;
            this.btnSelectCustomer.EnterMoveNextControl = true;
            this.btnSelectCustomer.Location = new System.Drawing.Point(76, 28);
            this.btnSelectCustomer.Name = "btnSelectCustomer";
            this.btnSelectCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnSelectCustomer.Size = new System.Drawing.Size(455, 20);
            this.btnSelectCustomer.TabIndex = 1;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomer.Location = new System.Drawing.Point(3, 25);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(67, 25);
            this.lblCustomer.TabIndex = 69;
            this.lblCustomer.Text = "客户";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtActivityName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.edtActivityName, 5);
            this.edtActivityName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtActivityName.EnterMoveNextControl = true;
            this.edtActivityName.Location = new System.Drawing.Point(76, 78);
            this.edtActivityName.Name = "edtActivityName";
            this.edtActivityName.Size = new System.Drawing.Size(723, 20);
            this.edtActivityName.TabIndex = 5;
            // 
            // lblActivityName
            // 
            this.lblActivityName.AutoSize = true;
            this.lblActivityName.BackColor = System.Drawing.Color.Transparent;
            this.lblActivityName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblActivityName.Location = new System.Drawing.Point(3, 75);
            this.lblActivityName.Name = "lblActivityName";
            this.lblActivityName.Size = new System.Drawing.Size(67, 25);
            this.lblActivityName.TabIndex = 61;
            this.lblActivityName.Text = "活动名称";
            this.lblActivityName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtActivityID
            // 
            this.edtActivityID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtActivityID.EnterMoveNextControl = true;
            this.edtActivityID.Location = new System.Drawing.Point(76, 3);
            this.edtActivityID.Name = "edtActivityID";
            this.edtActivityID.Size = new System.Drawing.Size(189, 20);
            this.edtActivityID.TabIndex = 0;
            // 
            // lblActivityID
            // 
            this.lblActivityID.AutoSize = true;
            this.lblActivityID.BackColor = System.Drawing.Color.Transparent;
            this.lblActivityID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblActivityID.Location = new System.Drawing.Point(3, 0);
            this.lblActivityID.Name = "lblActivityID";
            this.lblActivityID.Size = new System.Drawing.Size(67, 25);
            this.lblActivityID.TabIndex = 62;
            this.lblActivityID.Text = "活动编号";
            this.lblActivityID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lblEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndDate.ForeColor = System.Drawing.Color.Navy;
            this.lblEndDate.Location = new System.Drawing.Point(271, 50);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(65, 25);
            this.lblEndDate.TabIndex = 71;
            this.lblEndDate.Text = "结束日期";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtiEndDate
            // 
            this.dtiEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtiEndDate.EditValue = new System.DateTime(2007, 11, 5, 0, 0, 0, 0);
            this.dtiEndDate.EnterMoveNextControl = true;
            this.dtiEndDate.Location = new System.Drawing.Point(342, 53);
            this.dtiEndDate.Name = "dtiEndDate";
            this.dtiEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtiEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtiEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtiEndDate.Properties.ShowToday = false;
            this.dtiEndDate.Size = new System.Drawing.Size(189, 20);
            this.dtiEndDate.TabIndex = 4;
            // 
            // lblMaxPrice
            // 
            this.lblMaxPrice.AutoSize = true;
            this.lblMaxPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxPrice.Location = new System.Drawing.Point(537, 25);
            this.lblMaxPrice.Name = "lblMaxPrice";
            this.lblMaxPrice.Size = new System.Drawing.Size(67, 25);
            this.lblMaxPrice.TabIndex = 64;
            this.lblMaxPrice.Text = "最高金额";
            this.lblMaxPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spiMaxPrice
            // 
            this.spiMaxPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spiMaxPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spiMaxPrice.Location = new System.Drawing.Point(610, 28);
            this.spiMaxPrice.Name = "spiMaxPrice";
            this.spiMaxPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spiMaxPrice.Size = new System.Drawing.Size(189, 20);
            this.spiMaxPrice.TabIndex = 2;
            // 
            // grdcBillDetail
            // 
            this.grdcBillDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdcBillDetail.Location = new System.Drawing.Point(0, 159);
            this.grdcBillDetail.MainView = this.grdvBillDetail;
            this.grdcBillDetail.Name = "grdcBillDetail";
            this.grdcBillDetail.Size = new System.Drawing.Size(808, 245);
            this.grdcBillDetail.TabIndex = 7;
            this.grdcBillDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvBillDetail});
            this.grdcBillDetail.DataSourceChanged += new System.EventHandler(this.grdvBillDetail_DataSourceChanged);
            // 
            // grdvBillDetail
            // 
            this.grdvBillDetail.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.grdvBillDetail.Appearance.FooterPanel.Options.UseForeColor = true;
            this.grdvBillDetail.GridControl = this.grdcBillDetail;
            this.grdvBillDetail.Name = "grdvBillDetail";
            this.grdvBillDetail.OptionsView.ShowFooter = true;
            this.grdvBillDetail.OptionsView.ShowGroupPanel = false;
            this.grdvBillDetail.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.devGridView2_InitNewRow);
            this.grdvBillDetail.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.devGridView2_InvalidRowException);
            this.grdvBillDetail.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.devGridView2_ValidateRow);
            this.grdvBillDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.devGridView2_KeyDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblActivityID, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtActivityID, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCustomer, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtActivityDescription, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.dtiEndDate, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblActivityDescription, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnSelectCustomer, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtActivityName, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblEndDate, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblActivityName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxPrice, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.dtiBeginDate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.spiMaxPrice, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblBeginDate, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(804, 155);
            this.tableLayoutPanel1.TabIndex = 73;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.tableLayoutPanel1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(808, 159);
            this.panelControl3.TabIndex = 74;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnClearData);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(2, 83);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(804, 30);
            this.panelControl2.TabIndex = 0;
            // 
            // btnClearData
            // 
            this.btnClearData.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClearData.Location = new System.Drawing.Point(2, 2);
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.Size = new System.Drawing.Size(75, 26);
            this.btnClearData.TabIndex = 0;
            this.btnClearData.Text = "查询";
            this.btnClearData.Click += new System.EventHandler(this.barBtnFilter_Click);
            // 
            // marketActivityFilter1
            // 
            this.marketActivityFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketActivityFilter1.FilterTable = null;
            this.marketActivityFilter1.Location = new System.Drawing.Point(2, 2);
            this.marketActivityFilter1.Name = "marketActivityFilter1";
            this.marketActivityFilter1.Size = new System.Drawing.Size(804, 81);
            this.marketActivityFilter1.TabIndex = 1;
            // 
            // FormMarketActivity
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(814, 491);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormMarketActivity";
            this.Text = "营销活动";
            this.Load += new System.EventHandler(this.FormMarketActivity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiBeginDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiBeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtActivityDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtActivityName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtActivityID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spiMaxPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdcBillDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvBillDetail)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
