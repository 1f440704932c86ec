namespace Dorvitec.PosOne
{
    partial class PostCustomerStock
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.computerPageTable = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvComputerPageCurrent = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelDorvitec1 = new Dorvitec.Windows.PanelDorvitec();
            this.groupBoxDorvitec2 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbkBaCode = new Dorvitec.Windows.CheckBoxDorvitec();
            this.cbkIsComplexGoods = new Dorvitec.Windows.CheckBoxDorvitec();
            this.cbkCompuer = new Dorvitec.Windows.CheckBoxDorvitec();
            this.cbkIsHaveSaleCalc = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkIsZeroShot = new Dorvitec.Windows.CheckBoxDorvitec();
            this.textBoxDorvitec1 = new Dorvitec.Windows.TextBoxDorvitec();
            this.popupEditM21 = new Dorvitec.Report.Component.PopupEditM2();
            this.txtBarcode = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblbartcode = new Dorvitec.Windows.LabelDorvitec();
            this.inputGoodsNoBarcode = new QuabeNia.InputGoodsNoBarcode();
            this.btnSure = new Dorvitec.Windows.ButtonDorvitec();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new Dorvitec.Windows.LabelDorvitec();
            this.btnClose = new Dorvitec.Windows.ButtonDorvitec();
            this.GoodsSn_Label = new Dorvitec.Windows.LabelDorvitec();
            this.Barcode_Button = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.computerPageTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputerPageCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).BeginInit();
            this.panelDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).BeginInit();
            this.groupBoxDorvitec2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbkBaCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkIsComplexGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkCompuer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkIsHaveSaleCalc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsZeroShot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDorvitec1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // computerPageTable
            // 
            this.computerPageTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.computerPageTable.Location = new System.Drawing.Point(2, 118);
            this.computerPageTable.MainView = this.gvComputerPageCurrent;
            this.computerPageTable.Name = "computerPageTable";
            this.computerPageTable.Size = new System.Drawing.Size(869, 331);
            this.computerPageTable.TabIndex = 2;
            this.computerPageTable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvComputerPageCurrent});
            // 
            // gvComputerPageCurrent
            // 
            this.gvComputerPageCurrent.Appearance.FooterPanel.Font = new System.Drawing.Font("宋体", 12F);
            this.gvComputerPageCurrent.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gvComputerPageCurrent.Appearance.FooterPanel.Options.UseFont = true;
            this.gvComputerPageCurrent.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gvComputerPageCurrent.GridControl = this.computerPageTable;
            this.gvComputerPageCurrent.Name = "gvComputerPageCurrent";
            this.gvComputerPageCurrent.OptionsBehavior.Editable = false;
            this.gvComputerPageCurrent.OptionsView.ShowFooter = true;
            this.gvComputerPageCurrent.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvComputerPageCurrent_CustomColumnDisplayText);
            this.gvComputerPageCurrent.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvComputerPageCurrent_RowStyle);
            // 
            // panelDorvitec1
            // 
            this.panelDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDorvitec1.Controls.Add(this.groupBoxDorvitec2);
            this.panelDorvitec1.Controls.Add(this.textBoxDorvitec1);
            this.panelDorvitec1.Controls.Add(this.popupEditM21);
            this.panelDorvitec1.Controls.Add(this.txtBarcode);
            this.panelDorvitec1.Controls.Add(this.lblbartcode);
            this.panelDorvitec1.Controls.Add(this.inputGoodsNoBarcode);
            this.panelDorvitec1.Location = new System.Drawing.Point(3, 1);
            this.panelDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.panelDorvitec1.Name = "panelDorvitec1";
            this.panelDorvitec1.Size = new System.Drawing.Size(869, 112);
            this.panelDorvitec1.TabIndex = 3;
            // 
            // groupBoxDorvitec2
            // 
            this.groupBoxDorvitec2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDorvitec2.Controls.Add(this.flowLayoutPanel1);
            this.groupBoxDorvitec2.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDorvitec2.Name = "groupBoxDorvitec2";
            this.groupBoxDorvitec2.Size = new System.Drawing.Size(868, 63);
            this.groupBoxDorvitec2.TabIndex = 47;
            this.groupBoxDorvitec2.Text = "参数设置";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cbkBaCode);
            this.flowLayoutPanel1.Controls.Add(this.cbkIsComplexGoods);
            this.flowLayoutPanel1.Controls.Add(this.cbkCompuer);
            this.flowLayoutPanel1.Controls.Add(this.cbkIsHaveSaleCalc);
            this.flowLayoutPanel1.Controls.Add(this.chkIsZeroShot);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(23, 28);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(836, 30);
            this.flowLayoutPanel1.TabIndex = 47;
            // 
            // cbkBaCode
            // 
            this.cbkBaCode.EditValue = true;
            this.cbkBaCode.Location = new System.Drawing.Point(3, 3);
            this.cbkBaCode.Name = "cbkBaCode";
            this.cbkBaCode.Properties.AutoWidth = true;
            this.cbkBaCode.Properties.Caption = "按门店查";
            this.cbkBaCode.Size = new System.Drawing.Size(88, 19);
            this.cbkBaCode.TabIndex = 0;
            this.cbkBaCode.CheckedChanged += new System.EventHandler(this.cbkBaCode_CheckedChanged);
            // 
            // cbkIsComplexGoods
            // 
            this.cbkIsComplexGoods.Location = new System.Drawing.Point(97, 3);
            this.cbkIsComplexGoods.Name = "cbkIsComplexGoods";
            this.cbkIsComplexGoods.Properties.AutoWidth = true;
            this.cbkIsComplexGoods.Properties.Caption = "委托计算";
            this.cbkIsComplexGoods.Size = new System.Drawing.Size(88, 19);
            this.cbkIsComplexGoods.TabIndex = 1;
            // 
            // cbkCompuer
            // 
            this.cbkCompuer.Location = new System.Drawing.Point(191, 3);
            this.cbkCompuer.Name = "cbkCompuer";
            this.cbkCompuer.Properties.AutoWidth = true;
            this.cbkCompuer.Properties.Caption = "按店铺排序";
            this.cbkCompuer.Size = new System.Drawing.Size(155, 19);
            this.cbkCompuer.TabIndex = 2;
            this.cbkCompuer.Visible = false;
            // 
            // cbkIsHaveSaleCalc
            // 
            this.cbkIsHaveSaleCalc.Location = new System.Drawing.Point(352, 3);
            this.cbkIsHaveSaleCalc.Name = "cbkIsHaveSaleCalc";
            this.cbkIsHaveSaleCalc.Properties.AutoWidth = true;
            this.cbkIsHaveSaleCalc.Properties.Caption = "显示可计算";
            this.cbkIsHaveSaleCalc.Size = new System.Drawing.Size(83, 19);
            this.cbkIsHaveSaleCalc.TabIndex = 3;
            this.cbkIsHaveSaleCalc.Visible = false;
            // 
            // chkIsZeroShot
            // 
            this.chkIsZeroShot.Location = new System.Drawing.Point(441, 3);
            this.chkIsZeroShot.Name = "chkIsZeroShot";
            this.chkIsZeroShot.Properties.AutoWidth = true;
            this.chkIsZeroShot.Properties.Caption = "显示库存小于0";
            this.chkIsZeroShot.Size = new System.Drawing.Size(83, 19);
            this.chkIsZeroShot.TabIndex = 4;
            // 
            // textBoxDorvitec1
            // 
            this.textBoxDorvitec1.Location = new System.Drawing.Point(68, 76);
            this.textBoxDorvitec1.Name = "textBoxDorvitec1";
            this.textBoxDorvitec1.Size = new System.Drawing.Size(155, 21);
            this.textBoxDorvitec1.TabIndex = 39;
            this.textBoxDorvitec1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDorvitec1_Validating);
            this.textBoxDorvitec1.EditValueChanged += new System.EventHandler(this.textBoxDorvitec1_EditValueChanged);
            this.textBoxDorvitec1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDorvitec1_KeyDown);
            // 
            // popupEditM21
            // 
            this.popupEditM21.Caption = "";
            this.popupEditM21.DataTable1 = null;
            this.popupEditM21.DataTable2 = null;
            this.popupEditM21.DataValueType = Dorvitec.Report.Define.ReportHelper.DataValueType.String;
            this.popupEditM21.EditText = "";
            this.popupEditM21.ExtWhere = "";
            this.popupEditM21.IsExcludeShutout = true;
            this.popupEditM21.IsUseEditRight = true;
            this.popupEditM21.IsUseRight = true;
            this.popupEditM21.KeyName = "";
            this.popupEditM21.Location = new System.Drawing.Point(68, 76);
            this.popupEditM21.Module = "MIS";
            this.popupEditM21.Name = "popupEditM21";
            this.popupEditM21.ReadOnly = false;
            this.popupEditM21.ShowFilterPanel = true;
            this.popupEditM21.Size = new System.Drawing.Size(177, 24);
            this.popupEditM21.TabIndex = 0;
            this.popupEditM21.OnEditTextValidating += new Dorvitec.Report.Component.PopupEditM2.EditTextValidating(this.PopupEditM21_EditValueChanging);
            this.popupEditM21.ValueChangedEvents += new Dorvitec.Report.Define.ReportEvents.ValueChangedEventHandler(this.PopupEditM21_ValueChangedEvents);
            this.popupEditM21.OnEditKeyDown += new Dorvitec.Report.Component.PopupEditM2.EditKeyDown(this.PopupEditM21_EditKeyDown);
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(68, 76);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(178, 21);
            this.txtBarcode.TabIndex = 6;
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
            // 
            // lblbartcode
            // 
            this.lblbartcode.BackColor = System.Drawing.Color.Transparent;
            this.lblbartcode.Location = new System.Drawing.Point(1, 79);
            this.lblbartcode.Name = "lblbartcode";
            this.lblbartcode.Size = new System.Drawing.Size(64, 16);
            this.lblbartcode.TabIndex = 0;
            this.lblbartcode.Text = "商品条码:";
            this.lblbartcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inputGoodsNoBarcode
            // 
            this.inputGoodsNoBarcode.Language = "zh-CN";
            this.inputGoodsNoBarcode.Location = new System.Drawing.Point(6, 68);
            this.inputGoodsNoBarcode.Name = "inputGoodsNoBarcode";
            this.inputGoodsNoBarcode.ReturnID = 0;
            this.inputGoodsNoBarcode.ReturnMessage = "";
            this.inputGoodsNoBarcode.Size = new System.Drawing.Size(778, 41);
            this.inputGoodsNoBarcode.TabIndex = 41;
            this.inputGoodsNoBarcode.Visible = false;
            this.inputGoodsNoBarcode.BtnOkGoodsClick += new System.EventHandler<System.EventArgs>(this.inputGoodsNoBarcode_BtnOkGoodsClick);
            // 
            // btnSure
            // 
            this.btnSure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSure.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSure.Appearance.Options.UseForeColor = true;
            this.btnSure.ButtonName = "查询";
            this.btnSure.Image = global::Dorvitec.PosOne.Properties.Resources._011;
            this.btnSure.Location = new System.Drawing.Point(678, 461);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(84, 33);
            this.btnSure.TabIndex = 1;
            this.btnSure.Text = "查询(&Q)";
            this.btnSure.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabel1.Location = new System.Drawing.Point(507, 469);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(55, 14);
            this.linkLabel1.TabIndex = 37;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "显示软键盘";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShowKeyboard_LinkClicked);
            this.linkLabel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkShowKeyboard_MouseMove);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 469);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "浙江里尼鞋业有限公司";
            this.label1.Click += new System.EventHandler(this.VirtualKey_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.ButtonName = "退出(关闭)";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.btnClose.Location = new System.Drawing.Point(768, 461);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 33);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "退出(&E)";
            this.btnClose.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // GoodsSn_Label
            // 
            this.GoodsSn_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GoodsSn_Label.AutoSize = true;
            this.GoodsSn_Label.BackColor = System.Drawing.Color.Transparent;
            this.GoodsSn_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GoodsSn_Label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GoodsSn_Label.Location = new System.Drawing.Point(297, 469);
            this.GoodsSn_Label.Name = "GoodsSn_Label";
            this.GoodsSn_Label.Size = new System.Drawing.Size(48, 14);
            this.GoodsSn_Label.TabIndex = 38;
            this.GoodsSn_Label.Text = "查询条件";
            this.GoodsSn_Label.Visible = false;
            this.GoodsSn_Label.Click += new System.EventHandler(this.GoodsSn_Label_Click);
            // 
            // Barcode_Button
            // 
            this.Barcode_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Barcode_Button.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.Barcode_Button.Appearance.Options.UseForeColor = true;
            this.Barcode_Button.ButtonName = "查询";
            this.Barcode_Button.Enabled = false;
            this.Barcode_Button.Image = global::Dorvitec.PosOne.Properties.Resources._171;
            this.Barcode_Button.Location = new System.Drawing.Point(588, 461);
            this.Barcode_Button.Name = "Barcode_Button";
            this.Barcode_Button.Size = new System.Drawing.Size(84, 33);
            this.Barcode_Button.TabIndex = 39;
            this.Barcode_Button.Text = "库存查询";
            this.Barcode_Button.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // PostCustomerStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(873, 504);
            this.Controls.Add(this.Barcode_Button);
            this.Controls.Add(this.GoodsSn_Label);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.computerPageTable);
            this.Controls.Add(this.panelDorvitec1);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.linkLabel1);
            this.LookAndFeel.UseDefaultLookAndFeel = true;
            this.Name = "顾客库存";
            this.Text = "顾客库存";
            this.Load += new System.EventHandler(this.PostFrm_Computer_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PostCustomerStock_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keydown_Keys);
            ((System.ComponentModel.ISupportInitialize)(this.computerPageTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputerPageCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).EndInit();
            this.panelDorvitec1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).EndInit();
            this.groupBoxDorvitec2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbkBaCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkIsComplexGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkCompuer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbkIsHaveSaleCalc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsZeroShot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDorvitec1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dorvitec.Windows.DataGridViewDorvitec computerPageTable;
        private DevExpress.XtraGrid.Views.Grid.GridView gvComputerPageCurrent;
        private Dorvitec.Windows.PanelDorvitec panelDorvitec1;
        private Dorvitec.Windows.ButtonDorvitec btnSure;
        private Dorvitec.Windows.LabelDorvitec label1;
        private Dorvitec.Windows.TextBoxDorvitec txtBarcode;
        private Dorvitec.Windows.LabelDorvitec lblbartcode;
        private Dorvitec.Windows.ButtonDorvitec btnClose;
        private Dorvitec.Report.Component.PopupEditM2 popupEditM21;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Dorvitec.Windows.TextBoxDorvitec textBoxDorvitec1;
        private Dorvitec.Windows.CheckBoxDorvitec cbkBaCode;
        private QuabeNia.InputGoodsNoBarcode inputGoodsNoBarcode;
        private Dorvitec.Windows.CheckBoxDorvitec cbkCompuer;
        private Dorvitec.Windows.CheckBoxDorvitec cbkIsComplexGoods;
        private Dorvitec.Windows.CheckBoxDorvitec chkIsZeroShot;
        private Dorvitec.Windows.LabelDorvitec GoodsSn_Label;
        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Dorvitec.Windows.ButtonDorvitec Barcode_Button;
        private Dorvitec.Windows.CheckBoxDorvitec cbkIsHaveSaleCalc;
    }
}
