/*
 * Dialog for a point-of-sale return that collects returned coupon codes against a customer's
 * transaction and keeps a running remaining balance. The caller passes in a DataTable, which the
 * dialog fills in place and hands back through TokenList. On load, the maximum returnable amount
 * comes either from the ReturnTokinAmount setter or from a web service, depending on the promotion
 * mode. Leaving the code box looks up that coupon's face value and checks it against the balance.
 * Input then appends a row, and Delete removes one; both recompute the balance from the grid
 * footer sum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dorvitec.Windows;
using Dorvitec.Common;
using Dorvitec.Print.DevExpressGridPrint;
using Dorvitec.LocalBusiness;
using Dorvitec.Generic;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using Dorvitec.SingleSign.Peculiarity.OnLine;

using Torvoza.Authorization.Wrap;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 输入退回代金券窗体
    /// </summary>
    public class PosInputReturnToken : FormDialogDorvitec
    {
        /// <summary>
        /// Used both for the total returnable amount on load and for each coupon's face value
        /// during validation.
        /// </summary>
        private WebServiceDorvitecModule modWebService = new WebServiceDorvitecModule();

        /// <summary>
        /// Holds the caller's own table reference, so rows added or deleted here are what the
        /// caller reads back through TokenList.
        /// </summary>
        private DataTable tbReturnToken = null;

        /// <summary>
        /// Ceiling for the sum of entered face values; every balance shown is this minus the grid
        /// footer sum.
        /// </summary>
        private decimal decAmountMax = 0;

        //顾客ID
        private string m_CustomerID = "";
        //交易金额 
        private decimal m_CheckAmount = 0;

        //退回代金券余额
        private decimal m_decReturnTokenAmount = 0;

        /// <summary>
        /// 代金券列表
        /// </summary>
        public DataTable TokenList
        {
            get
            {
                return tbReturnToken;
            }
        }

        /// <summary>
        /// 可退代金券总金额
        /// </summary>
        public decimal ReturnTokinAmount
        {
            set
            {
                // Only lasts in new promotion mode, because Load otherwise overwrites it with the
                // web service value.
                decAmountMax = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="TokenList"></param>
        /// <param name="customerID">顾客ID</param>
        /// <param name="checkAmount">交易金额</param>
        public PosInputReturnToken(DataTable TokenList, string customerID, decimal checkAmount)
        {
            InitializeComponent();

            tbReturnToken = TokenList;

            m_CustomerID = customerID;
            m_CheckAmount = checkAmount;
        }

        #region 私有方法

        #region 事件

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void PosInputReturnToken_Load(object sender, EventArgs e)
        {
            // A table with no columns gets the two that the captions and footer sum below look up
            // by name. A table that already has any columns is used as is, so it must already
            // contain both.
            if (tbReturnToken.Columns.Count == 0)
            {
                tbReturnToken.Columns.Add("TokenCode", typeof(string));
                tbReturnToken.Columns.Add("TokenCoilAmount", typeof(decimal));
            }

            if (!Utility.IsNewPromotionMode())
            {
                decAmountMax = modWebService.GetSPromoTokenCoilAmount(m_CustomerID, m_CheckAmount);//获取赠送促销劵的总面额
            }
            // Both boxes start at the same maximum; only the balance box changes afterwards.
            this.txtCanTokenCoilAmount.Text = decAmountMax.ToString();	//可退劵金额
            this.txtAmountCoilBalance.Text = decAmountMax.ToString();		//代金券余额

            this.dgToken.DataSource = tbReturnToken;
            this.gvToken.Columns["TokenCode"].Caption = "CouponNO";
            this.gvToken.Columns["TokenCoilAmount"].Caption = "InputFaceValue";
            // This footer sum is the source for every later balance recompute.
            this.gvToken.Columns["TokenCoilAmount"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

            this.txtTokenCode.Select();
        }

        /// <summary>
        /// 取消退回代金券事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 确定退回代金券事件
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e)
        {
            // Clicking this button first moves focus out of the code box, which raises its
            // Validating handler. So m_decReturnTokenAmount normally holds the face value looked
            // up for the code now typed.
            if (this.txtTokenCode.Text.Trim() == "")
            {
                MessageBox.Show("NeedCouponNO", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Single quotes are doubled to escape the code inside the Select filter expression; a
            // code already in the table is refused.
            DataRow[] drs = tbReturnToken.Select("TokenCode='" + this.txtTokenCode.Text.Trim().Replace("'", "''") + "'");
            if (drs.Length > 0)
            {
                MessageBox.Show("CouponNOExist", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRow drToken = tbReturnToken.NewRow();
            tbReturnToken.Rows.Add(drToken);
            drToken["TokenCode"] = this.txtTokenCode.Text;
            drToken["TokenCoilAmount"] = this.m_decReturnTokenAmount;

            this.txtTokenCode.Text = "";
            // For example, a maximum of 100 with rows of 30 and 20 gives a footer sum of 50, so
            // the balance shows 50.
            this.txtAmountCoilBalance.Text = Convert.ToString(decAmountMax - Convert.ToDecimal(this.gvToken.Columns["TokenCoilAmount"].SummaryItem.SummaryValue));
        }  
        
        /// <summary>
        /// 删除已经输入的代金券
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A negative focused handle means no data row is selected, so nothing is deleted.
            if (gvToken.RowCount == 0 || gvToken.FocusedRowHandle < 0)
            {
                return;
            }
            gvToken.DeleteRow(gvToken.FocusedRowHandle);
            this.txtAmountCoilBalance.Text = Convert.ToString(decAmountMax - Convert.ToDecimal(this.gvToken.Columns["TokenCoilAmount"].SummaryItem.SummaryValue));
        }

        /// <summary>
        /// 验证可以输入的代金券
        /// </summary>
        private void txtTokenCode_Validating(object sender, CancelEventArgs e)
        {
            // An empty box skips the lookup, so focus can leave it freely.
            if (this.txtTokenCode.Text.Trim() == "")
                return;
            string strMessage = "";
            // The service signals failure with a negative amount and puts the reason in
            // strMessage.
            this.m_decReturnTokenAmount = this.modWebService.GetReturnTokenCoilAmount(this.m_CustomerID, this.txtTokenCode.Text.Trim(), ref strMessage);

            if (this.m_decReturnTokenAmount < 0)
            {
                MessageBox.Show(strMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Cancelling keeps focus in the code box until the code is valid or cleared.
                e.Cancel = true;
                return;
            }

            // The balance is read back from the displayed text, so it reflects the last recompute.
            // For example, a balance of 50 and a coupon worth 60 is refused.
            decimal decBalance = Convert.ToDecimal(this.txtAmountCoilBalance.Text);
            if (this.m_decReturnTokenAmount > decBalance)
            {
                MessageBox.Show("CanCouponNOInsuf", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
                return;
            }
        }
        #endregion

        #region 钉子代很长，请拖动滚动条
        private System.ComponentModel.IContainer components = null;
        private Dorvitec.Windows.ButtonDorvitec btnCancel;
        private Dorvitec.Windows.ButtonDorvitec btnDelete;
        private Dorvitec.Windows.DataGridViewDorvitec dgToken;
        private DevExpress.XtraGrid.Views.Grid.GridView gvToken;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox TokenCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox TokenCoilAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit Unit;
        private Dorvitec.Windows.ButtonDorvitec btnInput;
        private Dorvitec.Windows.TextBoxDorvitec txtTokenCode;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec1;
        private Dorvitec.Windows.TextBoxDorvitec txtCanTokenCoilAmount;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec2;
        private Dorvitec.Windows.TextBoxDorvitec txtAmountCoilBalance;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel carries DialogResult.Cancel and is the form's CancelButton, so Esc also closes
        /// with Cancel. The grid is not editable, so rows change only through Input and Delete.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.btnDelete = new Dorvitec.Windows.ButtonDorvitec();
            this.dgToken = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvToken = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TokenCode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.TokenCoilAmount = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.Unit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnInput = new Dorvitec.Windows.ButtonDorvitec();
            this.txtTokenCode = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.txtCanTokenCoilAmount = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.txtAmountCoilBalance = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec3 = new Dorvitec.Windows.LabelDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.dgToken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvToken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TokenCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TokenCoilAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTokenCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanTokenCoilAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountCoilBalance.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.btnCancel.Location = new System.Drawing.Point(398, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "退出";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnDelete.Appearance.Options.UseForeColor = true;
            this.btnDelete.ButtonName = "";
            this.btnDelete.Location = new System.Drawing.Point(154, 362);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(61, 28);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgToken
            // 
            this.dgToken.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgToken.EmbeddedNavigator.Name = "";
            this.dgToken.Location = new System.Drawing.Point(2, 2);
            this.dgToken.MainView = this.gvToken;
            this.dgToken.Name = "dgToken";
            this.dgToken.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TokenCode,
            this.TokenCoilAmount,
            this.Unit});
            this.dgToken.Size = new System.Drawing.Size(480, 290);
            this.dgToken.TabIndex = 3;
            this.dgToken.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvToken});
            // 
            // gvToken
            // 
            this.gvToken.GridControl = this.dgToken;
            this.gvToken.Name = "gvToken";
            this.gvToken.OptionsBehavior.Editable = false;
            this.gvToken.OptionsBehavior.FocusLeaveOnTab = true;
            this.gvToken.OptionsCustomization.AllowFilter = false;
            this.gvToken.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvToken.OptionsNavigation.UseTabKey = false;
            this.gvToken.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvToken.OptionsView.ShowFooter = true;
            this.gvToken.OptionsView.ShowGroupPanel = false;
            // 
            // TokenCode
            // 
            this.TokenCode.AutoHeight = false;
            this.TokenCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.TokenCode.Name = "TokenCode";
            // 
            // TokenCoilAmount
            // 
            this.TokenCoilAmount.AutoHeight = false;
            this.TokenCoilAmount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.TokenCoilAmount.Name = "TokenCoilAmount";
            // 
            // Unit
            // 
            this.Unit.AutoHeight = false;
            this.Unit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.Unit.Name = "Unit";
            // 
            // btnInput
            // 
            this.btnInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInput.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnInput.Appearance.Options.UseForeColor = true;
            this.btnInput.ButtonName = "";
            this.btnInput.Location = new System.Drawing.Point(92, 362);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(61, 28);
            this.btnInput.TabIndex = 1;
            this.btnInput.Text = "确定";
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // txtTokenCode
            // 
            this.txtTokenCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTokenCode.EnterMoveNextControl = true;
            this.txtTokenCode.Location = new System.Drawing.Point(93, 330);
            this.txtTokenCode.Name = "txtTokenCode";
            this.txtTokenCode.Size = new System.Drawing.Size(137, 21);
            this.txtTokenCode.TabIndex = 0;
            this.txtTokenCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtTokenCode_Validating);
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDorvitec1.AutoSize = true;
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.Location = new System.Drawing.Point(34, 333);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(59, 14);
            this.labelDorvitec1.TabIndex = 7;
            this.labelDorvitec1.Text = "代金券号:";
            // 
            // txtCanTokenCoilAmount
            // 
            this.txtCanTokenCoilAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCanTokenCoilAmount.EnterMoveNextControl = true;
            this.txtCanTokenCoilAmount.Location = new System.Drawing.Point(93, 303);
            this.txtCanTokenCoilAmount.Name = "txtCanTokenCoilAmount";
            this.txtCanTokenCoilAmount.Properties.ReadOnly = true;
            this.txtCanTokenCoilAmount.Size = new System.Drawing.Size(137, 21);
            this.txtCanTokenCoilAmount.TabIndex = 8;
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.Location = new System.Drawing.Point(10, 306);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(83, 14);
            this.labelDorvitec2.TabIndex = 9;
            this.labelDorvitec2.Text = "可退券总金额:";
            // 
            // txtAmountCoilBalance
            // 
            this.txtAmountCoilBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtAmountCoilBalance.EnterMoveNextControl = true;
            this.txtAmountCoilBalance.Location = new System.Drawing.Point(345, 303);
            this.txtAmountCoilBalance.Name = "txtAmountCoilBalance";
            this.txtAmountCoilBalance.Properties.ReadOnly = true;
            this.txtAmountCoilBalance.Size = new System.Drawing.Size(137, 21);
            this.txtAmountCoilBalance.TabIndex = 10;
            // 
            // labelDorvitec3
            // 
            this.labelDorvitec3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDorvitec3.AutoSize = true;
            this.labelDorvitec3.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec3.Location = new System.Drawing.Point(282, 306);
            this.labelDorvitec3.Name = "labelDorvitec3";
            this.labelDorvitec3.Size = new System.Drawing.Size(59, 14);
            this.labelDorvitec3.TabIndex = 11;
            this.labelDorvitec3.Text = "代金券余:";
            // 
            // PosInputReturnToken
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 399);
            this.Controls.Add(this.txtAmountCoilBalance);
            this.Controls.Add(this.labelDorvitec3);
            this.Controls.Add(this.txtCanTokenCoilAmount);
            this.Controls.Add(this.labelDorvitec2);
            this.Controls.Add(this.txtTokenCode);
            this.Controls.Add(this.labelDorvitec1);
            this.Controls.Add(this.btnInput);
            this.Controls.Add(this.dgToken);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "PosInputReturnToken";
            this.Text = "代金券退款";
            this.Load += new System.EventHandler(this.PosInputReturnToken_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgToken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvToken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TokenCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TokenCoilAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTokenCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanTokenCoilAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountCoilBalance.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
