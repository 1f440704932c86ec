/*
 * Runs a customer stock query dialog on WinForms and DevExpress controls. The user enters goods by
 * barcode, by a goods popup, or through a structured goods-number control, and may narrow the
 * search with a customer selection. The OK button starts a BackgroundWorker that calls
 * Stock.GetCustomerStock and then Utility.GetStockSubtractLocal. It marshals the resulting table
 * back to the UI thread with Invoke, where it is bound to the grid with summary footers. Checkbox
 * states are saved through GenericBusiness on close, and the customer selection goes to an XML
 * file that the constructor reads back. The grid contents can be exported to an .xls workbook with
 * NPOI.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Dorvitec.Generic;
using Dorvitec.Common;
using Dorvitec.Windows;
using QuabeNia;
using System.Data;
using Torvoza.Fgs.Agent;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NPOI.HSSF.UserModel;
using System.IO;


namespace Dorvitec.PosOne
{
    /// <summary>
    /// Dialog form that holds all query state in its fields; dtResult is replaced on each query,
    /// and the grid is rebound to the new table.
    /// </summary>
    public class PosshopCustom : FormDialogDorvitec
    {
        /// <summary>
        /// Option key; when its value is "1", the Load handler hides the tag price column.
        /// </summary>
        private const string OptionHidePurPrice = "DISABLE_PURPRICE_IN_POSSTOCK";
        private const string CustomerShopColumn = "FLD_SHOP_ID";
        /// <summary>
        /// Filter prefix completed with the shop ID and CustomerFilterEnd; shop "S01" gives
        /// FLD_SHOP_ID = 'S01'.
        /// </summary>
        private const string CustomerFilterByShop = "FLD_SHOP_ID = '";
        /// <summary>
        /// Fallback prefix used when BASE_CUSTOMER has no FLD_SHOP_ID column.
        /// </summary>
        private const string CustomerFilterOther = "FLD_SHOP_ID_OTHER = '";
        private const string CustomerFilterEnd = "'";
        private const string CaptionBarcodeKey = "Column_Barcode";
        /// <summary>
        /// SendKeys notation for the F11 key, which the KeyDown handler treats as the barcode mode
        /// toggle.
        /// </summary>
        private const string BarcodeSwitchKeys = "{F11}";
        /// <summary>
        /// Separator passed to SplitID to take the ID part out of the color text.
        /// </summary>
        private const string ColorIdSeparator = "-";
        private const string SummaryFormat = "{0}";
        private const string DisplayQtyTable = "TBL_FREIGHT_STOCK_CURRENT";
        /// <summary>
        /// With DisplayQtyWhereMiddle and DisplayQtyWhereSuffix this builds an equality range;
        /// quantity 5 gives "FLD_QTY &gt;= 5 AND FLD_QTY &lt;= 5".
        /// </summary>
        private const string DisplayQtyWherePrefix = "FLD_QTY >= ";
        private const string DisplayQtyWhereMiddle = " AND FLD_QTY <= ";
        private const string DisplayQtyWhereSuffix = "";
        private const string CustomerFilterTableName = "CustomerTable";
        private const string CustomerListErrorKey = "Column_Message05";

        /// <summary>
        /// Current result table, shared by the constructor binding, both query paths and the
        /// export.
        /// </summary>
        DataTable dtResult = new DataTable();
        /// <summary>
        /// Control that the on-screen keyboard types into; it is captured in llbKeyboard_MouseMove.
        /// </summary>
        private Control activeCtrl = null;
        ScreenKeyboard.ScreenKeyboard _Keyboard = null;

        private GlobalDorvitec globalDorvitec;
        /// <summary>
        /// Tag price visibility computed once in the Load handler and reapplied in BindGoodsStock,
        /// because PopulateColumns resets column settings.
        /// </summary>
        private bool tagPriceVisible = false;
        /// <summary>
        /// Row that grvStock_RowStyle compares against; while it is null, no row gets the blue
        /// highlight.
        /// </summary>
        private Dorvitec.Generic.WsDorvitecModule.GoodsStock goodsStockSelect = null;
        /// <summary>
        /// Local parameter store that reads the checkbox defaults in Load and writes them back in
        /// FormClosed.
        /// </summary>
        LocalBusiness.GenericBusiness PosparameBiness = new Dorvitec.LocalBusiness.GenericBusiness();//参数设置
        string UserID = string.Empty, ShopID = string.Empty;
        Dorvitec.Generic.WsDorvitecGeneric.Property[] _property;
        WebServiceDorvitecGeneric _webSevice;
        /// <summary>
        /// ParaChrText keeps the last goods edit text taken by the validating handlers.
        /// </summary>
        string language = string.Empty, ParaChrText = string.Empty;
        /// <summary>
        /// Row colors for grvStock_RowStyle: even row handles get clrCons and all others get
        /// clrAltRow.
        /// </summary>
        Color clrAltRow = Color.White;
        Color clrCons = Color.Pink;

        private IContainer components = null;
        private PanelDorvitec panelDorvitec1;
        private LabelDorvitec lblBarCode;
        private DataGridViewDorvitec dgvStock;
        private DevExpress.XtraGrid.Views.Grid.GridView grvStock;
        private ButtonDorvitec btnOK;
        private TextBoxDorvitec txtGoodsID;
        private LabelDorvitec lblBarcode;
        private ButtonDorvitec btnCancel;
        private Report.Component.PopupEditM2 cboGoodsName;
        private LinkLabel llbKeyboard;
        private TextBoxDorvitec txtGoodsName;
        private CheckBoxDorvitec chkIsPreciseSearch;
        private InputGoodsNoBarcode ctlInputGoodsNoBarcode;
        private CheckBoxDorvitec chkEdit;
        private CheckBoxDorvitec checkBoxDorvitecPrice;
        private CheckBoxDorvitec checkBoxDorvitecStore;
        private CheckBoxDorvitec checkBoxDorvitecBatch;
        private LabelDorvitec label1;
        private GroupBoxDorvitec groupBoxDorvitec1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Report.Component.PopupEditM2 cboCustomer;
        private LabelDorvitec label2;
        private ButtonDorvitec btnExportExtsock;

        /// <summary>
        /// Signature for BindGoodsStock, so the worker thread can pass it to Control.Invoke.
        /// </summary>
        private delegate void SetGoodsStockHandler(DataTable dataSource, GridView gv);

        /// <summary>
        /// Builds the controls only; globalDorvitec, the web service and the language fields remain
        /// unset with this constructor.
        /// </summary>
        public PosshopCustom()
        {
            InitializeComponent();
            // Turns off goods-number checking in the input control.
            this.ctlInputGoodsNoBarcode.CheckGoodsNo = false;
        }

        /// <summary>
        /// Rebuilds dtResult as an empty table with the grid's column layout; both query paths call
        /// this before GetCustomerStock replaces dtResult.
        /// </summary>
        private void LoadData()
        {
            this.dtResult = new DataTable();

            //组合库存表的格式
            this.dtResult.Columns.Add("FLD_CUSTOMER_ID", typeof(string));
            this.dtResult.Columns.Add("FLD_CUSTOMER_ABBREV", typeof(string));
            this.dtResult.Columns.Add("FLD_GOODS_ID", typeof(string));
            this.dtResult.Columns.Add("FLD_GOODS_NAME", typeof(string));
            this.dtResult.Columns.Add("FLD_COLOR_ID", typeof(string));
            this.dtResult.Columns.Add("FLD_COLOR_TEXT", typeof(string));
            this.dtResult.Columns.Add("FLD_GOODS_LONG", typeof(string));
            this.dtResult.Columns.Add("FLD_GOODS_SIZE", typeof(string));
            this.dtResult.Columns.Add("FLD_STOCK_QTY", typeof(int));
            this.dtResult.Columns.Add("FLD_TAG_PRICE", typeof(decimal));
            // Expression column that mirrors FLD_TAG_PRICE, so its value always equals the tag
            // price.
            this.dtResult.Columns.Add("FLD_RETAIL_PRICE", typeof(decimal), "FLD_TAG_PRICE");
            this.dtResult.Columns.Add("FLD_STOCK_AMT", typeof(decimal));
            // Computed per row; a tag price of 99.5 with a quantity of 3 gives a retail amount of
            // 298.5.
            this.dtResult.Columns.Add("FLD_RETAIL_AMT", typeof(decimal), "FLD_RETAIL_PRICE * FLD_STOCK_QTY");
        }

        /// <summary>
        /// The order of the steps matters: language is set before loadLanguage reads captions,
        /// dtResult must exist before it is bound, and InitCustomerSelector needs globalDorvitec
        /// for the shop ID.
        /// </summary>
        public PosshopCustom(GlobalDorvitec globalDorvitec)
        {
            InitializeComponent();

            this.globalDorvitec = globalDorvitec;
            this.language = globalDorvitec.LanguageID;
            // Assigns the inherited Language property as well as the private field.
            this.Language = globalDorvitec.LanguageID;//加载窗口名称multilanguage文件
            // This service instance is shared by the option lookups, the locale strings and the
            // customer selector.
            _webSevice = new WebServiceDorvitecGeneric();
            loadLanguage();
            this.LoadData();
            this.dgvStock.DataSource = this.dtResult;
            this.UserID = globalDorvitec.UserID;
            this.ShopID = globalDorvitec.ShopID;
            assignLanguage();
            // Barcode input starts hidden; F11 in the KeyDown handler shows it.
            this.txtGoodsID.Visible = false;
            this.ctlInputGoodsNoBarcode.CheckGoodsNo = false;

            // Sets up the customer popup, including the selection restored from the XML file saved
            // on close.
            this.InitCustomerSelector();
        }

        /// <summary>
        /// When the cost option is "1", the customer selector is hidden. Otherwise the selector is
        /// limited to the current shop, by FLD_SHOP_ID if BASE_CUSTOMER has that column and by
        /// FLD_SHOP_ID_OTHER if not. In every case it then restores the previously saved selection
        /// into DataTable2.
        /// </summary>
        private void InitCustomerSelector()
        {
            this.cboCustomer.Module = "BASE_CUSTOMER";
            string hideCustomer = _webSevice.GetOptions(OptionsDefine.OPTIONS_ENABLE_COST);
            if (hideCustomer == "1")
            {
                this.cboCustomer.Visible = false;
                this.label2.Visible = false;
            }
            else if (_webSevice.IsExistColumn("BASE_CUSTOMER", CustomerShopColumn))
            {
                this.cboCustomer.ExtWhere = CustomerFilterByShop + globalDorvitec.ShopID + CustomerFilterEnd;
            }
            else
            {
                this.cboCustomer.ExtWhere = CustomerFilterOther + globalDorvitec.ShopID + CustomerFilterEnd;
            }
            // Flag on the popup's multi-select that is set before the restored table is assigned.
            this.cboCustomer.PopupForm.MultiSelect2.RetainData2 = true;
            DataSet ds = CustomerTable();
            if (ds != null && ds.Tables.Count > 0)
            {
                DataTable table = ds.Tables[0];
                // Marks the loaded rows as unchanged, so the restored selection holds no pending
                // additions.
                table.AcceptChanges();
                // Keys the restored table on its first column; duplicate values in that column
                // make this assignment throw.
                table.PrimaryKey = new DataColumn[] { table.Columns[0] };
                this.cboCustomer.DataTable2 = table;
            }
        }

        /// <summary>
        /// Returns null when the file does not exist, so the caller skips the restore. Otherwise it
        /// loads the file into an XmlDocument and reads its InnerXml into a new DataSet, and any
        /// exception is rethrown to the caller.
        /// </summary>
        DataSet CustomerTable()
        {
            // The same Data/CustomerList.xml path that POSStockSelect_FormClosed writes.
            string usercustomer = System.AppDomain.CurrentDomain.BaseDirectory + @"/Data/CustomerList.xml";
            System.IO.StringReader reader = null;
            System.Xml.XmlTextReader xmlTextReader = null;
            try
            {
                if (!System.IO.File.Exists(usercustomer))
                    return null;
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                // With a null XmlResolver, neither reader resolves external resources while
                // parsing.
                xml.XmlResolver = null;
                xml.Load(usercustomer);
                DataSet ds = new DataSet();
                reader = new System.IO.StringReader(xml.InnerXml);
                xmlTextReader = new System.Xml.XmlTextReader(reader);
                xmlTextReader.XmlResolver = null;
                ds.ReadXml(xmlTextReader);
                return ds;
            }
            catch (System.Exception ex) { throw ex; }
            finally
            {
                // Both readers are created together, so checking xmlTextReader is enough to close
                // the StringReader too.
                if (xmlTextReader != null)
                {
                    xmlTextReader.Close();
                    reader.Close();
                    reader.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds a two-column table of the user's goods from the web service and shows it in a
        /// modal filter form. If ReturnID is not positive, it shows the service message and returns
        /// without opening the form.
        /// </summary>
        private void SelectGoodsByFilter()
        {
            FormFilterTable form = new FormFilterTable();//创建一个公共的查询窗体
            form.FilterFieldID = "FLD_GOODS_ID";
            form.FilterTagID = GetCaption("FLD_SUPPLIER_ID");
            form.FilterValueID = "";
            form.FormID = ModuleNameDefine.FORM_POS_STOCKSELECT;
            form.Text = GetCaption("Column_FLD_SUPPLIER_ABBREV");

            DataTable dataTable = new DataTable("FilterTable");
            dataTable.Columns.Add(new DataColumn("FLD_GOODS_ID", typeof(string)));
            dataTable.Columns.Add(new DataColumn("FLD_GOODS_NAME", typeof(string)));

            WebServiceDorvitecGeneric webSevice = new WebServiceDorvitecGeneric();
            Dorvitec.Generic.WsDorvitecGeneric.Goods[] goodsListByUsers = webSevice.GetGoodsListByUser(UserID);

            // A positive ReturnID is taken as success; the goods array is only read in that case.
            if (webSevice.ReturnID > 0)
            {
                foreach (Dorvitec.Generic.WsDorvitecGeneric.Goods goodsListByUser in goodsListByUsers)
                {
                    DataRow row = dataTable.NewRow();
                    row[0] = goodsListByUser.GoodsId;
                    row[1] = goodsListByUser.GoodsName;
                    dataTable.Rows.Add(row);
                }
            }
            else
            {
                MessageBox.Show(webSevice.ReturnMessage, this.GetCaption("MessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            form.FilterTable = dataTable;
            form.ShowDialog();
            form.Close();
        }

        private void llbGoods_Click(object sender, System.EventArgs e)
        {
            this.SelectGoodsByFilter();
        }

        /// <summary>
        /// Collects the requested goods IDs into a one-table DataSet from one of three sources.
        /// When the structured control is hidden, the source is the typed popup text or the popup
        /// selection; when it is shown, the source is its goods ID box. The method then reads
        /// option flags and rights and calls GetCustomerStock with tableUpdate. It passes the
        /// DataSet copy to GetStockSubtractLocal and binds the result through Invoke.
        /// </summary>
        private void GetClickCombo() //选择商品的处理方法
        {
            DataSet ds = new DataSet();
            DataTable tableUpdate = new DataTable();
            // An unchecked batch box means the stock call is told a batch number is not required.
            bool notRequireBatch = !this.checkBoxDorvitecBatch.Checked;
            if (!ctlInputGoodsNoBarcode.Visible)
            {
                // Text that differs from the selected text was typed by hand, and it is used as a
                // single goods ID.
                if (cboGoodsName.EditText != cboGoodsName.SelectedText)
                {
                    tableUpdate.Columns.Add("FLD_GOODS_ID", typeof(string));
                    DataRow dr = tableUpdate.NewRow();
                    dr["FLD_GOODS_ID"] = cboGoodsName.EditText;
                    tableUpdate.Rows.Add(dr);

                    ds.Tables.Add(tableUpdate.Copy());
                }
                else
                {
                    #region  执行选择时的产品信息
                    // Shows a message and stops when nothing was selected in the popup.
                    if (cboGoodsName.ResultValue == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(GetCaption("Column_GoodsLose"), GetCaption("MessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    tableUpdate = cboGoodsName.ResultValue as System.Data.DataTable;
                    ds.Tables.Add(tableUpdate.Copy());
                    // Only the DataSet copy loses its second column; tableUpdate, which goes to
                    // GetCustomerStock, keeps it.
                    ds.Tables[0].Columns.RemoveAt(1);//多出一行未知列，暂时用排序将其移除。
                    #endregion
                }
            }
            else
            {
                tableUpdate.Columns.Add("FLD_GOODS_ID", typeof(string));//修改为加入至dr再加入到dt中
                DataRow drUpdate = tableUpdate.NewRow();
                drUpdate["FLD_GOODS_ID"] = this.ctlInputGoodsNoBarcode.txtGoodsID.Text;
                tableUpdate.Rows.Add(drUpdate);

                ds.Tables.Add(tableUpdate.Copy());
            }

            // Resets dtResult before GetCustomerStock replaces it.
            this.LoadData();

            bool IsLoadCost = _webSevice.GetOptions(OptionsDefine.OPTIONS_ENABLE_COST) == "1";
            bool IsLoadDisplayQty = _webSevice.GetOptions("ENABLE_DISPLAYQTY_CAL_INPOSSTOCK").Trim() == "1";
            bool enableModuleRight_VIWESTOCKPURPRICE = globalDorvitec.RightListObject.IsHaveModuleRight("VIEW_STOCK_PURPRICE");
            // Purchase price data is requested only when the user has the right and the price
            // checkbox is checked.
            bool enableModuleRight_VIEWPOSTPURPRICE = globalDorvitec.RightListObject.IsHaveModuleRight("VIEW_POS_PURPRICE") && this.checkBoxDorvitecPrice.Checked;

            string sGoodsNo = "";
            string sColorID = "";
            string sLong = "";
            string sSize = "";

            // With barcode-gun mode off, the structured control also supplies color, length and
            // size filters; otherwise those stay empty.
            if (!this.chkEdit.Checked)
            {
                sGoodsNo = this.ctlInputGoodsNoBarcode.txtGoodsID.Text;
                sColorID = GenericObject.SplitID(this.ctlInputGoodsNoBarcode.cboColor.Text, ColorIdSeparator);
                sLong = this.ctlInputGoodsNoBarcode.cboLong.Text;
                sSize = this.ctlInputGoodsNoBarcode.cboSize.Text;
            }

            // The restored or edited customer selection is passed to the stock call.
            DataTable dtReturn = cboCustomer.DataTable2;
            dtResult = Torvoza.Fgs.Agent.Stock.GetCustomerStock(UserID, ShopID, "", sGoodsNo, sColorID, sLong, sSize, tableUpdate, false, true, IsLoadDisplayQty,
                IsLoadCost, enableModuleRight_VIWESTOCKPURPRICE, enableModuleRight_VIEWPOSTPURPRICE, notRequireBatch,
                this.checkBoxDorvitecStore.Checked, dtReturn);
            //调用可用库存处理方法
            Dorvitec.Common.Utility.GetStockSubtractLocal(dtResult, ShopID, Convert.ToDateTime(globalDorvitec.ShopDate), globalDorvitec.UserShift, ds.Tables[0]);

            // Called from the worker thread in the OK path, so binding goes through Invoke.
            setDgvGoodsStock(dtResult);
        }

        /// <summary>
        /// 将查询分为条码和方式，统一处理。
        /// </summary>
        private void getStockData()
        {
            // Chooses the query path and reports empty input or an empty result. Exceptions from
            // either path are caught here and shown through ExceptionManager, so they never reach
            // the BackgroundWorker.
            try
            {
                // Barcode mode wins whenever the barcode box is visible and not blank.
                if (txtGoodsID.Visible && txtGoodsID.Text.Trim() != "")//判断条码的情况
                {
                    //如果采用扫描枪或者条码的方式
                    GetBarCodeData();
                }
                else if (!ctlInputGoodsNoBarcode.Visible && cboGoodsName.EditText.Trim() != "" || (ctlInputGoodsNoBarcode.Visible && this.ctlInputGoodsNoBarcode.txtGoodsID.Text.Trim() != ""))
                {
                    //修改原有商品编号的逻辑，增加输入框内无信息时的提示。
                    GetClickCombo();

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this.GetCaption("Column_Message01"), this.GetCaption("MessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    return;
                }

                // Checked after binding, because Invoke returns only once BindGoodsStock has run.
                if (grvStock.RowCount == 0)
                {
                    System.Windows.Forms.MessageBox.Show("没有找到记录，请检查查询条件！", this.GetCaption("MessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception Ex)
            {
                ExceptionManager.ShowMessage(Ex.Message, this.Text, Ex.ToString());
            }

        }
        /// <summary>
        /// Disables OK until the worker finishes, so Enter in the barcode box and the F5 key cannot
        /// start a second query while one is running.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.btnOK.Enabled = false;
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Re-enables OK when the query ends.
        /// </summary>
        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btnOK.Enabled = true;
        }

        /// <summary>
        /// Runs the whole query off the UI thread; the grid binding inside is marshaled back
        /// through Invoke.
        /// </summary>
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.getStockData();
        }

        /// <summary>
        /// Rebinds the grid to the new table and regenerates its columns, then applies captions and
        /// visibility again: the average cost column is hidden, the price columns follow
        /// tagPriceVisible, and the amount columns follow the price checkbox and right. It finishes
        /// by sizing the columns and adding the sum summaries.
        /// </summary>
        private void BindGoodsStock(DataTable dataSource, GridView gv)
        {
            this.dgvStock.DataSource = dataSource;
            this.grvStock.PopulateColumns();
            this.SetGridViewCaptions(this.grvStock);
            if (this.grvStock.Columns[ModuleNameDefine.COLUMN_AVG_COST] != null)
            {
                this.grvStock.Columns[ModuleNameDefine.COLUMN_AVG_COST].Visible = false;
            }
            if (this.grvStock.Columns["FLD_TAG_PRICE"] != null)
            {
                this.grvStock.Columns["FLD_TAG_PRICE"].Visible = this.tagPriceVisible;
                this.grvStock.Columns["FLD_RETAIL_PRICE"].Visible = this.tagPriceVisible;
            }
            if (this.grvStock.Columns["FLD_STOCK_AMT"] != null)
            {
                // Amount columns are shown only when the price box is visible and checked and the
                // user holds VIEW_POS_PURPRICE.
                bool enableColumnByRight = this.checkBoxDorvitecPrice.Visible && this.checkBoxDorvitecPrice.Checked && this.globalDorvitec.RightListObject.IsHaveModuleRight("VIEW_POS_PURPRICE");
                this.grvStock.Columns["FLD_STOCK_AMT"].Visible = enableColumnByRight;
                this.grvStock.Columns["FLD_RETAIL_AMT"].Visible = enableColumnByRight;
            }

            this.grvStock.BestFitColumns();
            foreach (GridColumn column in this.grvStock.Columns)
            {
                column.BestFit();
            }
            this.SelectBackColor();
        }

        /// <summary>
        /// Invoke blocks the calling thread until BindGoodsStock completes on the UI thread.
        /// </summary>
        private void setDgvGoodsStock(DataTable dtDgvGoodsStock)
        {
            SetGoodsStockHandler method = new SetGoodsStockHandler(BindGoodsStock);
            this.Invoke(method, new object[] { dtDgvGoodsStock, this.grvStock });
        }

        /// <summary>
        /// Barcode query path: converts the scanned text with GetBarcodeByOption and queries by
        /// that goods ID alone, with no color, length or size filters. It then subtracts local
        /// stock for that ID and binds the result.
        /// </summary>
        private void GetBarCodeData()//扫条码的处理方法
        {
            if (txtGoodsID.Text.Trim() == "")
            {//修改为新的提示方式
                System.Windows.Forms.MessageBox.Show(this.GetCaption("Column_Message03"), this.GetCaption("MessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.LoadData();

                bool IsLoadCost = _webSevice.GetOptions(OptionsDefine.OPTIONS_ENABLE_COST) == "1";
                bool IsLoadDisplayQty = _webSevice.GetOptions("ENABLE_DISPLAYQTY_CAL_INPOSSTOCK").Trim() == "1";
                bool enableModuleRight_VIWESTOCKPURPRICE = globalDorvitec.RightListObject.IsHaveModuleRight("VIEW_STOCK_PURPRICE");
                bool enableModuleRight_VIEWPOSTPURPRICE = globalDorvitec.RightListObject.IsHaveModuleRight("VIEW_POS_PURPRICE") && this.checkBoxDorvitecPrice.Checked;

                DataTable dtReturn = cboCustomer.DataTable2;
                // The converted value is used both for the stock query and for the local
                // subtraction.
                string goodsidstock = Dorvitec.Common.Utility.GetBarcodeByOption(this.txtGoodsID.Text.Trim());
                // Barcode queries take precise-match from chkIsPreciseSearch and never require a
                // batch number (true).
                dtResult = Torvoza.Fgs.Agent.Stock.GetCustomerStock(UserID, ShopID, goodsidstock, "", "", "", "", null,
                    chkIsPreciseSearch.Checked, true, IsLoadDisplayQty, IsLoadCost, enableModuleRight_VIWESTOCKPURPRICE, enableModuleRight_VIEWPOSTPURPRICE,
                    true, this.checkBoxDorvitecStore.Checked, dtReturn);
                Dorvitec.Common.Utility.GetStockSubtractLocal(dtResult, ShopID, Convert.ToDateTime(globalDorvitec.ShopDate), globalDorvitec.UserShift, goodsidstock);

                setDgvGoodsStock(dtResult);
            }
        }

        /// <summary>
        /// Builds a customer ID and abbreviation table for the user and shows it in a modal filter
        /// form; on failure it shows the Column_Message05 caption instead.
        /// </summary>
        private void SelectCustomerByFilter()
        {
            FormFilterTable form = new FormFilterTable();
            form.FilterFieldID = "FLD_SUPPLIER_ID";
            form.FilterTagID = "FLD_SUPPLIER_ID";
            form.FilterValueID = "";

            DataTable dataTable = new DataTable(CustomerFilterTableName);
            dataTable.Columns.Add(new DataColumn("FLD_SUPPLIER_ID", typeof(string)));
            dataTable.Columns.Add(new DataColumn("FLD_SUPPLIER_ABBREV", typeof(string)));

            WebServiceDorvitecGeneric webSevice = new WebServiceDorvitecGeneric();
            Dorvitec.Generic.WsDorvitecGeneric.Customer[] customerListByUsers = webSevice.GetCustomerListByUser(UserID);

            if (webSevice.ReturnID > 0)
            {
                foreach (Dorvitec.Generic.WsDorvitecGeneric.Customer customerListByUser in customerListByUsers)
                {
                    DataRow row = dataTable.NewRow();
                    row[0] = customerListByUser.CustomerId;
                    row[1] = customerListByUser.CustomerAbbrev;
                    dataTable.Rows.Add(row);
                }
            }
            else
            {
                MessageBox.Show(this.GetCaption(CustomerListErrorKey), this.GetCaption("MessageCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            form.FilterTable = dataTable;
            form.ShowDialog();
            form.Close();
        }

        private void cboGoodsName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the combo query directly on the calling thread, without the
            // BackgroundWorker.
            if (e.KeyChar == '\r')
            {
                this.GetClickCombo();
            }
        }

        private void txtGoodsID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enabled test keeps Enter from starting a second background query.
            if (e.KeyChar == '\r' && this.btnOK.Enabled)
            {
                btnOK_Click(null, null);
            }
        }

        private void assignLanguage()
        {
        }

        /// <summary>
        /// 动态设置合计
        /// </summary>
        private void SelectBackColor()
        {
            // Adds sum footers and group sums; the quantity column is required, while the price
            // and amount sums are added only when those columns exist.
            this.grvStock.Columns["FLD_STOCK_QTY"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.grvStock.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FLD_STOCK_QTY", this.grvStock.Columns["FLD_STOCK_QTY"], SummaryFormat));
            if (this.grvStock.Columns["FLD_RETAIL_PRICE"] != null)
            {
                this.grvStock.Columns["FLD_RETAIL_PRICE"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.grvStock.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FLD_RETAIL_PRICE", this.grvStock.Columns["FLD_RETAIL_PRICE"], SummaryFormat));
            }
            if (this.grvStock.Columns["FLD_RETAIL_AMT"] != null)
            {
                this.grvStock.Columns["FLD_RETAIL_AMT"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.grvStock.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FLD_RETAIL_AMT", this.grvStock.Columns["FLD_RETAIL_AMT"], SummaryFormat));
            }
        }

        /// <summary>
        /// 加载window下多语言文件
        /// </summary>
        private void loadLanguage()
        {
            // Loads the localized strings for this form and assigns each matching value to the
            // control whose name equals the key. The comparison is exact, so "lblBarCode" and
            // "lblBarcode" reach two different labels, and keys that match no control are ignored.
            _property = _webSevice.GetLocaleString(ModuleNameDefine.FORM_POS_STOCKSELECT, language);//多语言Form Name
            //从数据库里读取得到其具体的key和value的值，再通过以下的方法可以赋给Form上的控件
            foreach (Dorvitec.Generic.WsDorvitecGeneric.Property _properties in _property)
            {
                if (_properties.key.ToString() == ModuleNameDefine.FORM_POS_STOCKSELECT)
                    this.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "btnOK")
                    this.btnOK.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "lblBarCode")
                    this.lblBarCode.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "lblBarcode")
                    this.lblBarcode.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "btnCancel")
                    this.btnCancel.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "checkBoxDorvitecBatch")
                    this.checkBoxDorvitecBatch.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "chkEdit")
                    this.chkEdit.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "chkIsPreciseSearch")
                    this.chkIsPreciseSearch.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "checkBoxDorvitecPrice")
                    this.checkBoxDorvitecPrice.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "checkBoxDorvitecStore")
                    this.checkBoxDorvitecStore.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "groupBoxDorvitec1")
                    this.groupBoxDorvitec1.Text = _properties.value.ToString();
                if (_properties.key.ToString() == "label2")
                    this.label2.Text = _properties.value.ToString();
            }
            this.llbKeyboard.Text = LanguageManager.GetLanguage("InputKeyBoard", "llbKeyboard");
        }

        /// <summary>
        /// Applies captions and right-based column visibility, then restores the checkbox states
        /// saved by FormClosed. Rights override the saved values: without the batch right the batch
        /// box is forced checked, and without the color right chkEdit is forced off.
        /// </summary>
        private void POSStockSelect_Load(object sender, EventArgs e)
        {
            base.LoadCaptionsProperty(ModuleNameDefine.FORM_POS_STOCKSELECT);

            this.SetGridViewCaptions(this.grvStock);
            //显示进价
            bool bEnablePurPriceDisplay = _webSevice.GetOptions(OptionHidePurPrice).Trim() != "1";
            // Tag price shows only with VIEW_STOCK_PURPRICE and when the option is not "1"; retail
            // price then follows it.
            this.grvStock.Columns["FLD_TAG_PRICE"].Visible = !globalDorvitec.RightListObject.IsHaveModuleRight("VIEW_STOCK_PURPRICE") ? false : bEnablePurPriceDisplay;
            this.grvStock.Columns["FLD_STOCK_AMT"].Visible = globalDorvitec.RightListObject.IsHaveModuleRight("VIEW_POS_PURPRICE");
            this.grvStock.Columns["FLD_RETAIL_PRICE"].Visible = this.grvStock.Columns["FLD_TAG_PRICE"].Visible;
            // Saved for BindGoodsStock, which regenerates columns after every query.
            this.tagPriceVisible = this.grvStock.Columns["FLD_TAG_PRICE"].Visible;
            this.grvStock.Columns["FLD_RETAIL_AMT"].Visible = this.grvStock.Columns["FLD_STOCK_AMT"].Visible;

            this.grvStock.GroupPanelText = "商品编号";
            this.grvStock.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            ctlInputGoodsNoBarcode.SetGlobalObject = globalDorvitec;

            this.checkBoxDorvitecPrice.Enabled = globalDorvitec.RightListObject.IsHaveModuleRight("VIEW_POS_PURPRICE");
            // The price box stays checked only if the saved value is true and the user has the
            // right that enables it.
            this.checkBoxDorvitecPrice.Checked = Convert.ToBoolean(PosparameBiness.GetValue("ENABLE_COLOR_IN_POSSTOCK", false)) && checkBoxDorvitecPrice.Enabled;
            txtGoodsName.Select();
            // When this changes chkEdit's value, its CheckedChanged event runs
            // ProcessControlCaptionStatus and switches the input controls.
            this.chkEdit.Checked = Convert.ToBoolean(PosparameBiness.GetValue("ENABLE_PRECISE_SEARCH_IN_POSSTOCK", false));
            this.txtGoodsName.Properties.ReadOnly = true;
            this.cboGoodsName.ReadOnly = true;

            this.chkIsPreciseSearch.Visible = true;
            this.chkIsPreciseSearch.Enabled = false;
            this.checkBoxDorvitecPrice.Visible = true;
            // The batch box defaults to checked when nothing is saved, so by default a batch
            // number is required.
            this.checkBoxDorvitecBatch.Checked = Convert.ToBoolean(PosparameBiness.GetValue("ENABLE_POSSTOCK_REJECT", true));
            this.checkBoxDorvitecStore.Checked = Convert.ToBoolean(PosparameBiness.GetValue("DORVITEC_STORE_IN_POSSTOCK", false));
            // The key names here pair with the writes in FormClosed, and the loaded value must go
            // to the same checkbox it was saved from.
            this.chkIsPreciseSearch.Checked = Convert.ToBoolean(PosparameBiness.GetValue("ENABLE_BATCHNO_IN_POSSTOCK", false));
            if (!globalDorvitec.RightListObject.IsHaveModuleRight("OPERATION_POS_BATCHNO_MARK"))
            {
                this.checkBoxDorvitecBatch.Enabled = false;
                this.checkBoxDorvitecBatch.Checked = true;
            }
            if (!globalDorvitec.RightListObject.IsHaveModuleRight("OPERATION_POS_COLOR_MARK"))
            {
                this.chkEdit.Enabled = false;
                this.chkEdit.Checked = false;
            }
            // Export depends on the right held by the static global object rather than on the
            // instance passed to the constructor.
            this.btnExportExtsock.Enabled = Dorvitec.Generic.GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight(ModuleNameDefine.OPERATION_POSSTOCKQUERY_SETBATCHPRICE);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void CboGoodsName_OnEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter starts the background query if none is running and the input check passes.
                if (this.btnOK.Enabled && CheckGoodsInput() != -1)
                {
                    btnOK_Click(this.btnOK, null);
                }
            }
        }

        private void CboGoodsName_OnEditTextValidating(object sender, CancelEventArgs e)
        {
            // A result of -1 from CheckGoodsInput keeps focus in the popup; otherwise the edit
            // text is saved.
            if (CheckGoodsInput() == -1)
                e.Cancel = true;
            else
                this.ParaChrText = this.cboGoodsName.EditText;
        }

        private void cboGoodsName_ValueChangedEvents(object sender, object oldValue, object newValue)
        {
            // The Equals test stops this handler and cboGoodsID_EditValueChanged from setting each
            // other's text back and forth.
            if (!this.txtGoodsName.Text.Equals(cboGoodsName.EditText)) this.txtGoodsName.Text = cboGoodsName.EditText;
        }

        private void cboGoodsID_EditValueChanged(object sender, EventArgs e)
        {
            this.cboGoodsName.EditText = this.txtGoodsName.Text;
        }

        private void cboGoodsID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!this.btnOK.Enabled)
                {
                    return;
                }
                if (CheckGoodsInput() != -1)
                {
                    btnOK_Click(this.btnOK, null);
                }
            }
        }

        private void cboGoodsID_Validating(object sender, CancelEventArgs e)
        {
            this.ParaChrText = this.cboGoodsName.EditText;
        }

        /// <summary>
        /// Returns 0 on every call, so the -1 tests in the key, click and validating handlers
        /// always let the query proceed.
        /// </summary>
        private int CheckGoodsInput()
        {
            return 0;
        }

        private void lblBarcode_Click(object sender, EventArgs e)
        {
            // Sends an F11 keystroke, so clicking this label acts like pressing F11.
            SendKeys.Send(BarcodeSwitchKeys);
        }

        private void llbKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reuses the open keyboard unless it has been closed and disposed.
            if (_Keyboard == null || _Keyboard.IsDisposed)
                _Keyboard = new ScreenKeyboard.ScreenKeyboard(this, activeCtrl);
            _Keyboard.TopMost = true;
            _Keyboard.Show();
        }

        private void llbKeyboard_MouseMove(object sender, MouseEventArgs e)
        {
            // Records the focused control while the mouse is over the link, before a click moves
            // focus to the link itself.
            activeCtrl = this.ActiveControl;
        }

        private void POSStockSelect_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F11 switches between barcode mode and the goods input modes. Entering barcode mode
            // hides the goods inputs and disables the mode and batch boxes. Leaving clears the
            // barcode text and lets ProcessControlCaptionStatus restore the goods inputs from
            // chkEdit.
            if (e.KeyCode == Keys.F11)
            {
                if (!this.txtGoodsID.Visible)
                {
                    this.lblBarCode.Text = this.GetCaption(CaptionBarcodeKey).Trim();
                    this.lblBarCode.Visible = true;
                    this.txtGoodsID.Visible = true;
                    this.chkIsPreciseSearch.Enabled = true;
                    this.txtGoodsID.Focus();
                    this.cboGoodsName.Visible = false;
                    this.txtGoodsName.Visible = false;
                    this.chkEdit.Enabled = false;
                    this.ctlInputGoodsNoBarcode.Visible = false;
                    this.checkBoxDorvitecBatch.Enabled = false;
                }
                else
                {
                    this.txtGoodsID.Text = "";
                    this.lblBarCode.Text = this.GetCaption("lblBarCode").Trim();
                    this.txtGoodsID.Visible = false;
                    this.chkIsPreciseSearch.Enabled = false;
                    this.chkEdit.Enabled = globalDorvitec.RightListObject.IsHaveModuleRight("OPERATION_POS_COLOR_MARK");
                    this.ProcessControlCaptionStatus(null, null);
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // F5 runs the same guarded query as the hidden label1.
                label1_Click(null, null);
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (this.chkEdit.Enabled) this.chkEdit.Checked = !this.chkEdit.Checked;
            }
            else if (e.KeyCode == Keys.F3)
            {
                if (this.checkBoxDorvitecBatch.Enabled) this.checkBoxDorvitecBatch.Checked = !this.checkBoxDorvitecBatch.Checked;
            }
        }

        /// <summary>
        /// Alternates row colors by handle parity. Handle 0 gets pink and handle 1 white; group
        /// rows have negative handles, and -1 % 2 is -1, so they are white. With the precise box
        /// checked, it turns the text blue for the row whose goods, color, length and size match
        /// goodsStockSelect, ignoring case.
        /// </summary>
        private void grvStock_RowStyle(object sender, RowStyleEventArgs e)
        {
            e.Appearance.BackColor = e.RowHandle % 2 == 0 ? clrCons : clrAltRow;
            if (this.chkIsPreciseSearch.Checked)
            {
                if (goodsStockSelect == null)
                {
                    return;
                }
                string goodsId = GenericObject.ConvertToString(this.grvStock.GetRowCellValue(e.RowHandle, "FLD_GOODS_ID")).Trim();
                string colorId = GenericObject.ConvertToString(this.grvStock.GetRowCellValue(e.RowHandle, "FLD_COLOR_ID")).Trim();
                string goodsLong = GenericObject.ConvertToString(this.grvStock.GetRowCellValue(e.RowHandle, "FLD_GOODS_LONG")).Trim();
                string goodsSize = GenericObject.ConvertToString(this.grvStock.GetRowCellValue(e.RowHandle, "FLD_GOODS_SIZE")).Trim();
                if (goodsStockSelect.GoodsId.Trim().Equals(goodsId, StringComparison.OrdinalIgnoreCase)
                    && goodsStockSelect.ColorId.Trim().Equals(colorId, StringComparison.OrdinalIgnoreCase)
                    && goodsStockSelect.GoodsLong.Trim().Equals(goodsLong, StringComparison.OrdinalIgnoreCase)
                    && goodsStockSelect.GoodsSize.Trim().Equals(goodsSize, StringComparison.OrdinalIgnoreCase))
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// chkEdit checked shows the goods name text and popup, with the popup hidden when offline,
        /// and disables the batch box. Unchecked shows the structured goods control and enables the
        /// batch box only with the batch right. Either way, focus moves to the visible input.
        /// </summary>
        private void ProcessControlCaptionStatus(object sender, EventArgs e)
        {
            #region 条码枪处理
            if (this.chkEdit.Checked)
            {
                this.lblBarCode.Visible = true;
                this.txtGoodsName.Visible = true;
                this.cboGoodsName.Visible = !GenericObject.IsOffline;
                this.ctlInputGoodsNoBarcode.Visible = false;
                this.checkBoxDorvitecBatch.Enabled = false;
                this.txtGoodsName.Select();
            }
            else
            {
                this.lblBarCode.Visible = false;
                this.txtGoodsName.Visible = false;
                this.cboGoodsName.Visible = false;
                this.ctlInputGoodsNoBarcode.Visible = true;
                this.checkBoxDorvitecBatch.Enabled = globalDorvitec.RightListObject.IsHaveModuleRight("OPERATION_POS_BATCHNO_MARK");
                this.ctlInputGoodsNoBarcode.txtGoodsID.Select();
            }
            #endregion
        }

        private void ctlInputGoodsNoBarcode_BtnOkGoodsClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves each checkbox state under the keys the Load handler reads. It then writes the
        /// customer selection to Data/CustomerList.xml, creating the folder if it is missing, and
        /// skips the write when the popup has no table.
        /// </summary>
        private void POSStockSelect_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            PosparameBiness.WriteGeneric("ENABLE_COLOR_IN_POSSTOCK", this.checkBoxDorvitecPrice.Checked.ToString());
            PosparameBiness.WriteGeneric("ENABLE_BATCHNO_IN_POSSTOCK", this.chkIsPreciseSearch.Checked.ToString());
            PosparameBiness.WriteGeneric("DORVITEC_STORE_IN_POSSTOCK", this.checkBoxDorvitecStore.Checked.ToString());
            PosparameBiness.WriteGeneric("ENABLE_PRECISE_SEARCH_IN_POSSTOCK", this.chkEdit.Checked.ToString());
            PosparameBiness.WriteGeneric("ENABLE_POSSTOCK_REJECT", this.checkBoxDorvitecBatch.Checked.ToString());
            //保存至销售框信息到xml文件中
            string systemPath = AppDomain.CurrentDomain.BaseDirectory + @"Data/";
            if (!Directory.Exists(systemPath))
            {
                Directory.CreateDirectory(systemPath);
            }
            string fileName = systemPath + @"CustomerList.xml";
            DataTable table = cboCustomer.DataTable2;
            if (table != null)
            {
                // WriteXml replaces any existing file, so the last selection always wins.
                table.WriteXml(fileName);
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            if (this.btnOK.Enabled && CheckGoodsInput() != -1)
            {
                btnOK_Click(this.btnOK, null);
            }
        }

        /// <summary>
        /// 获取外协库存 导出xls
        /// </summary>
        private void btnExportExt_Click(object sender, EventArgs e)
        {
            //设置数据源
            DataTable stockTable = this.dgvStock.DataSource as DataTable;

            //选择文件保存路径
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "CustomerStockTable";
            saveFileDialog.DefaultExt = ".xls";
            saveFileDialog.Filter = "xls导出档案(*.xls)|*.xls";
            string saveFileName = "";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                saveFileName = saveFileDialog.FileName;
            }
            else
            {
                return;
            }

            HSSFWorkbook workbook = new HSSFWorkbook();
            // NPOI HSSF produces the legacy binary .xls format, which matches the dialog filter.
            HSSFSheet sheet = (HSSFSheet)workbook.CreateSheet("CustomerStock");
            sheet.DefaultColumnWidth = 15;
            HSSFRow dataRow = (HSSFRow)sheet.CreateRow(0);

            //生成标题栏目
            dataRow.CreateCell(0).SetCellValue("分公司编号");
            dataRow.CreateCell(1).SetCellValue("出货单编号");
            dataRow.CreateCell(2).SetCellValue("简称");
            dataRow.CreateCell(3).SetCellValue("商品编号");
            dataRow.CreateCell(4).SetCellValue("颜色编号");
            dataRow.CreateCell(5).SetCellValue("文本");
            dataRow.CreateCell(6).SetCellValue("供应商编号");
            dataRow.CreateCell(7).SetCellValue("商品类别");
            dataRow.CreateCell(8).SetCellValue("库存数量");
            dataRow.CreateCell(9).SetCellValue("吊牌价");
            dataRow.CreateCell(10).SetCellValue("批发价");
            if (this.checkBoxDorvitecPrice.Checked)
            {
                dataRow.CreateCell(11).SetCellValue("零售价");
                dataRow.CreateCell(12).SetCellValue("零售金额");
            }

            HSSFRow row;
            // Data rows start at sheet row 1, below the header row.
            int i = 1;
            for (int rowindex = 0; rowindex < stockTable.Rows.Count; rowindex++)
            {
                string customerId = GenericObject.ConvertToString(stockTable.Rows[rowindex]["FLD_SUPPLIER_ID"]);
                string customerAbbrev = GenericObject.ConvertToString(stockTable.Rows[rowindex]["FLD_SUPPLIER_ABBREV"]);
                string customerText = GenericObject.ConvertToString(stockTable.Rows[rowindex]["FLD_COLOR_TEXT"]);
                string supplierId = GenericObject.ConvertToString(stockTable.Rows[rowindex]["FLD_SUPPLIER_ID"]);
                string BillNo = GenericObject.ConvertToString(stockTable.Rows[rowindex]["FLD_BILLNO"]);
                string goodsId = GenericObject.ConvertToString(stockTable.Rows[rowindex]["FLD_GOODS_ID"]);
                string colorId = GenericObject.ConvertToString(stockTable.Rows[rowindex]["FLD_COLOR_ID"]);
                int stockQty = GenericObject.ConvertToInt(stockTable.Rows[rowindex]["FLD_STOCK_QTY"]);
                // Math.Round on a decimal defaults to banker's rounding, so 12.345 becomes 12.34
                // and 12.355 becomes 12.36.
                decimal tagPrice = System.Math.Round(GenericObject.ConvertToDecimal(stockTable.Rows[rowindex]["FLD_TAG_PRICE"]), 2);
                decimal retailPrice = System.Math.Round(GenericObject.ConvertToDecimal(stockTable.Rows[rowindex]["FLD_RETAIL_PRICE"]), 2);
                row = (HSSFRow)sheet.CreateRow(i);
                row.CreateCell(0).SetCellValue(customerId);
                row.CreateCell(1).SetCellValue(BillNo);
                row.CreateCell(2).SetCellValue(customerAbbrev);
                row.CreateCell(3).SetCellValue(goodsId);
                row.CreateCell(4).SetCellValue(colorId);
                row.CreateCell(5).SetCellValue(customerText);
                row.CreateCell(6).SetCellValue(supplierId);
                row.CreateCell(7).SetCellValue(GenericObject.ConvertToString(stockTable.Rows[rowindex]["FLD_GOODS_SIZE"]));

                //权限控制
                if (_webSevice.GetOptions("OPTIONS_ENABLE_DISPLAYQTY_CAL_INPOSSTOCK") == "1")
                {
                    DataSet ds = Torvoza.Fgs.Agent.Generic.GetTableData(DisplayQtyTable, "",
                        DisplayQtyWherePrefix + stockQty + DisplayQtyWhereMiddle + stockQty + DisplayQtyWhereSuffix);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        row.CreateCell(8).SetCellValue(GenericObject.ConvertToString(ds.Tables[0].Rows[0]["FLD_QTY"]));
                    }
                }
                else
                {
                    // Without the option, the quantity is written as a numeric cell; prices and
                    // amounts below are written as text.
                    row.CreateCell(8).SetCellValue((double)stockQty);
                }
                row.CreateCell(9).SetCellValue(tagPrice.ToString());
                row.CreateCell(10).SetCellValue(retailPrice.ToString());
                if (this.checkBoxDorvitecPrice.Checked)
                {
                    decimal stockAmnt = System.Math.Round(GenericObject.ConvertToDecimal(stockTable.Rows[rowindex]["FLD_STOCK_AMT"]), 2);
                    decimal retailAmnt = System.Math.Round(GenericObject.ConvertToDecimal(stockTable.Rows[rowindex]["FLD_RETAIL_AMT"]), 2);
                    row.CreateCell(11).SetCellValue(stockAmnt.ToString());
                    row.CreateCell(12).SetCellValue(retailAmnt.ToString());
                }
                i++;
            }

            // FileMode.Create overwrites an existing file with the same name.
            FileStream fileStream = new FileStream(saveFileName, FileMode.Create, FileAccess.Write);
            try
            {
                workbook.Write(fileStream);
                fileStream.Close();
            }
            finally
            {
                if (fileStream != null) fileStream.Dispose();
            }
        }

        /// <summary>
        /// With the display-quantity option set to "1", every quantity cell shown runs a server
        /// query and shows the matching FLD_QTY; when nothing matches, the default text stays.
        /// </summary>
        private void grvStock_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "FLD_STOCK_QTY")
            {
                if (_webSevice.GetOptions("OPTIONS_ENABLE_DISPLAYQTY_CAL_INPOSSTOCK") == "1")//启用陈列库存读取
                {
                    int qty = Dorvitec.Generic.GenericObject.ConvertToInt(e.Value);
                    DataSet ds = Torvoza.Fgs.Agent.Generic.GetTableData(DisplayQtyTable, "",
                        DisplayQtyWherePrefix + qty + DisplayQtyWhereMiddle + qty + DisplayQtyWhereSuffix);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        e.DisplayText = Dorvitec.Generic.GenericObject.ConvertToString(ds.Tables[0].Rows[0]["FLD_QTY"]);
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, and then always lets the
            // base form dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the events: chkEdit.CheckedChanged to
        /// ProcessControlCaptionStatus, the form's Load, FormClosed and KeyDown to the handlers
        /// above, and grid RowStyle and CustomColumnDisplayText to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelDorvitec1 = new Dorvitec.Windows.PanelDorvitec();
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkEdit = new Dorvitec.Windows.CheckBoxDorvitec();
            this.checkBoxDorvitecBatch = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkIsPreciseSearch = new Dorvitec.Windows.CheckBoxDorvitec();
            this.checkBoxDorvitecPrice = new Dorvitec.Windows.CheckBoxDorvitec();
            this.checkBoxDorvitecStore = new Dorvitec.Windows.CheckBoxDorvitec();
            this.cboCustomer = new Dorvitec.Report.Component.PopupEditM2();
            this.label2 = new Dorvitec.Windows.LabelDorvitec();
            this.txtGoodsName = new Dorvitec.Windows.TextBoxDorvitec();
            this.cboGoodsName = new Dorvitec.Report.Component.PopupEditM2();
            this.txtGoodsID = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblBarCode = new Dorvitec.Windows.LabelDorvitec();
            this.ctlInputGoodsNoBarcode = new QuabeNia.InputGoodsNoBarcode();
            this.btnOK = new Dorvitec.Windows.ButtonDorvitec();
            this.llbKeyboard = new System.Windows.Forms.LinkLabel();
            this.dgvStock = new Dorvitec.Windows.DataGridViewDorvitec();
            this.grvStock = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblBarcode = new Dorvitec.Windows.LabelDorvitec();
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.label1 = new Dorvitec.Windows.LabelDorvitec();
            this.btnExportExtsock = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).BeginInit();
            this.panelDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitecBatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPreciseSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitecPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitecStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvStock)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDorvitec1
            // 
            this.panelDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDorvitec1.Controls.Add(this.groupBoxDorvitec1);
            this.panelDorvitec1.Controls.Add(this.cboCustomer);
            this.panelDorvitec1.Controls.Add(this.label2);
            this.panelDorvitec1.Controls.Add(this.txtGoodsName);
            this.panelDorvitec1.Controls.Add(this.cboGoodsName);
            this.panelDorvitec1.Controls.Add(this.txtGoodsID);
            this.panelDorvitec1.Controls.Add(this.lblBarCode);
            this.panelDorvitec1.Controls.Add(this.ctlInputGoodsNoBarcode);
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
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(869, 63);
            this.groupBoxDorvitec1.TabIndex = 49;
            this.groupBoxDorvitec1.Text = "常用属性";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chkEdit);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxDorvitecBatch);
            this.flowLayoutPanel1.Controls.Add(this.chkIsPreciseSearch);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxDorvitecPrice);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxDorvitecStore);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(31, 29);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(829, 28);
            this.flowLayoutPanel1.TabIndex = 50;
            // 
            // chkEdit
            // 
            this.chkEdit.EditValue = true;
            this.chkEdit.Location = new System.Drawing.Point(3, 3);
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.Properties.AutoWidth = true;
            this.chkEdit.Properties.Caption = "启用条码枪模式(F2)";
            this.chkEdit.Size = new System.Drawing.Size(88, 19);
            this.chkEdit.TabIndex = 0;
            this.chkEdit.CheckedChanged += new System.EventHandler(this.ProcessControlCaptionStatus);
            // 
            // checkBoxDorvitecBatch
            // 
            this.checkBoxDorvitecBatch.Location = new System.Drawing.Point(97, 3);
            this.checkBoxDorvitecBatch.Name = "checkBoxDorvitecBatch";
            this.checkBoxDorvitecBatch.Properties.AutoWidth = true;
            this.checkBoxDorvitecBatch.Properties.Caption = "要求输入批次号(F5):";
            this.checkBoxDorvitecBatch.Size = new System.Drawing.Size(88, 19);
            this.checkBoxDorvitecBatch.TabIndex = 1;
            // 
            // chkIsPreciseSearch
            // 
            this.chkIsPreciseSearch.Location = new System.Drawing.Point(191, 3);
            this.chkIsPreciseSearch.Name = "chkIsPreciseSearch";
            this.chkIsPreciseSearch.Properties.AutoWidth = true;
            this.chkIsPreciseSearch.Properties.Caption = "精确匹配(F7):";
            this.chkIsPreciseSearch.Size = new System.Drawing.Size(155, 19);
            this.chkIsPreciseSearch.TabIndex = 2;
            this.chkIsPreciseSearch.Visible = false;
            // 
            // checkBoxDorvitecPrice
            // 
            this.checkBoxDorvitecPrice.Location = new System.Drawing.Point(352, 3);
            this.checkBoxDorvitecPrice.Name = "checkBoxDorvitecPrice";
            this.checkBoxDorvitecPrice.Properties.AutoWidth = true;
            this.checkBoxDorvitecPrice.Properties.Caption = "启用显示分公司价格(F3)";
            this.checkBoxDorvitecPrice.Size = new System.Drawing.Size(83, 19);
            this.checkBoxDorvitecPrice.TabIndex = 3;
            this.checkBoxDorvitecPrice.Visible = false;
            // 
            // checkBoxDorvitecStore
            // 
            this.checkBoxDorvitecStore.Location = new System.Drawing.Point(441, 3);
            this.checkBoxDorvitecStore.Name = "checkBoxDorvitecStore";
            this.checkBoxDorvitecStore.Properties.AutoWidth = true;
            this.checkBoxDorvitecStore.Properties.Caption = "是否已经补过货(F4):";
            this.checkBoxDorvitecStore.Size = new System.Drawing.Size(83, 19);
            this.checkBoxDorvitecStore.TabIndex = 4;
            // 
            // cboCustomer
            // 
            this.cboCustomer.Caption = "";
            this.cboCustomer.DataTable1 = null;
            this.cboCustomer.DataTable2 = null;
            this.cboCustomer.DataValueType = Dorvitec.Report.Define.ReportHelper.DataValueType.EN_UC;
            this.cboCustomer.EditText = "";
            this.cboCustomer.ExtWhere = "";
            this.cboCustomer.IsExcludeShutout = true;
            this.cboCustomer.IsUseEditRight = true;
            this.cboCustomer.IsUseRight = false;
            this.cboCustomer.KeyName = "";
            this.cboCustomer.Location = new System.Drawing.Point(72, 70);
            this.cboCustomer.Module = "BASE_CUSTOMER";
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.ReadOnly = true;
            this.cboCustomer.ShowFilterPanel = true;
            this.cboCustomer.Size = new System.Drawing.Size(145, 24);
            this.cboCustomer.TabIndex = 48;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(5, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 16);
            this.label2.TabIndex = 47;
            this.label2.Text = "客     户：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGoodsName
            // 
            this.txtGoodsName.Location = new System.Drawing.Point(72, 101);
            this.txtGoodsName.Name = "txtGoodsName";
            this.txtGoodsName.Size = new System.Drawing.Size(122, 21);
            this.txtGoodsName.TabIndex = 41;
            this.txtGoodsName.Validating += new System.ComponentModel.CancelEventHandler(this.cboGoodsID_Validating);
            this.txtGoodsName.EditValueChanged += new System.EventHandler(this.cboGoodsID_EditValueChanged);
            this.txtGoodsName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboGoodsID_KeyDown);
            // 
            // cboGoodsName
            // 
            this.cboGoodsName.Caption = "";
            this.cboGoodsName.DataTable1 = null;
            this.cboGoodsName.DataTable2 = null;
            this.cboGoodsName.DataValueType = Dorvitec.Report.Define.ReportHelper.DataValueType.EN_UC;
            this.cboGoodsName.EditText = "";
            this.cboGoodsName.ExtWhere = "";
            this.cboGoodsName.IsExcludeShutout = true;
            this.cboGoodsName.IsUseEditRight = true;
            this.cboGoodsName.IsUseRight = true;
            this.cboGoodsName.KeyName = "";
            this.cboGoodsName.Location = new System.Drawing.Point(72, 101);
            this.cboGoodsName.Module = "GOODS";
            this.cboGoodsName.Name = "cboGoodsName";
            this.cboGoodsName.ReadOnly = false;
            this.cboGoodsName.ShowFilterPanel = true;
            this.cboGoodsName.Size = new System.Drawing.Size(145, 24);
            this.cboGoodsName.TabIndex = 0;
            this.cboGoodsName.OnEditTextValidating += new Dorvitec.Report.Component.PopupEditM2.EditTextValidating(this.CboGoodsName_OnEditTextValidating);
            this.cboGoodsName.ValueChangedEvents += new Dorvitec.Report.Define.ReportEvents.ValueChangedEventHandler(this.cboGoodsName_ValueChangedEvents);
            this.cboGoodsName.OnEditKeyDown += new Dorvitec.Report.Component.PopupEditM2.EditKeyDown(this.CboGoodsName_OnEditKeyDown);
            // 
            // txtGoodsID
            // 
            this.txtGoodsID.Location = new System.Drawing.Point(72, 101);
            this.txtGoodsID.Name = "txtGoodsID";
            this.txtGoodsID.Size = new System.Drawing.Size(145, 21);
            this.txtGoodsID.TabIndex = 10;
            this.txtGoodsID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoodsID_KeyPress);
            // 
            // lblBarCode
            // 
            this.lblBarCode.BackColor = System.Drawing.Color.Transparent;
            this.lblBarCode.Location = new System.Drawing.Point(5, 105);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(65, 16);
            this.lblBarCode.TabIndex = 0;
            this.lblBarCode.Text = "商 品 编 号：";
            this.lblBarCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctlInputGoodsNoBarcode
            // 
            this.ctlInputGoodsNoBarcode.Language = "gb_zh";
            this.ctlInputGoodsNoBarcode.Location = new System.Drawing.Point(-2, 93);
            this.ctlInputGoodsNoBarcode.Name = "ctlInputGoodsNoBarcode";
            this.ctlInputGoodsNoBarcode.ReturnID = 0;
            this.ctlInputGoodsNoBarcode.ReturnMessage = "";
            this.ctlInputGoodsNoBarcode.Size = new System.Drawing.Size(719, 41);
            this.ctlInputGoodsNoBarcode.TabIndex = 43;
            this.ctlInputGoodsNoBarcode.Visible = false;
            this.ctlInputGoodsNoBarcode.BtnOkGoodsClick += new System.EventHandler<System.EventArgs>(this.ctlInputGoodsNoBarcode_BtnOkGoodsClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonName = "";
            this.btnOK.Image = global::Dorvitec.PosOne.Properties.Resources._011;
            this.btnOK.Location = new System.Drawing.Point(690, 460);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(77, 33);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // llbKeyboard
            // 
            this.llbKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llbKeyboard.AutoSize = true;
            this.llbKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.llbKeyboard.Font = new System.Drawing.Font("宋体", 9F);
            this.llbKeyboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.llbKeyboard.Location = new System.Drawing.Point(534, 469);
            this.llbKeyboard.Name = "llbKeyboard";
            this.llbKeyboard.Size = new System.Drawing.Size(55, 14);
            this.llbKeyboard.TabIndex = 38;
            this.llbKeyboard.TabStop = true;
            this.llbKeyboard.Text = "小键盘";
            this.llbKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbKeyboard_LinkClicked);
            this.llbKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.llbKeyboard_MouseMove);
            // 
            // dgvStock
            // 
            this.dgvStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStock.Location = new System.Drawing.Point(1, 141);
            this.dgvStock.MainView = this.grvStock;
            this.dgvStock.Name = "dgvStock";
            this.dgvStock.Size = new System.Drawing.Size(869, 313);
            this.dgvStock.TabIndex = 2;
            this.dgvStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvStock});
            // 
            // grvStock
            // 
            this.grvStock.Appearance.FooterPanel.Font = new System.Drawing.Font("宋体", 12F);
            this.grvStock.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.grvStock.Appearance.FooterPanel.Options.UseFont = true;
            this.grvStock.Appearance.FooterPanel.Options.UseForeColor = true;
            this.grvStock.GridControl = this.dgvStock;
            this.grvStock.Name = "gridView1";
            this.grvStock.OptionsBehavior.Editable = false;
            this.grvStock.OptionsView.ShowFooter = true;
            this.grvStock.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvStock_CustomColumnDisplayText);
            this.grvStock.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvStock_RowStyle);
            // 
            // lblBarcode
            // 
            this.lblBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lblBarcode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBarcode.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarcode.ForeColor = System.Drawing.Color.Red;
            this.lblBarcode.Location = new System.Drawing.Point(1, 469);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(146, 14);
            this.lblBarcode.TabIndex = 3;
            this.lblBarcode.Text = "商品名称：";
            this.lblBarcode.Click += new System.EventHandler(this.lblBarcode_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.btnCancel.Location = new System.Drawing.Point(773, 461);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 33);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(306, 469);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 14);
            this.label1.TabIndex = 39;
            this.label1.Text = "商 品 名 称：";
            this.label1.Visible = false;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btnExportExtsock
            // 
            this.btnExportExtsock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportExtsock.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnExportExtsock.Appearance.Options.UseForeColor = true;
            this.btnExportExtsock.ButtonName = "";
            this.btnExportExtsock.Enabled = false;
            this.btnExportExtsock.Image = global::Dorvitec.PosOne.Properties.Resources._171;
            this.btnExportExtsock.Location = new System.Drawing.Point(607, 461);
            this.btnExportExtsock.Name = "btnExportExtsock";
            this.btnExportExtsock.Size = new System.Drawing.Size(77, 33);
            this.btnExportExtsock.TabIndex = 50;
            this.btnExportExtsock.Text = ("导出外协库存");
            this.btnExportExtsock.Click += new System.EventHandler(this.btnExportExt_Click);
            // 
            // PosshopCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(873, 499);
            this.Controls.Add(this.btnExportExtsock);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.dgvStock);
            this.Controls.Add(this.panelDorvitec1);
            this.Controls.Add(this.llbKeyboard);
            this.Controls.Add(this.btnOK);
            this.Name = "PosshopCustom";
            this.LookAndFeel.UseDefaultLookAndFeel = true;
            this.Text = "客户库存查询";
            this.Load += new System.EventHandler(this.POSStockSelect_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.POSStockSelect_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSStockSelect_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).EndInit();
            this.panelDorvitec1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitecBatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPreciseSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitecPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitecStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvStock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
