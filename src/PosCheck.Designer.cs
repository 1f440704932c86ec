using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Windows;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : Regent.Windows.FormDialogRegent
    {
        // 各部分用到、PosCheck.Fields.cs 的控件区没有声明的控件
        private ButtonDorvitec btnWebPayment;
        private ButtonDorvitec btnReduceIntegral;
        private ButtonDorvitec btnBankCard;
        private ButtonDorvitec btnToken;
        private ButtonDorvitec btnReadCard;
        private LabelDorvitec lblDepositAmount;
        private LabelDorvitec lbDeposit;
        private LabelDorvitec lbUID;
        private LabelDorvitec lbTokenCoil;
        private LabelDorvitec lbVipCard;
        private LabelDorvitec lbDetection;
        private LabelDorvitec oNMRzZUuMZ;
        private LabelDorvitec a7pEigIqw7;
        private PanelDorvitec panelButtons;
        private ButtonDorvitec btnScale;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new LabelDorvitec();
            this.ugPaid = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new LabelDorvitec();
            this.ugTotal = new LabelDorvitec();
            this.label6 = new LabelDorvitec();
            this.ugChange = new LabelDorvitec();
            this.lbDiscAmt = new LabelDorvitec();
            this.lblDiscountAmount = new LabelDorvitec();
            this.lbRtnTknAmt = new LabelDorvitec();
            this.lblReturnTokinAmount = new LabelDorvitec();
            this.label11 = new LabelDorvitec();
            this.ugIntegral = new LabelDorvitec();
            this.lbDeposit = new LabelDorvitec();
            this.lblDepositAmount = new LabelDorvitec();
            this.dgvList = new DataGridViewDorvitec();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.panelButtons = new PanelDorvitec();
            this.btnCurrency = new ButtonDorvitec();
            this.btnCancel = new ButtonDorvitec();
            this.btnWebPayment = new ButtonDorvitec();
            this.btnReduceIntegral = new ButtonDorvitec();
            this.btnBankCard = new ButtonDorvitec();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.linkLabel1 = new LinkLabel();
            this.btnScale = new ButtonDorvitec();
            this.lbTokenCoil = new LabelDorvitec();
            this.textBoxDorvitec1 = new TextBoxDorvitec();
            this.btnToken = new ButtonDorvitec();
            this.btnReadCard = new ButtonDorvitec();
            this.lbVipCard = new LabelDorvitec();
            this.lbUID = new LabelDorvitec();
            this.lbDetection = new LabelDorvitec();
            this.oNMRzZUuMZ = new LabelDorvitec();
            this.a7pEigIqw7 = new LabelDorvitec();
            this.dataGridViewDorvitec1 = new DataGridViewDorvitec();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            //
            // 金额：应收（可改）、实收、未付
            //
            this.label3.Name = "label3";
            this.label3.Text = "应收";
            this.label3.Location = new Point(8, 12);
            this.label3.AutoSize = true;
            this.ugPaid.Name = "ugPaid";
            this.ugPaid.Location = new Point(60, 8);
            this.ugPaid.Size = new Size(120, 24);
            this.ugPaid.Validating += this.ReceiveAmountEdit_Validating;
            this.ugPaid.KeyDown += this.ReceiveAmountEdit_KeyDown;
            this.ugPaid.MouseDown += this.mouEnter;
            this.label5.Name = "label5";
            this.label5.Text = "实收";
            this.label5.Location = new Point(196, 12);
            this.label5.AutoSize = true;
            this.ugTotal.Name = "ugTotal";
            this.ugTotal.Location = new Point(240, 12);
            this.ugTotal.Size = new Size(100, 20);
            this.label6.Name = "label6";
            this.label6.Text = "未付";
            this.label6.Location = new Point(356, 12);
            this.label6.AutoSize = true;
            this.ugChange.Name = "ugChange";
            this.ugChange.Location = new Point(400, 12);
            this.ugChange.Size = new Size(100, 20);
            this.lbDiscAmt.Name = "lbDiscAmt";
            this.lbDiscAmt.Text = "折扣";
            this.lbDiscAmt.Location = new Point(8, 42);
            this.lbDiscAmt.AutoSize = true;
            this.lblDiscountAmount.Name = "lblDiscountAmount";
            this.lblDiscountAmount.Location = new Point(60, 42);
            this.lblDiscountAmount.Size = new Size(120, 20);
            this.lbRtnTknAmt.Name = "lbRtnTknAmt";
            this.lbRtnTknAmt.Text = "可退券额";
            this.lbRtnTknAmt.Location = new Point(196, 42);
            this.lbRtnTknAmt.AutoSize = true;
            this.lblReturnTokinAmount.Name = "lblReturnTokinAmount";
            this.lblReturnTokinAmount.Location = new Point(260, 42);
            this.lblReturnTokinAmount.Size = new Size(100, 20);
            this.label11.Name = "label11";
            this.label11.Text = "兑换积分";
            this.label11.Location = new Point(8, 68);
            this.label11.AutoSize = true;
            this.label11.Visible = false;
            this.ugIntegral.Name = "ugIntegral";
            this.ugIntegral.Location = new Point(72, 68);
            this.ugIntegral.Size = new Size(100, 20);
            this.ugIntegral.Visible = false;
            this.lbDeposit.Name = "lbDeposit";
            this.lbDeposit.Text = "已收定金";
            this.lbDeposit.Location = new Point(196, 68);
            this.lbDeposit.AutoSize = true;
            this.lbDeposit.Visible = false;
            this.lblDepositAmount.Name = "lblDepositAmount";
            this.lblDepositAmount.Location = new Point(260, 68);
            this.lblDepositAmount.Size = new Size(100, 20);
            this.lblDepositAmount.Visible = false;
            //
            // 付款方式表
            //
            this.dgvList.Name = "dgvList";
            this.dgvList.Location = new Point(8, 92);
            this.dgvList.Size = new Size(576, 200);
            this.dgvList.MainView = this.gridView1;
            this.gridView1.GridControl = this.dgvList;
            this.gridView1.Name = "gridView1";
            this.gridView1.CellValueChanged += this.PaymentGridView_CellValueChanged;
            this.gridView1.KeyDown += this.gridView1_KeyDown;
            this.gridView1.KeyUp += this.PaymentKeyUp;
            this.gridView1.FocusedRowChanged += this.FocusedRowChanged;
            this.gridView1.CustomColumnDisplayText += this.OnGridViewCustomColumnDisplayText;
            this.gridView1.RowCellCustomDraw += this.OnGridViewRowCellCustomDraw;
            this.gridView1.GotFocus += this.OnGridViewGotFocus;
            this.gridView1.ValidatingEditor += this.PaymentGridView_ValidatingEditor;
            this.gridView1.RowStyle += this.PaymentGridView_RowStyle;
            //
            // 按钮：确定、取消与各付款功能
            //
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Location = new Point(8, 298);
            this.panelButtons.Size = new Size(576, 40);
            this.btnCurrency.Name = "btnCurrency";
            this.btnCurrency.Text = "确定";
            this.btnCurrency.SetBounds(0, 4, 80, 32);
            this.btnCurrency.Click += this.cmdOK_Click;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.SetBounds(84, 4, 80, 32);
            this.btnCancel.Click += this.CancelCheck;
            this.btnWebPayment.Name = "btnWebPayment";
            this.btnWebPayment.Text = "在线支付";
            this.btnWebPayment.SetBounds(168, 4, 80, 32);
            this.btnReduceIntegral.Name = "btnReduceIntegral";
            this.btnReduceIntegral.Text = "积分";
            this.btnReduceIntegral.SetBounds(252, 4, 64, 32);
            this.btnReduceIntegral.Click += this.PointDec_Click;
            this.btnBankCard.Name = "btnBankCard";
            this.btnBankCard.Text = "刷卡";
            this.btnBankCard.SetBounds(320, 4, 64, 32);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = "礼券";
            this.simpleButton1.SetBounds(388, 4, 64, 32);
            this.simpleButton1.Click += this.BntAdd_Click;
            this.btnScale.Name = "btnScale";
            this.btnScale.Text = "分成";
            this.btnScale.SetBounds(456, 4, 56, 32);
            this.btnScale.Click += this.btnScale_Click;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "屏幕键盘";
            this.linkLabel1.SetBounds(516, 12, 60, 20);
            this.linkLabel1.LinkClicked += this.linkScreenKey;
            this.panelButtons.Controls.AddRange(new Control[] { this.btnCurrency, this.btnCancel, this.btnWebPayment, this.btnReduceIntegral, this.btnBankCard, this.simpleButton1, this.btnScale, this.linkLabel1 });
            //
            // 礼券与代币券（展开窗体时可见）
            //
            this.lbTokenCoil.Name = "lbTokenCoil";
            this.lbTokenCoil.Text = "代币券";
            this.lbTokenCoil.Location = new Point(8, 352);
            this.lbTokenCoil.AutoSize = true;
            this.textBoxDorvitec1.Name = "textBoxDorvitec1";
            this.textBoxDorvitec1.Location = new Point(60, 348);
            this.textBoxDorvitec1.Size = new Size(150, 24);
            this.textBoxDorvitec1.KeyDown += this.TokenCoilIdTextBox_KeyDown;
            this.textBoxDorvitec1.MouseDown += this.mouEnter;
            this.btnToken.Name = "btnToken";
            this.btnToken.Text = "退回券";
            this.btnToken.SetBounds(216, 346, 64, 28);
            this.btnToken.Click += this.btnToken_Click;
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.SetBounds(284, 346, 64, 28);
            this.btnReadCard.Visible = false;
            this.btnReadCard.Click += this.ReadCardButton_Click;
            this.lbVipCard.Name = "lbVipCard";
            this.lbVipCard.Text = "会员卡";
            this.lbVipCard.Location = new Point(356, 352);
            this.lbVipCard.AutoSize = true;
            this.lbUID.Name = "lbUID";
            this.lbUID.Location = new Point(410, 352);
            this.lbUID.AutoSize = true;
            this.lbDetection.Name = "lbDetection";
            this.lbDetection.Location = new Point(460, 352);
            this.lbDetection.AutoSize = true;
            this.oNMRzZUuMZ.Name = "oNMRzZUuMZ";
            this.oNMRzZUuMZ.Location = new Point(500, 352);
            this.oNMRzZUuMZ.AutoSize = true;
            this.a7pEigIqw7.Name = "a7pEigIqw7";
            this.a7pEigIqw7.Location = new Point(540, 352);
            this.a7pEigIqw7.AutoSize = true;
            this.dataGridViewDorvitec1.Name = "dataGridViewDorvitec1";
            this.dataGridViewDorvitec1.Location = new Point(8, 380);
            this.dataGridViewDorvitec1.Size = new Size(576, 160);
            this.dataGridViewDorvitec1.MainView = this.gridView2;
            this.dataGridViewDorvitec1.KeyDown += this.gridControl2_KeyDown;
            this.gridView2.GridControl = this.dataGridViewDorvitec1;
            this.gridView2.Name = "gridView2";
            //
            // PosCheck
            //
            this.Name = "PosCheck";
            this.Text = "收银";
            this.ClientSize = new Size(592, 548);
            this.Height = 420;
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { this.label3, this.ugPaid, this.label5, this.ugTotal, this.label6, this.ugChange,
                this.lbDiscAmt, this.lblDiscountAmount, this.lbRtnTknAmt, this.lblReturnTokinAmount, this.label11, this.ugIntegral,
                this.lbDeposit, this.lblDepositAmount, this.dgvList, this.panelButtons, this.lbTokenCoil, this.textBoxDorvitec1,
                this.btnToken, this.btnReadCard, this.lbVipCard, this.lbUID, this.lbDetection, this.oNMRzZUuMZ, this.a7pEigIqw7,
                this.dataGridViewDorvitec1 });
            this.Load += this.PosCheck_Load;
            this.Load += this.accountsPosCheck_Load;
            this.FormClosed += this.OnFormClosed;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
