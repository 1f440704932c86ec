/*
 * Shows one explanation record at a time next to a search grid, and loads, saves, deletes and
 * searches records through a web service. When a grid row gets focus, RefreshData fetches that
 * record by id into exDataSet and copies its columns into the edit controls. Add and Edit move to
 * the detail tab and switch to an edit state that enables the fields and locks the grid and search
 * button. Save writes the controls into a single row of exDataSet through GetValues, sends it,
 * then reloads using the id the service returns. The Load handler must build tManager before
 * anything changes the edit state, because SwitchToolBarButton and RefreshData both use it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Torvoza.Controls;

using Torvoza.Core;
using Torvoza.Common;
using Torvoza.Eip;
using Torvoza.Eip.BusinessControl;

using StandardModule;
using Regent.Generic;
using Dorvitec.PosOne;
using Regent.Windows;

namespace Dorvitec.PosTwo
{
    public class FormMarketPlaceExplain : FormBillNormal
    {
        
        /// <summary>
        /// Created in SetToolbar during Load; SwitchToolBarButton and RefreshData call into it, so
        /// they need Load to have run first.
        /// </summary>
        ToolbarManager tManager = null;
        /// <summary>
        /// Used here only to read the marketplace dictionary list in GetComobox.
        /// </summary>
        WebServiceRegentGeneric reg = new WebServiceRegentGeneric();
        /// <summary>
        /// Every load, save, delete and search goes through this object; after each call a ReturnID
        /// below zero marks failure and ReturnMessage is shown.
        /// </summary>
        WebServiceRegentModule service = new WebServiceRegentModule();
        Dictionary reDic = new Dictionary();
        /// <summary>
        /// Result of the last by-id lookup, null until RefreshData first runs; GetValues reuses its
        /// first table as the template for the row that Save sends.
        /// </summary>
        DataSet exDataSet;

        public FormMarketPlaceExplain(FormConsoleBase parentForm)
        {
            InitializeComponent();


            // Focusing another row reloads the detail fields, and each new grid data source
            // re-applies the saved layout and captions.
            devGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(devGridView1_FocusedRowChanged);
            devGridControl1.DataSourceChanged += new EventHandler(devGridControl1_DataSourceChanged);
            
        }

        void devGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // An empty code makes RefreshData take the id from the focused grid row.
            RefreshData("");
        }

        void devGridControl1_DataSourceChanged(object sender, EventArgs e)
        {
            // Restores this user's saved layout for the view, keyed by form name and view name,
            // then sets captions for two columns and fits widths; this runs again on every data
            // source change, such as after each search.
            PropertisManager.GetGridViewPropertis(this.Name, GlobalObject.UserID, this.devGridView1, this.devGridView1.Name);

            Dictionary<string, string> dic = new Dictionary<string, string>() { { "Explain_id", "资料编号" }, { "company_id", "资料名称" } };

            LanguageManager.GridViewSetCaption((GridView)devGridView1, "", dic, true);
            GenericCommon.GridViewBestFitColumns((GridView)this.devGridView1);
        }

        /// <summary>
        /// 设置主窗体工具栏菜单
        /// </summary>
        private void SetToolbar()
        {
            tManager = new ToolbarManager(this.barNavigation, this.imageList1, this.barStatus);
            tManager.InitToolbarBase();
            // Access rights are applied to the freshly built toolbar before the click handlers are
            // attached.
            AccessRightManager.SetAccessRight(tManager, "MarketPlaceExplain");

            tManager.GetBarItem(ToolbarItems.Save).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(SaveData);

            tManager.GetBarItem(ToolbarItems.Add).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(AddData);
            tManager.GetBarItem(ToolbarItems.Edit).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(EditData);
            tManager.GetBarItem(ToolbarItems.Delete).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(DeleteData);
            tManager.GetBarItem(ToolbarItems.Cancel).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(CancelData);
        }

        private void InitToolbar()
        {
            BusinessCommon.BillInitStatusBar(tManager, this.barStatus);
        }
        
        private void MyInitControls()
        {
            Regent.LocalBusiness.ColumnLengthBusiness cBus = new Regent.LocalBusiness.ColumnLengthBusiness();
            string tableName = "USER_Explain";
            // Limits typed content to the length reported for USER_Explain.Explain_content.
            this.memoEdit_Explain_content.Properties.MaxLength = cBus.GetColumnLength(tableName, "Explain_content");
        }

        private void ClearControlValues()
        {
            textBox_company_id.Text = "";
            textBox_company_name.Text = "";
            memoEdit_Explain_content.Text = "";
            textBox_Explain_id.Text = "";
            textBox_Explain_name.Text = "";
            comboBoxEditRegent1.Text = "";
            comboBoxEditRegent2.Text = "";
        }

        private void AddData(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Switches to the second tab page, the one Load leaves unselected.
            xtraTabControl1.SelectedTabPageIndex = 1;

            CurrentEditStatus = FormBill.EditStatus.EditAdd;
            SwitchToolBarButton(CurrentEditStatus);
            ClearControlValues();
            // Save hands exDataSet to GetValues, which needs its table, so a dataset is loaded
            // here when none exists yet.
            if (exDataSet == null)
            {
                RefreshData("");
            }

            this.textBox_company_id.Focus();
        }

        /// <summary>
        /// 保存商品电商说明信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveData(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GetValues(exDataSet);

            bool isReciprocal = false;

            // In the shown code the id box is filled only by RefreshData or a previous save, so a
            // non-blank id sets the flag; a blank id leaves it false.
            if (textBox_Explain_id.Text.Trim() != "")
            {
                isReciprocal = true;
            }

            // For a new record the service returns the assigned code; writing it into the id box
            // makes the reload and any later Save use it, and that next Save then passes true.
            string code = service.MarketPlaceExplainSave(exDataSet, isReciprocal, textBox_Explain_id.Text, GlobalObject.UserID);
            if (service.ReturnID < 0)
            {
                // The form stays in its edit state with the input kept, so the user can correct it
                // and save again.
                MessageBox.Show(service.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            textBox_Explain_id.Text = code;

            // Reloads by the returned code rather than by grid focus, because a newly added record
            // may not be in the current grid list.
            RefreshData(textBox_Explain_id.Text.Trim());
            MessageBox.Show("保存成功！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.CurrentEditStatus = FormBill.EditStatus.Idle;
            SwitchToolBarButton(CurrentEditStatus);
        }

        /// <summary>
        /// 删除商品电商说明信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteData(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(LanguageManager.GetLanguage("", "MarketPlaceExplain_DeleteConfirm", "确定删除该说明吗？"),
                                                 LanguageManager.GetLanguage("Warning", "警告"),
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                // Deletes by the id shown in the fields, which RefreshData keeps in step with the
                // focused row.
                service.MarketPlaceExplainDeleteByID(textBox_Explain_id.Text, GlobalObject.UserID);
                if (service.ReturnID < 0)
                {
                    MessageBox.Show(service.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The grid row is removed on the client right after a successful service call, so
                // the list shrinks without a fresh query. The reload that follows asks again for the
                // deleted id and normally finds nothing, which clears the fields.
                BusinessCommon.DeleteListRow((GridView)devGridView1, "Explain_id", textBox_Explain_id.Text);
                RefreshData(textBox_Explain_id.Text.Trim());
            }
        }

        private void CancelData(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("确定删除", "警告",
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                // Leaving edit mode first re-enables the grid and search button before the reload.
                this.CurrentEditStatus = FormBill.EditStatus.Idle;
                SwitchToolBarButton(CurrentEditStatus);
                // Rolls back uncommitted edits in the dataset before reloading the focused row.
                // This is skipped if no record has been loaded yet, because exDataSet is still null.
                if (this.exDataSet != null)
                {
                    this.exDataSet.RejectChanges();
                }
                // Reloads the focused grid row, so the fields show the stored record again.
                RefreshData("");
            }
        }

        private void EditData(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CurrentEditStatus = FormBill.EditStatus.EditModify;
            SwitchToolBarButton(CurrentEditStatus);
            // Same loading rule as Add, but the current field values are kept for editing.
            if (exDataSet == null)
            {
                RefreshData("");
            }
            xtraTabControl1.SelectedTabPageIndex = 1;
        }

        /// <summary>
        /// 获得控件值放入DataSet
        /// </summary>
        /// <param name="ds"></param>
        private void GetValues(DataSet ds)
        {
            // Every save sends exactly one row: whatever the dataset held (the last loaded record,
            // or nothing) is discarded and replaced with the current screen values. Add and Edit
            // load exDataSet first when no record has been loaded yet.
            ds.Tables[0].Rows.Clear();

            // NewRow takes its columns from the table the service returned; each assignment below
            // needs a column of that name in it.
            DataRow newRow = ds.Tables[0].NewRow();
            ds.Tables[0].Rows.Add(newRow);
            newRow["company_id"] = this.textBox_company_id.Text;
            newRow["company_name"] = this.textBox_company_name.Text;
            newRow["Explain_id"] = this.textBox_Explain_id.Text;
            newRow["Explain_name"] = this.textBox_Explain_name.Text;
            newRow["Explain_content"] = this.memoEdit_Explain_content.Text;
            // Combo texts are stored as typed or picked: the marketplace value from the dictionary
            // list, and VALID as Y or N.
            newRow["marketplaceId"] = this.comboBoxEditRegent1.Text;
            newRow["VALID"] = this.comboBoxEditRegent2.Text;
        }

        /// <summary>
        /// 刷新商品电商说明信息
        /// </summary>
        /// <param name="code">说明编号</param>
        private void RefreshData(string code)
        {
            string Explain_id="";
            // An explicit code wins. Otherwise the focused row's Explain_id is used, and with an
            // empty grid the id stays "" and the service is still queried.
            if (!String.IsNullOrEmpty(code))
            {
                Explain_id = code;
            }
            else
            {
                if ((this.devGridView1.RowCount > 0))
                {
                    Explain_id = ConvertService.ConvertToString((this.devGridView1.GetFocusedDataRow()["Explain_id"]));
                }
            }

            
            

            exDataSet = service.MarketPlaceExplainSelectByID(Explain_id);

            // On failure the controls keep their old values, although exDataSet already holds
            // whatever the call returned.
            if (service.ReturnID < 0)
            {
                MessageBox.Show(service.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DataRow row;

            // Only the first returned row is shown.
            if (exDataSet.Tables[0].Rows.Count > 0)
            {
                row = exDataSet.Tables[0].Rows[0];
            }
            else
            {
                // No match clears the fields; after a delete, for example, the lookup of the
                // removed id lands here.
                ClearControlValues();

                return;
            }

            // Brings the toolbar buttons in line with the current edit status before the fields
            // are filled.
            this.tManager.SetBarItemStatus(CurrentEditStatus);
            this.textBox_company_id.Text = GenericObject.ConvertToString(row["company_id"]);
            this.textBox_company_name.Text = GenericObject.ConvertToString(row["company_name"]);
            this.memoEdit_Explain_content.Text = GenericObject.ConvertToString(row["Explain_content"]);
            this.textBox_Explain_id.Text = GenericObject.ConvertToString(row["Explain_id"]);
            this.textBox_Explain_name.Text = GenericObject.ConvertToString(row["Explain_name"]);
            this.comboBoxEditRegent1.Text = GenericObject.ConvertToString(row["marketplaceId"]);
            this.comboBoxEditRegent2.Text = GenericObject.ConvertToString(row["VALID"]);
        }

        

        /// <summary>
        /// 下拉框赋值
        /// </summary>
        private void GetComobox()
        {
            // Each dictionary row adds its first column as a combo item; a null result leaves the
            // marketplace list empty.
            DataSet bDataSet = reg.GetDictList(Regent.Generic.WsRegentGeneric.DictType.MarketplaceID);
            if (bDataSet != null)
            {
                foreach (DataRow row in bDataSet.Tables[0].Rows)
                {
                    this.comboBoxEditRegent1.Properties.Items.Add(row[0]);
                }
            }

            // Typing is disabled on this combo in the designer, so Y and N are the only values it
            // offers.
            this.comboBoxEditRegent2.Properties.Items.AddRange(new object[] { 
                "Y", 
                "N"});
        }

        private void SwitchToolBarButton(FormBill.EditStatus status)
        {
            // Idle disables the edit fields and both edit states enable them; any other status
            // changes no controls, but the toolbar below is still updated.
            switch (status)
            {
                case FormBill.EditStatus.Idle:
                    SetBtnControlIsEnabled(false);
                    break;
                case FormBill.EditStatus.EditAdd:
                    SetBtnControlIsEnabled(true);
                    break;
                case FormBill.EditStatus.EditModify:
                    SetBtnControlIsEnabled(true);
                    break;
            }
            this.tManager.SetBarItemStatus(status);
        }

        private void SetBtnControlIsEnabled(bool isEnabled)
        {
            System.Windows.Forms.Control[] succeedList = new System.Windows.Forms.Control[] { this.devGridControl1, this.simpleBtn_Filter,
                this.textBox_Explain_id};

            GenericCommon.SetControlStatus(this.tableLayoutPanel2.Controls, isEnabled, succeedList);
            // Grid and search button are set to the opposite of the edit fields, so while editing
            // the focused row cannot change and reload over unsaved input.
            this.devGridControl1.Enabled = !isEnabled;
            this.simpleBtn_Filter.Enabled = !isEnabled;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarketPlaceExplain_Load(object sender, EventArgs e)
        {
            // SetToolbar must come first because it creates tManager, which InitToolbar and
            // SwitchToolBarButton use.
            SetToolbar();
            InitToolbar();
            MyInitControls();
            SwitchToolBarButton(this.CurrentEditStatus);

            this.xtraTabControl1.SelectedTabPageIndex = 0; 
            // The id box is disabled; ids come only from the service through load and save.
            this.textBox_Explain_id.Enabled = false;
            ClearControlValues();
            GetComobox();
            // 过滤器的条件表（每次查询在其中加一行 FilterID）
            DataSet filterSet = new DataSet();
            filterSet.Tables.Add().Columns.Add("FilterID", typeof(string));
            this.filterControl1.FilterTable = filterSet;
        }

        #region 查询

         private void FilterControl_BtnFilterClick(object sender, EventArgs e)
        {
            // The first table of the search result becomes the form's data source.
            this.DataSource = service.MarketPlaceExplainFind(this.filterControl1.GetFilter()).Tables[0];
        }

         #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private Regent.Windows.TextBoxRegent textBox_Explain_id;
        private Regent.Windows.LabelRegent label_Explain_id;
        private Regent.Windows.LabelRegent label_VALID;
        private Regent.Windows.LabelRegent label_marketplaceId;
        private Regent.Windows.LabelRegent label_Explain_content;
        private Regent.Windows.MemoEditRegent memoEdit_Explain_content;
        private Regent.Windows.LabelRegent label_company_name;
        private Regent.Windows.TextBoxRegent textBox_company_name;
        private Regent.Windows.LabelRegent label_Explain_name;
        private Regent.Windows.TextBoxRegent textBox_Explain_name;
        private Regent.Windows.LabelRegent label_company_id;
        private Regent.Windows.TextBoxRegent textBox_company_id;
        private Regent.Windows.ComboBoxEditRegent comboBoxEditRegent1;
        private Regent.Windows.ComboBoxEditRegent comboBoxEditRegent2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Dorvitec.PosOne.MarketPlaceExplainFilter filterControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleBtn_Filter;
        private DevExpress.XtraEditors.PanelControl panelControl2;

        /// <summary>
        /// Releases designer-created components before the base form disposes itself.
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
        /// Designer layout: the edit fields sit in a seven-column table where label columns size
        /// automatically and the three input columns share the width equally, and the search
        /// button's Click and the form's Load handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Explain_id = new Regent.Windows.TextBoxRegent();
            this.label_Explain_id = new Regent.Windows.LabelRegent();
            this.label_VALID = new Regent.Windows.LabelRegent();
            this.label_marketplaceId = new Regent.Windows.LabelRegent();
            this.label_Explain_content = new Regent.Windows.LabelRegent();
            this.memoEdit_Explain_content = new Regent.Windows.MemoEditRegent();
            this.label_company_name = new Regent.Windows.LabelRegent();
            this.textBox_company_name = new Regent.Windows.TextBoxRegent();
            this.label_Explain_name = new Regent.Windows.LabelRegent();
            this.textBox_Explain_name = new Regent.Windows.TextBoxRegent();
            this.label_company_id = new Regent.Windows.LabelRegent();
            this.textBox_company_id = new Regent.Windows.TextBoxRegent();
            this.comboBoxEditRegent1 = new Regent.Windows.ComboBoxEditRegent();
            this.comboBoxEditRegent2 = new Regent.Windows.ComboBoxEditRegent();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.simpleBtn_Filter = new DevExpress.XtraEditors.SimpleButton();
            this.filterControl1 = new Dorvitec.PosOne.MarketPlaceExplainFilter();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Explain_id.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Explain_content.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_company_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Explain_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_company_id.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRegent1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRegent2.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.filterControl1);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Location = new System.Drawing.Point(0, 217);
            this.panelControl1.Size = new System.Drawing.Size(733, 115);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.panelControl2);
            this.xtraTabPage2.Size = new System.Drawing.Size(626, 366);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 31);
            this.xtraTabControl1.Size = new System.Drawing.Size(739, 361);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Size = new System.Drawing.Size(733, 332);
            // 
            // textBox_Explain_id
            // 
            this.textBox_Explain_id.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Explain_id.EnterMoveNextControl = true;
            this.textBox_Explain_id.Location = new System.Drawing.Point(52, 3);
            this.textBox_Explain_id.Name = "textBox_Explain_id";
            this.textBox_Explain_id.Size = new System.Drawing.Size(144, 20);
            this.textBox_Explain_id.TabIndex = 0;
            // 
            // label_Explain_id
            // 
            this.label_Explain_id.AutoSize = true;
            this.label_Explain_id.BackColor = System.Drawing.Color.Transparent;
            this.label_Explain_id.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Explain_id.Location = new System.Drawing.Point(3, 0);
            this.label_Explain_id.Name = "label_Explain_id";
            this.label_Explain_id.Size = new System.Drawing.Size(43, 25);
            this.label_Explain_id.TabIndex = 31;
            this.label_Explain_id.Text = "资料编号";
            this.label_Explain_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_VALID
            // 
            this.label_VALID.AutoSize = true;
            this.label_VALID.BackColor = System.Drawing.Color.Transparent;
            this.label_VALID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_VALID.Location = new System.Drawing.Point(202, 25);
            this.label_VALID.Name = "label_VALID";
            this.label_VALID.Size = new System.Drawing.Size(43, 25);
            this.label_VALID.TabIndex = 34;
            this.label_VALID.Text = "有效";
            this.label_VALID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_marketplaceId
            // 
            this.label_marketplaceId.AutoSize = true;
            this.label_marketplaceId.BackColor = System.Drawing.Color.Transparent;
            this.label_marketplaceId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_marketplaceId.Location = new System.Drawing.Point(3, 25);
            this.label_marketplaceId.Name = "label_marketplaceId";
            this.label_marketplaceId.Size = new System.Drawing.Size(43, 25);
            this.label_marketplaceId.TabIndex = 31;
            this.label_marketplaceId.Text = "电商平台";
            this.label_marketplaceId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Explain_content
            // 
            this.label_Explain_content.AutoSize = true;
            this.label_Explain_content.BackColor = System.Drawing.Color.Transparent;
            this.label_Explain_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Explain_content.Location = new System.Drawing.Point(3, 50);
            this.label_Explain_content.Name = "label_Explain_content";
            this.label_Explain_content.Size = new System.Drawing.Size(43, 50);
            this.label_Explain_content.TabIndex = 47;
            this.label_Explain_content.Text = "说明内容";
            this.label_Explain_content.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // memoEdit_Explain_content
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.memoEdit_Explain_content, 5);
            this.memoEdit_Explain_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Explain_content.EditValue = "";
            this.memoEdit_Explain_content.EnterMoveNextControl = true;
            this.memoEdit_Explain_content.Location = new System.Drawing.Point(52, 53);
            this.memoEdit_Explain_content.Name = "memoEdit_Explain_content";
            this.memoEdit_Explain_content.Size = new System.Drawing.Size(566, 44);
            this.memoEdit_Explain_content.TabIndex = 6;
            // 
            // label_company_name
            // 
            this.label_company_name.AutoSize = true;
            this.label_company_name.BackColor = System.Drawing.Color.Transparent;
            this.label_company_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_company_name.Location = new System.Drawing.Point(401, 0);
            this.label_company_name.Name = "label_company_name";
            this.label_company_name.Size = new System.Drawing.Size(67, 25);
            this.label_company_name.TabIndex = 31;
            this.label_company_name.Text = "公司名称";
            this.label_company_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_company_name
            // 
            this.textBox_company_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_company_name.EnterMoveNextControl = true;
            this.textBox_company_name.Location = new System.Drawing.Point(474, 3);
            this.textBox_company_name.Name = "textBox_company_name";
            this.textBox_company_name.Size = new System.Drawing.Size(144, 20);
            this.textBox_company_name.TabIndex = 2;
            // 
            // label_Explain_name
            // 
            this.label_Explain_name.AutoSize = true;
            this.label_Explain_name.BackColor = System.Drawing.Color.Transparent;
            this.label_Explain_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Explain_name.Location = new System.Drawing.Point(401, 25);
            this.label_Explain_name.Name = "label_Explain_name";
            this.label_Explain_name.Size = new System.Drawing.Size(67, 25);
            this.label_Explain_name.TabIndex = 31;
            this.label_Explain_name.Text = "资料名称";
            this.label_Explain_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Explain_name
            // 
            this.textBox_Explain_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Explain_name.EnterMoveNextControl = true;
            this.textBox_Explain_name.Location = new System.Drawing.Point(474, 28);
            this.textBox_Explain_name.Name = "textBox_Explain_name";
            this.textBox_Explain_name.Size = new System.Drawing.Size(144, 20);
            this.textBox_Explain_name.TabIndex = 5;
            // 
            // label_company_id
            // 
            this.label_company_id.AutoSize = true;
            this.label_company_id.BackColor = System.Drawing.Color.Transparent;
            this.label_company_id.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_company_id.Location = new System.Drawing.Point(202, 0);
            this.label_company_id.Name = "label_company_id";
            this.label_company_id.Size = new System.Drawing.Size(43, 25);
            this.label_company_id.TabIndex = 31;
            this.label_company_id.Text = "公司编号";
            this.label_company_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_company_id
            // 
            this.textBox_company_id.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_company_id.EnterMoveNextControl = true;
            this.textBox_company_id.Location = new System.Drawing.Point(251, 3);
            this.textBox_company_id.Name = "textBox_company_id";
            this.textBox_company_id.Size = new System.Drawing.Size(144, 20);
            this.textBox_company_id.TabIndex = 1;
            // 
            // comboBoxEditRegent1
            // 
            this.comboBoxEditRegent1.dictSel = true;
            this.comboBoxEditRegent1.dictType = Regent.Generic.WsRegentGeneric.DictType.MarketplaceID;
            this.comboBoxEditRegent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxEditRegent1.EnterMoveNextControl = true;
            this.comboBoxEditRegent1.IsInited = false;
            this.comboBoxEditRegent1.Location = new System.Drawing.Point(52, 28);
            this.comboBoxEditRegent1.Name = "comboBoxEditRegent1";
            this.comboBoxEditRegent1.OnlyInitOneTime = true;
            this.comboBoxEditRegent1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRegent1.Size = new System.Drawing.Size(144, 20);
            this.comboBoxEditRegent1.TabIndex = 3;
            // 
            // comboBoxEditRegent2
            // 
            this.comboBoxEditRegent2.dictSel = false;
            this.comboBoxEditRegent2.dictType = Regent.Generic.WsRegentGeneric.DictType.MarketplaceID;
            this.comboBoxEditRegent2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxEditRegent2.EnterMoveNextControl = true;
            this.comboBoxEditRegent2.IsInited = false;
            this.comboBoxEditRegent2.Location = new System.Drawing.Point(251, 28);
            this.comboBoxEditRegent2.Name = "comboBoxEditRegent2";
            this.comboBoxEditRegent2.OnlyInitOneTime = true;
            this.comboBoxEditRegent2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRegent2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRegent2.Size = new System.Drawing.Size(144, 20);
            this.comboBoxEditRegent2.TabIndex = 4;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.label_Explain_content, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBox_company_name, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox_company_id, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_company_name, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox_Explain_name, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxEditRegent2, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_company_id, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_Explain_name, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.memoEdit_Explain_content, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBox_Explain_id, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_VALID, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_Explain_id, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxEditRegent1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_marketplaceId, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(622, 105);
            this.tableLayoutPanel2.TabIndex = 48;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.tableLayoutPanel2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(626, 109);
            this.panelControl2.TabIndex = 49;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.simpleBtn_Filter);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(2, 83);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(729, 30);
            this.panelControl3.TabIndex = 0;
            // 
            // simpleBtn_Filter
            // 
            this.simpleBtn_Filter.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleBtn_Filter.Location = new System.Drawing.Point(2, 2);
            this.simpleBtn_Filter.Name = "simpleBtn_Filter";
            this.simpleBtn_Filter.Size = new System.Drawing.Size(75, 26);
            this.simpleBtn_Filter.TabIndex = 0;
            this.simpleBtn_Filter.Text = "查询";
            this.simpleBtn_Filter.Click += new System.EventHandler(this.FilterControl_BtnFilterClick);
            // 
            // filterControl1
            // 
            this.filterControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterControl1.FilterTable = null;
            this.filterControl1.Location = new System.Drawing.Point(2, 2);
            this.filterControl1.Name = "filterControl1";
            this.filterControl1.Size = new System.Drawing.Size(729, 81);
            this.filterControl1.TabIndex = 1;
            // 
            // FormMarketPlaceExplain
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(739, 419);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormMarketPlaceExplain";
            this.Text = "商品电商说明";
            this.Load += new System.EventHandler(this.MarketPlaceExplain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Explain_id.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Explain_content.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_company_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Explain_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_company_id.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRegent1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRegent2.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
