/*
 * Runs a modal dialog that collects one or more member-card payments against an order amount
 * passed to the constructor, where a negative amount puts it in refund mode. The owner must assign
 * dataTableVipPayment and DtVipPay before the form loads. Load binds the payment table to the
 * grid, adds footer sums and replays any earlier payments. Each card number is checked, verified
 * and priced in DataRowsValidated, which fills in the balance and a default amount. Save accepts
 * the edits, drops empty rows and exposes the PAYVIP total through Payment, while the
 * RestoreDpPrice event lets the owner switch the order to original prices when a card's pay type
 * forbids this payment.
 */
using System;
using System.Windows.Forms;
using Regent.Generic;
using Regent.Windows;
using Regent.LocalBusiness;
using System.Data;
using Regent.Common;
using PosIO;
using Torvoza.Fgs.Agent;
using Torvoza.Com.Agent;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using ScreenKeyboard;
using Torvoza.Vip.Agent;
using Regent.Vip;
using System.Security.Cryptography;
using WsRegentGeneric = Regent.Generic.WsRegentGeneric;

namespace Dorvitec.PosOne
{
    using GenericBusiness = Regent.LocalBusiness.GenericBusiness;
    using CustomerVip = Torvoza.Vip.Agent.CustomerVip;
    public partial class PosVipPayment : FormDialogRegent
    {
        WebServiceRegentModule _VipWork = new WebServiceRegentModule();
        public string sReturID="";
        WsRegentGeneric.Property[] _Property; 
        WebServiceRegentGeneric _regentGeneric=new WebServiceRegentGeneric();
        string _Language="";
        /// <summary>
        /// Target amount the card payments should cover; it starts equal to _Amount and is replaced
        /// by the original-price total while LimitUseVipPayRule has a forbidding pay type active.
        /// </summary>
        decimal _CurrentVipAmount=0;
        /// <summary>
        /// Amount parsed from the constructor argument; LimitUseVipPayRule resets _CurrentVipAmount
        /// to it when the original-price mode is lifted.
        /// </summary>
        decimal _Amount=0;
        DataTable _dataTableVipPayment;
        WebServiceRegentModule _VipPayment = new WebServiceRegentModule();
        /// <summary>
        /// Set only in btnOK_Click from the PAYVIP footer sum, so it stays 0 if the dialog is
        /// closed any other way.
        /// </summary>
        decimal _Payment;
        /// <summary>
        /// Control under the mouse's last move over the keyboard link, passed to the screen
        /// keyboard as its target.
        /// </summary>
        Control _FocusControl = null;
        ScreenKeyboard.ScreenKeyboard _Keyboard = null;
        /// <summary>
        /// When true, card numbers must arrive fast enough to look like reader input: copy and
        /// paste keys are blocked and slow typing is rejected in UserIdEdit_Validating.
        /// </summary>
        bool _AllowDuplicateVipPayType = false;
        /// <summary>
        /// Time the USERID editor went from empty to non-empty; together with _EndVerifyVipTime it
        /// measures how long the number took to enter.
        /// </summary>
        DateTime _StartVerifyVipTime;
        DateTime _EndVerifyVipTime;
        /// <summary>
        /// True when the constructor amount is negative; payment cells are then forced negative and
        /// capped by the refund amount instead of the card balance.
        /// </summary>
        bool _IsPayReturn = false;
        /// <summary>
        /// The owner communicates through the ObjectEventArgs: the dialog puts a command word in
        /// ObjectRegent and a handler may write its answer back into the same object, which all
        /// subscribers share.
        /// </summary>
        EventHandler<ObjectEventArgs> _RestoreDpPrice;
        public event EventHandler<ObjectEventArgs> RestoreDpPrice
        {
            add { _RestoreDpPrice += value; }
            remove { _RestoreDpPrice -= value; }
        }
        /// <summary>
        /// Reports whether LimitUseVipPayRule has switched the order to original prices and not yet
        /// restored them.
        /// </summary>
        public bool IsRestoreDpPirde
        {
            get
            {
                return _IsSetOriginalDicountTotal;
            }
        }
        //汇总原价
        decimal GetTotalOrigDprice()
        {
            // Asks the owner for the total at original prices and converts whatever the handler
            // left in ObjectRegent to decimal; with no subscriber the result is 0.
            if (_RestoreDpPrice != null)
            {
                ObjectEventArgs e = new ObjectEventArgs();
                e.ObjectRegent = Words.GetTotalOrigDprice;
                _RestoreDpPrice(this, e);
                return GenericObject.ConvertToDecimal(e.ObjectRegent);
            }
            return 0;
        }
        //恢复原价
        decimal RestoreTotalOrigDprice()
        {
            // Sends the restore command; the return value is always 0 and the caller ignores it.
            if (_RestoreDpPrice != null)
            {
                ObjectEventArgs e = new ObjectEventArgs();
                e.ObjectRegent = Words.RestoreTotalOrigDprice;
                _RestoreDpPrice(this, e);
            }
            return 0;
        }
        //是否整单打原价
        bool _IsSetOriginalDicountTotal = false; 
        public decimal Payment
        {
            get
            {
                return _Payment;
            }
        }
        /// <summary>
        /// Must be set before the form loads, because Load reads its Columns and binds it to the
        /// grid; btnOK and btnClose accept or reject changes on this same table.
        /// </summary>
        public DataTable dataTableVipPayment
        {
            get
            {
                return _dataTableVipPayment;
            }
            set
            {
                _dataTableVipPayment = value;
            }
        }
        DataTable _dt_VipPay;
        /// <summary>
        /// Rows with USERID and VIPBALANCE values that Load replays into the grid; it must be set
        /// before Load, since the loop reads its Rows.
        /// </summary>
        public DataTable DtVipPay
        {
            set
            {
                _dt_VipPay = value;
            }
        }
        
        public PosVipPayment()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Amount goes through Convert.ToDecimal, so text that does not parse throws here; for
        /// example "-80" sets both amounts to -80 and turns refund mode on.
        /// </summary>
        public PosVipPayment(string LanguageID,string Amount)
        {
            InitializeComponent(); 
            _Language = LanguageID;
            _Amount = _CurrentVipAmount = Convert.ToDecimal(Amount);
            base.Language = LanguageID;
            _IsPayReturn = _Amount < 0;
            LoadCaptions();
        }
        /// <summary>
        /// Configures the grid editors after the columns exist, so it must run after the data
        /// source is bound.
        /// </summary>
        void dataGridView1_EnableMask()
        {
            RepositoryItemTextEdit userIdEdit = new RepositoryItemTextEdit();
            userIdEdit.PasswordChar = '*';
            userIdEdit.KeyDown += new KeyEventHandler(UserIdEdit_KeyDown);
            userIdEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(UserIdEdit_EditValueChanging);
            userIdEdit.Validating += new System.ComponentModel.CancelEventHandler(UserIdEdit_Validating);
            gridView1.Columns[Words.USERID].ColumnEdit = userIdEdit;
            // An empty context menu replaces the editor's default one, so right-click offers no
            // way to paste when reader-only input is enforced.
            if (_AllowDuplicateVipPayType)
            {
                userIdEdit.ContextMenu = new ContextMenu();
            }
            gridView1.Columns[Words.SERIALID].OptionsColumn.AllowEdit = false;
            gridView1.Columns[Words.VIPBALANCE].OptionsColumn.AllowEdit = false;
            gridView1.OptionsNavigation.AutoFocusNewRow = true;
            gridView1.OptionsNavigation.AutoMoveRowFocus = true;
            // The cast expects the balance column's effective editor to be a text editor so a
            // regular-expression mask can be applied.
            RepositoryItemTextEdit balanceEdit = (RepositoryItemTextEdit)gridView1.Columns[Words.VIPBALANCE].RealColumnEdit;
            balanceEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            balanceEdit.Mask.EditMask = Words.AMOUNTMASK;
        }
        /// <summary>
        /// Rejects a card number whose entry took more than a second, measured from the first
        /// character to Enter; for example, a start at 10:00:00.0 with Enter at 10:00:00.4 passes,
        /// while Enter at 10:00:02 shows the message and clears the value.
        /// </summary>
        private void UserIdEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_AllowDuplicateVipPayType)
            {
                if (gridView1.EditingValue.ToString().Trim() == "")
                {
                    return;
                }
                // If Enter was never pressed, the end time still equals the start, so the time of
                // validation stands in as the end of input.
                if (_EndVerifyVipTime <= _StartVerifyVipTime)
                {
                    _EndVerifyVipTime = DateTime.Now;
                }
                if (_EndVerifyVipTime.AddSeconds(-1) > _StartVerifyVipTime)
                {
                    MessageBox.Show(GetCaption(Words.MANUALINPUTNOTALLOWED), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    gridView1.EditingValue = "";
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Starts the timer only on the transition from an empty value to a non-empty one, so later
        /// keystrokes do not reset it.
        /// </summary>
        private void UserIdEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_AllowDuplicateVipPayType)
            {
                if (e.NewValue.ToString().Trim() != "" && e.OldValue.ToString().Trim() == "")
                {
                    _StartVerifyVipTime = DateTime.Now;
                    _EndVerifyVipTime = _StartVerifyVipTime;
                }
            }
        }
        /// <summary>
        /// Ctrl+C and Ctrl+V are swallowed, and Enter marks the end of input for the timing check.
        /// </summary>
        private void UserIdEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (_AllowDuplicateVipPayType)
            {
                if (e.Control && e.KeyCode == Keys.V || e.Control && e.KeyCode == Keys.C)
                {
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    _EndVerifyVipTime = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// Builds the five payment columns only on an empty table, so a table handed back from an
        /// earlier use keeps its schema and rows.
        /// </summary>
        private void InitVipPaymentColumns()
        {
            if (_dataTableVipPayment.Columns.Count == 0)
            {
                _dataTableVipPayment.Columns.Add(Words.USERID, typeof(string));
                _dataTableVipPayment.Columns.Add(Words.CARDNO, typeof(string));
                _dataTableVipPayment.Columns.Add(Words.SERIALID, typeof(string));
                _dataTableVipPayment.Columns.Add(Words.VIPBALANCE, typeof(decimal));
                _dataTableVipPayment.Columns.Add(Words.PAYVIP, typeof(decimal));
            }
        }
        /// <summary>
        /// Fills the title and button captions from locale strings keyed by name; keys without a
        /// match leave the designer text in place.
        /// </summary>
        void LoadCaptions()
        {
            _Property = _regentGeneric.GetLocaleString("PosVipPayment",_Language);
            foreach (WsRegentGeneric.Property p in _Property)
            {
                if (p.key.ToString()==Words.TITLE) this.Text = p.value.ToString();
                if (p.key.ToString() == "btnOK") btnOK.Text = p.value.ToString();
                if (p.key.ToString() == "btnClose") btnClose.Text = p.value.ToString();
            }
            linkKeyboard.Text =LanguageManager.GetLanguage(Words.KEYBOARD,"linkKeyboard");
        }
        /// <summary>
        /// Resets payment, serial and balance of the focused row but keeps USERID and CARDNO, so
        /// the typed number survives a failed lookup.
        /// </summary>
        void ClearCurrentRow()
        {
            gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.PAYVIP], 0);
            gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.SERIALID], "");
            gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.VIPBALANCE], 0);
        }
        //设置列和列属性
        void SetSummary()
        { 
            // The PAYVIP column summary set here is read back by DataRowsValidated for the amount
            // still open and by btnOK_Click for the final total.
            gridView1.OptionsView.ShowFooter = true;
            gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            gridView1.GroupSummary.Clear();
            GridColumn SummaryColumn = gridView1.Columns[Words.VIPBALANCE];
            SummaryColumn.SummaryItem.SummaryType = SummaryItemType.Sum;//添加数量统计
            gridView1.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(SummaryItemType.Sum, SummaryColumn.FieldName, SummaryColumn, ""));
            SummaryColumn = gridView1.Columns[Words.PAYVIP];
            SummaryColumn.SummaryItem.SummaryType = SummaryItemType.Sum;//添加数量统计
            gridView1.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(SummaryItemType.Sum, SummaryColumn.FieldName, SummaryColumn, ""));
        }
        private bool LocateByCardNo(string sCardNo)
        {
            int iRowIndex = -1;
            // Searches from row handle 0 and reports a duplicate only when the first matching row
            // is not the focused one; a match on the focused row itself returns false.
            iRowIndex = gridView1.LocateByValue(0, gridView1.Columns[Words.USERID], sCardNo);
            if (iRowIndex >= 0 && gridView1.FocusedRowHandle != iRowIndex)
            {
                return true;
            }
            else
            {
                return false;
            }         
        }
        //私有方法
        private void PosVipPayment_Load(object sender, EventArgs e)
        {
            // Read before the editors are configured, because dataGridView1_EnableMask and the
            // USERID handlers depend on it.
            _AllowDuplicateVipPayType = Torvoza.Core.ConvertService.ConvertToBool(_RegentGeneric.GetOptions(Words.AllowDuplicateVipPayType));
            InitVipPaymentColumns();
            dataGridView1.DataSource = _dataTableVipPayment;//dataGridView1为会员卡支付明细清单
            SetSummary();//定义汇总信息
            dataGridView1.Select();
            dataGridView1_EnableMask();
            // An empty table gets ten blank rows, so the cashier can type straight into the grid.
            if (gridView1.RowCount == 0)
            {
                for (int ii = 1; ii <= 10; ii++)
                {
                    gridView1.AddNewRow();
                }
            }
            gridView1.FocusedRowHandle = 0;
            gridView1.FocusedColumn = gridView1.Columns[Words.USERID];
            LoadCaptionsProperty(this.Name);
            SetGridViewCaptions(gridView1);
            gridView1.Columns[Words.USERID].Caption = Words.VIPNO;
            gridView1.Columns[Words.CARDNO].Caption = Words.CARDNOCAPTION;
            // Shows the read-card button only when a reader is configured; the READCARDAUTO
            // branches below can override this.
            BntAddVIP.Visible = PosIOFactory.GetCardReader() != null;
            #region 填充已存在数据
            int i = 0;
            // Replays earlier payments: each stored USERID runs through the full card validation
            // as if typed, and the amount comes from the stored VIPBALANCE negated, so a stored
            // -50 becomes a payment of 50.
            foreach (DataRow drv in _dt_VipPay.Rows)
            {
                gridView1.FocusedRowHandle = i;
                gridView1.FocusedColumn = gridView1.Columns[Words.USERID];
                gridView1.SetRowCellValue(i, Words.USERID, drv[Words.USERID]);
                // Focus was moved to the USERID column first, so the handler takes its card-number
                // branch; its validity result is not checked here.
                DataRowsValidated(gridView1, new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(drv[Words.USERID]));
                gridView1.SetRowCellValue(i, Words.PAYVIP, -GenericObject.ConvertToDecimal(drv[Words.VIPBALANCE]));
                i += 1;
            }
            #endregion 填充已存在数据
            // Refunds may be blocked outright by an option, in which case the whole grid becomes
            // read-only.
            if (_RegentGeneric.GetOptions(Words.NOTALLOWRETURN)==Words.Y && _IsPayReturn)
            {
                gridView1.OptionsBehavior.Editable = false;
            }
            // AUTOADD allows typing only, Y allows the reader only, MANUAL allows both; any other
            // value keeps the earlier reader-based visibility.
            if (_RegentGeneric.GetOptions(Words.READCARDAUTO) == Words.AUTOADD)
            {
                gridView1.Columns[Words.USERID].OptionsColumn.AllowEdit = true;
                BntAddVIP.Visible = false;
            }
            else if (_RegentGeneric.GetOptions(Words.READCARDAUTO) == Words.Y)
            {
                gridView1.Columns[Words.USERID].OptionsColumn.AllowEdit = false;
                BntAddVIP.Visible = true;
            }
            else if (_RegentGeneric.GetOptions(Words.READCARDAUTO) == Words.MANUAL)
            {
                gridView1.Columns[Words.USERID].OptionsColumn.AllowEdit = true;
                BntAddVIP.Visible = true;
            }
        }       
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Down on the last row, or on an empty grid, appends a fresh row to the bound table,
            // which also triggers InitNewRow.
            if (e.KeyCode == Keys.Down && gridView1.OptionsBehavior.Editable)
            {
                    if (gridView1.RowCount == 0 || gridView1.FocusedRowHandle == gridView1.RowCount - 1)
                    {
                        DataRow drNew = _dataTableVipPayment.NewRow();
                        _dataTableVipPayment.Rows.Add(drNew);
                    }
            }
            else if (e.KeyCode == Keys.Delete && gridView1.OptionsBehavior.Editable)
            {
                gridView1.DeleteRow(gridView1.FocusedRowHandle);
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter is turned into Tab so the cursor moves to the next cell.
                SendKeys.Send(Torvoza.Core.KeyService.Tab);
            }
        }
        /// <summary>
        /// Returns the text between the first "(" and the first ")", for example "Ann(V001)" gives
        /// "V001"; when either is missing, or the parentheses are empty as in "AB()", the input
        /// comes back unchanged.
        /// </summary>
        private string GetVipIDInParentheses(string SVipID)
        {
            string sVipIDFixed = SVipID;
            int n1 = SVipID.IndexOf("(");
            int n2 = SVipID.IndexOf(")");
            // n3 is the length of the enclosed text; it is 0 or negative when ")" comes right
            // after "(", before it, or is absent.
            int n3 = n2 - n1 - 1;
            if (n1 >= 0 && n3 > 0)
                 sVipIDFixed = SVipID.Substring(n1 + 1, n3);
            return sVipIDFixed;
        }       

        /// <summary>
        /// Handles edits in three columns: a card number or card name is resolved, checked in
        /// stages and priced, while a payment amount is range-checked; any stage that fails sets
        /// Valid false and returns before later checks run.
        /// </summary>
        private void DataRowsValidated(object sender,DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            string CardName = "";
            string sRealCardNo = "";
            string sSerialID = "";
            decimal dCurrencyAmount;
            // Both identity columns resolve to the same pair: sRealCardNo for the member USERID
            // and CardName for the value of the CARDNO field.
            if (gridView1.FocusedColumn.FieldName == Words.USERID || gridView1.FocusedColumn.FieldName == Words.CARDNO)
            {                
                if (gridView1.FocusedColumn.FieldName == Words.USERID)
                {
                    // The upper-cased value is written back to the editor, so the cell keeps the
                    // normalized form.
                    e.Value = e.Value.ToString().ToUpper();
                    sRealCardNo = e.Value.ToString();
                    if (sRealCardNo.Trim() != "")
                    {
                        // A USERID with no matching row still continues with an empty CardName and
                        // serial; only the later checks can reject it.
                        DataTable dt = GenericBusiness.GetTableData(Words.V_VIP, Words.CARDNOFIELDS, String.Format("USERID='{0}'", sRealCardNo.Replace("'", "''")));
                        if (dt.Rows.Count != 0)
                        {
                            if (dt.Rows[0][Words.CARDNO].ToString().Length != 0)
                            {
                                CardName = dt.Rows[0][Words.CARDNO].ToString();
                                sSerialID = dt.Rows[0][Words.VIPSERIALID].ToString();                                
                            }
                        }
                    }
                }
                else if (gridView1.FocusedColumn.FieldName == Words.CARDNO)//输入盲卡会员编号，需要判断
                {
                    // Clearing the CARDNO cell just resets the row's money fields without any
                    // lookup.
                    if (e.Value.ToString().Trim() == "")
                    {
                        ClearCurrentRow();
                        return;
                    }
                    // This is a reverse lookup from the CARDNO field to USERID; an unknown value
                    // is rejected with a message.
                    DataTable dt = GenericBusiness.GetTableData(Words.V_VIP, Words.USERIDFIELDS, string.Format("CARDNO='{0}'", e.Value.ToString().Replace("'", "''")));
                    if (dt.Rows.Count != 0)
                    {
                        if (dt.Rows[0][Words.USERID].ToString().Length != 0)
                        {
                            sRealCardNo = dt.Rows[0][Words.USERID].ToString();
                            CardName = e.Value.ToString().Trim();
                            sSerialID = dt.Rows[0][Words.VIPSERIALID].ToString();
                        }
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(Words.CARDNONOTEXIST, Words.PROMPT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Valid=false;
                        e.ErrorText = Words.CARDNONOTEXIST;
                        return;

                    }
                }
                // Reached when the USERID was blank or the CARDNO row had an empty USERID.
                if (sRealCardNo.Trim() == "")
                {
                    ClearCurrentRow();
                    return;
                }
                //转换盲卡卡型
                if (_regentGeneric.GetOptions(Words.CHANGEBLINDNO).Trim() == Words.Y)
                {
                    // With the CHANGEBLINDNO option on, the member id is swapped for its blind
                    // card number, which is also written into the cell; a member without one is
                    // rejected.
                    DataTable TabOwnersByVipId = Torvoza.Com.Agent.Common.SelectTableDataByID(Words.V_VIP, Words.BLINDCARDNO, Words.VIPUSERID, sRealCardNo, true);
                    if (GenericObject.IsHasRow(TabOwnersByVipId))
                    {
                        sRealCardNo = GenericObject.ConvertToString(TabOwnersByVipId.Rows[0][Words.BLINDCARDNO]);
                        e.Value = sRealCardNo;
                    }
                    else
                    {
                        e.Valid = false;
                        e.ErrorText = GetCaption(Words.BLINDCARDNOTFOUND);
                        Regent.Common.Utility.ShowMessage(GetCaption(Words.BLINDCARDNOTFOUND), "");
                        return;
                    }
                }
                // The number is passed through this reader object's GetCardNo, and an empty result
                // rejects the row and clears its money fields.
                ICardReader reader = new CardReaderAxicon();
                sRealCardNo = reader.GetCardNo(sRealCardNo);
                if (sRealCardNo.Trim() == "")
                {
                    e.Valid = false;
                    e.ErrorText = GetCaption(Words.INVALIDCARDNO);
                    ClearCurrentRow();
                    return;
                }
                // The same card may appear in only one row.
                if (LocateByCardNo(sRealCardNo))
                {
                    e.Valid = false;
                    e.ErrorText = GetCaption(Words.VIPALREADYEXISTS);
                    return;
                }
                string strError = "";
                // A negative ReturnID means the service call itself failed; otherwise bVip carries
                // the verification result with strError as its reason.
                bool bVip = _VipPayment.VerifyVip(false, sRealCardNo, Convert.ToDateTime(GlobalRegent.GlobalRegentObject.ShopDate), GlobalRegent.GlobalRegentObject.ShopID, out strError);
                if (_VipPayment.ReturnID < 0)
                {
                    e.Valid = false;
                    e.ErrorText = _VipPayment.ReturnMessage;
                    MessageBox.Show(_VipPayment.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (bVip == false)
                {
                    e.Valid = false;
                    e.ErrorText = strError;
                    MessageBox.Show(strError, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Shop-group and home-shop checks apply only when V_VIP has the BELONGTOURPOS
                // column.
                if(_regentGeneric.IsExistColumn("V_VIP", Words.BELONGTOURPOS))
                {
                    if (!CustomerVip.IsAccordVipUseGroup(sRealCardNo, GlobalRegent.GlobalRegentObject.ShopID))
                    {
                        e.Valid = false;
                        e.ErrorText = @"会员卡的会员适用店群与当前店不匹配";
                        MessageBox.Show(@"会员卡的会员适用店群与当前店不匹配", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                        return;
                    }
                    //会员卡限制在本门店消费。
                    if(_regentGeneric.GetOptions("LimitToLocalPos").Equals(Words.Y))
                    {
                        // Compares the member's POSID with the current shop id and rejects a card
                        // from another shop.
                        DataTable dtRetuenData2 = Torvoza.Com.Agent.Common.SelectTableDataByID(Words.V_VIP, Words.POSID, Words.USERID, sRealCardNo, true);
                        if (!GlobalRegent.GlobalRegentObject.ShopID.Equals(dtRetuenData2.Rows[0][Words.POSID].ToString()))
                        {
                            e.Valid = false;
                            e.ErrorText = @"会员卡只限定在本店消费。";
                            MessageBox.Show(@"会员卡只限定在本店消费。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }                  
                    }
                    
                }
                // With MBLIMITUSE on, a member whose BLBALANCE is blank is rejected, and any other
                // value requires the FormVerifyVip dialog to be confirmed.
                if(_regentGeneric.GetOptions(Words.MBLIMITUSE).Trim() == Words.Y)
                {
                    DataTable dt = Torvoza.Com.Agent.Common.SelectTableDataByID(Words.V_VIP, Words.BLBALANCE, Words.USERID, sRealCardNo, true);
                    if (GenericObject.IsHasRow(dt))
                    {
                        if (GenericObject.ConvertToString(dt.Rows[0][Words.BLBALANCE]).Trim()=="")
                        {
                            e.Valid = false;
                            e.ErrorText = Words.VERIFYINFOEMPTY;
                            return;
                        }
                        else
                        {
                            FormVerifyVip Fvip = new FormVerifyVip(sRealCardNo);
                            if (Fvip.ShowDialog() == DialogResult.Cancel)
                            {
                                e.Valid = false;
                                e.ErrorText = Words.VERIFYCANCELLED;
                                return;
                            }
                        }
                    }
                   
                }
                #region//短信验证预付款
                // The code is sent with the template's placeholders replaced and must be confirmed
                // in CheckByMsmForm; cancelling rejects the row without an error text.
                if(_RegentGeneric.GetOptions(Words.MSMVERTYVIP)==Words.Y)//短信验证预付款
                {
                    byte[] randomBytes = new byte[4];
                    using (RandomNumberGenerator vCode = RandomNumberGenerator.Create())
                    {
                        vCode.GetBytes(randomBytes);
                    }
                    // The remainder lies between 0 and 899998, so the code ranges from 100000 to
                    // 999998 and always has six digits; for example a remainder of 5 gives 100005.
                    string VerityCode = (100000 + BitConverter.ToUInt32(randomBytes, 0) % 899999).ToString();
                    string sContent = Sms_MessageTemplate.GetMessageTemplate(Words.SMSVERIFYVIPPAY);
                    sContent = sContent.Replace("@@@@", sSerialID);
                    sContent = sContent.Replace("####", VerityCode);
                    Torvoza.Fgs.Agent.Generic.SendMessage(CardName, sContent);
                    DevExpress.XtraEditors.XtraMessageBox.Show(Words.YOURVERIFYCODEISSENT, Words.PROMPT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CheckByMsmForm fcheck = new CheckByMsmForm(VerityCode, sRealCardNo, sSerialID, CardName);
                    if (fcheck.ShowDialog() == DialogResult.Cancel)
                    {
                        e.Valid = false;
                        return;
                    }
                }
                #endregion //短信验证预付款
                // The balance is fetched before the row is cleared, and ClearCurrentRow sets this
                // row's payment to 0 so the PAYVIP sum read below covers only the other rows.
                DataSet DataVip = _VipPayment.GetVipAmount(sRealCardNo);
                ClearCurrentRow();

                if (_VipPayment.ReturnID > 0)
                {
                    #region 给会员支付赋默认值
                    if (DataVip != null && DataVip.Tables[0] != null && DataVip.Tables[0].Rows.Count > 0)
                    {
                        //获取会员卡余额
                        DataRow dr = DataVip.Tables[0].Rows[0];
                        gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.USERID], sRealCardNo);//会员卡号
                        gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.CARDNO], CardName);//会员姓名
                        gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.SERIALID], dr[Words.SERIALID]);//账户编号
                        gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.VIPBALANCE], dr[Words.VIPBALANCE]);//会员现有余额
                        dCurrencyAmount = Convert.ToDecimal(dr[Words.VIPBALANCE]);
                        // Default payment is the amount still open, capped by the balance and
                        // floored at zero; for example, a target of 300 with 100 already paid in
                        // other rows and a balance of 150 gives min(200, 150) = 150.
                        decimal decPrepay = _CurrentVipAmount - Convert.ToDecimal(gridView1.Columns[Words.PAYVIP].SummaryItem.SummaryValue);
                        if (dCurrencyAmount < decPrepay)
                        {
                            decPrepay = dCurrencyAmount;
                        }
                        // In refund mode the target is negative, so the open amount is negative
                        // and the default becomes 0 for the cashier to fill in.
                        if(decPrepay < 0) decPrepay=0;
                        gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.PAYVIP], Math.Round(decPrepay,2));//支付金额                        
                    }
                    else
                    {
                        // A card without an account row is an error for a sale, but for a refund
                        // the name and serial are filled in so money can still go back to the
                        // card.
                        if (!_IsPayReturn)
                        {
                            e.Valid = false;
                            e.ErrorText = GetCaption(Words.NOVIPACCOUNT);
                            Regent.Common.Utility.ShowMessage(GetCaption(Words.NOVIPACCOUNT), "");
                        }
                        else//当为退款的时候
                        {
                            gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.CARDNO], CardName);//会员姓名
                            gridView1.SetFocusedRowCellValue(gridView1.Columns[Words.SERIALID], sSerialID);//账户编号
                        }
                    }
                    
                    #endregion 给会员支付赋默认值
                }
                else
                {
                    // ReturnID of zero or below from the balance call only shows the service
                    // message; the edit itself is not marked invalid.
                    MessageBox.Show(_VipPayment.ReturnMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (gridView1.FocusedColumn.FieldName == Words.PAYVIP)
            {
                // Refunds are always stored negative whatever sign was typed, so 50 becomes -50.
                if (_IsPayReturn)
                    e.Value = -Math.Abs(GenericObject.ConvertToDecimal(e.Value));
                decimal verityPaid;
                if (Decimal.TryParse(e.Value.ToString(),out verityPaid))
                {
                    decimal paid = GenericObject.ConvertToDecimal(gridView1.GetFocusedRowCellValue(Words.VIPBALANCE));
                    // A refund line may not exceed the whole refund in absolute value; with a
                    // target of -80, an entry of 100 becomes -100 and is rejected.
                    if (_IsPayReturn)
                    {
                        if (Math.Abs(verityPaid) > Math.Abs(_CurrentVipAmount))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(Words.RETURNEXCEEDSAMOUNT, Words.PROMPT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Valid = false;
                            e.ErrorText = Words.RETURNEXCEEDSAMOUNT;
                            return;
                        }                     
                    }
                    else
                    {
                        // A sale line must lie between 0 and the row's card balance; for example,
                        // 120 against a balance of 100 is rejected.
                        if (verityPaid < 0 || verityPaid > paid)
                        {
                            e.Valid = false;
                            e.ErrorText = GetCaption(Words.INVALIDPAYAMOUNT);
                            Regent.Common.Utility.ShowMessage(GetCaption(Words.INVALIDPAYAMOUNT),"");
                        }
                    }                     
                }
            }
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Reverts the table to its last accepted state, dropping this session's edits;
            // DialogResult is not set to OK.
            dataTableVipPayment.RejectChanges();
            this.Close();
        }
        private void RemoveNullOrZeroDataRow()
        {
            DataRow drvv;
            // Walks backwards so that removing a row does not shift the rows still to be checked.
            for (int i = dataTableVipPayment.Rows.Count - 1; i >= 0; i--)
            {
                drvv = dataTableVipPayment.Rows[i];
                if (GenericObject.ConvertToString(drvv[Words.USERID]) == "" || GenericObject.ConvertToDecimal(drvv[Words.PAYVIP]) == 0)
                {
                    dataTableVipPayment.Rows.Remove(drvv);
                }
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, which runs it through the validation handler, before
            // the table is read.
            gridView1.PostEditor();
            // Accepting first makes these edits the table's new baseline, so a later RejectChanges
            // from the close button no longer undoes them.
            dataTableVipPayment.AcceptChanges();
            // Rows without a member number or with a zero payment are dropped, including the blank
            // rows added on load.
            RemoveNullOrZeroDataRow();
            _Payment = Convert.ToDecimal(gridView1.Columns[Words.PAYVIP].SummaryItem.SummaryValue);
            this.DialogResult = DialogResult.OK;                   
        }
        private void dataGridView1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // Fresh rows start with zero payment and balance and an empty serial.
            ClearCurrentRow();
        }
        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void dataGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // A payment change refreshes the footer sum at once, because default amounts for later
            // rows are computed from it.
            if (e.Column.FieldName == Words.PAYVIP)
            {
                gridView1.UpdateTotalSummary();
            }
            else if (e.Column.FieldName == Words.USERID)
            {
                // Any member change re-checks whether a card with a forbidding pay type is now in
                // the grid.
                LimitUseVipPayRule();
            }
        }
        //会员卡支付限制整单订单禁用该支付方式
        void LimitUseVipPayRule()
        {
            // Scans non-deleted rows that have a member number; the first whose pay type has the
            // forbid flag set zeroes every payment, switches the target to the original-price
            // total and stops.
            foreach (DataRow row in dataTableVipPayment.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                string vipId = GenericObject.ConvertToString(row[Words.USERID]);
                if (vipId == "") continue;
                // Two lookups read the first cell of the first returned row: the member's PAYTYPE,
                // then that pay type's FORBIDALLPAYTYPE flag.
                string payType = GenericObject.ConvertToString(Torvoza.Fgs.Agent.Generic.GetTableData(Words.V_VIP, Words.PAYTYPE, "USERID='" + vipId.Replace("'", "''") + "'").Tables[0].Rows[0][0]);
                if (GenericObject.ConvertToBoolean(Torvoza.Fgs.Agent.Generic.GetTableData(Words.PAYTYPE, Words.FORBIDALLPAYTYPE, "PAYTYPE='" + payType.Replace("'", "''") + "'").Tables[0].Rows[0][0]))
                {
                    foreach (DataRow r in dataTableVipPayment.Rows)
                    {
                        if (r.RowState == DataRowState.Deleted) continue;
                        r[Words.PAYVIP] = 0;
                    }
                    gridView1.UpdateTotalSummary();
                    // The owner supplies the original-price total through the RestoreDpPrice
                    // event; with no subscriber the target becomes 0.
                    _CurrentVipAmount = GetTotalOrigDprice();
                    _IsSetOriginalDicountTotal = true;
                    return;
                }
            }
            // No forbidding card remains, so an earlier original-price switch is undone and the
            // target goes back to the constructor amount.
            if (_IsSetOriginalDicountTotal)
            {
                _IsSetOriginalDicountTotal = false;
                RestoreTotalOrigDprice();
                _CurrentVipAmount = _Amount;
            }
        }
        private void linkKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reuses the keyboard window unless it was never created or has been closed and
            // disposed.
            if (_Keyboard == null || _Keyboard.IsDisposed) _Keyboard = new ScreenKeyboard.ScreenKeyboard(this, _FocusControl);
            _Keyboard.TopMost = true;
            _Keyboard.Show();
        }
        private void PosVipPayment_MouseMove(object sender, MouseEventArgs e)
        {
            // Wired to the keyboard link's mouse move, so the active control is captured before
            // the click reaches the link.
            _FocusControl = this.ActiveControl;
        }

        /// <summary>
        /// 读卡器读卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
        
            // Only the configured reader is used; with none configured the click does nothing.
            ICardReader reader = PosIOFactory.GetCardReader();
            if (reader != null)
            {
                Utility.CardReaderSetting(reader, _regentGeneric);
                string cardNo = reader.GetCardNo();
                if (reader.IsSucceed)
                {
                    // The column is unlocked temporarily so the read number can be placed in the
                    // cell even in reader-only mode.
                    gridView1.Columns[Words.USERID].OptionsColumn.AllowEdit = true;
                    gridView1.FocusedColumn = gridView1.Columns[Words.USERID];
                    gridView1.ShowEditor();
                    gridView1.EditingValue = cardNo;
                    // Closing the editor posts the read number through the same validation path as
                    // typed input.
                    gridView1.CloseEditor();
                    // In reader-only mode the USERID column is locked again after the value is in.
                    if (_RegentGeneric.GetOptions(Words.READCARDAUTO) == Words.Y)
                    {
                        gridView1.Columns[Words.USERID].OptionsColumn.AllowEdit = false;
                    }
                }
                else
                {
                    Regent.Common.Utility.ShowMessage(reader.ErrorMessage, Words.READCARDTITLE);
                }

            }
        }

        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            
        }
    }
}
