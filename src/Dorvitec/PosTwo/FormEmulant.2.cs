using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Regent.Windows;
using Torvoza.Eip;
using System.Data;
using Torvoza.Fgs.Agent;
using Torvoza.Core;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Torvoza.Controls;

namespace Dorvitec.PosTwo
{
    public class FormEmulant : FormBillNormal
    {
        ToolbarManager _toolbarManager;

        private Regent.Generic.WebServiceRegentGeneric _webServiceRegentGeneric;

        private Regent.Generic.WebServiceRegentModule _webServiceRegentModule;

        private Dorvitec.PosOne.Dictionary _dictionary;


        private DataSet _detailData;

        private System.ComponentModel.IContainer components = null;
        private TextBoxRegent txthash;
        private LabelRegent lblHash;
        private ButtonEditRegent txtEmulant0Code;
        private LabelRegent lblCode;
        private LabelRegent lblName;
        private SpinEditRegent spnEmulant0Y;
        private LabelRegent lblY;
        private LabelRegent lblMCX;
        private SpinEditRegent spnEmulant0MCX;
        private LabelRegent lblMemo;
        private MemoEditRegent memerkEmulant0Memo;
        private DateEditRegent dteEmulant0Date;
        private LabelRegent lblDate;
        private LabelRegent lblChi;
        private TextBoxRegent txtEmulant0Chi;
        private LabelRegent lblMCY;
        private SpinEditRegent spnEmulant0MCY;
        private LabelRegent lblX;
        private SpinEditRegent spnEmulant0X;
        private LabelRegent lblWZ;
        private TextBoxRegent txtEmulant0WZ;
        private System.Windows.Forms.TableLayoutPanel gridLayoutPanel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEmulant0Name;
        private DevExpress.XtraEditors.PanelControl panelQuery;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private Dorvitec.PosOne.EmulantFilter emulantFilter1;
        private DevExpress.XtraEditors.PanelControl panelDetail;

        public FormEmulant(FormConsoleBase parentForm)
        {
            InitializeComponent();
            _toolbarManager = null;
            _webServiceRegentGeneric = new Regent.Generic.WebServiceRegentGeneric();
            _webServiceRegentModule = new Regent.Generic.WebServiceRegentModule();
            _dictionary = new Dorvitec.PosOne.Dictionary();

            devGridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(devGridView1_FocusedRowChanged);
            devGridControl1.DataSourceChanged += new EventHandler(devGridControl1_DataSourceChanged);
        }

        void devGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DetailDataRetrieve("");
        }

        void devGridControl1_DataSourceChanged(object sender, EventArgs e)
        {
            PropertisManager.GetGridViewPropertis(this.Name, Torvoza.Common.GlobalObject.UserID, devGridView1, devGridView1.Name);

            Dictionary<string, string> dict = new Dictionary<string, string>
            {
                { "IID","IID"},
                {"CHI","描述"},
                {"NAME","備注"},
            };
            LanguageManager.GridViewSetCaption(devGridView1, "", dict, true);
            Torvoza.Common.GenericCommon.GridViewBestFitColumns(devGridView1);
        }

        #region "Init"

        private void InitToolbarManager()
        {
            _toolbarManager = new ToolbarManager(barNavigation, this.imageList1, barStatus);
            _toolbarManager.InitToolbarBase();
            AccessRightManager.SetAccessRight(_toolbarManager, this.Name);

            _toolbarManager.GetBarItem(Torvoza.Controls.ToolbarItems.Save).ItemClick += new ItemClickEventHandler(ToolbarManager_Save_Click);
            _toolbarManager.GetBarItem(Torvoza.Controls.ToolbarItems.Add).ItemClick += new ItemClickEventHandler(ToolbarManager_Add_Click);
            _toolbarManager.GetBarItem(Torvoza.Controls.ToolbarItems.Edit).ItemClick += new ItemClickEventHandler(ToolbarManager_Edit_Click);
            _toolbarManager.GetBarItem(Torvoza.Controls.ToolbarItems.Delete).ItemClick += new ItemClickEventHandler(ToolbarManager_Delete_Click);
            _toolbarManager.GetBarItem(Torvoza.Controls.ToolbarItems.Cancel).ItemClick += new ItemClickEventHandler(ToolbarManager_Cancel_Click);

        }

        private void InitStatusBar()
        {
            BusinessCommon.BillInitStatusBar(_toolbarManager, barStatus);
        }

        #region 初始化字段長度
        private void InitColumnLength()
        {

            Regent.LocalBusiness.ColumnLengthBusiness clb = new Regent.LocalBusiness.ColumnLengthBusiness();
            string tableName = "EMULANT";
            memerkEmulant0Memo.Properties.MaxLength = clb.GetColumnLength(tableName, "IMEM");
        }
        #endregion

        #endregion


        #region""FormEvent"""
        private void FormCommCust_Load(object sender, EventArgs e)
        {
            InitToolbarManager();
            InitStatusBar();
            InitColumnLength();

            DetailViewEditStatusSet(CurrentEditStatus);

            InitControlDisableStatus();

            txthash.Enabled = false;
            txtEmulant0Code.Enabled = false;
            txtEmulant0Code.Text = Torvoza.Common.GlobalObject.ShopID + ":" + Torvoza.Common.GlobalObject.ShopName;

            InitComboxEditValue();
            this.xtraTabControl1.SelectedTabPageIndex = 0;
        }
        #endregion

        #region "InitComboxEditValue"
        /// <summary>
        ///初始化名稱下拉框的選項
        /// </summary>
        private void InitComboxEditValue()
        {
            DataTable dt = Torvoza.Fgs.Agent.Generic.GetTableData("SELECT NAME FROM EMWSHOP");

            cmbEmulant0Name.Properties.Items.Clear();
            foreach (DataRow c in dt.Rows)
            {
                cmbEmulant0Name.Properties.Items.Add(c["NAME"]);
            }
        }
        #endregion

        #region "InitControlDisableStatus"
        /// <summary>
        ///初始化防止不能修改的控件
        /// </summary>
        private void InitControlDisableStatus()
        {
            cmbEmulant0Name.Text = "";
            txtEmulant0Chi.Text = "";
            memerkEmulant0Memo.Text = "";
            txthash.Text = "";
            txtEmulant0WZ.Text = "";
            dteEmulant0Date.Text = "";

            spnEmulant0X.Value = 0;
            spnEmulant0Y.Value = 0;
            spnEmulant0MCX.Value = 0;
            spnEmulant0MCY.Value = 0;

        }
        #endregion


        #region"Toolbar Events"
        /// <summary>
        /// 保存按鈕事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void ToolbarManager_Save_Click(object sender, ItemClickEventArgs e)
        {

            if (string.IsNullOrWhiteSpace(txtEmulant0Chi.Text))
            {
                MessageBox.Show("名字不能為空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtEmulant0Chi.Focus();
                return;
            }


            SetNewRow(_detailData);

            bool isExisting = false;

            if (txthash.Text.Trim() != "")
            {
                isExisting = true;
            }
            string tmpHash = _webServiceRegentModule.EmulantSave(_detailData, isExisting, txthash.Text, Torvoza.Common.GlobalObject.UserID);
            if (_webServiceRegentModule.ReturnID < 0)
            {
                MessageBox.Show(_webServiceRegentModule.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.txthash.Text = tmpHash;
            DetailDataRetrieve(txthash.Text.Trim());
            MessageBox.Show("保存成功！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

            CurrentEditStatus = Torvoza.Controls.FormBill.EditStatus.Browsing;
            DetailViewEditStatusSet(CurrentEditStatus);
        }

        /// <summary>
        /// 取消按鈕事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void ToolbarManager_Cancel_Click(object sender, ItemClickEventArgs e)
        {

            if (DevExpress.XtraEditors.XtraMessageBox.Show("取消編輯將丟失當前數據，是否確定？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                CurrentEditStatus = Torvoza.Controls.FormBill.EditStatus.Browsing;
                DetailViewEditStatusSet(CurrentEditStatus);
                DetailDataRetrieve("");
            }
        }
        /// <summary>
        /// 編輯按鈕事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void ToolbarManager_Edit_Click(object sender, ItemClickEventArgs e)
        {
            if (_detailData == null)
                DetailDataRetrieve("");

            CurrentEditStatus = Torvoza.Controls.FormBill.EditStatus.Editing;
            DetailViewEditStatusSet(CurrentEditStatus);
            this.xtraTabControl1.SelectedTabPageIndex = 1;
        }
        /// <summary>
        /// 新加数据
        /// </summary>
        /// <param name="detailData">表格</param>
        private void SetNewRow(DataSet detailData)
        {
            detailData.Tables[0].Rows.Clear();
            DataRow newRow = detailData.Tables[0].NewRow();
            detailData.Tables[0].Rows.Add(newRow);

            newRow["NAME"] = cmbEmulant0Name.Text;
            newRow["CHI"] = txtEmulant0Chi.Text;
            newRow["IID"] = txthash.Text;
            newRow["WZ"] = txtEmulant0WZ.Text;

            newRow["DAT"] = dteEmulant0Date.DateTime.Date;

            newRow["IMEM"] = memerkEmulant0Memo.Text;

            newRow["X"] = spnEmulant0X.Value;
            newRow["Y"] = spnEmulant0Y.Value;
            newRow["MCX"] = spnEmulant0MCX.Value;
            newRow["MCY"] = spnEmulant0MCY.Value;
            newRow["SHOP"] = Torvoza.Common.GlobalObject.ShopID;

        }
        /// <summary>
        /// 根據IID獲得詳情。
        /// </summary>
        /// <param name="mMid">IID</param>
        private void DetailDataRetrieve(string mMid)
        {
            string strHash = "";
            if (!string.IsNullOrEmpty(mMid))
            {
                strHash = mMid;
            }
            else
            {
                if (devGridView1.RowCount > 0)
                    strHash = ConvertService.ConvertToString(devGridView1.GetFocusedDataRow()["IID"]);
            }

            _detailData = _webServiceRegentModule.EmulantSelectByID(strHash);

            if (_webServiceRegentModule.ReturnID < 0)
            {
                MessageBox.Show(_webServiceRegentModule.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRow newRow;
            if (_detailData.Tables[0].Rows.Count > 0)
                newRow = _detailData.Tables[0].Rows[0];
            else
            {
                InitControlDisableStatus();
                return;
            }

            _toolbarManager.SetBarItemStatus(CurrentEditStatus);
            cmbEmulant0Name.Text = Regent.Generic.GenericObject.ConvertToString(newRow["NAME"]);
            txtEmulant0Chi.Text = Regent.Generic.GenericObject.ConvertToString(newRow["CHI"]);
            memerkEmulant0Memo.Text = Regent.Generic.GenericObject.ConvertToString(newRow["IMEM"]);
            txthash.Text = Regent.Generic.GenericObject.ConvertToString(newRow["IID"]);
            txtEmulant0WZ.Text = Regent.Generic.GenericObject.ConvertToString(newRow["WZ"]);
            dteEmulant0Date.DateTime = Convert.ToDateTime(newRow["DAT"]);

            spnEmulant0MCY.Value = Regent.Generic.GenericObject.ConvertToDecimal(newRow["MCY"]);
            spnEmulant0X.Value = Regent.Generic.GenericObject.ConvertToDecimal(newRow["X"]);
            spnEmulant0Y.Value = Regent.Generic.GenericObject.ConvertToDecimal(newRow["Y"]);
            spnEmulant0MCX.Value = Regent.Generic.GenericObject.ConvertToDecimal(newRow["MCX"]);
        }

        /// <summary>
        /// 刪除按鈕事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void ToolbarManager_Delete_Click(object sender, ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(LanguageManager.GetLanguage("", "確定要刪除嗎？不能恢復！", "系統提示"), LanguageManager.GetLanguage("系統提示", "系統提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                _webServiceRegentModule.EmulantDeleteByID(txthash.Text, Torvoza.Common.GlobalObject.UserID);
                if (_webServiceRegentModule.ReturnID < 0)
                {
                    MessageBox.Show(_webServiceRegentModule.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                BusinessCommon.DeleteListRow(devGridView1, "IID", txthash.Text);
                DetailDataRetrieve(txthash.Text.Trim());
            }
        }
        /// <summary>
        /// 添加按鈕事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void ToolbarManager_Add_Click(object sender, ItemClickEventArgs e)
        {
            if (_detailData == null)
                DetailDataRetrieve("");

            this.xtraTabControl1.SelectedTabPageIndex = 1;

            CurrentEditStatus = Torvoza.Controls.FormBill.EditStatus.Adding;
            DetailViewEditStatusSet(CurrentEditStatus);
            InitControlDisableStatus();
            txthash.Text = "";

            dteEmulant0Date.DateTime = DateTime.Now;
            dteEmulant0Date.Focus();


        }

        /// <summary>
        /// 工具欄設置狀態列表暫存。
        /// </summary>
        /// <param name="status">保存狀態</param>
        private void DetailViewEditStatusSet(Torvoza.Controls.FormBill.EditStatus status)
        {
            switch (status)
            {
                case Torvoza.Controls.FormBill.EditStatus.Browsing:
                    ControlDisableEditStatus(false);
                    break;
                case Torvoza.Controls.FormBill.EditStatus.Editing:
                    ControlDisableEditStatus(true);
                    break;
                case Torvoza.Controls.FormBill.EditStatus.Adding:
                    ControlDisableEditStatus(true);
                    break;
            }
            //修改窗體內相應的控件的狀態
            _toolbarManager.SetBarItemStatus(status);
        }

        /// <summary>
        /// 設置控件的編輯狀態。
        /// </summary>
        /// <param name="status">是否可編輯</param>
        private void ControlDisableEditStatus(bool status)
        {
            Torvoza.Common.GenericCommon.SetControlStatus(gridLayoutPanel.Controls, status, devGridControl1, btnQuery, txtEmulant0Code, txthash);

            devGridControl1.Enabled = !status;
            btnQuery.Enabled = !status;
        }

        /// <summary>
        /// 查詢。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void BtnQuery_Click(object sender, EventArgs e)
        {
            base.DataSource = _webServiceRegentModule.EmulantFind(emulantFilter1.GetFilter()).Tables[0];
        }

        /// <summary>
        /// 釋放所有使用的資源。
        /// </summary>
        /// <param name="disposing">如果應釋放托管資源，則設置為true；否則，設置false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "InitializeComponent"
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmulant));
            this.txthash = new Regent.Windows.TextBoxRegent();
            this.lblHash = new Regent.Windows.LabelRegent();
            this.txtEmulant0Code = new Regent.Windows.ButtonEditRegent();
            this.lblCode = new Regent.Windows.LabelRegent();
            this.lblName = new Regent.Windows.LabelRegent();
            this.spnEmulant0Y = new Regent.Windows.SpinEditRegent();
            this.lblY = new Regent.Windows.LabelRegent();
            this.lblMCX = new Regent.Windows.LabelRegent();
            this.spnEmulant0MCX = new Regent.Windows.SpinEditRegent();
            this.lblMemo = new Regent.Windows.LabelRegent();
            this.memerkEmulant0Memo = new Regent.Windows.MemoEditRegent();
            this.dteEmulant0Date = new Regent.Windows.DateEditRegent();
            this.lblDate = new Regent.Windows.LabelRegent();
            this.lblChi = new Regent.Windows.LabelRegent();
            this.txtEmulant0Chi = new Regent.Windows.TextBoxRegent();
            this.lblMCY = new Regent.Windows.LabelRegent();
            this.spnEmulant0MCY = new Regent.Windows.SpinEditRegent();
            this.lblX = new Regent.Windows.LabelRegent();
            this.spnEmulant0X = new Regent.Windows.SpinEditRegent();
            this.lblWZ = new Regent.Windows.LabelRegent();
            this.txtEmulant0WZ = new Regent.Windows.TextBoxRegent();
            this.gridLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cmbEmulant0Name = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelQuery = new DevExpress.XtraEditors.PanelControl();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.emulantFilter1 = new Dorvitec.PosOne.EmulantFilter();
            this.panelDetail = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txthash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmulant0Code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEmulant0Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEmulant0MCX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memerkEmulant0Memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEmulant0Date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEmulant0Date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmulant0Chi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEmulant0MCY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEmulant0X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmulant0WZ.Properties)).BeginInit();
            this.gridLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmulant0Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelQuery)).BeginInit();
            this.panelQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDetail)).BeginInit();
            this.panelDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.emulantFilter1);
            this.panelControl1.Controls.Add(this.panelQuery);
            this.panelControl1.Location = new System.Drawing.Point(0, 209);
            this.panelControl1.Size = new System.Drawing.Size(782, 86);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.panelDetail);
            this.xtraTabPage2.Size = new System.Drawing.Size(782, 295);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 31);
            this.xtraTabControl1.Size = new System.Drawing.Size(788, 324);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Size = new System.Drawing.Size(782, 295);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "image00");
            this.imageList1.Images.SetKeyName(1, "image01");
            this.imageList1.Images.SetKeyName(2, "image02");
            this.imageList1.Images.SetKeyName(3, "image03");
            this.imageList1.Images.SetKeyName(4, "image04");
            this.imageList1.Images.SetKeyName(5, "image05");
            this.imageList1.Images.SetKeyName(6, "image06");
            this.imageList1.Images.SetKeyName(7, "image07");
            this.imageList1.Images.SetKeyName(8, "image08");
            this.imageList1.Images.SetKeyName(9, "image09");
            this.imageList1.Images.SetKeyName(10, "image10");
            this.imageList1.Images.SetKeyName(11, "image11");
            this.imageList1.Images.SetKeyName(12, "image12");
            this.imageList1.Images.SetKeyName(13, "image13");
            this.imageList1.Images.SetKeyName(14, "image14");
            this.imageList1.Images.SetKeyName(15, "image15");
            this.imageList1.Images.SetKeyName(16, "image16");
            this.imageList1.Images.SetKeyName(17, "image17");
            this.imageList1.Images.SetKeyName(18, "image18");
            this.imageList1.Images.SetKeyName(19, "image19");
            this.imageList1.Images.SetKeyName(20, "image20");
            this.imageList1.Images.SetKeyName(21, "image21");
            // 
            // txthash
            // 
            this.txthash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txthash.EnterMoveNextControl = true;
            this.txthash.Location = new System.Drawing.Point(64, 3);
            this.txthash.Name = "txthash";
            this.txthash.Size = new System.Drawing.Size(188, 20);
            this.txthash.TabIndex = 0;
            // 
            // lblHash
            // 
            this.lblHash.AutoSize = true;
            this.lblHash.BackColor = System.Drawing.Color.Transparent;
            this.lblHash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHash.Location = new System.Drawing.Point(3, 0);
            this.lblHash.Name = "lblHash";
            this.lblHash.Size = new System.Drawing.Size(55, 25);
            this.lblHash.TabIndex = 31;
            this.lblHash.Text = "編號";
            this.lblHash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmulant0Code
            // 
            this.gridLayoutPanel.SetColumnSpan(this.txtEmulant0Code, 3);
            this.txtEmulant0Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmulant0Code.EnterMoveNextControl = true;
            this.txtEmulant0Code.Location = new System.Drawing.Point(319, 28);
            this.txtEmulant0Code.Name = "txtEmulant0Code";
            this.txtEmulant0Code.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEmulant0Code.Size = new System.Drawing.Size(455, 20);
            this.txtEmulant0Code.TabIndex = 4;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCode.Location = new System.Drawing.Point(258, 25);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(55, 25);
            this.lblCode.TabIndex = 34;
            this.lblCode.Text = "店鋪";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Location = new System.Drawing.Point(3, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(55, 25);
            this.lblName.TabIndex = 31;
            this.lblName.Text = "名稱";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnEmulant0Y
            // 
            this.spnEmulant0Y.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spnEmulant0Y.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnEmulant0Y.EnterMoveNextControl = true;
            this.spnEmulant0Y.Location = new System.Drawing.Point(319, 53);
            this.spnEmulant0Y.Name = "spnEmulant0Y";
            this.spnEmulant0Y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnEmulant0Y.Size = new System.Drawing.Size(188, 20);
            this.spnEmulant0Y.TabIndex = 6;
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.BackColor = System.Drawing.Color.Transparent;
            this.lblY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblY.Location = new System.Drawing.Point(258, 50);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(55, 25);
            this.lblY.TabIndex = 31;
            this.lblY.Text = "Y";
            this.lblY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMCX
            // 
            this.lblMCX.AutoSize = true;
            this.lblMCX.BackColor = System.Drawing.Color.Transparent;
            this.lblMCX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMCX.Location = new System.Drawing.Point(3, 75);
            this.lblMCX.Name = "lblMCX";
            this.lblMCX.Size = new System.Drawing.Size(55, 25);
            this.lblMCX.TabIndex = 31;
            this.lblMCX.Text = "MCX";
            this.lblMCX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnEmulant0MCX
            // 
            this.spnEmulant0MCX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spnEmulant0MCX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnEmulant0MCX.EnterMoveNextControl = true;
            this.spnEmulant0MCX.Location = new System.Drawing.Point(64, 78);
            this.spnEmulant0MCX.Name = "spnEmulant0MCX";
            this.spnEmulant0MCX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnEmulant0MCX.Size = new System.Drawing.Size(188, 20);
            this.spnEmulant0MCX.TabIndex = 8;
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.BackColor = System.Drawing.Color.Transparent;
            this.lblMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMemo.Location = new System.Drawing.Point(3, 100);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(55, 50);
            this.lblMemo.TabIndex = 47;
            this.lblMemo.Text = "備注";
            this.lblMemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // memerkEmulant0Memo
            // 
            this.gridLayoutPanel.SetColumnSpan(this.memerkEmulant0Memo, 5);
            this.memerkEmulant0Memo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memerkEmulant0Memo.EditValue = "";
            this.memerkEmulant0Memo.EnterMoveNextControl = true;
            this.memerkEmulant0Memo.Location = new System.Drawing.Point(64, 103);
            this.memerkEmulant0Memo.Name = "memerkEmulant0Memo";
            this.memerkEmulant0Memo.Size = new System.Drawing.Size(710, 44);
            this.memerkEmulant0Memo.TabIndex = 10;
            // 
            // dteEmulant0Date
            // 
            this.dteEmulant0Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dteEmulant0Date.EditValue = new System.DateTime(2007, 11, 5, 0, 0, 0, 0);
            this.dteEmulant0Date.EnterMoveNextControl = true;
            this.dteEmulant0Date.Location = new System.Drawing.Point(319, 3);
            this.dteEmulant0Date.Name = "dteEmulant0Date";
            this.dteEmulant0Date.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dteEmulant0Date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteEmulant0Date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEmulant0Date.Properties.ShowToday = false;
            this.dteEmulant0Date.Size = new System.Drawing.Size(188, 20);
            this.dteEmulant0Date.TabIndex = 1;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDate.ForeColor = System.Drawing.Color.Navy;
            this.lblDate.Location = new System.Drawing.Point(258, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(55, 25);
            this.lblDate.TabIndex = 49;
            this.lblDate.Text = "日期";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChi
            // 
            this.lblChi.AutoSize = true;
            this.lblChi.BackColor = System.Drawing.Color.Transparent;
            this.lblChi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChi.Location = new System.Drawing.Point(513, 0);
            this.lblChi.Name = "lblChi";
            this.lblChi.Size = new System.Drawing.Size(67, 25);
            this.lblChi.TabIndex = 31;
            this.lblChi.Text = "名字";
            this.lblChi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmulant0Chi
            // 
            this.txtEmulant0Chi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmulant0Chi.EnterMoveNextControl = true;
            this.txtEmulant0Chi.Location = new System.Drawing.Point(586, 3);
            this.txtEmulant0Chi.Name = "txtEmulant0Chi";
            this.txtEmulant0Chi.Size = new System.Drawing.Size(188, 20);
            this.txtEmulant0Chi.TabIndex = 2;
            // 
            // lblMCY
            // 
            this.lblMCY.AutoSize = true;
            this.lblMCY.BackColor = System.Drawing.Color.Transparent;
            this.lblMCY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMCY.Location = new System.Drawing.Point(3, 50);
            this.lblMCY.Name = "lblMCY";
            this.lblMCY.Size = new System.Drawing.Size(55, 25);
            this.lblMCY.TabIndex = 31;
            this.lblMCY.Text = "MCY";
            this.lblMCY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnEmulant0MCY
            // 
            this.spnEmulant0MCY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spnEmulant0MCY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnEmulant0MCY.EnterMoveNextControl = true;
            this.spnEmulant0MCY.Location = new System.Drawing.Point(64, 53);
            this.spnEmulant0MCY.Name = "spnEmulant0MCY";
            this.spnEmulant0MCY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnEmulant0MCY.Size = new System.Drawing.Size(188, 20);
            this.spnEmulant0MCY.TabIndex = 5;
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.BackColor = System.Drawing.Color.Transparent;
            this.lblX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblX.Location = new System.Drawing.Point(513, 50);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(67, 25);
            this.lblX.TabIndex = 31;
            this.lblX.Text = "X";
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnEmulant0X
            // 
            this.spnEmulant0X.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spnEmulant0X.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnEmulant0X.EnterMoveNextControl = true;
            this.spnEmulant0X.Location = new System.Drawing.Point(586, 53);
            this.spnEmulant0X.Name = "spnEmulant0X";
            this.spnEmulant0X.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnEmulant0X.Size = new System.Drawing.Size(188, 20);
            this.spnEmulant0X.TabIndex = 7;
            // 
            // lblWZ
            // 
            this.lblWZ.AutoSize = true;
            this.lblWZ.BackColor = System.Drawing.Color.Transparent;
            this.lblWZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWZ.Location = new System.Drawing.Point(258, 75);
            this.lblWZ.Name = "lblWZ";
            this.lblWZ.Size = new System.Drawing.Size(55, 25);
            this.lblWZ.TabIndex = 31;
            this.lblWZ.Text = "位置";
            this.lblWZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmulant0WZ
            // 
            this.txtEmulant0WZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmulant0WZ.EnterMoveNextControl = true;
            this.txtEmulant0WZ.Location = new System.Drawing.Point(319, 78);
            this.txtEmulant0WZ.Name = "txtEmulant0WZ";
            this.txtEmulant0WZ.Size = new System.Drawing.Size(188, 20);
            this.txtEmulant0WZ.TabIndex = 9;
            // 
            // gridLayoutPanel
            // 
            this.gridLayoutPanel.ColumnCount = 7;
            this.gridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.gridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.gridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.gridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.gridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.gridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.gridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.gridLayoutPanel.Controls.Add(this.lblHash, 0, 0);
            this.gridLayoutPanel.Controls.Add(this.memerkEmulant0Memo, 1, 4);
            this.gridLayoutPanel.Controls.Add(this.dteEmulant0Date, 3, 0);
            this.gridLayoutPanel.Controls.Add(this.lblMemo, 0, 4);
            this.gridLayoutPanel.Controls.Add(this.txthash, 1, 0);
            this.gridLayoutPanel.Controls.Add(this.txtEmulant0WZ, 3, 3);
            this.gridLayoutPanel.Controls.Add(this.lblWZ, 2, 3);
            this.gridLayoutPanel.Controls.Add(this.lblDate, 2, 0);
            this.gridLayoutPanel.Controls.Add(this.lblMCX, 0, 3);
            this.gridLayoutPanel.Controls.Add(this.spnEmulant0X, 5, 2);
            this.gridLayoutPanel.Controls.Add(this.spnEmulant0MCY, 1, 2);
            this.gridLayoutPanel.Controls.Add(this.spnEmulant0Y, 3, 2);
            this.gridLayoutPanel.Controls.Add(this.lblX, 4, 2);
            this.gridLayoutPanel.Controls.Add(this.lblChi, 4, 0);
            this.gridLayoutPanel.Controls.Add(this.txtEmulant0Chi, 5, 0);
            this.gridLayoutPanel.Controls.Add(this.lblName, 0, 1);
            this.gridLayoutPanel.Controls.Add(this.txtEmulant0Code, 3, 1);
            this.gridLayoutPanel.Controls.Add(this.lblMCY, 0, 2);
            this.gridLayoutPanel.Controls.Add(this.lblY, 2, 2);
            this.gridLayoutPanel.Controls.Add(this.lblCode, 2, 1);
            this.gridLayoutPanel.Controls.Add(this.spnEmulant0MCX, 1, 3);
            this.gridLayoutPanel.Controls.Add(this.cmbEmulant0Name, 1, 1);
            this.gridLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLayoutPanel.Location = new System.Drawing.Point(2, 2);
            this.gridLayoutPanel.Name = "gridLayoutPanel";
            this.gridLayoutPanel.RowCount = 6;
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.gridLayoutPanel.Size = new System.Drawing.Size(778, 155);
            this.gridLayoutPanel.TabIndex = 50;
            // 
            // cmbEmulant0Name
            // 
            this.cmbEmulant0Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEmulant0Name.Location = new System.Drawing.Point(64, 28);
            this.cmbEmulant0Name.Name = "cmbEmulant0Name";
            this.cmbEmulant0Name.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEmulant0Name.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbEmulant0Name.Size = new System.Drawing.Size(188, 20);
            this.cmbEmulant0Name.TabIndex = 50;
            // 
            // panelQuery
            // 
            this.panelQuery.Controls.Add(this.btnQuery);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelQuery.Location = new System.Drawing.Point(2, 54);
            this.panelQuery.Name = "panelQuery";
            this.panelQuery.Size = new System.Drawing.Size(778, 30);
            this.panelQuery.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnQuery.Location = new System.Drawing.Point(2, 2);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 26);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查詢";
            this.btnQuery.Click += new System.EventHandler(this.BtnQuery_Click);
            // 
            // emulantFilter1
            // 
            this.emulantFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emulantFilter1.FilterTable = null;
            this.emulantFilter1.Location = new System.Drawing.Point(2, 2);
            this.emulantFilter1.Name = "emulantFilter1";
            this.emulantFilter1.Size = new System.Drawing.Size(778, 52);
            this.emulantFilter1.TabIndex = 1;
            // 
            // panelDetail
            // 
            this.panelDetail.Controls.Add(this.gridLayoutPanel);
            this.panelDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDetail.Location = new System.Drawing.Point(0, 0);
            this.panelDetail.Name = "panelDetail";
            this.panelDetail.Size = new System.Drawing.Size(782, 159);
            this.panelDetail.TabIndex = 0;
            // 
            // FormEmulant
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(788, 382);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormEmulant";
            this.Text = "模特管理";
            this.Load += new System.EventHandler(this.FormCommCust_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txthash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmulant0Code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEmulant0Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEmulant0MCX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memerkEmulant0Memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEmulant0Date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEmulant0Date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmulant0Chi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEmulant0MCY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEmulant0X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmulant0WZ.Properties)).EndInit();
            this.gridLayoutPanel.ResumeLayout(false);
            this.gridLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmulant0Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelQuery)).EndInit();
            this.panelQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDetail)).EndInit();
            this.panelDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
