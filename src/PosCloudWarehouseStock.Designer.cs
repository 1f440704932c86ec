namespace Dorvitec.PosOne
{
    partial class PosCloudWarehouseStock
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
            this.panelDorvitec1 = new Dorvitec.Windows.PanelDorvitec();
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkMultiGoods = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkLikeGoodsNo = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkQueryGoodsStockByBarcode = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkDpPrice = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkShowZeroData = new Dorvitec.Windows.CheckBoxDorvitec();
            this.txtGoods = new Dorvitec.Windows.TextBoxDorvitec();
            this.popupEditM21 = new Dorvitec.Report.Component.PopupEditM2();
            this.txtBarcode = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.inputGoodsNoBarcode1 = new QuabeNia.InputGoodsNoBarcode();
            this.butChaX = new Dorvitec.Windows.ButtonDorvitec();
            this.lnkKeyboard = new System.Windows.Forms.LinkLabel();
            this.dataGridViewDorvitec1 = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelDorvitec3 = new Dorvitec.Windows.LabelDorvitec();
            this.buttonDorvitec1 = new Dorvitec.Windows.ButtonDorvitec();
            this.lblInquire = new Dorvitec.Windows.LabelDorvitec();
            this.btnExport = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).BeginInit();
            this.panelDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultiGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLikeGoodsNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQueryGoodsStockByBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDpPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowZeroData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDorvitec1
            // 
            this.panelDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDorvitec1.Controls.Add(this.groupBoxDorvitec1);
            this.panelDorvitec1.Controls.Add(this.txtGoods);
            this.panelDorvitec1.Controls.Add(this.popupEditM21);
            this.panelDorvitec1.Controls.Add(this.txtBarcode);
            this.panelDorvitec1.Controls.Add(this.labelDorvitec1);
            this.panelDorvitec1.Controls.Add(this.inputGoodsNoBarcode1);
            this.panelDorvitec1.Location = new System.Drawing.Point(1, 1);
            this.panelDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.panelDorvitec1.Name = "panelDorvitec1";
            this.panelDorvitec1.Size = new System.Drawing.Size(869, 135);
            this.panelDorvitec1.TabIndex = 1;
            // 
            // groupBoxDorvitec1
            // 
            this.groupBoxDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDorvitec1.Controls.Add(this.flowLayoutPanel1);
            this.groupBoxDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDorvitec1.Name = "groupBoxDorvitec1";
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(869, 87);
            this.groupBoxDorvitec1.TabIndex = 49;
            this.groupBoxDorvitec1.Text = "选项";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chkMultiGoods);
            this.flowLayoutPanel1.Controls.Add(this.chkLikeGoodsNo);
            this.flowLayoutPanel1.Controls.Add(this.chkQueryGoodsStockByBarcode);
            this.flowLayoutPanel1.Controls.Add(this.chkDpPrice);
            this.flowLayoutPanel1.Controls.Add(this.chkShowZeroData);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(31, 40);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(829, 28);
            this.flowLayoutPanel1.TabIndex = 50;
            // 
            // chkMultiGoods
            // 
            this.chkMultiGoods.EditValue = true;
            this.chkMultiGoods.Location = new System.Drawing.Point(3, 3);
            this.chkMultiGoods.Name = "chkMultiGoods";
            this.chkMultiGoods.Properties.AutoWidth = true;
            this.chkMultiGoods.Properties.Caption = "多选货号 F2";
            this.chkMultiGoods.Size = new System.Drawing.Size(87, 19);
            this.chkMultiGoods.TabIndex = 0;
            this.chkMultiGoods.CheckedChanged += new System.EventHandler(this.chkMultiGoods_CheckedChanged);
            // 
            // chkLikeGoodsNo
            // 
            this.chkLikeGoodsNo.Location = new System.Drawing.Point(96, 3);
            this.chkLikeGoodsNo.Name = "chkLikeGoodsNo";
            this.chkLikeGoodsNo.Properties.AutoWidth = true;
            this.chkLikeGoodsNo.Properties.Caption = "精确查询 F3";
            this.chkLikeGoodsNo.Size = new System.Drawing.Size(87, 19);
            this.chkLikeGoodsNo.TabIndex = 1;
            // 
            // chkQueryGoodsStockByBarcode
            // 
            this.chkQueryGoodsStockByBarcode.Location = new System.Drawing.Point(189, 3);
            this.chkQueryGoodsStockByBarcode.Name = "chkQueryGoodsStockByBarcode";
            this.chkQueryGoodsStockByBarcode.Properties.AutoWidth = true;
            this.chkQueryGoodsStockByBarcode.Properties.Caption = "通过条形码查询货号库存";
            this.chkQueryGoodsStockByBarcode.Size = new System.Drawing.Size(154, 19);
            this.chkQueryGoodsStockByBarcode.TabIndex = 2;
            this.chkQueryGoodsStockByBarcode.Visible = false;
            // 
            // chkDpPrice
            // 
            this.chkDpPrice.Location = new System.Drawing.Point(349, 3);
            this.chkDpPrice.Name = "chkDpPrice";
            this.chkDpPrice.Properties.AutoWidth = true;
            this.chkDpPrice.Properties.Caption = "显示吊牌价";
            this.chkDpPrice.Size = new System.Drawing.Size(82, 19);
            this.chkDpPrice.TabIndex = 3;
            this.chkDpPrice.Visible = false;
            // 
            // chkShowZeroData
            // 
            this.chkShowZeroData.Location = new System.Drawing.Point(437, 3);
            this.chkShowZeroData.Name = "chkShowZeroData";
            this.chkShowZeroData.Properties.AutoWidth = true;
            this.chkShowZeroData.Properties.Caption = "显示零库存";
            this.chkShowZeroData.Size = new System.Drawing.Size(82, 19);
            this.chkShowZeroData.TabIndex = 4;
            // 
            // txtGoods
            // 
            this.txtGoods.Location = new System.Drawing.Point(72, 101);
            this.txtGoods.Name = "txtGoods";
            this.txtGoods.Size = new System.Drawing.Size(122, 20);
            this.txtGoods.TabIndex = 41;
            this.txtGoods.EditValueChanged += new System.EventHandler(this.txtGoods_EditValueChanged);
            this.txtGoods.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGoods_KeyDown);
            this.txtGoods.Validating += new System.ComponentModel.CancelEventHandler(this.txtGoods_Validating);
            // 
            // popupEditM21
            // 
            this.popupEditM21.Caption = "";
            this.popupEditM21.DataTable1 = null;
            this.popupEditM21.DataTable2 = null;
            this.popupEditM21.DataValueType = default(Dorvitec.Report.Define.ReportHelper.DataValueType);
            this.popupEditM21.EditText = "";
            this.popupEditM21.ExtWhere = "";
            this.popupEditM21.IsExcludeShutout = true;
            this.popupEditM21.IsUseEditRight = true;
            this.popupEditM21.IsUseRight = true;
            this.popupEditM21.KeyName = "";
            this.popupEditM21.Location = new System.Drawing.Point(72, 101);
            this.popupEditM21.Module = "Goods";
            this.popupEditM21.Name = "popupEditM21";
            this.popupEditM21.ReadOnly = false;
            this.popupEditM21.ShowFilterPanel = true;
            this.popupEditM21.Size = new System.Drawing.Size(145, 24);
            this.popupEditM21.TabIndex = 0;
            this.popupEditM21.OnEditTextValidating += new Dorvitec.Report.Component.PopupEditM2.EditTextValidating(this.popupEditM21_OnEditTextValidating);
            this.popupEditM21.OnEditKeyDown += new Dorvitec.Report.Component.PopupEditM2.EditKeyDown(this.popupEditM21_OnEditKeyDown);
            this.popupEditM21.ValueChangedEvents += new Dorvitec.Report.Define.ReportEvents.ValueChangedEventHandler(this.popupEditM21_ValueChangedEvents);
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(72, 101);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(145, 20);
            this.txtBarcode.TabIndex = 10;
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.Location = new System.Drawing.Point(5, 105);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(65, 16);
            this.labelDorvitec1.TabIndex = 0;
            this.labelDorvitec1.Text = "货号：";
            this.labelDorvitec1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inputGoodsNoBarcode1
            // 
            this.inputGoodsNoBarcode1.Language = "A";
            this.inputGoodsNoBarcode1.Location = new System.Drawing.Point(-2, 93);
            this.inputGoodsNoBarcode1.Name = "inputGoodsNoBarcode1";
            this.inputGoodsNoBarcode1.ReturnID = 0;
            this.inputGoodsNoBarcode1.ReturnMessage = "";
            this.inputGoodsNoBarcode1.Size = new System.Drawing.Size(719, 41);
            this.inputGoodsNoBarcode1.TabIndex = 43;
            this.inputGoodsNoBarcode1.Visible = false;
            this.inputGoodsNoBarcode1.BtnOkGoodsClick += new System.EventHandler<System.EventArgs>(this.inputGoodsNoBarcode1_BtnOkGoodsClick);
            // 
            // butChaX
            // 
            this.butChaX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butChaX.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.butChaX.Appearance.Options.UseForeColor = true;
            this.butChaX.ButtonName = "";
            this.butChaX.Image = global::Dorvitec.PosOne.Properties.Resources._011;
            this.butChaX.Location = new System.Drawing.Point(690, 460);
            this.butChaX.Name = "butChaX";
            this.butChaX.Size = new System.Drawing.Size(77, 33);
            this.butChaX.TabIndex = 1;
            this.butChaX.Text = "查询";
            this.butChaX.Click += new System.EventHandler(this.butChax_Click);
            // 
            // lnkKeyboard
            // 
            this.lnkKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkKeyboard.AutoSize = true;
            this.lnkKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.lnkKeyboard.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lnkKeyboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnkKeyboard.Location = new System.Drawing.Point(534, 469);
            this.lnkKeyboard.Name = "lnkKeyboard";
            this.lnkKeyboard.Size = new System.Drawing.Size(55, 14);
            this.lnkKeyboard.TabIndex = 38;
            this.lnkKeyboard.TabStop = true;
            this.lnkKeyboard.Text = "屏幕键盘";
            this.lnkKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkKeyboard_LinkClicked);
            this.lnkKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lnkKeyboard_MouseMove);
            // 
            // dataGridViewDorvitec1
            // 
            this.dataGridViewDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDorvitec1.Location = new System.Drawing.Point(1, 141);
            this.dataGridViewDorvitec1.MainView = this.gridView1;
            this.dataGridViewDorvitec1.Name = "dataGridViewDorvitec1";
            this.dataGridViewDorvitec1.Size = new System.Drawing.Size(869, 313);
            this.dataGridViewDorvitec1.TabIndex = 2;
            this.dataGridViewDorvitec1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.GridControl = this.dataGridViewDorvitec1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            // 
            // labelDorvitec3
            // 
            this.labelDorvitec3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDorvitec3.AutoSize = true;
            this.labelDorvitec3.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDorvitec3.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDorvitec3.ForeColor = System.Drawing.Color.Red;
            this.labelDorvitec3.Location = new System.Drawing.Point(1, 469);
            this.labelDorvitec3.Name = "labelDorvitec3";
            this.labelDorvitec3.Size = new System.Drawing.Size(146, 14);
            this.labelDorvitec3.TabIndex = 3;
            this.labelDorvitec3.Text = "F11切换货号与条码输入";
            this.labelDorvitec3.Click += new System.EventHandler(this.labelDorvitec3_Click);
            // 
            // buttonDorvitec1
            // 
            this.buttonDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDorvitec1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonDorvitec1.Appearance.Options.UseForeColor = true;
            this.buttonDorvitec1.ButtonName = "";
            this.buttonDorvitec1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonDorvitec1.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.buttonDorvitec1.Location = new System.Drawing.Point(773, 461);
            this.buttonDorvitec1.Name = "buttonDorvitec1";
            this.buttonDorvitec1.Size = new System.Drawing.Size(77, 33);
            this.buttonDorvitec1.TabIndex = 4;
            this.buttonDorvitec1.Text = "关闭(&C)";
            this.buttonDorvitec1.Click += new System.EventHandler(this.buttonDorvitec1_Click);
            // 
            // lblInquire
            // 
            this.lblInquire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInquire.AutoSize = true;
            this.lblInquire.BackColor = System.Drawing.Color.Transparent;
            this.lblInquire.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInquire.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInquire.Location = new System.Drawing.Point(306, 469);
            this.lblInquire.Name = "lblInquire";
            this.lblInquire.Size = new System.Drawing.Size(48, 14);
            this.lblInquire.TabIndex = 39;
            this.lblInquire.Text = "F5-查询";
            this.lblInquire.Visible = false;
            this.lblInquire.Click += new System.EventHandler(this.lblInquire_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.ButtonName = "";
            this.btnExport.Enabled = false;
            this.btnExport.Image = global::Dorvitec.PosOne.Properties.Resources._171;
            this.btnExport.Location = new System.Drawing.Point(607, 461);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(77, 33);
            this.btnExport.TabIndex = 50;
            this.btnExport.Text = "导出(&E)";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // PosCloudWarehouseStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.buttonDorvitec1;
            this.ClientSize = new System.Drawing.Size(873, 499);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lblInquire);
            this.Controls.Add(this.buttonDorvitec1);
            this.Controls.Add(this.labelDorvitec3);
            this.Controls.Add(this.dataGridViewDorvitec1);
            this.Controls.Add(this.panelDorvitec1);
            this.Controls.Add(this.lnkKeyboard);
            this.Controls.Add(this.butChaX);
            this.Name = "PosCloudStorehouse";
            this.Text = "云仓库存";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PosshopCustom_FormClosed);
            this.Load += new System.EventHandler(this.PosshopCustom_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PosshopCustom_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).EndInit();
            this.panelDorvitec1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMultiGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLikeGoodsNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQueryGoodsStockByBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDpPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowZeroData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Dorvitec.Windows.PanelDorvitec panelDorvitec1;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec1;
        private Dorvitec.Windows.DataGridViewDorvitec dataGridViewDorvitec1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private Dorvitec.Windows.ButtonDorvitec butChaX;
        private Dorvitec.Windows.TextBoxDorvitec txtBarcode;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec3;
        private Dorvitec.Windows.ButtonDorvitec buttonDorvitec1;
        private Dorvitec.Report.Component.PopupEditM2 popupEditM21;
        private System.Windows.Forms.LinkLabel lnkKeyboard;
        private Dorvitec.Windows.TextBoxDorvitec txtGoods;
        private Dorvitec.Windows.CheckBoxDorvitec chkQueryGoodsStockByBarcode;
        private QuabeNia.InputGoodsNoBarcode inputGoodsNoBarcode1;
        private Dorvitec.Windows.CheckBoxDorvitec chkMultiGoods;
        private Dorvitec.Windows.CheckBoxDorvitec chkDpPrice;
        private Dorvitec.Windows.CheckBoxDorvitec chkShowZeroData;
        private Dorvitec.Windows.CheckBoxDorvitec chkLikeGoodsNo;
        private Dorvitec.Windows.LabelDorvitec lblInquire;
        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Dorvitec.Windows.ButtonDorvitec btnExport;
    }
}
