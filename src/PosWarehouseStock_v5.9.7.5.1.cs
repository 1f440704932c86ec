/*
 * Shows warehouse stock for goods in a dialog. The user picks warehouses and then names the goods
 * in one of three ways: by goods code, by popup selection, or through a goods/color/long/size
 * entry panel; a barcode box is a fourth way. The form turns these choices into DataSets and
 * fetches stock either from the stock agent (when chkOne is checked) or from the module web
 * service, copying every returned row into one DataTable bound to the grid. Two query paths share
 * that table and the warehouse builder: toolBtnQueryClick for goods and toolBtnOneQueryClick for
 * barcodes. toolBtnQuery_Click picks between them by which entry controls are visible, and F10,
 * F11 and the barcode check box switch those controls. The grid view alternates row colors, marks
 * the scanned item in blue, sums stock in the footer, and can be exported to an .xls file with
 * NPOI.
 */
using System;
using DevExpress.XtraEditors;
using Regent.LocalBusiness;
using Regent.Generic;
using Regent.Report.Define;
using System.Data;
using ScreenKeyboard;
using System.Windows.Forms;
using QuabeNia;
using DevExpress.XtraGrid.Columns;
using NPOI.HSSF.UserModel;

namespace Dorvitec.PosOne
{
    using GenericBusiness = Regent.LocalBusiness.GenericBusiness; // 命名空间 Dorvitec.GenericBusiness 与类名同名，在此指明所用的类
    public partial class PosWarehouseStock : Regent.Windows.FormDialogRegent
    {
        #region ====变量====

        /// <summary>
        /// Rebuilt by InitDataTable before each query. The grid is rebound to the new instance only
        /// after rows are added, so a path that returns early leaves the grid showing the previous
        /// table.
        /// </summary>
        private DataTable dataTable = new DataTable();//当前数据源
        /// <summary>
        /// Passed to every stock and warehouse lookup. Only the parameterised constructors set it
        /// from their argument.
        /// </summary>
        private string UserID = "";//当前用户

        /// <summary>
        /// The control that had focus when the mouse last moved over the virtual keyboard link. It
        /// reaches the on-screen keyboard only when that keyboard is created.
        /// </summary>
        private System.Windows.Forms.Control currentControl;//屏幕键盘输入的控件
        /// <summary>
        /// Created lazily on the first link click and reused until it is disposed.
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard screenKeyboard;//屏幕键盘
        private GlobalRegent globalRegent;//全局变量
        /// <summary>
        /// Goods, color, long and size of the first item found for the last scanned barcode;
        /// gvBarcode_RowStyle paints matching rows blue. A barcode query that finds nothing leaves
        /// the previous value in place.
        /// </summary>
        private Regent.Generic.WsRegentModule.GoodsStock remarkGoodsStock;//条码查询到的货品
        /// <summary>
        /// Reads and writes the cached chkOne state under CACHE_KEY_ONE_STOCK.
        /// </summary>
        private GenericBusiness genericBusiness;//缓存读写
        private Regent.Generic.WsRegentGeneric.Property[] localeProperties;//界面多语言
        /// <summary>
        /// Created only in the parameterised constructors. Used for captions, option lookups and
        /// the separate-stock display text.
        /// </summary>
        private WebServiceRegentGeneric service;
        private string CultureID;
        private string strOldPopEditText1;//上次验证的货品
        /// <summary>
        /// Warehouse text that last passed validation. JudgeQuery skips the server lookup while the
        /// text still equals it.
        /// </summary>
        private string strOldPopEditText2;//上次验证的仓库
        /// <summary>
        /// gvBarcode_RowStyle uses color1 for odd row handles and color2 for even ones.
        /// </summary>
        private System.Drawing.Color color1;
        private System.Drawing.Color color2;

        /// <summary>
        /// Identifier of the F11 registration made in RegisterHotKeyF11. WndProc compares the
        /// WParam of WM_HOTKEY against it to recognise the key.
        /// </summary>
        private const int HOTKEY_ID = 1000;

        /// <summary>
        /// Column names used in the DataTable returned by the stock agent and in the warehouse and
        /// goods filter tables. AddStockRow maps them onto the grid's own column names.
        /// </summary>
        private const string FIELD_WAREHOUSE_ID = "warehouse_no";
        private const string FIELD_WAREHOUSE_NAME = "warehouse_name";
        private const string FIELD_GOODS_ID = "goods_no";
        private const string FIELD_GOODS_NAME = "goods_name";
        private const string FIELD_COLOR_ID = "color_id";
        private const string FIELD_COLOR_NAME = "color_name";
        private const string FIELD_GOODS_LONG = "long";
        private const string FIELD_GOODS_SIZE = "size";

        /// <summary>
        /// Module right codes. The Load and F10 handlers check them to show price columns, allow
        /// the barcode check box and allow export.
        /// </summary>
        private const string RIGHT_VIEW_COST_PRICE = "POS_M_VIEW_COST_PRICE";
        private const string RIGHT_VIEW_RETAIL_PRICE = "POS_M_VIEW_RETAIL_PRICE";
        private const string RIGHT_QUERY_BY_BARCODE = "POS_M_QUERY_BY_BARCODE";
        private const string RIGHT_EXPORT_EXCEL = "POS_M_EXPORT_EXCEL";

        /// <summary>
        /// Cache key holding chkOne's checked state as "True" or "False". It is written after each
        /// dispatched query and read on load.
        /// </summary>
        private const string CACHE_KEY_ONE_STOCK = "PosWarehouseStockOne";

        #endregion

        #region ====构造====

        /// <summary>
        /// Sets only the basic fields. Unlike the other constructors it creates no web service, no
        /// grid columns and no global object, all of which the Load handler and the queries use.
        /// </summary>
        public PosWarehouseStock()
        {
            InitializeComponent();

            this.dataTable = new DataTable();
            this.UserID = "";

            //屏幕键盘
            this.currentControl = null;
            this.screenKeyboard = null;

            //写缓存文件
            this.genericBusiness = new GenericBusiness();

            //缓存变量
            this.CultureID = "";
            this.strOldPopEditText1 = "";
            this.strOldPopEditText2 = "";

            //隔行颜色
            this.color1 = System.Drawing.Color.White;
            this.color2 = System.Drawing.Color.Pink;

        }

        /// <summary>
        /// Replaces dataTable with a new empty table holding the grid's columns. Rows fill only
        /// DP_PRICE and RETAIL_PRICE; COST_PRICE and RETAIL_PRICE1 echo them so each copy can get
        /// its own visibility and footer sum. Example: a row with DP_PRICE 35.5 also shows 35.5
        /// under COST_PRICE.
        /// </summary>
        private void InitDataTable()
        {
            this.dataTable = new DataTable();
            this.dataTable.Columns.Add(GenericName.COLUMN_WAREHOUSE_ID, typeof(System.String));
            this.dataTable.Columns.Add(GenericName.COLUMN_WAREHOUSE_NAME, typeof(System.String));
            this.dataTable.Columns.Add(GenericName.COLUMN_GOODS_ID, typeof(System.String));
            this.dataTable.Columns.Add(GenericName.COLUMN_GOODS_NAME, typeof(System.String));
            this.dataTable.Columns.Add(GenericName.COLUMN_COLOR_ID, typeof(System.String));
            this.dataTable.Columns.Add(GenericName.COLUMN_COLOR_NAME, typeof(System.String));
            this.dataTable.Columns.Add(GenericName.COLUMN_GOODS_YARM, typeof(System.String));
            this.dataTable.Columns.Add(GenericName.COLUMN_GOODS_SIZE, typeof(System.String));
            this.dataTable.Columns.Add(GenericName.COLUMN_QUANTITY, typeof(int));//库存

            this.dataTable.Columns.Add(GenericName.COLUMN_DP_PRICE, typeof(decimal));//成本价
            // The third argument makes this a computed, read-only column whose value is always the
            // DP_PRICE of the same row.
            this.dataTable.Columns.Add(GenericName.COLUMN_COST_PRICE, typeof(decimal), GenericName.COLUMN_DP_PRICE);//成本价
            this.dataTable.Columns.Add(GenericName.COLUMN_RETAIL_PRICE, typeof(decimal));//+零售价
            this.dataTable.Columns.Add(GenericName.COLUMN_RETAIL_PRICE1, typeof(decimal), GenericName.COLUMN_RETAIL_PRICE);//+零售价
        }

        /// <summary>
        /// 带参数的构造
        /// </summary>
        /// <param name="sUserID"></param>
        /// <param name="LanguageID"></param>
        /// <param name="globalRegent"></param>
        public PosWarehouseStock(string sUserID, string LanguageID, GlobalRegent globalRegent)
        {
            InitializeComponent();

            this.dataTable = new DataTable();
            this.UserID = "";

            //屏幕键盘
            this.currentControl = null;
            this.screenKeyboard = null;

            //写缓存文件
            this.genericBusiness = new GenericBusiness();

            //缓存变量
            this.CultureID = "";
            this.strOldPopEditText1 = "";
            this.strOldPopEditText2 = "";

            //隔行颜色
            this.color1 = System.Drawing.Color.White;
            this.color2 = System.Drawing.Color.Pink;

            this.CultureID = LanguageID;

            // The web service must exist before FormCaptionsProperty_Load, which fetches the
            // localised strings through it.
            this.service = new WebServiceRegentGeneric();
            this.FormCaptionsProperty_Load();

            //初始化临时表
            this.InitDataTable();
            this.gridControl.DataSource = this.dataTable;

            // An empty user ID falls back to the admin ID before it is stored.
            if (sUserID == "") sUserID = GenericDatabase.ADMIN;
            this.UserID = sUserID;

            // Registers F11 as a hot key on this window's handle. WndProc then uses it to toggle
            // barcode entry.
            this.RegisterHotKeyF11();
            this.txtEditGoodsS.Visible = false;

            this.globalRegent = globalRegent;   //全局变量
        }

        /// <summary>
        /// 带参数的构造
        /// </summary>
        /// <param name="sUserID"></param>
        /// <param name="LanguageID"></param>
        /// <param name="sGoods_No"></param>
        /// <param name="globalRegent"></param>
        public PosWarehouseStock(string sUserID, string LanguageID, string sGoods_No, GlobalRegent globalRegent)
        {
            InitializeComponent();

            this.dataTable = new DataTable();
            this.UserID = "";

            //屏幕键盘
            this.currentControl = null;
            this.screenKeyboard = null;

            //写缓存文件
            this.genericBusiness = new GenericBusiness();

            //缓存变量
            this.CultureID = "";
            this.strOldPopEditText1 = "";
            this.strOldPopEditText2 = "";

            //隔行颜色
            this.color1 = System.Drawing.Color.White;
            this.color2 = System.Drawing.Color.Pink;

            this.CultureID = LanguageID;

            // Hides the goods entry controls and preloads sGoods_No as the goods popup text, which
            // toolBtnQueryClick reads when the panel is not shown.
            this.peGoods.Visible = false;
            this.txtEditGoods.Visible = false;
            this.lbCustomer.Visible = false;
            this.label1.Visible = false;
            this.toolMenu.Visible = true;
            this.peGoods.EditText = sGoods_No;

            this.service = new WebServiceRegentGeneric();
            this.FormCaptionsProperty_Load();


            //初始化临时表
            this.InitDataTable();
            this.gridControl.DataSource = this.dataTable;

            // Unlike the other parameterised constructor, this one keeps an empty user ID
            // unchanged and registers no F11 hot key.
            this.UserID = sUserID;

            this.txtEditGoodsS.Visible = false;

            this.globalRegent = globalRegent;   //全局变量
        }

        #endregion

        #region ====查询====

        /// <summary>
        /// 生成仓库条件,未选择仓库时返回null
        /// </summary>
        private DataSet GetWarehouseDataSet()
        {
            DataSet dsWarehouse = new DataSet();
            DataTable tableWarehouse = new DataTable();
            // Text that differs from the popup's selected text counts as a typed warehouse number
            // and becomes a one-row warehouse_no table. Otherwise the popup's selection table is
            // used.
            if (this.peCustomer.EditText != this.peCustomer.SelectedText)
            {
                tableWarehouse.Columns.Add(FIELD_WAREHOUSE_ID, typeof(string));
                DataRow row = tableWarehouse.NewRow();
                row[FIELD_WAREHOUSE_ID] = this.peCustomer.EditText;
                tableWarehouse.Rows.Add(row);
                dsWarehouse.Tables.Add(tableWarehouse.Copy());
            }
            else
            {
                // Shows a message and returns null when nothing is selected; each caller stops on
                // null.
                if (this.peCustomer.ResultValue == null)
                {
                    XtraMessageBox.Show(this.GetCaption("请选择仓库!"), this.GetCaption("信息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return null;
                }
                tableWarehouse = this.peCustomer.ResultValue as DataTable;
                // Renames the selection table's first column to warehouse_no and drops its second
                // column from the copy. The selection table therefore needs at least two columns.
                tableWarehouse.Columns[0].ColumnName = FIELD_WAREHOUSE_ID;
                dsWarehouse.Tables.Add(tableWarehouse.Copy());
                dsWarehouse.Tables[0].Columns.RemoveAt(1);
            }
            return dsWarehouse;
        }

        /// <summary>
        /// 把接口返回的库存行加入数据源
        /// </summary>
        private void AddStockRow(DataRow source)
        {
            // Copies one agent row column by column. The source must carry every FIELD_* column
            // plus quantity, DP price and retail price, otherwise the DataRow indexer throws.
            DataRow row = this.dataTable.NewRow();
            row[GenericName.COLUMN_WAREHOUSE_ID] = source[FIELD_WAREHOUSE_ID];
            row[GenericName.COLUMN_WAREHOUSE_NAME] = source[FIELD_WAREHOUSE_NAME];
            row[GenericName.COLUMN_GOODS_ID] = source[FIELD_GOODS_ID];
            row[GenericName.COLUMN_GOODS_NAME] = source[FIELD_GOODS_NAME];
            row[GenericName.COLUMN_COLOR_ID] = source[FIELD_COLOR_ID];
            row[GenericName.COLUMN_COLOR_NAME] = source[FIELD_COLOR_NAME];
            row[GenericName.COLUMN_GOODS_YARM] = source[FIELD_GOODS_LONG];
            row[GenericName.COLUMN_GOODS_SIZE] = source[FIELD_GOODS_SIZE];
            row[GenericName.COLUMN_QUANTITY] = source[GenericName.COLUMN_QUANTITY];
            row[GenericName.COLUMN_DP_PRICE] = source[GenericName.COLUMN_DP_PRICE];
            row[GenericName.COLUMN_RETAIL_PRICE] = source[GenericName.COLUMN_RETAIL_PRICE];
            this.dataTable.Rows.Add(row);
        }

        /// <summary>
        /// 把Web服务返回的库存加入数据源
        /// </summary>
        private void AddStockRow(Regent.Generic.WsRegentModule.GoodsStock stock)
        {
            // Same mapping for a GoodsStock object returned by the web service.
            DataRow row = this.dataTable.NewRow();
            row[GenericName.COLUMN_WAREHOUSE_ID] = stock.WarehouseId;
            row[GenericName.COLUMN_WAREHOUSE_NAME] = stock.WarehouseName;
            row[GenericName.COLUMN_GOODS_ID] = stock.GoodsId;
            row[GenericName.COLUMN_GOODS_NAME] = stock.GoodsName;
            row[GenericName.COLUMN_COLOR_ID] = stock.ColorId;
            row[GenericName.COLUMN_COLOR_NAME] = stock.ColorName;
            row[GenericName.COLUMN_GOODS_YARM] = stock.GoodsLong;
            row[GenericName.COLUMN_GOODS_SIZE] = stock.GoodsSize;
            row[GenericName.COLUMN_QUANTITY] = stock.Quantity;
            row[GenericName.COLUMN_DP_PRICE] = stock.DpPrice;
            row[GenericName.COLUMN_RETAIL_PRICE] = stock.RetailPrice;
            this.dataTable.Rows.Add(row);
        }

        /// <summary>
        /// 按货品编号查询库存
        /// </summary>
        private void toolBtnQueryClick()
        {
            // Checking chkOneS makes this flag false. The flag goes to both agent calls and to the
            // panel's web service call.
            bool bOnlyThis = !this.chkOneS.Checked;
            DataSet dsGoods = new DataSet();
            DataTable tableGoods = new DataTable();
            DataRow row;
            // Goods come from the goods/color/long/size panel when it is shown, otherwise from the
            // goods popup. Example: typing A100 without picking from the list gives one row with
            // goods_no = A100; a real selection is copied with its second column dropped.
            if (!this.inputGoodsNoBarcodeMenu.Visible)
            {
                if (this.peGoods.EditText != this.peGoods.SelectedText)
                {
                    tableGoods.Columns.Add(FIELD_GOODS_ID, typeof(string));
                    row = tableGoods.NewRow();
                    row[FIELD_GOODS_ID] = this.peGoods.EditText;
                    tableGoods.Rows.Add(row);
                    dsGoods.Tables.Add(tableGoods.Copy());
                }
                else
                {
                    // Stops with a message when the popup text matches its selected text but
                    // nothing is selected.
                    if (this.peGoods.ResultValue == null)
                    {
                        XtraMessageBox.Show(this.GetCaption("请选择货品!"), this.GetCaption("信息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    tableGoods = this.peGoods.ResultValue as DataTable;
                    dsGoods.Tables.Add(tableGoods.Copy());
                    dsGoods.Tables[0].Columns.RemoveAt(1);
                }
            }
            else
            {
                tableGoods.Columns.Add(FIELD_GOODS_ID, typeof(string));
                row = tableGoods.NewRow();
                row[FIELD_GOODS_ID] = this.inputGoodsNoBarcodeMenu.txtGoodsID.Text;
                tableGoods.Rows.Add(row);
                dsGoods.Tables.Add(tableGoods.Copy());
            }

            // Warehouses are resolved after goods, so a missing goods selection is reported first.
            DataSet dsWarehouse = this.GetWarehouseDataSet();
            if (dsWarehouse == null) return;

            WebServiceRegentModule module = new WebServiceRegentModule();
            // Clears previous results before fetching. The grid keeps showing the old table until
            // it is rebound below.
            this.InitDataTable();
            // chkOne picks the stock agent, which returns a DataTable; otherwise the module web
            // service returns GoodsStock objects. In both cases the panel passes its goods, color
            // (split on '-'), long and size fields, while the popup path passes the goods DataSet.
            if (this.chkOne.Checked)
            {
                DataTable stockTable;
                if (this.inputGoodsNoBarcodeMenu.Visible)
                {
                    stockTable = Torvoza.Fgs.Agent.Stock.GetWarehouseUsableStock(this.UserID, "", dsWarehouse, this.inputGoodsNoBarcodeMenu.txtGoodsID.Text, (DataSet)null,
                        GenericObject.SplitID(this.inputGoodsNoBarcodeMenu.cboColor.Text, "-"), this.inputGoodsNoBarcodeMenu.cboLong.Text, this.inputGoodsNoBarcodeMenu.cboSize.Text,
                        this.globalRegent.ShopID, true, true, bOnlyThis).Tables[0];
                }
                else
                {
                    stockTable = Torvoza.Fgs.Agent.Stock.GetWarehouseUsableStock(this.UserID, "", dsWarehouse, "", dsGoods, "", "", "", this.globalRegent.ShopID, true, true, bOnlyThis).Tables[0];
                }
                dsGoods.Clear();
                foreach (DataRow stockRow in stockTable.Rows)
                {
                    this.AddStockRow(stockRow);
                }
            }
            else
            {
                Regent.Generic.WsRegentModule.GoodsStock[] stocks;
                if (this.inputGoodsNoBarcodeMenu.Visible)
                {
                    stocks = module.GetWarehouseStock(this.UserID, this.inputGoodsNoBarcodeMenu.txtGoodsID.Text,
                        GenericObject.SplitID(this.inputGoodsNoBarcodeMenu.cboColor.Text, "-"), this.inputGoodsNoBarcodeMenu.cboLong.Text, this.inputGoodsNoBarcodeMenu.cboSize.Text,
                        dsWarehouse, this.globalRegent.ShopID, bOnlyThis);
                }
                else
                {
                    stocks = module.GetWarehouseStockByUser3HasCustomerPrice(this.UserID, dsGoods, dsWarehouse, this.globalRegent.ShopID);
                }
                dsGoods.Clear();
                // A ReturnID above zero adds the returned objects. Below zero shows the service
                // message and stops without rebinding. Zero adds nothing and binds the empty
                // table.
                if (module.ReturnID > 0)
                {
                    if (stocks.Length > 0)
                    {
                        foreach (Regent.Generic.WsRegentModule.GoodsStock stock in stocks)
                        {
                            this.AddStockRow(stock);
                        }
                    }
                }
                else if (module.ReturnID < 0)
                {
                    XtraMessageBox.Show(module.ReturnMessage, this.GetCaption("信息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Rebinds to the freshly built table and sizes each column to its content before the
            // footer sums are set.
            this.gridControl.DataSource = this.dataTable;
            foreach (GridColumn column in this.gvBarcode.Columns)
            {
                column.BestFit();
            }
            this.SetGridSummary();
        }

        /// <summary>
        /// 按条码查询库存
        /// </summary>
        private void toolBtnOneQueryClick()
        {
            // Barcode path; input made only of spaces counts as empty.
            if (this.txtEditGoodsS.Text.Trim() == "")
            {
                XtraMessageBox.Show(this.GetCaption("请输入条码!"), this.GetCaption("信息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataSet dsWarehouse = this.GetWarehouseDataSet();
            if (dsWarehouse == null) return;

            this.InitDataTable();
            WebServiceRegentModule module = new WebServiceRegentModule();
            // Normalises the typed barcode through GetBarcodeByOption before any lookup.
            string barcode = Regent.Common.Utility.GetBarcodeByOption(this.txtEditGoodsS.Text.Trim());
            if (this.chkOne.Checked)
            {
                // The first call passes false for the chkBarcodeAll flag, and its first row
                // becomes remarkGoodsStock for the blue mark. The second call repeats the lookup
                // with chkBarcodeAll's state to fill the grid. Only rows matching the first row's
                // goods, color, long and size are later painted blue.
                DataTable stockTable = Torvoza.Fgs.Agent.Stock.GetWarehouseUsableStock(this.UserID, "", dsWarehouse, barcode, this.globalRegent.ShopID, true, true, false, false).Tables[0];
                if (stockTable.Rows.Count > 0)
                {
                    DataRow first = stockTable.Rows[0];
                    this.remarkGoodsStock = new Regent.Generic.WsRegentModule.GoodsStock();
                    this.remarkGoodsStock.GoodsId = GenericObject.ConvertToString(first[FIELD_GOODS_ID]);
                    this.remarkGoodsStock.ColorId = GenericObject.ConvertToString(first[FIELD_COLOR_ID]);
                    this.remarkGoodsStock.GoodsLong = GenericObject.ConvertToString(first[FIELD_GOODS_LONG]);
                    this.remarkGoodsStock.GoodsSize = GenericObject.ConvertToString(first[FIELD_GOODS_SIZE]);
                }
                stockTable = Torvoza.Fgs.Agent.Stock.GetWarehouseUsableStock(this.UserID, "", dsWarehouse, barcode, this.globalRegent.ShopID, true, true, this.chkBarcodeAll.Checked, false).Tables[0];
                foreach (DataRow stockRow in stockTable.Rows)
                {
                    this.AddStockRow(stockRow);
                }
            }
            else
            {
                // Web service version of the same two steps. When ReturnID is positive, the first
                // object of the first call becomes remarkGoodsStock, and then the all-stock call
                // fills the grid. A negative ReturnID from that second call shows its message,
                // clears the barcode box and stops without rebinding.
                Regent.Generic.WsRegentModule.GoodsStock[] stocks = module.GetWarehouseBarcodeStockByUser2HasCustomerPrice(this.UserID, barcode, dsWarehouse, this.globalRegent.ShopID);
                if (module.ReturnID > 0)
                {
                    this.remarkGoodsStock = stocks[0];
                }
                stocks = module.GetWarehouseBarcodeAllStockByUser2HasCustomerPrice(this.UserID, barcode, dsWarehouse, this.globalRegent.ShopID, this.chkBarcodeAll.Checked);
                if (module.ReturnID > 0)
                {
                    if (stocks.Length > 0)
                    {
                        foreach (Regent.Generic.WsRegentModule.GoodsStock stock in stocks)
                        {
                            this.AddStockRow(stock);
                        }
                    }
                }
                else if (module.ReturnID < 0)
                {
                    XtraMessageBox.Show(module.ReturnMessage, this.GetCaption("信息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtEditGoodsS.Text = "";
                    return;
                }
            }

            this.gridControl.DataSource = this.dataTable;
            foreach (GridColumn column in this.gvBarcode.Columns)
            {
                column.BestFit();
            }
            this.SetGridSummary();
        }

        private void toolBtnQuery_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor on every return path.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Warehouse text is required before either path runs; blank text stops here.
                if (this.peCustomer.EditText.Trim() == "")
                {
                    MessageBox.Show(this.GetCaption("请选择仓库!"), this.GetCaption("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A shown and filled barcode box takes priority. Otherwise the goods text from the
                // panel or the popup is used, whichever is shown, and a shown but empty barcode
                // box falls through to those checks.
                if (this.txtEditGoodsS.Visible && this.txtEditGoodsS.Text.Trim() != "")
                {
                    this.toolBtnOneQueryClick();
                }
                else if ((!this.inputGoodsNoBarcodeMenu.Visible && this.peGoods.EditText.Trim() != "")
                    || (this.inputGoodsNoBarcodeMenu.Visible && this.inputGoodsNoBarcodeMenu.txtGoodsID.Text.Trim() != ""))
                {
                    this.toolBtnQueryClick();
                }
                else
                {
                    MessageBox.Show(this.GetCaption("请输入货品编号或条码!"), this.GetCaption("信息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Saves chkOne's state for later sessions even when the chosen path stopped early
                // with a message, then reports an empty grid.
                this.genericBusiness.WriteGeneric(CACHE_KEY_ONE_STOCK, this.chkOne.Checked.ToString());
                if (this.gvBarcode.RowCount == 0)
                {
                    XtraMessageBox.Show(this.GetCaption("没有查询到数据!"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 库存及金额合计
        /// </summary>
        private void SetGridSummary()
        {
            // Skipped entirely when the separate-stock option hid the footer in the Load handler.
            if (!this.gvBarcode.OptionsView.ShowFooter) return;

            // Sums quantity in the footer and in group footers; the two echo price columns are
            // summed only if the view has them. These are sums of the stored per-row prices, not
            // of price times quantity.
            this.gvBarcode.Columns[GenericName.COLUMN_QUANTITY].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvBarcode.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, GenericName.COLUMN_QUANTITY, this.gvBarcode.Columns[GenericName.COLUMN_QUANTITY], "{0}"));
            if (this.gvBarcode.Columns[GenericName.COLUMN_COST_PRICE] != null)
            {
                this.gvBarcode.Columns[GenericName.COLUMN_COST_PRICE].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvBarcode.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, GenericName.COLUMN_COST_PRICE, this.gvBarcode.Columns[GenericName.COLUMN_COST_PRICE], "{0}"));
            }
            if (this.gvBarcode.Columns[GenericName.COLUMN_RETAIL_PRICE1] != null)
            {
                this.gvBarcode.Columns[GenericName.COLUMN_RETAIL_PRICE1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvBarcode.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, GenericName.COLUMN_RETAIL_PRICE1, this.gvBarcode.Columns[GenericName.COLUMN_RETAIL_PRICE1], "{0}"));
            }
        }

        #endregion

        #region ====界面====

        private void RegisterHotKeyF11()
        {
            // Registered with no modifier, so a plain F11 arrives as WM_HOTKEY in WndProc.
            ApiHotKey.RegisterHotKey(this.Handle, HOTKEY_ID, ApiHotKey.KeyModifiers.None, Keys.F11);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Recognises this form's F11 registration by comparing the WParam text with HOTKEY_ID.
            if (m.Msg == ApiHotKey.WM_HOTKEY && m.WParam.ToString().Trim() == HOTKEY_ID.ToString())
            {
                // F11 toggles only the goods code box, the popup and the barcode box, and clears
                // the barcode when hiding it. Unlike F10, it leaves the check boxes and the entry
                // panel as they are.
                if (!this.txtEditGoodsS.Visible)
                {
                    this.lbCustomer.Text = this.GetCaption("货品编号:").Trim();
                    this.txtEditGoodsS.Visible = true;
                    this.txtEditGoodsS.Focus();
                    this.peGoods.Visible = false;
                    this.txtEditGoods.Visible = false;
                }
                else
                {
                    this.txtEditGoodsS.Text = "";
                    this.lbCustomer.Text = this.GetCaption("lbCustomer");
                    this.txtEditGoodsS.Visible = false;
                    this.peGoods.Visible = true;
                    this.txtEditGoods.Visible = true;
                    this.txtEditGoods.Focus();
                }
            }
            // Runs for every message, including the hot key, so default handling always follows.
            base.WndProc(ref m);
        }

        private void FormCaptionsProperty_Load()
        {
            // Fetches this form's localised strings for the culture and stores them as the base
            // form's caption list. Each control whose name matches a key gets that text; controls
            // without a key keep their designer text.
            this.localeProperties = this.service.GetLocaleString("PosWarehouseStock", this.CultureID);
            this._FormCaptionsProperty = this.localeProperties;
            foreach (Regent.Generic.WsRegentGeneric.Property property in this.localeProperties)
            {
                string key = property.key.ToString();
                if (key == "PosWarehouseStock") this.Text = property.value.ToString();
                if (key == "toolBtnQuery") this.toolBtnQuery.Text = property.value.ToString();
                if (key == "lbCustomer") this.lbCustomer.Text = property.value.ToString();
                if (key == "toolBtnCopy") this.toolBtnCopy.Text = property.value.ToString();
                if (key == "lbBarcode") this.lbBarcode.Text = property.value.ToString();
                if (key == "chkBarcode") this.chkBarcode.Text = property.value.ToString();
                if (key == "chkBarcodeAll") this.chkBarcodeAll.Text = property.value.ToString();
                if (key == "linkLabel2") this.linkLabel2.Text = property.value.ToString();
            }
        }

        private void PosWarehouseStock_Load(object sender, EventArgs e)
        {
            // Sets static report helper state for the current language and user, then resets the
            // base locale.
            ReportHelper.Locale = this.globalRegent.LanguageID;
            ReportHelper.Operator = this.globalRegent.UserID;
            ReportHelper.WebUser = "<web-user>";
            ReportHelper.WebPassword = "<web-password>";
            Regent.Report.Generic.Util.ResetBaseLocale();

            this.Language = this.globalRegent.LanguageID;
            this.LoadCaptionsProperty(this.Name);
            this.SetGridViewCaptions(this.gvBarcode);

            // Price columns show only with the matching right, and each echo column follows the
            // same right as its source.
            this.gvBarcode.Columns[GenericName.COLUMN_DP_PRICE].Visible = this.globalRegent.RightListObject.IsHaveModuleRight(RIGHT_VIEW_COST_PRICE);
            this.gvBarcode.Columns[GenericName.COLUMN_RETAIL_PRICE].Visible = this.globalRegent.RightListObject.IsHaveModuleRight(RIGHT_VIEW_RETAIL_PRICE);
            this.gvBarcode.Columns[GenericName.COLUMN_COST_PRICE].Visible = this.globalRegent.RightListObject.IsHaveModuleRight(RIGHT_VIEW_COST_PRICE);
            this.gvBarcode.Columns[GenericName.COLUMN_RETAIL_PRICE1].Visible = this.globalRegent.RightListObject.IsHaveModuleRight(RIGHT_VIEW_RETAIL_PRICE);
            this.gvBarcode.GroupPanelText = "拖动列标题到此处分组";
            this.gvBarcode.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;

            // With the separate-stock option on, the echo price columns and the footer are hidden,
            // which also makes SetGridSummary do nothing.
            if (this.service.GetOptions(GenericOption.OPTION_FGS_POS_STYLE_SEPARAT_STOCK) == GenericObject.YES)
            {
                this.gvBarcode.Columns[GenericName.COLUMN_COST_PRICE].Visible = false;
                this.gvBarcode.Columns[GenericName.COLUMN_RETAIL_PRICE1].Visible = false;
                this.gvBarcode.OptionsView.ShowFooter = false;
            }

            // Without the remark-edit right, chkOneS is forced checked and locked, so the goods
            // queries always pass false as bOnlyThis.
            if (!this.globalRegent.RightListObject.IsHaveModuleRight(GenericRight.POS_M_CAN_EDIT_REMARK))
            {
                this.chkOneS.Enabled = false;
                this.chkOneS.Checked = true;
            }
            // Without the barcode right the check box is cleared. Because the designer starts it
            // checked, this raises CheckedChanged, which shows the goods/color/long/size panel.
            if (!this.globalRegent.RightListObject.IsHaveModuleRight(RIGHT_QUERY_BY_BARCODE))
            {
                this.chkBarcode.Enabled = false;
                this.chkBarcode.Checked = false;
            }
            // The export right is read from the static global object rather than from the field.
            this.toolBtnCopy.Enabled = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight(RIGHT_EXPORT_EXCEL);

            this.inputGoodsNoBarcodeMenu.SetGlobalObject = this.globalRegent;
            // Restores chkOne from the cache and leaves it unchecked when no value is stored.
            this.chkOne.Checked = GenericObject.ConvertToBoolean(this.genericBusiness.GetValue(CACHE_KEY_ONE_STOCK, "False"));
            this.inputGoodsNoBarcodeMenu.CheckGoodsNo = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gridControl_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void toolBtnCopy_Click(object sender, EventArgs e)
        {
            // Exports the table the grid is bound to, every row in table order, regardless of grid
            // sorting, grouping or hidden columns.
            DataTable table = (DataTable)this.gridControl.DataSource;

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.FileName = "仓库库存";
            saveDialog.DefaultExt = "xls";
            saveDialog.Filter = "Excel文件(*.xls)|*.xls";
            // Cancelling the dialog writes nothing; FileMode.Create below overwrites an existing
            // file.
            if (saveDialog.ShowDialog() != DialogResult.OK) return;
            string fileName = saveDialog.FileName;

            HSSFWorkbook workbook = new HSSFWorkbook();
            HSSFSheet sheet = (HSSFSheet)workbook.CreateSheet("Sheet1");
            sheet.DefaultColumnWidth = 15;

            // Row 0 holds the eleven headers, and table row i goes to sheet row i + 1.
            string[] headers = { "仓库编号", "仓库名称", "货品编号", "货品名称", "颜色编号", "颜色名称", "内长", "尺码", "库存", "成本价", "零售价" };
            HSSFRow row = (HSSFRow)sheet.CreateRow(0);
            for (int i = 0; i < headers.Length; i++)
            {
                row.CreateCell(i).SetCellValue(headers[i]);
            }

            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow dataRow = table.Rows[i];
                int quantity = GenericObject.ConvertToInt(dataRow[GenericName.COLUMN_QUANTITY]);
                // Prices are rounded to two places and later written as text. Decimal Math.Round
                // sends halves to the even digit, so 12.345 becomes 12.34 and 12.355 becomes
                // 12.36.
                decimal dpPrice = Math.Round(GenericObject.ConvertToDecimal(dataRow[GenericName.COLUMN_DP_PRICE]), 2);
                decimal retailPrice = Math.Round(GenericObject.ConvertToDecimal(dataRow[GenericName.COLUMN_RETAIL_PRICE]), 2);

                row = (HSSFRow)sheet.CreateRow(i + 1);
                row.CreateCell(0).SetCellValue(GenericObject.ConvertToString(dataRow[GenericName.COLUMN_WAREHOUSE_ID]));
                row.CreateCell(1).SetCellValue(GenericObject.ConvertToString(dataRow[GenericName.COLUMN_WAREHOUSE_NAME]));
                row.CreateCell(2).SetCellValue(GenericObject.ConvertToString(dataRow[GenericName.COLUMN_GOODS_ID]));
                row.CreateCell(3).SetCellValue(GenericObject.ConvertToString(dataRow[GenericName.COLUMN_GOODS_NAME]));
                row.CreateCell(4).SetCellValue(GenericObject.ConvertToString(dataRow[GenericName.COLUMN_COLOR_ID]));
                row.CreateCell(5).SetCellValue(GenericObject.ConvertToString(dataRow[GenericName.COLUMN_COLOR_NAME]));
                row.CreateCell(6).SetCellValue(GenericObject.ConvertToString(dataRow[GenericName.COLUMN_GOODS_YARM]));
                row.CreateCell(7).SetCellValue(GenericObject.ConvertToString(dataRow[GenericName.COLUMN_GOODS_SIZE]));

                // The option is checked again for each row. When it is on, the quantity is used as
                // a key into ncstyle and the first style_stock found is written as text, leaving
                // the cell empty on no match. When it is off, the quantity is written as a number.
                if (this.service.GetOptions(GenericOption.OPTION_FGS_POS_STYLE_SEPARAT_STOCK) == GenericObject.YES)
                {
                    string strSql = " select style_stock from ncstyle (nolock) ";
                    string strWhere = " where style_nid = " + quantity + " or original_saleid = " + quantity + " ";
                    DataSet theDataset = Torvoza.Fgs.Agent.Generic.GetTableData(strSql, "", strWhere);
                    if (theDataset.Tables[0].Rows.Count > 0)
                    {
                        row.CreateCell(8).SetCellValue(GenericObject.ConvertToString(theDataset.Tables[0].Rows[0]["style_stock"]));
                    }
                }
                else
                {
                    row.CreateCell(8).SetCellValue((double)quantity);
                }
                row.CreateCell(9).SetCellValue(dpPrice.ToString());
                row.CreateCell(10).SetCellValue(retailPrice.ToString());
            }

            using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }

        #endregion

        private void peCustomer_ValueChangedEvents(object sender, object OldValue, object NewValue)
        {
            // txtEditCustomer_TextChanged copies text the other way, so copying only on a
            // difference keeps the pair from re-setting matching text.
            if (!this.txtEditCustomer.Text.Equals(this.peCustomer.EditText))
            {
                this.txtEditCustomer.Text = this.peCustomer.EditText;
            }
        }

        /// <summary>
        /// 判断用户是否可以进入选择界面
        /// </summary>
        /// <returns>-1表示不能,其他表示可以</returns>
        private int JudgeQuery()
        {
            // Returns 0 when the text equals the selected text, was blank (it is then reset to the
            // selected text) or equals the last validated text. Returns 1 after a new text is
            // found by the user-scoped warehouse lookup. Example: typing W01 first looks it up and
            // returns 1, the caller stores W01, and validating W01 again returns 0 without a
            // lookup.
            if (this.peCustomer.EditText != this.peCustomer.SelectedText)
            {
                if (this.peCustomer.EditText.Trim() == "")
                {
                    this.peCustomer.EditText = this.peCustomer.SelectedText;
                }
                else
                {
                    if (this.strOldPopEditText2 != this.peCustomer.EditText)
                    {
                        DataTable table = Torvoza.Fgs.Agent.Warehouse.GetWarehouseByUserEx(this.UserID, this.peCustomer.EditText, false);
                        if (table == null || table.Rows.Count == 0)
                        {
                            // An unknown warehouse shows a message and selects the whole text for
                            // retyping. Callers cancel validation on -1, which keeps focus there.
                            MessageBox.Show(this.GetCaption("仓库不存在! 重新输入."), this.GetCaption("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.peCustomer.SelectAll();
                            return -1;
                        }
                        return 1;
                    }
                }
            }
            return 0;
        }

        private void peGoods_ValueChangedEvents(object sender, object OldValue, object NewValue)
        {
            // Same one-way copy as the warehouse pair, for the goods popup and its text box.
            if (!this.txtEditGoods.Text.Equals(this.peGoods.EditText))
            {
                this.txtEditGoods.Text = this.peGoods.EditText;
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A keyboard is built only when none exists or the last one was disposed, and it is
            // bound to the control captured by the last mouse move. It is shown on top of other
            // windows.
            if (this.screenKeyboard == null || this.screenKeyboard.IsDisposed)
                this.screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, this.currentControl);
            this.screenKeyboard.TopMost = true;
            this.screenKeyboard.Show();
        }

        private void linkLabel2_MouseMove(object sender, MouseEventArgs e)
        {
            // Captures the focused control while the mouse hovers, before a click can move focus
            // to the link.
            this.currentControl = this.ActiveControl;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // Sends an F11 keystroke, the key this form registers as a hot key, to run the same
            // toggle as WndProc.
            SendKeys.Send("{F11}");
        }

        private void PosWarehouseStock_KeyDown(object sender, KeyEventArgs e)
        {
            // Entering F10 barcode mode hides goods entry, the barcode check box and the panel,
            // shows chkBarcodeAll and locks chkOneS. Leaving it re-enables the check box by right
            // and replays chkBarcode_CheckedChanged to rebuild the goods controls.
            if (e.KeyCode == Keys.F10)
            {
                if (!this.txtEditGoodsS.Visible)
                {
                    this.lbCustomer.Text = this.GetCaption("货品编号:").Trim();
                    this.lbCustomer.Visible = true;
                    this.txtEditGoodsS.Visible = true;
                    this.chkBarcodeAll.Visible = true;
                    this.txtEditGoodsS.Focus();
                    this.peGoods.Visible = false;
                    this.txtEditGoods.Visible = false;
                    this.chkBarcode.Visible = false;
                    this.chkBarcode.Enabled = false;
                    this.inputGoodsNoBarcodeMenu.Visible = false;
                    this.chkOneS.Enabled = false;
                }
                else
                {
                    this.txtEditGoodsS.Text = "";
                    this.lbCustomer.Text = this.GetCaption("lbCustomer").Trim();
                    this.txtEditGoodsS.Visible = false;
                    this.chkBarcodeAll.Visible = false;
                    this.chkBarcode.Visible = true;
                    this.chkBarcode.Enabled = this.globalRegent.RightListObject.IsHaveModuleRight(RIGHT_QUERY_BY_BARCODE);
                    this.chkBarcode_CheckedChanged(null, null);
                }
            }
            else if (e.KeyCode == Keys.F3 && this.chkOneS.Enabled)
            {
                // F3 flips chkOneS only while it is enabled.
                this.chkOneS.Checked = !this.chkOneS.Checked;
            }
        }

        private void gvBarcode_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Even row handles get color2 and odd ones color1. Group rows have negative handles,
            // and since -1 % 2 is -1 in C#, handle -1 gets color1.
            e.Appearance.BackColor = (e.RowHandle % 2 == 0 ? this.color2 : this.color1);

            // The blue mark needs chkBarcodeAll checked and a remembered scanned item.
            if (!this.chkBarcodeAll.Checked) return;
            if (this.remarkGoodsStock == null)
            {
                return;
            }

            string tGoods_No = GenericObject.ConvertToString(this.gvBarcode.GetRowCellValue(e.RowHandle, GenericName.COLUMN_GOODS_ID)).Trim();
            string tColor_No = GenericObject.ConvertToString(this.gvBarcode.GetRowCellValue(e.RowHandle, GenericName.COLUMN_COLOR_ID)).Trim();
            string tLung_No = GenericObject.ConvertToString(this.gvBarcode.GetRowCellValue(e.RowHandle, GenericName.COLUMN_GOODS_YARM)).Trim();
            string tSize_No = GenericObject.ConvertToString(this.gvBarcode.GetRowCellValue(e.RowHandle, GenericName.COLUMN_GOODS_SIZE)).Trim();

            // A row turns blue only when goods, color, long and size all match the remembered
            // item, each compared trimmed and ignoring case.
            if (this.remarkGoodsStock.GoodsId.Trim().Equals(tGoods_No, StringComparison.OrdinalIgnoreCase) && this.remarkGoodsStock.ColorId.Trim().Equals(tColor_No, StringComparison.OrdinalIgnoreCase)
                && this.remarkGoodsStock.GoodsLong.Trim().Equals(tLung_No, StringComparison.OrdinalIgnoreCase) && this.remarkGoodsStock.GoodsSize.Trim().Equals(tSize_No, StringComparison.OrdinalIgnoreCase))
            {
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
            }
        }

        private void chkBarcode_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows the goods code box, plus the popup when not offline, and locks
            // chkOneS. Unchecked shows the goods/color/long/size panel, enables chkOneS by the
            // remark right and focuses the panel's goods field.
            if (this.chkBarcode.Checked)
            {
                this.lbCustomer.Visible = true;
                this.txtEditGoods.Visible = true;
                this.peGoods.Visible = !GenericObject.IsOffline;
                this.inputGoodsNoBarcodeMenu.Visible = false;
                this.chkOneS.Enabled = false;
                this.txtEditGoods.Focus();
            }
            else
            {
                this.lbCustomer.Visible = false;
                this.txtEditGoods.Visible = false;
                this.peGoods.Visible = false;
                this.inputGoodsNoBarcodeMenu.Visible = true;
                this.chkOneS.Enabled = this.globalRegent.RightListObject.IsHaveModuleRight(GenericRight.POS_M_CAN_EDIT_REMARK);
                this.inputGoodsNoBarcodeMenu.txtGoodsID.Focus();
            }
        }

        private void inputGoodsNoBarcodeMenu_BtnOkGoodsClick(object sender, EventArgs e)
        {
            // Runs the goods query directly, skipping the wait cursor, blank-warehouse check,
            // cache write and empty-result message of toolBtnQuery_Click. GetWarehouseDataSet
            // still stops when no warehouse is selected.
            if (this.inputGoodsNoBarcodeMenu.Visible)
            {
                this.toolBtnQueryClick();
            }
        }

        private void gvBarcode_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the stock column changes, and only with the separate-stock option on. The shown
            // number is replaced by the style_stock found with the quantity as key, and stays as
            // is on no match. The option check and lookup run each time the grid asks for a cell's
            // text.
            if (e.Column.FieldName == GenericName.COLUMN_QUANTITY)
            {
                if (this.service.GetOptions(GenericOption.OPTION_FGS_POS_STYLE_SEPARAT_STOCK) == GenericObject.YES)
                {
                    int iStock = GenericObject.ConvertToInt(e.Value);
                    string strSql = " select style_stock from ncstyle (nolock) ";
                    string strWhere = " where style_nid = " + iStock + " or original_saleid = " + iStock + " ";
                    DataSet theDataset = Torvoza.Fgs.Agent.Generic.GetTableData(strSql, "", strWhere);
                    if (theDataset.Tables[0].Rows.Count > 0)
                    {
                        e.DisplayText = GenericObject.ConvertToString(theDataset.Tables[0].Rows[0]["style_stock"]);
                    }
                }
            }
        }

        #region 【货品编号或货品自定义条形码界面事件】

        private void cboCustomerNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps focus in the popup. On success the text is recorded, so validating
            // the same text again skips the lookup.
            if (this.JudgeQuery() == -1) e.Cancel = true;
            else
            {
                this.strOldPopEditText2 = this.peCustomer.EditText;
            }
        }

        private void txtEditCustomer_TextChanged(object sender, EventArgs e)
        {
            // Copies typed text into the warehouse popup, which every query reads.
            this.peCustomer.EditText = this.txtEditCustomer.Text;
        }

        private void txtEditCusomer_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same check as the popup's validator, applied to the plain text box.
            if (this.JudgeQuery() == -1) e.Cancel = true; else this.strOldPopEditText2 = this.peCustomer.EditText;
        }

        private void txtEditCustomer_TextKeyDown(object sender, KeyEventArgs e)
        {
            // Enter checks the warehouse and runs the query only when goods text is also present.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.JudgeQuery() != -1)
                {
                    if (this.peGoods.EditText.Trim() != "")
                    {
                        this.toolBtnQuery_Click(this.toolBtnQuery, null);
                    }
                }
            }
        }

        private void txtEditGoodsS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the barcode query directly, bypassing the checks, wait cursor, cache
            // write and empty-result message of toolBtnQuery_Click.
            if (e.KeyChar == '\r')
            {
                this.toolBtnOneQueryClick();
            }
        }

        private void cboGoodsNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.JudgeQuery1() == -1) e.Cancel = true;
            else
            {
                this.strOldPopEditText1 = this.peGoods.EditText;
            }
        }

        private void txtEditGoods_TextChanged(object sender, EventArgs e)
        {
            // Copies typed goods text into the goods popup, whose text toolBtnQueryClick reads.
            this.peGoods.EditText = this.txtEditGoods.Text;
        }

        private void txtEditGoods_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.JudgeQuery1() == -1) e.Cancel = true; else this.strOldPopEditText1 = this.peGoods.EditText;
        }

        private void txtEditGoods_TextKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.JudgeQuery1() != -1)
                {
                    // With a warehouse entered, Enter runs the query; otherwise a TAB keystroke
                    // moves focus to the next control.
                    if (this.peCustomer.EditText.Trim() != "")
                    {
                        this.toolBtnQuery_Click(this.toolBtnQuery, null);
                    }
                    else
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
            }
        }

        private int JudgeQuery1()
        {
            return 0;
        }

        #endregion

    }
}
