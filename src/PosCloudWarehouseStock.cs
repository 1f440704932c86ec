/*
 * Runs a stock query dialog: the user enters goods numbers (a single number through the goods
 * panel, or several through the popup) or a barcode, and the result is shown in a DevExpress grid
 * and can be exported to an .xls file with NPOI. The query button and the Enter, F5 and label
 * shortcuts all go through butChax_Click. It disables the button and runs Inpuire on a
 * BackgroundWorker. Inpuire picks TokBarcode or TokGoods, and both call
 * Stock.GetUsableVerticalStockByO2oKsCustomer and then marshal the table back to the UI thread
 * through InvokeSetGridDataSource. F11 switches between barcode and goods-number input. The option
 * checkboxes are restored in the Load handler and saved in FormClosed through _GenericBusiness.
 */
using System.Linq;
using System;
using System.Windows.Forms;
using System.Data;
using Dorvitec.LocalBusiness;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecGeneric;
using Dorvitec.Generic.WsDorvitecModule;
using WsDorvitecGeneric = Dorvitec.Generic.WsDorvitecGeneric;
using WsDorvitecModule = Dorvitec.Generic.WsDorvitecModule;
using LanguageManager = Dorvitec.Common.LanguageManager;

using Dorvitec.Common;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Report;
using NPOI.HSSF.UserModel;

using Dorvitec.ApplicationUpdate;
using ScreenKeyboard;
using Dorvitec.Windows;
using Torvoza.Fgs.Agent;
using Torvoza.Eip;
using Dorvitec.Generic.WsDorvitecRightPosOne;
using Pos.Utility;
using System.Drawing;
using System.IO;
using Dorvitec.Vip.Agent;
using ScreenKeyboard;
using Dorvitec.Worship;
using Dorvitec.Generic.JSON;
using Newtonsoft.Json.Linq;
using Dorvitec.Generic.Smx;

namespace Dorvitec.PosOne
{   
    public partial class PosCloudWarehouseStock : FormDialogDorvitec
    {
        #region 变量定义

        const int MSG_0 = 1000;

        /// <summary>
        /// Session object set only by the second constructor; the Load handler, the F11 toggle and
        /// chkMultiGoods_CheckedChanged all read user rights from it.
        /// </summary>
        GlobalDorvitec _GlobalDorvitec;
        private string UserID = "";            //当前用户ID
        private string sCustomerID = "";       //门店 仓库
        private string sLanguageID = "";

        /// <summary>
        /// Locale key/value pairs fetched by ControlName for the "PosshopCustom" form ID.
        /// </summary>
        WsDorvitecGeneric.Property[] props;
        /// <summary>
        /// Created in the second constructor and used for locale strings and for the options read
        /// in Load, export and cell display.
        /// </summary>
        WebServiceDorvitecGeneric dorvitecGeneric;

        /// <summary>
        /// The table last produced by BindTable or by a query; it is replaced, not cleared, on each
        /// query.
        /// </summary>
        private DataTable dt = new DataTable();

        #endregion 变量定义

        /// <summary>
        /// Builds only the controls; the session, the web service object and the bound table are
        /// set up by the other constructor.
        /// </summary>
        public PosCloudWarehouseStock()
        {
            InitializeComponent();           
            inputGoodsNoBarcode1.CheckGoodsNo = false;
        }

        /// <summary>
        /// Recreates the table with empty item columns. DpAmount is an expression column, Quantity
        /// × DpPrice with nulls counted as 0: Quantity 3 and DpPrice 129.50 give 388.50, and a null
        /// Quantity gives 0. Binding this table in the constructor gives the grid its DpPrice and
        /// DpAmount columns, which the Load handler indexes without null checks.
        /// </summary>
        private void BindTable()
        {
            dt = new DataTable();
            dt.Columns.Add("GoodsId", typeof(string));
            dt.Columns.Add("GoodsName", typeof(string));
            dt.Columns.Add("ColorId", typeof(string));
            dt.Columns.Add("ColorName", typeof(string));
            dt.Columns.Add("GoodsLong", typeof(string));
            dt.Columns.Add("GoodsSize", typeof(string));
            dt.Columns.Add("Quantity", typeof(Int32));
            dt.Columns.Add("DpPrice", typeof(Decimal));
            dt.Columns.Add("DpAmount", typeof(Decimal),"ISNULL(Quantity,0) * ISNULL(DpPrice, 0)");

        }

        /// <summary>
        /// Order matters here: dorvitecGeneric and sLanguageID must be set before ControlName uses
        /// them, and BindTable must run before the table is bound to the grid.
        /// </summary>
        public PosCloudWarehouseStock(GlobalDorvitec globalDorvitec)
        {
            InitializeComponent();

            _GlobalDorvitec = globalDorvitec;
            sLanguageID = globalDorvitec.LanguageID;
            this.Language = globalDorvitec.LanguageID;
            dorvitecGeneric = new WebServiceDorvitecGeneric();

            ControlName();
            BindTable();

            dataGridViewDorvitec1.DataSource = dt;
            UserID = globalDorvitec.UserID;
            sCustomerID = globalDorvitec.ShopID;
            RegistKey();
            // The form starts in goods-number mode; F11 in PosshopCustom_KeyDown brings the
            // barcode box back.
            txtBarcode.Visible = false;
            inputGoodsNoBarcode1.CheckGoodsNo = false;
        }

        /// <summary>
        /// 回车获得货品
        /// </summary>
        private void EnterToGetGoodID()
        {
            // Fills a two-column lookup table with the user's goods and shows it in a filter
            // dialog.
            QuabeNia.FormFilterTable Gc = new QuabeNia.FormFilterTable();
            Gc.FilterFieldID = "GoodsId";
            Gc.FilterTagID = this.GetCaption("ShopID");
            Gc.FilterValueID = "";
            Gc.FormID = "PosshopCustom";
            Gc.Text = this.GetCaption("Title1");
            DataTable dturn = new DataTable("查找货号");
            dturn.Columns.Add(new DataColumn("GoodsId", typeof(System.String)));
            dturn.Columns.Add(new DataColumn("GoodsName", typeof(System.String)));
            WebServiceDorvitecGeneric pw = new WebServiceDorvitecGeneric();
            WsDorvitecGeneric.Goods[] models =pw.GetGoodsListByUser(UserID);
            // A ReturnID above zero means the list call succeeded; otherwise the service message
            // is shown and the dialog is never opened.
            if (pw.ReturnID > 0)
            {
                foreach (WsDorvitecGeneric.Goods SupplierNo in models)
                {
                    DataRow dr = dturn.NewRow();
                    dr[0] = SupplierNo.GoodsId;
                    dr[1] = SupplierNo.GoodsName;
                    dturn.Rows.Add(dr);
                }
            }
            else
            {
                MessageBox.Show(pw.ReturnMessage, this.GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Gc.FilterTable = dturn;
            if (Gc.ShowDialog() == DialogResult.OK)
            {
                DataRow dr = Gc.DataRowReturn;
            }
            Gc.Close();
        }

        private void butGoods_Click(object sender, EventArgs e)
        {
            EnterToGetGoodID();
        }

        /// <summary>
        /// Builds a DataSet holding one table of goods numbers and queries stock for them. There
        /// are three cases. In multi-goods mode, text typed into the popup that differs from its
        /// selection becomes a single "Goods_No" row. If the text matches the selection, the
        /// popup's selected table is used. If the goods panel is visible, its goods number becomes
        /// the single row.
        /// </summary>
        private void TokGoods()
        {
            DataSet ds = new DataSet();
            DataTable dts = new DataTable();
            bool bottem = false;

            // The service receives the inverse of chkLikeGoodsNo.
            bottem = !chkLikeGoodsNo.Checked;

            if (!inputGoodsNoBarcode1.Visible)
            {
                // Text that no longer equals the popup's selection is treated as a goods number
                // typed by hand.
                if (popupEditM21.EditText != popupEditM21.SelectedText)
                {
                    dts.Columns.Add("Goods_No", typeof(String));
                    DataRow dr = dts.NewRow();                    
                    dr["Goods_No"] = popupEditM21.EditText;
                    dts.Rows.Add(dr);
                    ds.Tables.Add(dts.Copy());
                }
                else
                {
                    // A selection with no result table stops the query with a notice before any
                    // service call.
                    if (popupEditM21.ResultValue == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(GetCaption("NoGoodsNoNull"), GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    dts = popupEditM21.ResultValue as DataTable;
                    ds.Tables.Add(dts.Copy());
                    // Drops the second column of the copied selection, so the selected table is
                    // expected to have at least two columns.
                    ds.Tables[0].Columns.RemoveAt(1);
                }
            }
            else
            {
                dts.Columns.Add("Goods_No", typeof(String));
                DataRow dr = dts.NewRow();
                dr["Goods_No"] = inputGoodsNoBarcode1.txtGoodsID.Text;
                dts.Rows.Add(dr);
                ds.Tables.Add(dts.Copy());
            }
            WebServiceDorvitecModule PM = new WebServiceDorvitecModule();
            
            BindTable();
            

            bool isBool = chkDpPrice.Checked;
                string GoodsId = "", ColorId = "", GoodsLong = "", GoodsSize = "";

                // In multi-goods mode the goods, colour, length and size arguments stay empty, and
                // the goods list goes only through ds.
                if (chkMultiGoods.Checked)
                {

                }
                else
                {
                    GoodsId = inputGoodsNoBarcode1.txtGoodsID.Text;
                    // The colour combo text goes through GenericObject.SplitID with a full-width
                    // colon as the separator.
                    ColorId = GenericObject.SplitID(inputGoodsNoBarcode1.cboColor.Text, "：");
                    GoodsLong = inputGoodsNoBarcode1.cboLong.Text;
                    GoodsSize = inputGoodsNoBarcode1.cboSize.Text;
                }


                // Runs for today's date with the cached customer ID from GetO2OKSCustomerID and
                // the current zero-stock, price and barcode-option checkboxes.
                DataSet outd = Stock.GetUsableVerticalStockByO2oKsCustomer(UserID, GetO2OKSCustomerID(), "", GoodsId, ColorId, GoodsLong, GoodsSize, ds, DateTime.Today.Date, bottem, chkShowZeroData.Checked, isBool, chkQueryGoodsStockByBarcode.Checked);

                // On a null result the grid is not rebound and keeps its previous rows, even
                // though dt already holds the fresh empty table from BindTable.
                if (outd == null)
                {
                    return;
                }

                dt = outd.Tables[0];

                // Called from the worker thread when started through butChax_Click, so the grid
                // update is marshalled to the UI thread.
                InvokeSetGridDataSource(dt);
        }

        /// <summary>
        /// Cached result of GetO2OKSCustomerID.
        /// </summary>
        private string _O2OKSCustomerID = string.Empty;

        /// <summary>
        /// Decided once in the Load handler; SetGridDataSource and the export both read it after
        /// every rebind.
        /// </summary>
        private bool _ShowDpPrice = false;

        /// <summary>
        /// Reads the option only while the cache is blank, so a whitespace-only option is read
        /// again on the next call.
        /// </summary>
        private string GetO2OKSCustomerID()
        {
            if (string.IsNullOrWhiteSpace(_O2OKSCustomerID))
                _O2OKSCustomerID = CacheManager.GetOption("KS2_AllChannelO2oKsCustomerID").Trim();
            return _O2OKSCustomerID;
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. A barcode in barcode mode takes priority. Otherwise
        /// a goods query runs if the visible goods input has text. Otherwise a notice is shown.
        /// </summary>
        private void Inpuire()
        {
            try
            {
                if (txtBarcode.Visible&& txtBarcode.Text.Trim() != "")
                {
                    TokBarcode();
                }
                else if (!inputGoodsNoBarcode1.Visible && popupEditM21.EditText.Trim() != "" || inputGoodsNoBarcode1.Visible && inputGoodsNoBarcode1.txtGoodsID.Text.Trim() != "")
                {
                    TokGoods();
                }
                else
                {
                    MessageBox.Show(GetCaption("GoodsNoBarcode"), GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                // InvokeSetGridDataSource uses the synchronous Invoke, so by this point the grid
                // shows the new result, or the old one if the service returned null.
                if (gridView1.RowCount == 0)
                {
                    MessageBox.Show("没有库存", this.GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception Ex)
            {
                // bw_RunWorkerCompleted does not look at e.Error, so this catch is where query
                // failures are reported.
                ExceptionManager.ShowMessage(Ex.Message, this.Text, Ex.ToString());
            }
        }     

        /// <summary>
        /// Disabling the button before starting the worker is what the Enter, F5 and label paths
        /// check for, so a second query cannot start while one is still running. Each click creates
        /// a new worker.
        /// </summary>
        private void butChax_Click(object sender, EventArgs e)
        {
            butChaX.Enabled = false;
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Raised on the UI thread, because the worker is started from a UI event; it re-enables
        /// querying.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            butChaX.Enabled = true;
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Inpuire();
        }

        /// <summary>
        /// Delegate type used by InvokeSetGridDataSource for Control.Invoke.
        /// </summary>
        private delegate void dgSetGridDataSource(DataTable dataSource, GridView gv);

        /// <summary>
        /// Must run on the UI thread. PopulateColumns rebuilds the columns from the new table,
        /// which drops earlier settings, so captions, hidden columns, price visibility and
        /// summaries are applied again on each rebind.
        /// </summary>
        private void SetGridDataSource(DataTable dataSource, GridView gv)
        {
            dataGridViewDorvitec1.DataSource = dataSource;

            gridView1.PopulateColumns();
            SetGridViewCaptions(gridView1);
            if (gridView1.Columns["CurrentBarcode"] != null)
            {
                gridView1.Columns["CurrentBarcode"].Visible = false;
            }
            if (gridView1.Columns["DpPrice"] != null)
            {
                gridView1.Columns["DpPrice"].Visible = _ShowDpPrice;
            }
            if (gridView1.Columns["DpAmount"] != null)
            {
                gridView1.Columns["DpAmount"].Visible = _ShowDpPrice;
            }

            //设置栏位自动调整
            gridView1.BestFitColumns();

            foreach (GridColumn col in gridView1.Columns)
            {
                col.BestFit();
            }

            // Runs after the columns are rebuilt, because summary items attach to the new column
            // objects.
            SetSummaryItem();
        }

        private void InvokeSetGridDataSource(DataTable dataSource)
        {
            PosCloudWarehouseStock.dgSetGridDataSource s = new PosCloudWarehouseStock.dgSetGridDataSource(SetGridDataSource);
            // Invoke blocks the calling thread until SetGridDataSource finishes; when called on
            // the UI thread it runs directly.
            this.Invoke(s, new object[] { dataSource, gridView1 });
        }

        /// <summary>
        /// 通过条码库存查询库存
        /// </summary>
        private void TokBarcode()
        {
            // An empty barcode shows a notice and does no query.
            if (txtBarcode.Text.Trim() == "")
            {
                MessageBox.Show(this.GetCaption("NoBarcodenull"), GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            BindTable();
            WebServiceDorvitecModule PM = new WebServiceDorvitecModule();
            bool isBool = chkDpPrice.Checked;

            // The trimmed barcode is converted by Utility.GetBarcodeByOption before the query.
            string barcode = Utility.GetBarcodeByOption(this.txtBarcode.Text.Trim());

            // Queries by barcode only: the goods, colour, length and size arguments are empty and
            // there is no goods DataSet. The user ID is GlobalDorvitec.StaticUserID rather than
            // the UserID field.
            DataSet outd = Stock.GetUsableVerticalStockByO2oKsCustomer(GlobalDorvitec.StaticUserID, GetO2OKSCustomerID(), barcode, string.Empty, string.Empty, string.Empty, string.Empty, null,
                            DateTime.Today.Date, false, chkShowZeroData.Checked, chkDpPrice.Checked, chkQueryGoodsStockByBarcode.Checked);

            if (outd == null)
            {
                return;
            }
            dt = outd.Tables[0];
            InvokeSetGridDataSource(dt);
        }

        /// <summary>
        /// 回车获得客户
        /// </summary>
        private void EnterToGetCustomer()
        {
            // Fills a lookup dialog with the user's customers, ID and short name. On a failed list
            // call it shows the "NoGoods" caption.
            QuabeNia.FormFilterTable Gc = new QuabeNia.FormFilterTable();
            Gc.FilterFieldID = "仓库编号";
            Gc.FilterTagID = "仓库编号";
            Gc.FilterValueID = "";
            DataTable dturn = new DataTable("查找仓库");
            dturn.Columns.Add(new DataColumn("仓库编号", typeof(System.String)));
            dturn.Columns.Add(new DataColumn("仓库简称", typeof(System.String)));

            WebServiceDorvitecGeneric pw = new WebServiceDorvitecGeneric();
            WsDorvitecGeneric.Customer[] models = pw.GetCustomerListByUser(UserID);
            if (pw.ReturnID > 0)
            {
                foreach (WsDorvitecGeneric.Customer CustomerNo in models)
                {
                    DataRow dr = dturn.NewRow();
                    dr[0] = CustomerNo.CustomerId;
                    dr[1] = CustomerNo.CustomerAbbrev;
                    dturn.Rows.Add(dr);
                }
            }
            else
            {
                MessageBox.Show(this.GetCaption("NoGoods"), GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Gc.FilterTable = dturn;

            if (Gc.ShowDialog() == DialogResult.OK)
            {


            }
            Gc.Close();
        }

        /// <summary>
        /// Runs TokGoods directly on the calling thread, without disabling butChaX.
        /// </summary>
        private void txtGoodsID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                TokGoods();
            }
        }

        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Ignores Enter while a query is running.
                if (!butChaX.Enabled)
                {
                    return;
                }
                this.butChax_Click(null, null);
            }
        }

        private void RegistKey()
        {

        }

        /// <summary>
        /// Sets sum summaries for the footer and for group rows. Quantity is indexed without a
        /// check, so every bound result must have that column. The group format {0:N0} shows whole
        /// numbers with separators: a Quantity sum of 1234 shows "1,234", and a DpAmount sum of
        /// 388.75 shows "389".
        /// </summary>
        private void SetSummaryItem()
        {
            gridView1.Columns["Quantity"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gridView1.GroupSummary.Add(new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", gridView1.Columns["Quantity"], "{0:N0}"));

            if (gridView1.Columns["DpAmount"] != null)
            {
                gridView1.Columns["DpAmount"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridView1.GroupSummary.Add(new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DpAmount", gridView1.Columns["DpAmount"], "{0:N0}"));
            }
        }

        /// <summary>
        /// Applies the localized text to each control whose key matches; keys not listed here are
        /// ignored. It runs in the constructor, before the Load handler loads its own captions.
        /// </summary>
        private void ControlName()
        {

            props = dorvitecGeneric.GetLocaleString("PosshopCustom", sLanguageID);
            foreach (WsDorvitecGeneric.Property prop in props)
            {
                if (prop.key.ToString() == "PosshopCustom") this.Text = prop.value.ToString();
                if (prop.key.ToString() == "butChaX") butChaX.Text = prop.value.ToString();
                if (prop.key.ToString() == "labelDorvitec1") labelDorvitec1.Text = prop.value.ToString();
                if (prop.key.ToString() == "labelDorvitec3") labelDorvitec3.Text = prop.value.ToString();
                if (prop.key.ToString() == "buttonDorvitec1") buttonDorvitec1.Text = prop.value.ToString();
                if (prop.key.ToString() == "chkLikeGoodsNo") chkLikeGoodsNo.Text = prop.value.ToString();
                if (prop.key.ToString() == "chkMultiGoods") chkMultiGoods.Text = prop.value.ToString();
                if (prop.key.ToString() == "chkQueryGoodsStockByBarcode") chkQueryGoodsStockByBarcode.Text = prop.value.ToString();
                if (prop.key.ToString() == "chkShowZeroData") chkShowZeroData.Text = prop.value.ToString();
                if (prop.key.ToString() == "groupBoxDorvitec1") groupBoxDorvitec1.Text = prop.value.ToString();
            }
            lnkKeyboard.Text = LanguageManager.GetLanguage("Common", "lnkKeyboard");
        }

        private void PosshopCustom_Load(object sender, EventArgs e)
        {
            LoadCaptionsProperty("PosshopCustom"); //加载标签
            this.SetGridViewCaptions(gridView1);

            // True unless the "NotShowDpPrice" option is "1", despite the variable's name.
            var optionNotShowDpPrice = dorvitecGeneric.GetOptions("NotShowDpPrice").Trim() != "1";
            // Prices show only when the user has the BrowseDpPrice right and the option is not
            // "1". With the right and the option "1" they are hidden; with the right and an empty
            // option they are shown.
            gridView1.Columns["DpPrice"].Visible = _GlobalDorvitec.RightListObject.IsHaveModuleRight("BrowseDpPrice") ? optionNotShowDpPrice : false;
            gridView1.Columns["DpAmount"].Visible = gridView1.Columns["DpPrice"].Visible;
            _ShowDpPrice = gridView1.Columns["DpPrice"].Visible;
            gridView1.GroupPanelText = " ";
            gridView1.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;

            inputGoodsNoBarcode1.SetGlobalObject = _GlobalDorvitec;
            chkDpPrice.Enabled = _GlobalDorvitec.RightListObject.IsHaveModuleRight("RptCStockShowRetailPrice");
            // The retail-price checkbox can only be restored as checked when the user has the
            // RptCStockShowRetailPrice right.
            chkDpPrice.Checked = Convert.ToBoolean(_GenericBusiness.GetValue("IsCustomerStockShowRetailPrice2", false)) && chkDpPrice.Enabled;
            this.txtGoods.Select();
            // Setting this fires chkMultiGoods_CheckedChanged only when the value changes from the
            // designer default of true. A restored false switches to the goods panel; a restored
            // true keeps the designer layout, with txtGoods visible and the panel hidden.
            chkMultiGoods.Checked = Convert.ToBoolean(_GenericBusiness.GetValue("IsCustomerStockMultiGoods2", false));
            txtGoods.Properties.ReadOnly = true;
            popupEditM21.ReadOnly = true;
            chkQueryGoodsStockByBarcode.Visible = true;
            chkQueryGoodsStockByBarcode.Enabled = false;
            chkDpPrice.Visible = true;
            chkLikeGoodsNo.Checked = Convert.ToBoolean(_GenericBusiness.GetValue("IsCustomerStockLikeGoodsNo2", true));
            chkShowZeroData.Checked = Convert.ToBoolean(_GenericBusiness.GetValue("IsCustomerStockShowZeroData2", false));
            chkQueryGoodsStockByBarcode.Checked = Convert.ToBoolean(_GenericBusiness.GetValue("IsCustomerStockQueryGoodsStockByBarcode2", false));

            // Rights override the restored values, and they run after the CheckedChanged handler
            // may already have re-enabled chkLikeGoodsNo.
            if (!_GlobalDorvitec.RightListObject.IsHaveModuleRight("CustomerStockByLikeGoods"))
            {
                chkLikeGoodsNo.Enabled = false;
                chkLikeGoodsNo.Checked = true;
            }
            if (!_GlobalDorvitec.RightListObject.IsHaveModuleRight("CustomerStockByMultiGoods"))
            {
                chkMultiGoods.Enabled = false;
                chkMultiGoods.Checked = false;
            }

            // The right is read from the static GlobalDorvitec.GlobalDorvitecObject, not from
            // _GlobalDorvitec.
            btnExport.Enabled = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("AllowToExcel");
        }

        private void buttonDorvitec1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter starts a query only when none is running and validation does not return -1.
        /// </summary>
        private void popupEditM21_OnEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && butChaX.Enabled)
            {
                int reval = DoEditTextValidating();
                if (reval != -1)
                {
                    this.butChax_Click(butChaX, null);
                }

            }
        }

        /// <summary>
        /// A result of -1 would cancel focus change; otherwise the popup text is recorded in
        /// lastEditText.
        /// </summary>
        private void popupEditM21_OnEditTextValidating(object sender, CancelEventArgs e)
        {
            int reval = DoEditTextValidating();
            if (reval == -1) e.Cancel = true;
            else lastEditText = popupEditM21.EditText;
        }

        /// <summary>
        /// Mirrors the popup text into txtGoods. The Equals check skips the write when both already
        /// match, so a change sent back from txtGoods_EditValueChanged is not written again.
        /// </summary>
        private void popupEditM21_ValueChangedEvents(object sender, object oldValue, object newValue)
        {
            if (!(this.txtGoods.Text).Equals(popupEditM21.EditText))
            {
                this.txtGoods.Text = popupEditM21.EditText;
            }
        }

        /// <summary>
        /// Other half of the txtGoods/popup text sync.
        /// </summary>
        private void txtGoods_EditValueChanged(object sender, EventArgs e)
        {
            popupEditM21.EditText = this.txtGoods.Text;
        }

        private void txtGoods_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!butChaX.Enabled)
                {
                    return;
                }

                // Same gate as the popup's Enter handler: no query while one is running, and none
                // when validation returns -1.
                int reval = DoEditTextValidating();
                if (reval != -1)
                {
                    this.butChax_Click(butChaX, null);
                }

            }
        }

        /// <summary>
        /// Popup text recorded by the two Validating handlers.
        /// </summary>
        private string lastEditText = "";//最后数据值

        private void txtGoods_Validating(object sender, CancelEventArgs e)
        {
            lastEditText = popupEditM21.EditText;
        }

        /// <summary>
        /// Returns 0, so every caller that checks for -1 goes on to start the query.
        /// </summary>
        private int DoEditTextValidating()
        {
            int reval = 0;
            return reval;
        }

        private void labelDorvitec3_Click(object sender, EventArgs e)
        {
            // Sends an F11 keystroke, so a click here goes through the same input toggle as
            // pressing the key.
            SendKeys.Send("{F11}");
        }

        /// <summary>
        /// Created on first use, or again after the user closes it; otherwise the same window is
        /// shown again.
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard frmScreenKeyboard = null;
        /// <summary>
        /// Control that was active when the mouse last moved over the keyboard link.
        /// </summary>
        private Control _PrevControl = null;

        private void lnkKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The keyboard is given the control recorded by lnkKeyboard_MouseMove as its target.
            if (frmScreenKeyboard == null || frmScreenKeyboard.IsDisposed) frmScreenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, _PrevControl);
            frmScreenKeyboard.TopMost = true;
            frmScreenKeyboard.Show();
        }

        private void lnkKeyboard_MouseMove(object sender, MouseEventArgs e)
        {
            // Recorded on mouse move, before the click can move focus to the link, so the keyboard
            // targets the control the user was editing.
            _PrevControl = this.ActiveControl;
        }

        /// <summary>
        /// F11 switches between barcode and goods input, F5 queries, and F2/F3 toggle multi-goods
        /// and the chkLikeGoodsNo option. F2 and F3 only work while their checkbox is enabled, so
        /// rights and barcode mode block them.
        /// </summary>
        private void PosshopCustom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                // Entering barcode mode hides every goods input and disables the goods-only
                // options. txtGoods, popupEditM21 and txtBarcode share one position on the form,
                // so visibility decides which input is used.
                if (!txtBarcode.Visible)
                {
                    labelDorvitec1.Text = this.GetCaption("labelDorvitec11").Trim();
                    labelDorvitec1.Visible = true;
                    txtBarcode.Visible = true;
                    chkQueryGoodsStockByBarcode.Enabled = true;
                    txtBarcode.Focus();
                    popupEditM21.Visible = false;
                    txtGoods.Visible = false;
                    chkMultiGoods.Enabled = false;
                    inputGoodsNoBarcode1.Visible = false;
                    chkLikeGoodsNo.Enabled = false;
                }
                else
                {
                    // Leaving barcode mode clears the barcode. The multi-goods handler is then
                    // called by hand to show the goods input that matches the current checkbox and
                    // to re-enable chkLikeGoodsNo according to rights.
                    txtBarcode.Text = "";
                    labelDorvitec1.Text = this.GetCaption("labelDorvitec1").Trim();
                    txtBarcode.Visible = false;
                    chkQueryGoodsStockByBarcode.Enabled = false;
                    chkMultiGoods.Enabled = _GlobalDorvitec.RightListObject.IsHaveModuleRight("CustomerStockByMultiGoods");
                    chkMultiGoods_CheckedChanged(null,null);
                    
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                lblInquire_Click(null, null);
            }
            else if (e.KeyCode == Keys.F2 && chkMultiGoods.Enabled)
            {
                chkMultiGoods.Checked = !chkMultiGoods.Checked;
            }
            else if (e.KeyCode == Keys.F3 && chkLikeGoodsNo.Enabled)
            {
                chkLikeGoodsNo.Checked = !chkLikeGoodsNo.Checked;
            }
        }

        private Color singleRowColor = Color.White;

        private Color doubleRowColor = Color.Pink;

        /// <summary>
        /// Even row handles (0, 2, 4) are pink and odd ones are white. Negative handles, such as -1
        /// for a group row, give a remainder of -1 and are white. With the barcode option checked
        /// and _CurrentBarcodeRow set, the row whose four item fields match it, trimmed and
        /// case-insensitive, also gets blue text.
        /// </summary>
        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            e.Appearance.BackColor = e.RowHandle % 2 == 0 ? this.doubleRowColor : this.singleRowColor;
            if (!chkQueryGoodsStockByBarcode.Checked)
            {
                return;
            }
            if (_CurrentBarcodeRow == null)
            {
                return;
            }
            string rowGoodsId = GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, "GoodsId")).Trim();
            string rowColorId = GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, "ColorId")).Trim();
            string rowGoodsLong = GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, "GoodsLong")).Trim();
            string rowGoodsSize = GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, "GoodsSize")).Trim();
            if (_CurrentBarcodeRow.GoodsId.Trim().Equals(rowGoodsId, StringComparison.OrdinalIgnoreCase) &&
                _CurrentBarcodeRow.ColorId.Trim().Equals(rowColorId, StringComparison.OrdinalIgnoreCase) &&
                _CurrentBarcodeRow.GoodsLong.Trim().Equals(rowGoodsLong, StringComparison.OrdinalIgnoreCase) &&
                _CurrentBarcodeRow.GoodsSize.Trim().Equals(rowGoodsSize, StringComparison.OrdinalIgnoreCase))
            {
                e.Appearance.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Multi-goods mode uses txtGoods and the popup; the popup is hidden when
        /// GenericObject.IsOffline is set. Single mode uses the goods panel, and there
        /// chkLikeGoodsNo is enabled again according to the CustomerStockByLikeGoods right.
        /// </summary>
        private void chkMultiGoods_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMultiGoods.Checked)
            {
                labelDorvitec1.Visible = true;
                txtGoods.Visible = true;
                popupEditM21.Visible = !GenericObject.IsOffline;
                inputGoodsNoBarcode1.Visible = false;
                chkLikeGoodsNo.Enabled = false;
                this.txtGoods.Select();
                
            }
            else
            {
                labelDorvitec1.Visible = false;
                txtGoods.Visible = false;
                popupEditM21.Visible = false;
                inputGoodsNoBarcode1.Visible = true;
                chkLikeGoodsNo.Enabled = _GlobalDorvitec.RightListObject.IsHaveModuleRight("CustomerStockByLikeGoods");
                inputGoodsNoBarcode1.txtGoodsID.Select();
               
            }
        }

        #region 通过条码查询时，被选中的条码行标色

        /// <summary>
        /// Item whose grid row gridView1_RowStyle draws in blue; it stays null until assigned.
        /// </summary>
        private WsDorvitecModule.GoodsStock _CurrentBarcodeRow = null;
        #endregion

        private void inputGoodsNoBarcode1_BtnOkGoodsClick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Saves the five options as "True"/"False" text, which the Load handler reads back with
        /// Convert.ToBoolean. It then creates a Data folder under the application directory if
        /// there is none.
        /// </summary>
        private void PosshopCustom_FormClosed(object sender, FormClosedEventArgs e)
        {
            _GenericBusiness.WriteGeneric("IsCustomerStockShowRetailPrice2", chkDpPrice.Checked.ToString());
            _GenericBusiness.WriteGeneric("IsCustomerStockQueryGoodsStockByBarcode2", chkQueryGoodsStockByBarcode.Checked.ToString());
            _GenericBusiness.WriteGeneric("IsCustomerStockShowZeroData2", chkShowZeroData.Checked.ToString());
            _GenericBusiness.WriteGeneric("IsCustomerStockMultiGoods2", chkMultiGoods.Checked.ToString());
            _GenericBusiness.WriteGeneric("IsCustomerStockLikeGoodsNo2", chkLikeGoodsNo.Checked.ToString());

            string dataPath = AppDomain.CurrentDomain.BaseDirectory + "Data";
            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }
        }

        /// <summary>
        /// Field initializers run before either constructor body, so this is ready for the Load and
        /// FormClosed handlers.
        /// </summary>
        private LocalBusiness.GenericBusiness _GenericBusiness = new LocalBusiness.GenericBusiness();

        private void lblInquire_Click(object sender, EventArgs e)
        {
            // Same guard as the Enter handlers, so F5 does nothing while a query is running.
            if (!butChaX.Enabled)
            {
                return;
            }

            int reval = DoEditTextValidating();
            if (reval != -1)
            {
                this.butChax_Click(butChaX, null);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports whatever table is bound at the time, including the empty table from the
            // constructor if no query has run.
            DataTable dtData = (DataTable)dataGridViewDorvitec1.DataSource;
            var saveExcelFileDlg = new SaveFileDialog();
            saveExcelFileDlg.FileName = "云仓库存.xls";
            saveExcelFileDlg.DefaultExt = "xls";
            saveExcelFileDlg.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";

            string filePath;
            if (saveExcelFileDlg.ShowDialog() == DialogResult.OK)
            {
                filePath = saveExcelFileDlg.FileName;
            }
            else
            {
                return;
            }

            // Row 0 holds the headers and data starts at row 1. Each sheet column defaults to a
            // width of 15 characters.
            NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = (HSSFSheet)workbook.CreateSheet("Sheet1");//请注意：sheet1序号是从0开始
            sheet.DefaultColumnWidth = 15;
            var row = (HSSFRow)sheet.CreateRow(0);           
            var CellIndex = row.CreateCell(0);

            CellIndex.SetCellValue("货号");
            CellIndex = row.CreateCell(1);
            CellIndex.SetCellValue("货品名称");
            CellIndex = row.CreateCell(2);          
            CellIndex.SetCellValue("颜色编号");
            CellIndex = row.CreateCell(3);
            CellIndex.SetCellValue("颜色说明");
            CellIndex = row.CreateCell(4);
            CellIndex.SetCellValue("内长");
            CellIndex = row.CreateCell(5);
            CellIndex.SetCellValue("尺码");
            CellIndex = row.CreateCell(6);
            CellIndex.SetCellValue("数量");
            // Price columns 7 and 8 are written only when the bound result has a DpPrice column
            // and prices may be shown to this user.
            var isHaveDpPrice = gridView1.Columns["DpPrice"] != null && _ShowDpPrice;
            if (isHaveDpPrice)
            {
                CellIndex = row.CreateCell(7);
                CellIndex.SetCellValue("吊牌价");
                CellIndex = row.CreateCell(8);
                CellIndex.SetCellValue("吊牌额");
            }

            int rowIndex = 1;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // DataRow name lookup falls back to a case-insensitive match, so "goodsID" finds
                // the GoodsId column.
                var goodsId = GenericObject.ConvertToString(dtData.Rows[i]["goodsID"]);
                var goodsName = GenericObject.ConvertToString(dtData.Rows[i]["goodsName"]);
                var colorId = GenericObject.ConvertToString(dtData.Rows[i]["colorID"]);
                var colorName = GenericObject.ConvertToString(dtData.Rows[i]["colorName"]);
                var goodsLong = GenericObject.ConvertToString(dtData.Rows[i]["goodsLong"]);
                var quantity = GenericObject.ConvertToInt(dtData.Rows[i]["quantity"]);
                var dpPrice = 0.00M;
                var dpAmount = 0.00M;
                if (isHaveDpPrice)
                {
                    // Decimal Math.Round uses banker's rounding: 12.345 becomes 12.34 and 12.355
                    // becomes 12.36.
                    dpPrice = Math.Round(GenericObject.ConvertToDecimal(dtData.Rows[i]["DpPrice"]), 2);
                    dpAmount = Math.Round(GenericObject.ConvertToDecimal(dtData.Rows[i]["DpAmount"]), 2);
                }


                row = (HSSFRow)sheet.CreateRow(rowIndex);
                CellIndex = row.CreateCell(0);
                CellIndex.SetCellValue(goodsId);
                CellIndex = row.CreateCell(1);
                CellIndex.SetCellValue(goodsName);
                CellIndex = row.CreateCell(2);
                CellIndex.SetCellValue(colorId);
                CellIndex = row.CreateCell(3);
                CellIndex.SetCellValue(colorName);
                CellIndex = row.CreateCell(4);
                CellIndex.SetCellValue(goodsLong);
                CellIndex = row.CreateCell(5);
                CellIndex.SetCellValue(GenericObject.ConvertToString(dtData.Rows[i]["GoodsSize"]));

                // The option and the range table are queried again for every exported row.
                if (dorvitecGeneric.GetOptions("NearCustomerShowStockByExist") == "1")
                {
                    // Looks up the StockRangeDisplay row of type 2 whose limits contain the
                    // quantity, which is placed in the filter as quoted text; if no row matches,
                    // cell 6 stays empty.
                    var valueDisplay = Torvoza.Fgs.Agent.Generic.GetTableData("StockRangeDisplay", "", " And Type=2 And UpLimit>='" + quantity + "' And '" + quantity + "' >=DownLimit");
                    if (valueDisplay.Tables[0].Rows.Count > 0)
                    {
                        CellIndex = row.CreateCell(6);
                        CellIndex.SetCellValue(GenericObject.ConvertToString(valueDisplay.Tables[0].Rows[0]["Description"]));
                    }
                }
                else
                {
                    CellIndex = row.CreateCell(6);
                    CellIndex.SetCellValue(quantity);
                }
                if (isHaveDpPrice)
                {
                    CellIndex = row.CreateCell(7);
                    // Prices are written as text cells, not numbers.
                    CellIndex.SetCellValue(dpPrice.ToString());
                    CellIndex = row.CreateCell(8);
                    CellIndex.SetCellValue(dpAmount.ToString());
                }

                rowIndex++;
            }

            // FileMode.Create overwrites any existing file at the chosen path.
            using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
                fs.Close();
            }
        }

        /// <summary>
        /// When the "NearCustomerShowStockByExist" option is "1", Quantity cells show the
        /// description of the matching stock range, or the plain number if no range matches. The
        /// option and the table are read each time a Quantity cell's text is requested.
        /// </summary>
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "Quantity")
            {

                if (dorvitecGeneric.GetOptions("NearCustomerShowStockByExist") == "1")
                {
                    var qty = GenericObject.ConvertToInt(e.Value);
                    var valueDisplay = Torvoza.Fgs.Agent.Generic.GetTableData("StockRangeDisplay", "", " And Type=2 And UpLimit>='" + qty + "' And '" + qty + "' >=DownLimit");
                    if (valueDisplay.Tables[0].Rows.Count > 0)
                    {
                        e.DisplayText = GenericObject.ConvertToString(valueDisplay.Tables[0].Rows[0]["Description"]);
                    }
                }
            }
        }
    }
}
