/*
 * Looks up the stock of one goods item held in warehouses and at customers for a user, and shows
 * the combined rows in a grid with a quantity total. The item is given either as a goods code,
 * picked or typed in a popup editor, or as a scanned barcode. Both search paths rebuild the shared
 * dtGoods table, fill it first from a warehouse service call and then from a customer call, tag
 * each location, rebind the grid and set up the footer. F11 arrives both as a registered hot key
 * in WndProc and as a form KeyDown, and it swaps the code editor for the barcode box and back. The
 * code editor's validation caches the last accepted text in containDiffShop so that a repeat Enter
 * skips the server lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Windows;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Dorvitec.Generic.WsDorvitecGeneric;
using Dorvitec.Generic.WsDorvitecModule;

namespace Dorvitec.PosOne { 
    public partial class PosCompanyStock : FormDialogDorvitec { 
        
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        
        private System.Windows.Forms.LinkLabel lnlOpenOptions;
        
        private Dorvitec.Windows.TextBoxDorvitec textBoxPopEditSellID;
        
        /// <summary>
        /// Holds the rows of the current search; SetDatatable replaces it with a new empty table at
        /// the start of each search.
        /// </summary>
        private DataTable dtGoods = new DataTable();
        
        private string UserID = "";
        
        private string CustomerID = "";
        
        /// <summary>
        /// Control that had focus when the pointer last moved over the keyboard link, handed to the
        /// on-screen keyboard as its target.
        /// </summary>
        private Control cActiveControl = null;
        
        /// <summary>
        /// Reused across clicks until it is disposed, then recreated.
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard _ScreenKeyboard = null;
        
        /// <summary>
        /// Locale strings fetched in SetLanguage; only the keys matched there are applied.
        /// </summary>
        private Dorvitec.Generic.WsDorvitecGeneric.Property[] CaptionData;
        
        private Dorvitec.Generic.WebServiceDorvitecGeneric _Management;
        
        private string LanguageID = "";
        
        /// <summary>
        /// Last goods-code text that passed validation; a later validation of the same text returns
        /// 0 without querying the server.
        /// </summary>
        private string containDiffShop = "";
        
        private System.ComponentModel.IContainer components = null;
        
        public PosCompanyStock() : 
                base() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Column order here must match the ItemArray order built in both search methods: location
        /// id, location name, goods id, goods name, colour id, colour name, GoodsLong, GoodsSize,
        /// then an int quantity at index 8, which SetGridControlFooter sums.
        /// </summary>
        private void SetDatatable() {
            this.dtGoods = new DataTable();
            this.dtGoods.Columns.Add(Word_SellID_A000, typeof(string));
            this.dtGoods.Columns.Add(Word_Name_A000, typeof(string));
            this.dtGoods.Columns.Add(Word_GMID_A000, typeof(string));
            this.dtGoods.Columns.Add(Word_Name_A001, typeof(string));
            this.dtGoods.Columns.Add(Word_ColorID_A000, typeof(string));
            this.dtGoods.Columns.Add(Word_ColorName, typeof(string));
            this.dtGoods.Columns.Add(Word_LengthID, typeof(string));
            this.dtGoods.Columns.Add(Word_LengthName_A000, typeof(string));
            this.dtGoods.Columns.Add(Word_Quantity_A001, typeof(int));
        }
        
        /// <summary>
        /// Order matters: SetLanguage uses _Management, so it must run after _Management is
        /// created, and SetDatatable must run before the grid is bound. An empty user id is
        /// replaced by the Word_9 constant before it is stored. Register reads this.Handle, which
        /// makes Windows Forms create the window handle early so the hot key can be bound to it.
        /// </summary>
        public PosCompanyStock(string sUserID, string CustomerID, string LanguageID) : 
                base() {
            this.InitializeComponent();
            this.LanguageID = LanguageID;
            this._Management = new WebServiceDorvitecGeneric();
            this.SetLanguage();
            this.SetDatatable();
            this.gdMain.DataSource = this.dtGoods;
            if ((sUserID == "")) {
                sUserID = Word_9;
            }
            this.UserID = sUserID;
            this.CustomerID = CustomerID;
            this.Register();
            // The form opens in goods-code mode; F11 shows the barcode box.
            this.Select_Tf.Visible = false;
        }
        
        /// <summary>
        /// Builds the query DataSet from the popup editor, fills dtGoods from the warehouse call
        /// and then the customer call, and rebinds the grid only when at least one row was found.
        /// If nothing is found, the grid stays bound to the table of the previous search.
        /// </summary>
        private void SearchData() {
            DataSet dsQuery = new DataSet();
            DataTable dtQuery = new DataTable();
            DataRow drTemp;
            // Text that differs from the popup's selection was typed by hand, so it is sent as a
            // one-column, one-row table under column Word_Unit, for example a single row "A100".
            if ((this.popEditSellID.EditText != this.popEditSellID.SelectedText)) {
                dtQuery.Columns.Add(Word_Unit, typeof(string));
                drTemp = dtQuery.NewRow();
                drTemp.ItemArray = new object[] {
                        this.popEditSellID.EditText};
                dtQuery.Rows.Add(drTemp);
                dsQuery.Tables.Add(dtQuery.Copy());
            }
            else {
                if ((this.popEditSellID.ResultValue == null)) {
                    XtraMessageBox.Show(this.GetCaption(Word_2), this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else {
                    // Copy leaves the popup's own ResultValue table unchanged when its column at
                    // index 1 is removed, and keeps it out of this DataSet; the service gets every
                    // selected column except that one.
                    dtQuery = this.popEditSellID.ResultValue as DataTable;
                    dsQuery.Tables.Add(dtQuery.Copy());
                    dsQuery.Tables[0].Columns.RemoveAt(1);
                }
            }
            WebServiceDorvitecModule webModule = new WebServiceDorvitecModule();
            //仓库库存
            this.SetDatatable();
            GoodsStock[] drRead = webModule.GetWarehouseStockByUser2(this.UserID, dsQuery);
            GoodsStock dr;
            // For the warehouse call, ReturnID 0 shows Word_4 and ends the search, so the customer
            // stock is not queried; a negative value shows the service's own message instead.
            if ((webModule.ReturnID > 0)) {
                if ((drRead.Length > 0)) {
                    foreach (GoodsStock dr_loopVariable in drRead) {
                        dr = dr_loopVariable;
                        drTemp = this.dtGoods.NewRow();
                        // Warehouse rows get the Word_3 tag before both the location id and the
                        // location name, so they can be told apart from the Word_5 customer rows
                        // in the same columns.
                        drTemp.ItemArray = new object[] {
                                (this.GetCaption(Word_3) + dr.WarehouseId),
                                (this.GetCaption(Word_3) + dr.WarehouseName),
                                dr.GoodsId,
                                dr.GoodsName,
                                dr.ColorId,
                                dr.ColorName,
                                dr.GoodsLong,
                                dr.GoodsSize,
                                dr.Quantity};
                        this.dtGoods.Rows.Add(drTemp);
                    }
                }
            }
            else {
                if ((webModule.ReturnID == 0)) {
                    XtraMessageBox.Show(this.GetCaption(Word_4), this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else {
                    XtraMessageBox.Show(webModule.ReturnMessage, this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            //客户库存
            drRead = webModule.GetCustomerStockByUser2(this.CustomerID, this.UserID, dsQuery);
            dsQuery.Clear();
            // A ReturnID of zero from the customer call means no customer rows, and the search goes
            // on with the warehouse rows. Any other non-positive value is reported and ends the search.
            if ((webModule.ReturnID > 0)) {
                if ((drRead.Length > 0)) {
                    foreach (GoodsStock dr_loopVariable in drRead) {
                        dr = dr_loopVariable;
                        drTemp = this.dtGoods.NewRow();
                        drTemp.ItemArray = new object[] {
                                (this.GetCaption(Word_5) + dr.CustomerId),
                                (this.GetCaption(Word_5) + dr.CustomerAbbrev),
                                dr.GoodsId,
                                dr.GoodsName,
                                dr.ColorId,
                                dr.ColorName,
                                dr.GoodsLong,
                                dr.GoodsSize,
                                dr.Quantity};
                        this.dtGoods.Rows.Add(drTemp);
                    }
                }
            }
            else if ((webModule.ReturnID != 0)) {
                XtraMessageBox.Show(webModule.ReturnMessage, this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if ((this.dtGoods.Rows.Count < 1)) {
                XtraMessageBox.Show(this.GetCaption(Word_6), this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else {
                this.gdMain.DataSource = this.dtGoods;
                // Column widths are refitted after every rebind, since the content changes with
                // each search.
                foreach (GridColumn gc in this.gvMain.Columns) {
                    gc.BestFit();
                }
                this.SetGridControlFooter();
            }
        }
        
        /// <summary>
        /// Barcode mode applies only when the barcode box is both visible and non-empty; otherwise
        /// a goods code is required. The row-count check runs after either search returns,
        /// whichever path it took.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e) {
            if ((this.Select_Tf.Visible && (this.Select_Tf.Text.Trim() != ""))) {
                this.BarcodeSearchData();
            }
            else {
                if ((this.popEditSellID.EditText.Trim() != "")) {
                    this.SearchData();
                }
                else {
                    XtraMessageBox.Show(this.GetCaption(Word_7), this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if ((this.gvMain.RowCount == 0)) {
                XtraMessageBox.Show(Word_8, this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        /// <summary>
        /// Same two-step fill as SearchData, but keyed on a barcode. Here ReturnID 0 from either
        /// call counts as no rows and the search goes on. On a service error or an empty result the
        /// barcode box is cleared, ready for the next scan.
        /// </summary>
        private void BarcodeSearchData() {
            if ((this.Select_Tf.Text.Trim() == "")) {
                XtraMessageBox.Show(this.GetCaption(Word_11), this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.SetDatatable();
            WebServiceDorvitecModule webModule = new WebServiceDorvitecModule();
            // The trimmed input is converted by Utility.GetBarcodeByOption once, and the result is
            // used for both service calls.
            string s_BarCode = Dorvitec.Common.Utility.GetBarcodeByOption(this.Select_Tf.Text.Trim());
            //-----------仓库库存--------------------
            GoodsStock[] drRead = webModule.GetWarehouseBarcodeStockByUser(this.UserID, s_BarCode);
            GoodsStock dr;
            DataRow drTemp;
            if ((webModule.ReturnID > 0)) {
                if ((drRead.Length > 0)) {
                    foreach (GoodsStock dr_loopVariable in drRead) {
                        dr = dr_loopVariable;
                        drTemp = this.dtGoods.NewRow();
                        drTemp.ItemArray = new object[] {
                                (this.GetCaption(Word_3) + dr.WarehouseId),
                                (this.GetCaption(Word_3) + dr.WarehouseName),
                                dr.GoodsId,
                                dr.GoodsName,
                                dr.ColorId,
                                dr.ColorName,
                                dr.GoodsLong,
                                dr.GoodsSize,
                                dr.Quantity};
                        this.dtGoods.Rows.Add(drTemp);
                    }
                }
            }
            else {
                if ((webModule.ReturnID == 0)) {
                }
                else {
                    XtraMessageBox.Show(webModule.ReturnMessage, this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Select_Tf.Text = "";
                    return;
                }
            }
            //-----------客户库存--------------------
            if ((this._Management.GetOptions(Word_0).Trim() == Word_1)) {
                drRead = webModule.GetCustomerBarcodeStockByUserEx(this.CustomerID, this.UserID, s_BarCode);
            }
            else {
                drRead = webModule.GetCustomerBarcodeStockByUser(this.CustomerID, this.UserID, s_BarCode);
            }
            if ((webModule.ReturnID > 0)) {
                if ((drRead.Length > 0)) {
                    foreach (GoodsStock dr_loopVariable in drRead) {
                        dr = dr_loopVariable;
                        drTemp = this.dtGoods.NewRow();
                        drTemp.ItemArray = new object[] {
                                (this.GetCaption(Word_5) + dr.CustomerId),
                                (this.GetCaption(Word_5) + dr.CustomerAbbrev),
                                dr.GoodsId,
                                dr.GoodsName,
                                dr.ColorId,
                                dr.ColorName,
                                dr.GoodsLong,
                                dr.GoodsSize,
                                dr.Quantity};
                        this.dtGoods.Rows.Add(drTemp);
                    }
                }
            }
            else {
                if ((webModule.ReturnID == 0)) {
                }
                else {
                    XtraMessageBox.Show(webModule.ReturnMessage, this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Select_Tf.Text = "";
                    return;
                }
            }
            if ((this.dtGoods.Rows.Count < 1)) {
                XtraMessageBox.Show(this.GetCaption(Word_12), this.GetCaption(Word_10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Select_Tf.Text = "";
            }
            else {
                this.gdMain.DataSource = this.dtGoods;
                foreach (GridColumn gc in this.gvMain.Columns) {
                    gc.BestFit();
                }
                this.SetGridControlFooter();
            }
        }
        
        /// <summary>
        /// Enter ('\r') in the barcode box, typed or sent by a scanner, runs the barcode search
        /// directly, without the checks in btnOk_Click.
        /// </summary>
        private void Select_Tf_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar == '\r')) {
                this.BarcodeSearchData();
            }
        }
        
        private void Register() {
            // Binds F11, with no modifiers, as hot key id 1000 to this window; WndProc compares
            // the message's wParam to this same id.
            ApiHotKey.RegisterHotKey(this.Handle, 1000, ApiHotKey.KeyModifiers.None, Keys.F11);
        }
        
        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                case ApiHotKey.WM_HOTKEY:
                    // A WM_HOTKEY message carries the registered id in wParam, so only id 1000
                    // toggles the input mode. Every message, handled or not, still goes on to
                    // base.WndProc.
                    if (m.WParam.ToString().Trim() == "1000") {
                        // Only one of the barcode box and the code editor pair is visible at a
                        // time, since all three sit at the same spot in the panel. Leaving barcode
                        // mode clears the box so an old barcode is not searched later.
                        if ((this.Select_Tf.Visible == false)) {
                            this.lblstatic.Text = this.GetCaption(Word_18);
                            this.Select_Tf.Visible = true;
                            this.Select_Tf.Focus();
                            this.popEditSellID.Visible = false;
                            textBoxPopEditSellID.Visible = false;
                        }
                        else {
                            this.Select_Tf.Text = "";
                            this.lblstatic.Text = this.GetCaption(Word_13);
                            this.Select_Tf.Visible = false;
                            this.popEditSellID.Visible = true;
                            textBoxPopEditSellID.Visible = true;
                            textBoxPopEditSellID.Focus();
                        }
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Enables the footer and adds a Sum summary for each column from index 8 on. With the nine
        /// columns of dtGoods in table order, the loop runs once, for i = 8, the quantity column.
        /// Group summaries are cleared first, so repeated searches do not stack duplicates.
        /// </summary>
        private void SetGridControlFooter()
        {
            this.gvMain.OptionsView.ShowFooter = true;
            this.gvMain.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvMain.GroupSummary.Clear();
            for (int i = 8; (i < this.gvMain.Columns.Count); i++)
            {
                GridColumn Column = this.gvMain.Columns[i];
                Column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                // Word_14 is the display format for the group sum, with {0} replaced by the summed
                // value.
                this.gvMain.GroupSummary.Add(new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, Column.FieldName, Column, Word_14));

            }
        }

        /// <summary>
        /// Requests the strings under Word_15 for the current language and matches each returned
        /// key to a control. Word_15 is also the key for the form title. If a key appears more than
        /// once, the later value wins.
        /// </summary>
        private void SetLanguage() {
            this.CaptionData = this._Management.GetLocaleString(Word_15, this.LanguageID);
            Property xy;
            foreach (Property xy_loopVariable in this.CaptionData) {
                xy = xy_loopVariable;
                if ((xy.key.ToString() == Word_15)) {
                    this.Text = xy.value.ToString();
                }
                if ((xy.key.ToString() == Word_16)) {
                    this.btnOk.Text = xy.value.ToString();
                }
                if ((xy.key.ToString() == Word_13)) {
                    this.lblstatic.Text = xy.value.ToString();
                }
                if ((xy.key.ToString() == Word_17)) {
                    this.lblBarcode.Text = xy.value.ToString();
                }
            }
        }
        
        /// <summary>
        /// Wired to Load rather than Paint, so captions are loaded once when the form first shows.
        /// </summary>
        private void PosPaging_Paint(object sender, System.EventArgs e) {
            this.LoadCaptionsProperty(this.Name);
            this.SetGridViewCaptions(this.gvMain);
        }
        
        private void btnClose_Click(object sender, System.EventArgs e) {
            this.Close();
        }
        
        /// <summary>
        /// Enter in the popup editor validates first and searches only when validation does not
        /// return -1.
        /// </summary>
        private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if ((e.KeyCode == Keys.Enter)) {
                // 选择商品输入商品
                if ((this.popEditSellID_Validating() != -1)) {
                    this.btnOk_Click(this.btnOk, null);
                }
            }
        }
        
        /// <summary>
        /// Cancelling keeps focus in the editor while the code is unknown; on success, the current
        /// text is cached so the next validation of the same text skips the server.
        /// </summary>
        private void popEditSellID_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if ((this.popEditSellID_Validating() == -1)) e.Cancel = true;
            else { this.containDiffShop = this.popEditSellID.EditText; }
        }
        
        /// <summary>
        /// Copies the popup's text into the overlaid text box.
        /// </summary>
        private void popEditSellID_ValueChangedEvents(object sender, object oldValue, object newValue) {
            // The equality check stops an endless echo with textBoxPopEditSellID_EditValueChanged, which
            // writes back the other way.
            if ((!(this.textBoxPopEditSellID.Text.Equals(this.popEditSellID.EditText)))) {
                this.textBoxPopEditSellID.Text = this.popEditSellID.EditText;
            }
        }
        
        /// <summary>
        /// Mirrors the text box into the popup editor, whose EditText is what validation and
        /// SearchData read.
        /// </summary>
        private void textBoxPopEditSellID_EditValueChanged(object sender, System.EventArgs e) {
            this.popEditSellID.EditText = this.textBoxPopEditSellID.Text;
        }
        
        private void textBoxPopEditSellID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if ((e.KeyCode == Keys.Enter)) {
                // 输入商品
                if ((this.popEditSellID_Validating() != -1)) {
                    this.btnOk_Click(this.btnOk, null);
                }
            }
        }
        
        /// <summary>
        /// Same rule as the popup editor's Validating handler, applied to the overlaid text box.
        /// </summary>
        private void textBoxPopEditSellID_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if ((this.popEditSellID_Validating() == -1)) {
                e.Cancel = true;
            }
            else { this.containDiffShop = this.popEditSellID.EditText; }
        }
        
        /// <summary>
        /// Returns -1 when typed text names no goods for this user, 1 when typed, uncached text is
        /// found, and 0 otherwise. The 0 case covers text equal to the selection, blank text
        /// (restored to the selection), and text equal to containDiffShop. For example, typing
        /// "A100" and pressing Enter queries once and returns 1; a second Enter after focus leaves
        /// and the text is cached returns 0 without a query.
        /// </summary>
        private int popEditSellID_Validating() {
            if (this.popEditSellID.EditText != this.popEditSellID.SelectedText)	//录入的数据
			{
                if ((this.popEditSellID.EditText.Trim() == "")) {
                    this.popEditSellID.EditText = this.popEditSellID.SelectedText;
                }
                else {
                    if (this.containDiffShop != this.popEditSellID.EditText)	//URER输入的时候，未查询自动修正数据
                        {
                        if (_DorvitecGeneric.GetGoodsByUser(UserID, popEditSellID.EditText) == null) {
                            System.Windows.Forms.MessageBox.Show(this.GetCaption(Word_6), this.GetCaption(Word_19), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Selecting all lets the user overwrite the rejected code at once.
                            this.popEditSellID.SelectAll();
                            return -1;
                        }
                        else {
                            return 1;
                        }
                    }
                }
            }
            return 0;
        }
        
        private void lnlOpenOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // A new keyboard is created only if none exists or the last one was disposed, so
            // repeat clicks reuse one window.
            if (this._ScreenKeyboard == null || this._ScreenKeyboard.IsDisposed)
                this._ScreenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, this.cActiveControl);
            this._ScreenKeyboard.TopMost = true;
            this._ScreenKeyboard.Show();
        }
        
        /// <summary>
        /// The target is captured while the pointer is over the link, before a click can move focus
        /// onto the link.
        /// </summary>
        private void lnlOpenOptions_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.cActiveControl = this.ActiveControl;
        }
        
        private void lblBarcode_Click(object sender, System.EventArgs e) {
            // Word_20 is SendKeys syntax for Home, Shift+End, Delete, which selects and deletes
            // the text of whichever control has focus.
            System.Windows.Forms.SendKeys.Send(Word_20);
        }
        
        /// <summary>
        /// Same toggle as the hot key branch in WndProc, but the captions are trimmed here.
        /// </summary>
        private void PosCompanyStock_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if ((e.KeyCode == Keys.F11)) {
                if ((this.Select_Tf.Visible == false)) {
                    this.lblstatic.Text = this.GetCaption(Word_18).Trim();
                    this.Select_Tf.Visible = true;
                    this.Select_Tf.Focus();
                    this.popEditSellID.Visible = false;
                    textBoxPopEditSellID.Visible = false;
                }
                else {
                    this.Select_Tf.Text = "";
                    this.lblstatic.Text = this.GetCaption(Word_13).Trim();
                    this.Select_Tf.Visible = false;
                    this.popEditSellID.Visible = true;
                    textBoxPopEditSellID.Visible = true;
                    textBoxPopEditSellID.Focus();
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form and wires its events. popEditSellID, textBoxPopEditSellID and
        /// Select_Tf share one position, and only the visibility switches decide which is seen.
        /// Load is wired to PosPaging_Paint.
        /// </summary>
        private void InitializeComponent() {
            this.gdMain = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new Dorvitec.Windows.PanelDorvitec();
            this.lnlOpenOptions = new System.Windows.Forms.LinkLabel();
            this.textBoxPopEditSellID = new Dorvitec.Windows.TextBoxDorvitec();
            this.popEditSellID = new Dorvitec.Report.Component.PopupEditM2();
            this.btnOk = new Dorvitec.Windows.ButtonDorvitec();
            this.lblstatic = new Dorvitec.Windows.LabelDorvitec();
            this.Select_Tf = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblBarcode = new Dorvitec.Windows.LabelDorvitec();
            this.btnClose = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.gdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Select_Tf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPopEditSellID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gdMain
            // 
            this.gdMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gdMain.EmbeddedNavigator.Name = "";
            this.gdMain.Location = new System.Drawing.Point(1, 41);
            this.gdMain.MainView = this.gvMain;
            this.gdMain.Name = "gdMain";
            this.gdMain.Size = new System.Drawing.Size(745, 365);
            this.gdMain.TabIndex = 3;
            this.gdMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.Appearance.FooterPanel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gvMain.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gvMain.Appearance.FooterPanel.Options.UseFont = true;
            this.gvMain.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gvMain.GridControl = this.gdMain;
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsBehavior.Editable = false;
            this.gvMain.OptionsView.ShowFooter = true;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panel1.Controls.Add(this.textBoxPopEditSellID);
            this.panel1.Controls.Add(this.lnlOpenOptions);
            this.panel1.Controls.Add(this.popEditSellID);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.lblstatic);
            this.panel1.Controls.Add(this.Select_Tf);
            this.panel1.Location = new System.Drawing.Point(2, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 39);
            this.panel1.TabIndex = 2;
            // 
            // lnlOpenOptions
            // 
            this.lnlOpenOptions.AutoSize = true;
            this.lnlOpenOptions.BackColor = System.Drawing.Color.Transparent;
            this.lnlOpenOptions.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lnlOpenOptions.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnlOpenOptions.Location = new System.Drawing.Point(213, 13);
            this.lnlOpenOptions.Name = "lnlOpenOptions";
            this.lnlOpenOptions.Size = new System.Drawing.Size(55, 14);
            this.lnlOpenOptions.TabIndex = 38;
            this.lnlOpenOptions.TabStop = true;
            this.lnlOpenOptions.Text = "弹出键盘";
            this.lnlOpenOptions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lnlOpenOptions_MouseMove);
            this.lnlOpenOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlOpenOptions_LinkClicked);
            // 
            // textBoxPopEditSellID
            // 
            this.textBoxPopEditSellID.Location = new System.Drawing.Point(59, 10);
            this.textBoxPopEditSellID.Name = "textBoxPopEditSellID";
            this.textBoxPopEditSellID.Size = new System.Drawing.Size(120, 21);
            this.textBoxPopEditSellID.TabIndex = 40;
            this.textBoxPopEditSellID.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxPopEditSellID_Validating);
            this.textBoxPopEditSellID.EditValueChanged += new System.EventHandler(this.textBoxPopEditSellID_EditValueChanged);
            this.textBoxPopEditSellID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPopEditSellID_KeyDown);
            // 
            // popEditSellID
            // 
            this.popEditSellID.Caption = "";
            this.popEditSellID.DataValueType = Dorvitec.Report.Define.ReportHelper.DataValueType.AsInt;
            this.popEditSellID.EditText = "";
            this.popEditSellID.IsUseRight = true;
            this.popEditSellID.KeyName = "";
            this.popEditSellID.Location = new System.Drawing.Point(59, 10);
            this.popEditSellID.Module = "POS补货员-商品库存";
            this.popEditSellID.Name = "popEditSellID";
            this.popEditSellID.ReadOnly = false;
            this.popEditSellID.ShowFilterPanel = true;
            this.popEditSellID.Size = new System.Drawing.Size(139, 21);
            this.popEditSellID.TabIndex = 0;
            this.popEditSellID.OnEditTextValidating += new Dorvitec.Report.Component.PopupEditM2.EditTextValidating(this.popEditSellID_Validating);
            this.popEditSellID.ValueChangedEvents += new Dorvitec.Report.Define.ReportEvents.ValueChangedEventHandler(this.popEditSellID_ValueChangedEvents);
            this.popEditSellID.OnEditKeyDown += new Dorvitec.Report.Component.PopupEditM2.EditKeyDown(this.txt_KeyDown);
            this.popEditSellID.IsExcludeShutout = true;
            this.popEditSellID.IsUseEditRight = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnOk.Appearance.Options.UseForeColor = true;
            this.btnOk.ButtonName = "";
            this.btnOk.Image = global::Dorvitec.PosOne.Properties.Resources._011;
            this.btnOk.Location = new System.Drawing.Point(669, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 29);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "查询";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblstatic
            // 
            this.lblstatic.AutoSize = true;
            this.lblstatic.BackColor = System.Drawing.Color.Transparent;
            this.lblstatic.Location = new System.Drawing.Point(10, 13);
            this.lblstatic.Name = "lblstatic";
            this.lblstatic.Size = new System.Drawing.Size(43, 14);
            this.lblstatic.TabIndex = 0;
            this.lblstatic.Text = "商品编号";
            // 
            // Select_Tf
            // 
            this.Select_Tf.Location = new System.Drawing.Point(60, 10);
            this.Select_Tf.Name = "Select_Tf";
            this.Select_Tf.Size = new System.Drawing.Size(137, 21);
            this.Select_Tf.TabIndex = 2;
            this.Select_Tf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Select_Tf_KeyPress);
            // 
            // lblBarcode
            // 
            this.lblBarcode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lblBarcode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBarcode.Font = new System.Drawing.Font("微软雅黑", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarcode.ForeColor = System.Drawing.Color.Red;
            this.lblBarcode.Location = new System.Drawing.Point(0, 409);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(146, 14);
            this.lblBarcode.TabIndex = 4;
            this.lblBarcode.Text = "[F11]按此键弹出扫描条码";
            this.lblBarcode.Click += new System.EventHandler(this.lblBarcode_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.ButtonName = "";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(209, 409);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 0);
            this.btnClose.TabIndex = 5;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PosCompanyStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(748, 427);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.gdMain);
            this.Controls.Add(this.panel1);
            this.LookAndFeel.UseDefaultLookAndFeel = true;
            this.Name = "商品库存";
            this.Text = "商品库存";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PosCompanyStock_KeyDown);
            this.Load += new System.EventHandler(this.PosPaging_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.gdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Select_Tf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPopEditSellID.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer-created controls, filled in by InitializeComponent.
        /// </summary>
        Windows.DataGridViewDorvitec gdMain;
        PanelDorvitec panel1;
        ButtonDorvitec btnOk;
        LabelDorvitec lblstatic;
        TextBoxDorvitec Select_Tf;
        LabelDorvitec lblBarcode;
        ButtonDorvitec btnClose;
        Report.Component.PopupEditM2 popEditSellID;

        /// <summary>
        /// Option key read in BarcodeSearchData to choose the customer barcode lookup.
        /// </summary>
        private const string Word_0 = "CustomerStockUseName";

        private const string Word_1 = "1";

        private const string Word_2 = "请输入完整的商品编码!";

        private const string Word_3 = "[仓]";

        private const string Word_4 = "仓库中没有该商品";

        private const string Word_5 = "[客]";

        private const string Word_6 = "没有相应的库存信息可提供查询!";

        private const string Word_7 = "请录入商品编码后再查询!";

        private const string Word_8 = "没有符合查询条件的数据，请核实后重新查询!";

        private const string Word_9 = "888888";

        private const string Word_10 = "提示";

        private const string Word_11 = "请输入条码后再查询!";

        private const string Word_12 = "没有符合查询条件的数据，请核实后重新查询!";

        /// <summary>
        /// Both a locale key matched in SetLanguage and the caption key used when the code editor
        /// is shown again.
        /// </summary>
        private const string Word_13 = "lblstatic";

        /// <summary>
        /// Group summary format; {0} takes the summed quantity.
        /// </summary>
        private const string Word_14 = "共{0}条记录";

        /// <summary>
        /// Used as the locale request key and as the key whose value becomes the form title.
        /// </summary>
        private const string Word_15 = "商品库存";

        private const string Word_16 = "查询";

        private const string Word_17 = "lblBarcode";

        private const string Word_18 = "";

        private const string Word_19 = "验证";

        /// <summary>
        /// Keystrokes that select and delete the focused field's text; see lblBarcode_Click.
        /// </summary>
        private const string Word_20 = "{HOME}+({END})+{DEL}";




    }
}
