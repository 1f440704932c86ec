namespace Dorvitec.PosOne
{
    partial class PosWarehouseStock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolMenu = new Regent.Windows.PanelRegent();
            this.chkOneS = new Regent.Windows.CheckBoxRegent();
            this.chkOne = new DevExpress.XtraEditors.CheckEdit();
            this.chkBarcode = new Regent.Windows.CheckBoxRegent();
            this.txtEditGoods = new Regent.Windows.TextBoxRegent();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.peGoods = new Regent.Report.Component.PopupEditM2();
            this.txtEditGoodsS = new Regent.Windows.TextBoxRegent();
            this.chkBarcodeAll = new Regent.Windows.CheckBoxRegent();
            this.txtEditCustomer = new Regent.Windows.TextBoxRegent();
            this.peCustomer = new Regent.Report.Component.PopupEditM2();
            this.toolBtnCopy = new Regent.Windows.ButtonRegent();
            this.toolBtnQuery = new Regent.Windows.ButtonRegent();
            this.lbBarcode = new Regent.Windows.LabelRegent();
            this.lbCustomer = new Regent.Windows.LabelRegent();
            this.inputGoodsNoBarcodeMenu = new QuabeNia.InputGoodsNoBarcode();
            this.gridControl = new Regent.Windows.DataGridViewRegent();
            this.gvBarcode = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label1 = new Regent.Windows.LabelRegent();
            this.btnOk = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.toolMenu)).BeginInit();
            this.toolMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOneS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditGoodsS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarcodeAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBarcode)).BeginInit();
            this.SuspendLayout();
            // 
            // toolMenu
            // 
            this.toolMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolMenu.Controls.Add(this.chkOneS);
            this.toolMenu.Controls.Add(this.chkOne);
            this.toolMenu.Controls.Add(this.chkBarcode);
            this.toolMenu.Controls.Add(this.txtEditGoods);
            this.toolMenu.Controls.Add(this.linkLabel2);
            this.toolMenu.Controls.Add(this.peGoods);
            this.toolMenu.Controls.Add(this.txtEditGoodsS);
            this.toolMenu.Controls.Add(this.chkBarcodeAll);
            this.toolMenu.Controls.Add(this.txtEditCustomer);
            this.toolMenu.Controls.Add(this.peCustomer);
            this.toolMenu.Controls.Add(this.toolBtnCopy);
            this.toolMenu.Controls.Add(this.toolBtnQuery);
            this.toolMenu.Controls.Add(this.lbBarcode);
            this.toolMenu.Controls.Add(this.lbCustomer);
            this.toolMenu.Controls.Add(this.inputGoodsNoBarcodeMenu);
            this.toolMenu.Location = new System.Drawing.Point(1, 1);
            this.toolMenu.Margin = new System.Windows.Forms.Padding(1);
            this.toolMenu.Name = "toolMenu";
            this.toolMenu.Size = new System.Drawing.Size(745, 102);
            this.toolMenu.TabIndex = 0;
            // 
            // chkOneS
            // 
            this.chkOneS.Location = new System.Drawing.Point(335, 9);
            this.chkOneS.Name = "chkOneS";
            this.chkOneS.Properties.AutoWidth = true;
            this.chkOneS.Properties.Caption = "全部仓库库存";
            this.chkOneS.Size = new System.Drawing.Size(88, 19);
            this.chkOneS.TabIndex = 48;
            // 
            // chkOne
            // 
            this.chkOne.Location = new System.Drawing.Point(254, 10);
            this.chkOne.Name = "chkOne";
            this.chkOne.Properties.Caption = "单一库存";
            this.chkOne.Size = new System.Drawing.Size(75, 19);
            this.chkOne.TabIndex = 47;
            // 
            // chkBarcode
            // 
            this.chkBarcode.EditValue = true;
            this.chkBarcode.Location = new System.Drawing.Point(252, 35);
            this.chkBarcode.Name = "chkBarcode";
            this.chkBarcode.Properties.AutoWidth = true;
            this.chkBarcode.Properties.Caption = "货品自定义条码企业编码";
            this.chkBarcode.Size = new System.Drawing.Size(71, 19);
            this.chkBarcode.TabIndex = 46;
            this.chkBarcode.CheckedChanged += new System.EventHandler(this.chkBarcode_CheckedChanged);
            // 
            // txtEditGoods
            // 
            this.txtEditGoods.Location = new System.Drawing.Point(96, 34);
            this.txtEditGoods.Name = "txtEditGoods";
            this.txtEditGoods.Size = new System.Drawing.Size(124, 21);
            this.txtEditGoods.TabIndex = 38;
            this.txtEditGoods.Validating += new System.ComponentModel.CancelEventHandler(this.txtEditGoods_Validating);
            this.txtEditGoods.EditValueChanged += new System.EventHandler(this.txtEditGoods_TextChanged);
            this.txtEditGoods.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditGoods_TextKeyDown);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel2.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabel2.Location = new System.Drawing.Point(440, 10);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(55, 14);
            this.linkLabel2.TabIndex = 37;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "虚拟键盘";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.linkLabel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkLabel2_MouseMove);
            // 
            // peGoods
            // 
            this.peGoods.Caption = "";
            this.peGoods.DataTable1 = null;
            this.peGoods.DataTable2 = null;
            this.peGoods.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.PrimaryKey;
            this.peGoods.EditText = "";
            this.peGoods.ExtWhere = "";
            this.peGoods.IsExcludeShutout = true;
            this.peGoods.IsUseEditRight = true;
            this.peGoods.IsUseRight = true;
            this.peGoods.KeyName = "";
            this.peGoods.Location = new System.Drawing.Point(96, 34);
            this.peGoods.Module = "goods";
            this.peGoods.Name = "peGoods";
            this.peGoods.ReadOnly = false;
            this.peGoods.ShowFilterPanel = true;
            this.peGoods.Size = new System.Drawing.Size(143, 21);
            this.peGoods.TabIndex = 1;
            this.peGoods.OnEditTextValidating += new Regent.Report.Component.PopupEditM2.EditTextValidating(this.cboGoodsNo_Validating);
            this.peGoods.ValueChangedEvents += new Regent.Report.Define.ReportEvents.ValueChangedEventHandler(this.peGoods_ValueChangedEvents);
            this.peGoods.OnEditKeyDown += new Regent.Report.Component.PopupEditM2.EditKeyDown(this.txtEditGoods_TextKeyDown);
            // 
            // txtEditGoodsS
            // 
            this.txtEditGoodsS.Location = new System.Drawing.Point(96, 34);
            this.txtEditGoodsS.Name = "txtEditGoodsS";
            this.txtEditGoodsS.Size = new System.Drawing.Size(143, 21);
            this.txtEditGoodsS.TabIndex = 2;
            this.txtEditGoodsS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEditGoodsS_KeyPress);
            // 
            // chkBarcodeAll
            // 
            this.chkBarcodeAll.Location = new System.Drawing.Point(252, 35);
            this.chkBarcodeAll.Name = "chkBarcodeAll";
            this.chkBarcodeAll.Properties.AutoWidth = true;
            this.chkBarcodeAll.Properties.Caption = "其它仓库库存";
            this.chkBarcodeAll.Size = new System.Drawing.Size(155, 19);
            this.chkBarcodeAll.TabIndex = 41;
            this.chkBarcodeAll.Visible = false;
            // 
            // txtEditCustomer
            // 
            this.txtEditCustomer.Location = new System.Drawing.Point(96, 7);
            this.txtEditCustomer.Name = "txtEditCustomer";
            this.txtEditCustomer.Size = new System.Drawing.Size(124, 21);
            this.txtEditCustomer.TabIndex = 6;
            this.txtEditCustomer.Validating += new System.ComponentModel.CancelEventHandler(this.txtEditCusomer_Validating);
            this.txtEditCustomer.EditValueChanged += new System.EventHandler(this.txtEditCustomer_TextChanged);
            this.txtEditCustomer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditCustomer_TextKeyDown);
            // 
            // peCustomer
            // 
            this.peCustomer.Caption = "";
            this.peCustomer.DataTable1 = null;
            this.peCustomer.DataTable2 = null;
            this.peCustomer.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.PrimaryKey;
            this.peCustomer.EditText = "";
            this.peCustomer.ExtWhere = "";
            this.peCustomer.IsExcludeShutout = true;
            this.peCustomer.IsUseEditRight = false;
            this.peCustomer.IsUseRight = true;
            this.peCustomer.KeyName = "";
            this.peCustomer.Location = new System.Drawing.Point(96, 7);
            this.peCustomer.Module = "warehouse";
            this.peCustomer.Name = "peCustomer";
            this.peCustomer.ReadOnly = false;
            this.peCustomer.ShowFilterPanel = true;
            this.peCustomer.Size = new System.Drawing.Size(143, 21);
            this.peCustomer.TabIndex = 0;
            this.peCustomer.OnEditTextValidating += new Regent.Report.Component.PopupEditM2.EditTextValidating(this.cboCustomerNo_Validating);
            this.peCustomer.ValueChangedEvents += new Regent.Report.Define.ReportEvents.ValueChangedEventHandler(this.peCustomer_ValueChangedEvents);
            this.peCustomer.OnEditKeyDown += new Regent.Report.Component.PopupEditM2.EditKeyDown(this.txtEditCustomer_TextKeyDown);
            // 
            // toolBtnCopy
            // 
            this.toolBtnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBtnCopy.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.toolBtnCopy.Appearance.Options.UseForeColor = true;
            this.toolBtnCopy.ButtonName = "";
            this.toolBtnCopy.Enabled = false;
            this.toolBtnCopy.Image = global::Dorvitec.PosOne.Properties.Resources._171;
            this.toolBtnCopy.Location = new System.Drawing.Point(572, 3);
            this.toolBtnCopy.Name = "toolBtnCopy";
            this.toolBtnCopy.Size = new System.Drawing.Size(84, 28);
            this.toolBtnCopy.TabIndex = 2;
            this.toolBtnCopy.Text = "导出Excel";
            this.toolBtnCopy.Click += new System.EventHandler(this.toolBtnCopy_Click);
            // 
            // toolBtnQuery
            // 
            this.toolBtnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBtnQuery.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.toolBtnQuery.Appearance.Options.UseForeColor = true;
            this.toolBtnQuery.ButtonName = "";
            this.toolBtnQuery.Image = global::Dorvitec.PosOne.Properties.Resources._011;
            this.toolBtnQuery.Location = new System.Drawing.Point(657, 3);
            this.toolBtnQuery.Name = "toolBtnQuery";
            this.toolBtnQuery.Size = new System.Drawing.Size(84, 28);
            this.toolBtnQuery.TabIndex = 3;
            this.toolBtnQuery.Text = "查询";
            this.toolBtnQuery.Click += new System.EventHandler(this.toolBtnQuery_Click);
            // 
            // lbBarcode
            // 
            this.lbBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lbBarcode.Location = new System.Drawing.Point(3, 10);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(90, 14);
            this.lbBarcode.TabIndex = 0;
            this.lbBarcode.Text = "[仓库]:";
            this.lbBarcode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbCustomer
            // 
            this.lbCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomer.Location = new System.Drawing.Point(3, 37);
            this.lbCustomer.Name = "lbCustomer";
            this.lbCustomer.Size = new System.Drawing.Size(90, 14);
            this.lbCustomer.TabIndex = 0;
            this.lbCustomer.Text = "货品编号或条码:";
            this.lbCustomer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // inputGoodsNoBarcodeMenu
            // 
            this.inputGoodsNoBarcodeMenu.Language = "zh";
            this.inputGoodsNoBarcodeMenu.Location = new System.Drawing.Point(32, 58);
            this.inputGoodsNoBarcodeMenu.Name = "inputGoodsNoBarcodeMenu";
            this.inputGoodsNoBarcodeMenu.ReturnID = 0;
            this.inputGoodsNoBarcodeMenu.ReturnMessage = "";
            this.inputGoodsNoBarcodeMenu.Size = new System.Drawing.Size(647, 35);
            this.inputGoodsNoBarcodeMenu.TabIndex = 45;
            this.inputGoodsNoBarcodeMenu.Visible = false;
            this.inputGoodsNoBarcodeMenu.BtnOkGoodsClick += new System.EventHandler<System.EventArgs>(this.inputGoodsNoBarcodeMenu_BtnOkGoodsClick);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(1, 107);
            this.gridControl.MainView = this.gvBarcode;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(745, 296);
            this.gridControl.TabIndex = 5;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBarcode});
            this.gridControl.DataSourceChanged += new System.EventHandler(this.gridControl_DataSourceChanged);
            // 
            // gvBarcode
            // 
            this.gvBarcode.Appearance.FooterPanel.Font = new System.Drawing.Font("宋体", 12F);
            this.gvBarcode.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gvBarcode.Appearance.FooterPanel.Options.UseFont = true;
            this.gvBarcode.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gvBarcode.GridControl = this.gridControl;
            this.gvBarcode.Name = "gvBarcode";
            this.gvBarcode.OptionsBehavior.Editable = false;
            this.gvBarcode.OptionsView.ColumnAutoWidth = false;
            this.gvBarcode.OptionsView.ShowFooter = true;
            this.gvBarcode.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvBarcode_RowStyle);
            this.gvBarcode.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvBarcode_CustomColumnDisplayText);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(1, 408);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "点击查看按键功能说明";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btnOk
            // 
            this.btnOk.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnOk.Appearance.Options.UseForeColor = true;
            this.btnOk.ButtonName = "";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(212, 408);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 0);
            this.btnOk.TabIndex = 3;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // PosWarehouseStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(746, 427);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.toolMenu);
            this.LookAndFeel.UseDefaultLookAndFeel = true;
            this.Name = "PosWarehouseStock";
            this.Text = "查看Pos机仓库库存";
            this.Load += new System.EventHandler(this.PosWarehouseStock_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PosWarehouseStock_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.toolMenu)).EndInit();
            this.toolMenu.ResumeLayout(false);
            this.toolMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOneS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOne.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditGoodsS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarcodeAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBarcode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Regent.Windows.PanelRegent toolMenu;
        private Regent.Windows.LabelRegent lbCustomer;
        private Regent.Windows.DataGridViewRegent gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBarcode;
        private Regent.Windows.ButtonRegent toolBtnQuery;
        private Regent.Windows.TextBoxRegent txtEditGoodsS;
        private Regent.Windows.LabelRegent label1;
        private Regent.Windows.ButtonRegent btnOk;
        private Regent.Report.Component.PopupEditM2 peGoods;
        private Regent.Windows.ButtonRegent toolBtnCopy;
        private Regent.Report.Component.PopupEditM2 peCustomer;
        private Regent.Windows.LabelRegent lbBarcode;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private Regent.Windows.TextBoxRegent txtEditCustomer;
        private Regent.Windows.TextBoxRegent txtEditGoods;
        private Regent.Windows.CheckBoxRegent chkBarcodeAll;
        private Regent.Windows.CheckBoxRegent chkBarcode;
        private QuabeNia.InputGoodsNoBarcode inputGoodsNoBarcodeMenu;
        private DevExpress.XtraEditors.CheckEdit chkOne;
        private Regent.Windows.CheckBoxRegent chkOneS;
    }
}
