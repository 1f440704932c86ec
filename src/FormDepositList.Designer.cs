namespace Dorvitec.PosOne
{
    partial class FormDepositList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new Regent.Windows.ButtonRegent();
            this.btnOK = new Regent.Windows.ButtonRegent();
            this.gridControl = new Regent.Windows.DataGridViewRegent();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemSeries = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemColor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnCancelRecord = new Regent.Windows.ButtonRegent();
            this.btnExtra = new Regent.Windows.ButtonRegent();
            this.lblDocumentNo = new Regent.Windows.LabelRegent();
            this.grpCondition = new Regent.Windows.GroupBoxRegent();
            this.chkForwardOnly = new DevExpress.XtraEditors.CheckEdit();
            this.chkNotCanceled = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrint = new DevExpress.XtraEditors.CheckEdit();
            this.chkReversalOnly = new DevExpress.XtraEditors.CheckEdit();
            this.chkCanceled = new DevExpress.XtraEditors.CheckEdit();
            this.chkCancelRecordNo = new DevExpress.XtraEditors.CheckEdit();
            this.chkCancelRecordYes = new DevExpress.XtraEditors.CheckEdit();
            this.btnSearch = new Regent.Windows.ButtonRegent();
            this.dtpModifyDate = new Regent.Windows.DateEditRegent();
            this.dtpDate = new Regent.Windows.DateEditRegent();
            this.dtpTakeDate = new Regent.Windows.DateEditRegent();
            this.dtpOtherDate = new Regent.Windows.DateEditRegent();
            this.txtCustomerName = new Regent.Windows.TextBoxRegent();
            this.txtSalesMan = new Regent.Windows.TextBoxRegent();
            this.lblCustomerName = new Regent.Windows.LabelRegent();
            this.txtDocumentNo = new Regent.Windows.TextBoxRegent();
            this.lblSalesMan = new Regent.Windows.LabelRegent();
            this.lblTakeDate = new Regent.Windows.LabelRegent();
            this.lblVip = new Regent.Windows.LabelRegent();
            this.lblShop = new Regent.Windows.LabelRegent();
            this.lblDate = new Regent.Windows.LabelRegent();
            this.txtCheckSeries = new Regent.Windows.TextBoxRegent();
            this.lblSeries = new Regent.Windows.LabelRegent();
            this.btnExport = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCondition)).BeginInit();
            this.grpCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkForwardOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotCanceled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReversalOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanceled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCancelRecordNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCancelRecordYes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpModifyDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpModifyDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTakeDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTakeDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOtherDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOtherDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckSeries.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.btnCancel.Location = new System.Drawing.Point(859, 503);
            this.btnCancel.Name = "取消";
            this.btnCancel.Size = new System.Drawing.Size(113, 36);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonName = "";
            this.btnOK.Image = global::Dorvitec.PosOne.Properties.Resources.qr;
            this.btnOK.Location = new System.Drawing.Point(738, 503);
            this.btnOK.Name = "确定";
            this.btnOK.Size = new System.Drawing.Size(113, 36);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(2, 140);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSeries,
            this.repositoryItemColor,
            this.repositoryItemLookUpEdit});
            this.gridControl.Size = new System.Drawing.Size(987, 356);
            this.gridControl.TabIndex = 3;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.DataSourceChanged += new System.EventHandler(this.gridControl_DataSourceChanged);
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.FocusLeaveOnTab = true;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView.OptionsNavigation.UseTabKey = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // 收银-系列
            // 
            this.repositoryItemSeries.AutoHeight = false;
            this.repositoryItemSeries.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSeries.Name = "repositoryItemSeries";
            // 
            // 收银-颜色
            // 
            this.repositoryItemColor.AutoHeight = false;
            this.repositoryItemColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColor.Name = "repositoryItemColor";
            // 
            // repositoryItemLookUpEdit
            // 
            this.repositoryItemLookUpEdit.AutoHeight = false;
            this.repositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit.Name = "repositoryItemLookUpEdit";
            // 
            // btnCancelRecord
            // 
            this.btnCancelRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancelRecord.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnCancelRecord.Appearance.Options.UseForeColor = true;
            this.btnCancelRecord.ButtonName = "";
            this.btnCancelRecord.Image = global::Dorvitec.PosOne.Properties.Resources._05;
            this.btnCancelRecord.Location = new System.Drawing.Point(596, 89);
            this.btnCancelRecord.Name = "btnCancelRecord";
            this.btnCancelRecord.Size = new System.Drawing.Size(87, 36);
            this.btnCancelRecord.TabIndex = 1;
            this.btnCancelRecord.Text = "";
            this.btnCancelRecord.Visible = false;
            this.btnCancelRecord.Click += new System.EventHandler(this.btnCancelRecord_Click);
            // 
            // btnExtra
            // 
            this.btnExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExtra.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnExtra.Appearance.Options.UseForeColor = true;
            this.btnExtra.ButtonName = "";
            this.btnExtra.Image = global::Dorvitec.PosOne.Properties.Resources._10;
            this.btnExtra.Location = new System.Drawing.Point(107, 503);
            this.btnExtra.Name = "btnExtra";
            this.btnExtra.Size = new System.Drawing.Size(98, 36);
            this.btnExtra.TabIndex = 1;
            this.btnExtra.Text = "";
            this.btnExtra.Visible = false;
            this.btnExtra.Click += new System.EventHandler(this.btnExtra_Click);
            // 
            // lblDocumentNo
            // 
            this.lblDocumentNo.BackColor = System.Drawing.Color.Transparent;
            this.lblDocumentNo.Location = new System.Drawing.Point(6, 35);
            this.lblDocumentNo.Name = "单号";
            this.lblDocumentNo.Size = new System.Drawing.Size(115, 16);
            this.lblDocumentNo.TabIndex = 4;
            this.lblDocumentNo.Text = "";
            this.lblDocumentNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpCondition
            // 
            this.grpCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCondition.Controls.Add(this.chkForwardOnly);
            this.grpCondition.Controls.Add(this.chkNotCanceled);
            this.grpCondition.Controls.Add(this.chkPrint);
            this.grpCondition.Controls.Add(this.chkReversalOnly);
            this.grpCondition.Controls.Add(this.chkCanceled);
            this.grpCondition.Controls.Add(this.chkCancelRecordNo);
            this.grpCondition.Controls.Add(this.chkCancelRecordYes);
            this.grpCondition.Controls.Add(this.btnSearch);
            this.grpCondition.Controls.Add(this.dtpModifyDate);
            this.grpCondition.Controls.Add(this.dtpDate);
            this.grpCondition.Controls.Add(this.dtpTakeDate);
            this.grpCondition.Controls.Add(this.btnCancelRecord);
            this.grpCondition.Controls.Add(this.dtpOtherDate);
            this.grpCondition.Controls.Add(this.txtCustomerName);
            this.grpCondition.Controls.Add(this.txtSalesMan);
            this.grpCondition.Controls.Add(this.lblCustomerName);
            this.grpCondition.Controls.Add(this.txtDocumentNo);
            this.grpCondition.Controls.Add(this.lblSalesMan);
            this.grpCondition.Controls.Add(this.lblTakeDate);
            this.grpCondition.Controls.Add(this.lblVip);
            this.grpCondition.Controls.Add(this.lblShop);
            this.grpCondition.Controls.Add(this.lblDate);
            this.grpCondition.Controls.Add(this.txtCheckSeries);
            this.grpCondition.Controls.Add(this.lblSeries);
            this.grpCondition.Controls.Add(this.lblDocumentNo);
            this.grpCondition.Location = new System.Drawing.Point(2, 3);
            this.grpCondition.Name = "查询条件";
            this.grpCondition.Size = new System.Drawing.Size(987, 129);
            this.grpCondition.TabIndex = 5;
            this.grpCondition.Text = "";
            // 
            // chkForwardOnly
            // 
            this.chkForwardOnly.EditValue = true;
            this.chkForwardOnly.Location = new System.Drawing.Point(869, 101);
            this.chkForwardOnly.Name = "chkForwardOnly";
            this.chkForwardOnly.Properties.Caption = "";
            this.chkForwardOnly.Size = new System.Drawing.Size(77, 19);
            this.chkForwardOnly.TabIndex = 8;
            this.chkForwardOnly.CheckedChanged += new System.EventHandler(this.chkForwardOnly_CheckedChanged);
            // 
            // chkNotCanceled
            // 
            this.chkNotCanceled.EditValue = true;
            this.chkNotCanceled.Location = new System.Drawing.Point(869, 78);
            this.chkNotCanceled.Name = "chkNotCanceled";
            this.chkNotCanceled.Properties.Caption = "";
            this.chkNotCanceled.Size = new System.Drawing.Size(77, 19);
            this.chkNotCanceled.TabIndex = 8;
            this.chkNotCanceled.CheckedChanged += new System.EventHandler(this.chkNotCanceled_CheckedChanged);
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(695, 98);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Properties.Caption = @"\Report\XtraCheckOrder_Vertical.repx";
            this.chkPrint.Size = new System.Drawing.Size(65, 19);
            this.chkPrint.TabIndex = 8;
            this.chkPrint.CheckedChanged += new System.EventHandler(this.chkReversalOnly_CheckedChanged);
            // 
            // chkReversalOnly
            // 
            this.chkReversalOnly.Location = new System.Drawing.Point(790, 101);
            this.chkReversalOnly.Name = "chkReversalOnly";
            this.chkReversalOnly.Properties.Caption = "";
            this.chkReversalOnly.Size = new System.Drawing.Size(65, 19);
            this.chkReversalOnly.TabIndex = 8;
            this.chkReversalOnly.CheckedChanged += new System.EventHandler(this.chkReversalOnly_CheckedChanged);
            // 
            // chkCanceled
            // 
            this.chkCanceled.Location = new System.Drawing.Point(790, 78);
            this.chkCanceled.Name = "chkCanceled";
            this.chkCanceled.Properties.Caption = "";
            this.chkCanceled.Size = new System.Drawing.Size(65, 19);
            this.chkCanceled.TabIndex = 8;
            this.chkCanceled.CheckedChanged += new System.EventHandler(this.chkCanceled_CheckedChanged);
            // 
            // chkCancelRecordNo
            // 
            this.chkCancelRecordNo.Location = new System.Drawing.Point(790, 55);
            this.chkCancelRecordNo.Name = "chkCancelRecordNo";
            this.chkCancelRecordNo.Properties.Caption = "";
            this.chkCancelRecordNo.Size = new System.Drawing.Size(103, 19);
            this.chkCancelRecordNo.TabIndex = 8;
            this.chkCancelRecordNo.CheckedChanged += new System.EventHandler(this.chkCancelRecordNo_CheckedChanged);
            // 
            // chkCancelRecordYes
            // 
            this.chkCancelRecordYes.Location = new System.Drawing.Point(790, 34);
            this.chkCancelRecordYes.Name = "chkCancelRecordYes";
            this.chkCancelRecordYes.Properties.Caption = "";
            this.chkCancelRecordYes.Size = new System.Drawing.Size(103, 19);
            this.chkCancelRecordYes.TabIndex = 8;
            this.chkCancelRecordYes.CheckedChanged += new System.EventHandler(this.chkCancelRecordYes_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnSearch.Appearance.Options.UseForeColor = true;
            this.btnSearch.ButtonName = "";
            this.btnSearch.Location = new System.Drawing.Point(502, 89);
            this.btnSearch.Name = "查询";
            this.btnSearch.Size = new System.Drawing.Size(87, 36);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "";
            this.btnSearch.Click += new System.EventHandler(this.LoadGrid);
            // 
            // dtpModifyDate
            // 
            this.dtpModifyDate.EditValue = null;
            this.dtpModifyDate.Location = new System.Drawing.Point(374, 96);
            this.dtpModifyDate.Name = "dtpModifyDate";
            this.dtpModifyDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpModifyDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpModifyDate.Size = new System.Drawing.Size(117, 20);
            this.dtpModifyDate.TabIndex = 6;
            // 
            // dtpDate
            // 
            this.dtpDate.EditValue = null;
            this.dtpDate.Location = new System.Drawing.Point(374, 64);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDate.Size = new System.Drawing.Size(117, 20);
            this.dtpDate.TabIndex = 6;
            // 
            // dtpTakeDate
            // 
            this.dtpTakeDate.EditValue = null;
            this.dtpTakeDate.Location = new System.Drawing.Point(122, 96);
            this.dtpTakeDate.Name = "dtpTakeDate";
            this.dtpTakeDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpTakeDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpTakeDate.Size = new System.Drawing.Size(117, 20);
            this.dtpTakeDate.TabIndex = 6;
            // 
            // dtpOtherDate
            // 
            this.dtpOtherDate.EditValue = null;
            this.dtpOtherDate.Location = new System.Drawing.Point(122, 64);
            this.dtpOtherDate.Name = "dtpOtherDate";
            this.dtpOtherDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpOtherDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpOtherDate.Size = new System.Drawing.Size(117, 20);
            this.dtpOtherDate.TabIndex = 6;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(594, 62);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(117, 20);
            this.txtCustomerName.TabIndex = 5;
            // 
            // txtSalesMan
            // 
            this.txtSalesMan.Location = new System.Drawing.Point(594, 31);
            this.txtSalesMan.Name = "txtSalesMan";
            this.txtSalesMan.Size = new System.Drawing.Size(117, 20);
            this.txtSalesMan.TabIndex = 5;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerName.Location = new System.Drawing.Point(498, 64);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(89, 21);
            this.lblCustomerName.TabIndex = 4;
            this.lblCustomerName.Text = "";
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDocumentNo
            // 
            this.txtDocumentNo.Location = new System.Drawing.Point(374, 31);
            this.txtDocumentNo.Name = "txtDocumentNo";
            this.txtDocumentNo.Size = new System.Drawing.Size(117, 20);
            this.txtDocumentNo.TabIndex = 5;
            // 
            // lblSalesMan
            // 
            this.lblSalesMan.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesMan.Location = new System.Drawing.Point(498, 35);
            this.lblSalesMan.Name = "lblSalesMan";
            this.lblSalesMan.Size = new System.Drawing.Size(89, 21);
            this.lblSalesMan.TabIndex = 4;
            this.lblSalesMan.Text = "";
            this.lblSalesMan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTakeDate
            // 
            this.lblTakeDate.BackColor = System.Drawing.Color.Transparent;
            this.lblTakeDate.Location = new System.Drawing.Point(246, 99);
            this.lblTakeDate.Name = "预计提货时间";
            this.lblTakeDate.Size = new System.Drawing.Size(124, 16);
            this.lblTakeDate.TabIndex = 4;
            this.lblTakeDate.Text = "";
            this.lblTakeDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVip
            // 
            this.lblVip.BackColor = System.Drawing.Color.Transparent;
            this.lblVip.Location = new System.Drawing.Point(246, 35);
            this.lblVip.Name = "lblVip";
            this.lblVip.Size = new System.Drawing.Size(124, 16);
            this.lblVip.TabIndex = 4;
            this.lblVip.Text = "";
            this.lblVip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShop
            // 
            this.lblShop.BackColor = System.Drawing.Color.Transparent;
            this.lblShop.Location = new System.Drawing.Point(246, 68);
            this.lblShop.Name = "门店";
            this.lblShop.Size = new System.Drawing.Size(124, 16);
            this.lblShop.TabIndex = 4;
            this.lblShop.Text = "";
            this.lblShop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Location = new System.Drawing.Point(3, 99);
            this.lblDate.Name = "日期";
            this.lblDate.Size = new System.Drawing.Size(118, 16);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCheckSeries
            // 
            this.txtCheckSeries.Location = new System.Drawing.Point(122, 31);
            this.txtCheckSeries.Name = "txtCheckSeries";
            this.txtCheckSeries.Size = new System.Drawing.Size(117, 20);
            this.txtCheckSeries.TabIndex = 5;
            // 
            // lblSeries
            // 
            this.lblSeries.BackColor = System.Drawing.Color.Transparent;
            this.lblSeries.Location = new System.Drawing.Point(3, 68);
            this.lblSeries.Name = "系列";
            this.lblSeries.Size = new System.Drawing.Size(118, 16);
            this.lblSeries.TabIndex = 4;
            this.lblSeries.Text = "";
            this.lblSeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.ButtonName = "";
            this.btnExport.Image = global::Dorvitec.PosOne.Properties.Resources.print;
            this.btnExport.Location = new System.Drawing.Point(618, 503);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(113, 36);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // FormDepositList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(992, 546);
            this.Controls.Add(this.grpCondition);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExtra);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDepositList";
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDepositList_FormClosing);
            this.Load += new System.EventHandler(this.FormDepositList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCondition)).EndInit();
            this.grpCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkForwardOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotCanceled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReversalOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanceled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCancelRecordNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCancelRecordYes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpModifyDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpModifyDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTakeDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTakeDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOtherDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOtherDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckSeries.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private Regent.Windows.ButtonRegent btnCancel;
        private Regent.Windows.ButtonRegent btnOK;
        private Regent.Windows.DataGridViewRegent gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemSeries;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit;
        private Regent.Windows.ButtonRegent btnCancelRecord;
        private Regent.Windows.ButtonRegent btnExtra;
        private Regent.Windows.LabelRegent lblDocumentNo;
        private Regent.Windows.GroupBoxRegent grpCondition;
        private Regent.Windows.TextBoxRegent txtDocumentNo;
        private Regent.Windows.LabelRegent lblVip;
        private Regent.Windows.TextBoxRegent txtCheckSeries;
        private Regent.Windows.DateEditRegent dtpModifyDate;
        private Regent.Windows.DateEditRegent dtpDate;
        private Regent.Windows.DateEditRegent dtpTakeDate;
        private Regent.Windows.DateEditRegent dtpOtherDate;
        private Regent.Windows.LabelRegent lblTakeDate;
        private Regent.Windows.LabelRegent lblShop;
        private Regent.Windows.LabelRegent lblDate;
        private Regent.Windows.LabelRegent lblSeries;
        private Regent.Windows.ButtonRegent btnSearch;
        private Regent.Windows.TextBoxRegent txtCustomerName;
        private Regent.Windows.TextBoxRegent txtSalesMan;
        private Regent.Windows.LabelRegent lblCustomerName;
        private Regent.Windows.LabelRegent lblSalesMan;
        private DevExpress.XtraEditors.CheckEdit chkNotCanceled;
        private DevExpress.XtraEditors.CheckEdit chkCanceled;
        private DevExpress.XtraEditors.CheckEdit chkCancelRecordNo;
        private DevExpress.XtraEditors.CheckEdit chkCancelRecordYes;
        private Regent.Windows.ButtonRegent btnExport;
        private DevExpress.XtraEditors.CheckEdit chkForwardOnly;
        private DevExpress.XtraEditors.CheckEdit chkReversalOnly;
        private DevExpress.XtraEditors.CheckEdit chkPrint;
    }
}
