/*
 * Collects one or more bank-card payment lines for a sale amount in a grid dialog and hands the
 * accepted total back to the caller. The constructor only stores its arguments. Load then builds
 * or reuses the payment table, binds it, sets up the Amount footer sum and the column rules, and
 * either fills refund rows from a bank lookup (negative amount) or adds blank rows and places the
 * amount. A card read goes through ReadBankCard to a plugin, marks the row as read, and locks
 * editing through RowChangedHandle. The Amount cell handlers keep entries within mAmount, and OK
 * totals the rows whose AmountEditEnable is false into Payment.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Regent.Windows;
using Regent.Generic;
using Regent.Common;
using Regent.Windows.Dialog;
using Regent.LocalBusiness;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 银行卡付款单
    /// </summary>
    public partial class CardPaymentForm : FormDialogRegent
    {
        /// <summary>
        /// Amount to collect. A negative value puts the whole form in refund mode: extra Original*
        /// columns, a regex mask and a per-row limit. In the positive case Load adds the sum
        /// already in the table, so it becomes the cap for all rows together.
        /// </summary>
        private decimal mAmount = 0m;
        /// <summary>
        /// Payment rows bound to the grid. A caller may supply it through DtPayment before Load,
        /// and its existing columns and rows are then kept.
        /// </summary>
        private DataTable _DtPayment = null;
        /// <summary>
        /// Stays 0 until btnOK_Click sets it.
        /// </summary>
        private decimal mPayment = 0m;
        private string mPaymentID = "";
        private string mPaymentName = "";
        private string mPaymentPlatformID = "";
        /// <summary>
        /// Supplies CheckID for the refund lookup in Load and the IsChangeByBill/IsReturnByBill
        /// flags that ReadBankCard tests.
        /// </summary>
        private SaleInfo mSaleInfo = null;
        /// <summary>
        /// Card information. ReadBankCard merges the plugin's OtherInfo into it, or replaces it
        /// when it has no rows. btnRead_Click looks up card amounts here by CardID.
        /// </summary>
        private DataTable mDataTableBankCard = null;
        /// <summary>
        /// Filled only in refund mode by Load and stays null otherwise. ReadBankCard filters it for
        /// the refund call.
        /// </summary>
        private DataTable mDataTableBank = null;

        /// <summary>
        /// After a read has replaced the table, this returns that new instance rather than the one
        /// passed to the constructor.
        /// </summary>
        public DataTable DataTableBankCard
        {
            get { return mDataTableBankCard; }
        }

        /// <summary>
        /// Must be set before the form loads to take effect, because CreateDataTable only creates a
        /// table when this one is null.
        /// </summary>
        public DataTable DtPayment
        {
            get { return _DtPayment; }
            set { _DtPayment = value; }
        }

        public decimal Payment
        {
            get { return mPayment; }
        }

        /// <summary>
        /// Only stores the arguments; the table, binding and rows are all set up in
        /// CardPaymentForm_Load.
        /// </summary>
        public CardPaymentForm(decimal Amount, string paymentID, 
            string paymentName, string paymentPlatformID, SaleInfo saleInfo,DataTable dataTableBankCard)
        {
            InitializeComponent();
            mAmount = Amount;
            mPaymentID = paymentID;
            mPaymentName = paymentName;
            mPaymentPlatformID = paymentPlatformID;
            mSaleInfo = saleInfo;
            mDataTableBankCard = dataTableBankCard;
        }

        #region InitializeControlStyle
        /// <summary>
        /// Looks columns up by field name, so it relies on the grid columns generated from the
        /// bound table and is called in Load after DataSource is set.
        /// </summary>
        private void InitializeControlStyle()
        {
            gridViewGiftCardPayment.Columns["CheckState"].Visible = false;
            gridViewGiftCardPayment.Columns["AmountEditEnable"].Visible = false;
            gridViewGiftCardPayment.Columns["TicketTypeName"].OptionsColumn.AllowEdit = false;
            gridViewGiftCardPayment.Columns["CardID"].OptionsColumn.AllowEdit = false;
            gridViewGiftCardPayment.Columns["OrderNumber"].OptionsColumn.AllowEdit = false;

            // The refund columns are filled by Load from the bank lookup, so they are read-only
            // here. OriginalAccount also serves as the per-row refund limit.
            if (mAmount < 0)
            {
                gridViewGiftCardPayment.Columns["OriginalBankName"].OptionsColumn.AllowEdit = false;
                gridViewGiftCardPayment.Columns["OriginalBank"].OptionsColumn.AllowEdit = false;
                gridViewGiftCardPayment.Columns["OriginalAccount"].OptionsColumn.AllowEdit = false;
            }

            gridViewGiftCardPayment.OptionsNavigation.AutoFocusNewRow = true;
            gridViewGiftCardPayment.OptionsNavigation.AutoMoveRowFocus = true;

            gridViewGiftCardPayment.BestFitColumns();

            //数据验证
            RepositoryItemTextEdit re = (RepositoryItemTextEdit)gridViewGiftCardPayment.Columns["Amount"].RealColumnEdit;
            // Positive amounts use a numeric two-decimal mask. Refunds use a regex that allows a
            // leading minus and at most two decimals: "-12.5" passes, "12.345" does not.
            re.Mask.MaskType = mAmount >= 0 ? DevExpress.XtraEditors.Mask.MaskType.Numeric : DevExpress.XtraEditors.Mask.MaskType.RegEx;
            if (mAmount >= 0)
                re.Mask.EditMask = "n2";
            else
                re.Mask.EditMask = @"-?\d+(\.\d{1,2})?";
        }
        #endregion

        #region CreateDataTable
        /// <summary>
        /// Creates the table, named by mPaymentID, only when none was supplied. Columns are added
        /// only to a table that has none, so a supplied table with columns is used as it is.
        /// </summary>
        private void CreateDataTable()
        {
            if (_DtPayment == null)
                _DtPayment = new DataTable(mPaymentID);

            if (_DtPayment.Columns.Count == 0)
            {
                _DtPayment.Columns.Add("TicketTypeName", typeof(string)).Caption = "支付方式";
                _DtPayment.Columns.Add("CardID", typeof(string)).Caption = "卡号";
                _DtPayment.Columns.Add("Amount", typeof(decimal)).Caption = "金额";
                _DtPayment.Columns.Add("OrderNumber", typeof(string)).Caption = "授权码";

                // Every new row, including the blank rows added in Load and by the Down key, takes
                // these defaults.
                _DtPayment.Columns["TicketTypeName"].DefaultValue = mPaymentID;
                _DtPayment.Columns["CardID"].DefaultValue = mPaymentName;

                // CheckState marks a row that has been through a card read. AmountEditEnable true
                // marks a row whose amount is left out of Payment and set to 0 at OK.
                _DtPayment.Columns.Add("CheckState", typeof(bool)).DefaultValue = false;
                _DtPayment.Columns.Add("AmountEditEnable", typeof(bool)).DefaultValue = false;

                // The refund columns exist only when mAmount is negative. InitializeGridView tests
                // OriginalAccount for null, and InitializeControlStyle sets them only in that
                // mode.
                if (mAmount < 0)
                {
                    _DtPayment.Columns.Add("OriginalBankName", typeof(string)).Caption = "原帐号开户银行";
                    _DtPayment.Columns.Add("OriginalBank", typeof(string)).Caption = "原收款行";
                    _DtPayment.Columns.Add("OriginalAccount", typeof(string)).Caption = "原商户号";
                }
            }
        }
        #endregion

        #region InitializeGridView
        /// <summary>
        /// The footer Sum on Amount is more than display: gridViewGiftCardPayment_ValidatingEditor
        /// reads its SummaryValue as the running total of entered amounts.
        /// </summary>
        private void InitializeGridView()
        {
            gridViewGiftCardPayment.OptionsView.ShowFooter = true;

            gridViewGiftCardPayment.GroupSummary.Clear();
            DevExpress.XtraGrid.Columns.GridColumn col = gridViewGiftCardPayment.Columns["Amount"];
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gridViewGiftCardPayment.GroupSummary.Add(
                new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, col.FieldName, col, "合计：{0}"));
            col = gridViewGiftCardPayment.Columns["OriginalAccount"];
            if (col != null)
            {
                col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridViewGiftCardPayment.GroupSummary.Add(
                    new DevExpress.XtraGrid.GridGroupSummaryItem(
                        DevExpress.Data.SummaryItemType.Sum, col.FieldName, col, "合计：{0}"));
            }
        }
        #endregion

        /// <summary>
        /// The order matters: create the table, bind it, then configure the summary and columns,
        /// then add rows, and finally focus the Amount cell.
        /// </summary>
        private void CardPaymentForm_Load(object sender, EventArgs e)
        {
            // The title-bar box is removed, and btnCancel is hidden in the designer, so the dialog
            // is closed through OK.
            ControlBox = false;

            this.Text = string.Format("{0}付款单", mPaymentName);

            CreateDataTable();

            gridControlGiftCardPayment.DataSource = _DtPayment;

            InitializeGridView();
            InitializeControlStyle();

            // Refund mode: each BankCard record for the sale becomes one row keyed by its
            // ColumnValue as CardID, unless a row with that CardID already exists. The BankCard
            // record's AuthCode goes into OriginalBankName, and the matching BankName/RefID
            // record's AuthCode fills OriginalAccount and OriginalBank.
            if (mAmount < 0)
            {
                mDataTableBank = Torvoza.Fgs.Agent.Generic.SelectTableDataByID(
                    "QueryBankCardAndBankName", "", "SaleInfoID", mSaleInfo.CheckID);
                foreach (DataRow dr in mDataTableBank.Rows)
                {
                    if (GenericObject.ConvertToString(dr["TableName"]).Equals("BankCard", StringComparison.OrdinalIgnoreCase))
                    {
                        DataRow row = GenericObject.GetDataRowByDataTableSelect(_DtPayment,
                            string.Format("CardID='{0}'", dr["ColumnValue"]));
                        if (row == null)
                        {
                            row = _DtPayment.NewRow();
                            _DtPayment.Rows.Add(row);

                            row["OriginalBankName"] = dr["AuthCode"];
                            row["CardID"] = dr["ColumnValue"];

                            DataRow dr1 = GenericObject.GetDataRowByDataTableSelect(mDataTableBank,
                                string.Format("TableName='BankName' and ColumnID='RefID' and ColumnValue='{0}'", dr["ColumnValue"]));
                            if (dr1 != null)
                                row["OriginalAccount"] = dr1["AuthCode"];

                            DataRow dr2 = GenericObject.GetDataRowByDataTableSelect(mDataTableBank,
                                string.Format("TableName='BankName' and ColumnID='RefID' and ColumnValue='{0}'", dr["ColumnValue"]));
                            if (dr2 != null)
                                row["OriginalBank"] = dr2["AuthCode"];
                        }
                    }
                }
            }
            else
            {
                // Positive mode: an empty grid gets 20 blank rows so that several cards can be
                // entered without adding rows by hand.
                if (gridViewGiftCardPayment.RowCount == 0)
                {
                    for (int ii = 1; ii <= 20; ii++)
                    {
                        gridViewGiftCardPayment.AddNewRow();
                    }
                }

                gridViewGiftCardPayment.FocusedRowHandle = 0;

                gridViewGiftCardPayment.FocusedColumn = gridViewGiftCardPayment.Columns["SerialNumber"];

                // Sum of amounts already in the table, for example from a supplied table, and 0
                // for a fresh one.
                decimal _Amount = GenericObject.ConvertToDecimal(_DtPayment.Compute("SUM(Amount)", ""));

                DataRow row = null;
                // With nothing recorded, the new amount goes into the first row. Otherwise it goes
                // into the first row that has no TicketTypeName, and that may not be the focused
                // row. When no row has an empty TicketTypeName, the amount is not placed.
                if (_Amount == 0)//避免补录时
                    row = gridViewGiftCardPayment.GetDataRow(0);
                else
                {
                    row = GetFocusedDataRow();
                }

                if (row != null)
                    row["Amount"] = mAmount;

                // Example: 100 passed in with 40 already recorded. The target row gets 100, and
                // mAmount becomes 140, which matches the total of all rows.
                mAmount += _Amount;
            }

            // Puts keyboard focus in the grid's Amount column so the cashier can type straight
            // away.
            this.gridControlGiftCardPayment.Select();
            gridViewGiftCardPayment.FocusedColumn = gridViewGiftCardPayment.Columns["Amount"];
        }

        #region GetFocusedDataRow
        /// <summary>
        /// Uses the table, not the grid's focus: it returns the first row whose TicketTypeName
        /// equals the empty string, or null when there is none.
        /// </summary>
        private DataRow GetFocusedDataRow()
        {
            DataRow dr = null;

            DataRow[] drs = _DtPayment.Select("TicketTypeName=''");
            if (drs.Length > 0)
                dr = drs[0];

            return dr;
        }
        #endregion
        /// <summary>
        /// Wired to the grid control's KeyDown. Down on the last row, or in an empty grid, appends
        /// a blank table row while the view is editable. Delete does nothing here, and Enter is
        /// turned into Tab to move to the next cell.
        /// </summary>
        private void gridViewGiftCardPayment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && gridViewGiftCardPayment.OptionsBehavior.Editable)
            {
                if (gridViewGiftCardPayment.RowCount == 0 ||
                    gridViewGiftCardPayment.FocusedRowHandle == gridViewGiftCardPayment.RowCount - 1)
                {
                    DataRow dr = _DtPayment.NewRow();
                    _DtPayment.Rows.Add(dr);
                }
            }
            else if (e.KeyCode == Keys.Delete && gridViewGiftCardPayment.OptionsBehavior.Editable)
            {
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Checks only Amount edits. In positive mode the new total is footer sum − old cell value
        /// + new value. Example: cap 100, footer 80, a cell holding 30 changed to 60 gives 110, so
        /// a message is shown and the editor closes. In refund mode the absolute entry may not
        /// exceed the absolute OriginalAccount of that row.
        /// </summary>
        private void gridViewGiftCardPayment_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (gridViewGiftCardPayment.FocusedColumn.FieldName == "Amount")
            {
                if (mAmount >= 0)
                {
                    decimal _CheckedAmount = GenericObject.ConvertToDecimal(
                        gridViewGiftCardPayment.Columns["Amount"].SummaryItem.SummaryValue);
                    if (GenericObject.ConvertToDecimal(e.Value) -
                        GenericObject.ConvertToDecimal(gridViewGiftCardPayment.FocusedValue) + _CheckedAmount > mAmount)
                    {
                        Torvoza.Eip.BusinessCommon.ShowMessage(
                            string.Format("支付金额总和不能大于{0}！", mAmount),
                            "");
                        gridViewGiftCardPayment.HideEditor();
                    }
                }
                else
                {
                    if (Math.Abs(GenericObject.ConvertToDecimal(e.Value)) >
                        Math.Abs(GenericObject.ConvertToDecimal(gridViewGiftCardPayment.GetFocusedRowCellValue("OriginalAccount"))))
                    {
                        Torvoza.Eip.BusinessCommon.ShowMessage(
                            string.Format("支付金额不能大于{0}！",
                            gridViewGiftCardPayment.GetFocusedRowCellValue("OriginalAccount")),
                            "");
                        gridViewGiftCardPayment.HideEditor();
                    }
                }
            }
        }

        /// <summary>
        /// Reads a card for the focused row. It refuses an empty grid, a row already read
        /// successfully (CheckState set and AmountEditEnable clear) and a zero amount.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (gridViewGiftCardPayment.RowCount == 0)
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("没有需要处理的数据！", "");
                return;
            }

            if (GenericObject.ConvertToBoolean(gridViewGiftCardPayment.GetFocusedRowCellValue("CheckState")) &&
                !GenericObject.ConvertToBoolean(gridViewGiftCardPayment.GetFocusedRowCellValue("AmountEditEnable")))
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("不可以处理该付款方式！", "");
                return;
            }
            else if (GenericObject.ConvertToDecimal(gridViewGiftCardPayment.GetFocusedRowCellValue("Amount")) == 0)
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("当前要处理金额为0！", "");
                return;
            }

            decimal _Amount = GenericObject.ConvertToDecimal(
                gridViewGiftCardPayment.GetFocusedRowCellValue("Amount"));

            string _ReturnValue = "";
            bool result = ReadBankCard(_Amount, ref _ReturnValue);
            if (result)
            {
                // On success the row is marked read, OrderNumber records the sign, and Amount
                // becomes the AuthCode of the card row whose CardID equals the returned value, or
                // 0 when none matches. RowChangedHandle then locks editing.
                gridViewGiftCardPayment.SetFocusedRowCellValue("CheckState", 1);
                gridViewGiftCardPayment.SetFocusedRowCellValue("AmountEditEnable", 0);
                if (_Amount < 0)
                {
                    gridViewGiftCardPayment.SetFocusedRowCellValue("OrderNumber", "加");
                    gridViewGiftCardPayment.BestFitColumns();
                }
                else
                {
                    gridViewGiftCardPayment.SetFocusedRowCellValue("OrderNumber", "减");
                }
                DataRow cardInfoRow = GenericObject.GetDataRowByDataTableSelect(mDataTableBankCard, string.Format("CardID='{0}'", _ReturnValue));
                decimal focusedAmout = 0;
                if (cardInfoRow != null)
                    focusedAmout = GenericObject.ConvertToDecimal(cardInfoRow["AuthCode"]);
                gridViewGiftCardPayment.SetFocusedRowCellValue("Amount", focusedAmout);
                RowChangedHandle(null, null);
            }
            else
            {
                // A failed refund still sets CheckState, but also sets AmountEditEnable. The guard
                // above then allows a retry, and btnOK_Click leaves this amount out and sets it to
                // 0.
                if (_Amount < 0)
                {
                    gridViewGiftCardPayment.SetFocusedRowCellValue("OrderNumber", "加");
                    gridViewGiftCardPayment.SetFocusedRowCellValue("CheckState", 1);
                    gridViewGiftCardPayment.SetFocusedRowCellValue("AmountEditEnable", 1);
                    gridViewGiftCardPayment.BestFitColumns();
                }
            }
        }

        //银行卡查询信息
        private bool ReadBankCard(decimal _Amount, ref string _ReturnValue)
        {
            // Zero returns true without calling the plugin; btnRead_Click already blocks zero
            // before it gets here.
            if (_Amount == 0)
                return true;
            else
            {
                bool _Result = false;
                PluginManager.PluginManager _PluginManager = new PluginManager.PluginManager();
                // The reader is loaded by name from the plugin manager. When it is not found, the
                // method returns false without any message.
                object o = _PluginManager.GetPluginFunction("Torvoza.BankCardPlugin.DLLReadBankCardObject");
                if (o != null)
                {
                    PosIO.BankCard.IReadBankCard mReadBankCard = o as PosIO.BankCard.IReadBankCard;
                        // Refunds on change or return by bill pass the bank records whose
                        // TraceNumber matches the row's OriginalBankName, together with the shop's
                        // RestoreCardAmount option ("1" means true). OtherInfo is merged whatever
                        // the result.
                        if ((mSaleInfo.IsChangeByBill ||
                            mSaleInfo.IsReturnByBill)
                            && _Amount < 0)
                        {
                            DataView _DataView = new DataView(mDataTableBank);
                            _DataView.RowFilter = string.Format("TraceNumber='{0}'",
                                gridViewGiftCardPayment.GetFocusedRowCellValue("OriginalBankName"));
                            DataTable _DataTable = _DataView.ToTable();

                            bool restoreCardAmount = Regent.LocalBusiness.ChannelOptions.GetCustomerValue(
                            GlobalRegent.GlobalRegentObject.ShopID, "RestoreCardAmount") == "1";
                            _Result = mReadBankCard.Excute("DAA6C0C39E724BDFBB1944C247D5EB73",
                                _Amount, "", GlobalRegent.GlobalRegentObject.UserID, _DataTable, restoreCardAmount);
                            if (GenericObject.IsHasRow(mDataTableBankCard))
                                mDataTableBankCard.Merge(mReadBankCard.ReturnInfo.OtherInfo);
                            else
                                mDataTableBankCard = mReadBankCard.ReturnInfo.OtherInfo;
                        }
                        else
                        {
                            // Otherwise the cashier must confirm that the card is on the terminal.
                            // Cancelling sets the row's Amount to 0 and returns false, without
                            // showing the plugin's message.
                            if (XtraMessageBox.Show(this, "请把卡放在POS机上，然后点击\"确定\"按钮开始操作。",
                                "POS消息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                _Result = mReadBankCard.Excute("E856B1E5-5322-4F47-8C7A-C6CDCE95A6BC",
                                    _Amount, GlobalRegent.GlobalRegentObject.UserID);
                                if (_Result)
                                {
                                    if (GenericObject.IsHasRow(mDataTableBankCard))
                                        mDataTableBankCard.Merge(mReadBankCard.ReturnInfo.OtherInfo);
                                    else
                                        mDataTableBankCard = mReadBankCard.ReturnInfo.OtherInfo;
                                }
                            }
                            else
                            {
                                gridViewGiftCardPayment.SetFocusedRowCellValue("Amount", 0);
                                return false;
                            }
                        }

                        // A failure shows the plugin's ResultDescription. On success the AuthCode
                        // of the OtherInfo row matched by the TraceNumber filter becomes
                        // _ReturnValue, which btnRead_Click then looks up as a CardID.
                        if (!_Result)
                        {
                            Utility.ShowMessage(mReadBankCard.ReturnInfo.ResultDescription, "");
                            return false;
                        }
                        else
                        {
                            DataRow dr = GenericObject.GetDataRowByDataTableSelect(
                                mReadBankCard.ReturnInfo.OtherInfo,
                                string.Format("TraceNumber='..CardID..'", new object[] { }));
                            if (dr != null)
                                _ReturnValue = GenericObject.ConvertToString(dr["AuthCode"]);
                        }
                }
                return _Result;
            }
        }
        /// <summary>
        /// Wired to InitNewRow in the designer; row defaults come from the column DefaultValues
        /// instead.
        /// </summary>
        private void gridViewGiftCardPayment_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
        }
        /// <summary>
        /// Wired to the view's KeyDown in the designer and does nothing; key handling is on the
        /// grid control.
        /// </summary>
        private void gridViewGiftCardPayment_KeyUp(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// After a non-zero Amount change, the gap between mAmount and the sum of all rows is added
        /// to the row GetFocusedDataRow returns. Example: cap 100, target row 100, and 30 typed
        /// elsewhere gives 130, so the gap is −30 and the target drops to 70, bringing the total
        /// back to 100.
        /// </summary>
        private void gridViewGiftCardPayment_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Amount")
            {
                // Commits the edited row first so that the Compute sums below include the new
                // value.
                gridViewGiftCardPayment.UpdateCurrentRow();
                if (GenericObject.ConvertToDecimal(e.Value) != 0)
                {
                    decimal _AmountA = GenericObject.ConvertToDecimal(_DtPayment.Compute("SUM(Amount)", "AmountEditEnable=false"));
                    decimal _AmountB = GenericObject.ConvertToDecimal(_DtPayment.Compute("SUM(Amount)", "AmountEditEnable=true"));

                    DataRow dr = GetFocusedDataRow();
                    if (dr != null)
                        dr["Amount"] = GenericObject.ConvertToDecimal(dr["Amount"]) + (mAmount - _AmountA - _AmountB);
                }
            }
        }

        /// <summary>
        /// Posts any open editor and commits the row so that the sums include the last keystrokes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            gridViewGiftCardPayment.PostEditor();
            gridViewGiftCardPayment.UpdateCurrentRow();

            // Payment counts only rows with AmountEditEnable false. Rows flagged true are set to 0
            // in the table that the caller reads through DtPayment.
            mPayment = GenericObject.ConvertToDecimal(_DtPayment.Compute("SUM(Amount)", "AmountEditEnable=false"));

            DataRow[] drs = _DtPayment.Select("AmountEditEnable=true");
            foreach (DataRow dr in drs)
            {
                dr["Amount"] = 0;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Runs on focus change and directly after a successful read with null arguments. It makes
        /// the whole view read-only while the focused row is marked read, which also turns off the
        /// Down and Delete branches of the key handler.
        /// </summary>
        private void RowChangedHandle(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (GenericObject.ConvertToBoolean(gridViewGiftCardPayment.GetFocusedRowCellValue("CheckState")))
            {
                gridViewGiftCardPayment.OptionsBehavior.Editable = false;
            }
            else
                gridViewGiftCardPayment.OptionsBehavior.Editable = true;
        }

        /// <summary>
        /// Disposes the designer's component container, when there is one, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
