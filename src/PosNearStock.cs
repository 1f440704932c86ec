/*
 * Shows a stock query dialog. The user enters a goods number with its color, long and size, or a
 * barcode after F11 switches the input mode. ReadStockDataFor runs on a BackgroundWorker and turns
 * those inputs, the option checkboxes, the chosen customers or warehouses, and the current user
 * into a filter DataSet for Stock.GetStockData. The result is kept in dtGridSource and bound to
 * gridView1 through Invoke, which then sets captions, visibility and Sum summaries.
 * chkCompositeData chooses between two caption builders, two Excel exporters and whether rows can
 * be highlighted. The option checkbox states are read through objGB on Load and written back on
 * FormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Regent.Common;
using Regent.Generic;
using Regent.LocalBusiness;

using Torvoza.Common;
using Torvoza.Controls;
using Torvoza.Eip;
using Torvoza.Fgs.Agent;

using Dorvitec.PosOne.Properties;
using QuabeNia;

using ScreenKeyboard;

using Regent.Windows;
using GenericCommon = Regent.Common.GenericCommon;
using AccessRightManager = Regent.Common.AccessRightManager;

namespace Dorvitec.PosOne
{
    public class PosNearStock : FormDialogRegent
    {
        /// <summary>
        /// Holds the table from the last stock query. It stays null until the first search
        /// finishes. In composite mode GridColumnCaptionChange2 and SetColumnTotalSummaryType take
        /// their column lists from this table, not from the grid.
        /// </summary>
        private DataTable dtGridSource = null; // gridView1绑定的table
        /// <summary>
        /// An empty schema table that the GlobalRegent constructor binds before any search.
        /// PosNearStock_Load indexes gridView1.Columns by name without null checks, so these
        /// columns must exist in the grid at that point.
        /// </summary>
        private DataTable dtGridSourceOld = new DataTable(); //只添加需要的报表字段
        /// <summary>
        /// The last ActiveControl captured by Control_MouseMove. It is passed to the screen
        /// keyboard as the control that receives its keys.
        /// </summary>
        private Control controlSelected = null;
        /// <summary>
        /// Created on the first link click, and created again if the user has closed and disposed
        /// it.
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard screenKeyboard = null;
        private GlobalRegent globalObject;
        /// <summary>
        /// The reference goods for gvwStock_RowStyle. While it is null, no row gets the blue
        /// highlight.
        /// </summary>
        private Regent.Generic.WsRegentModule.GoodsStock goodsDataFirst = null;
        /// <summary>
        /// Reads and writes the saved checkbox settings by key. Load reads them and FormClosed
        /// writes them.
        /// </summary>
        private Regent.LocalBusiness.GenericBusiness objGB = new Regent.LocalBusiness.GenericBusiness();
        /// <summary>
        /// The user ID copied from GlobalRegent. SelectGoods uses it to request the goods list.
        /// </summary>
        private string userIdStr = "";
        private string shopIdStr = "";
        private Regent.Generic.WsRegentGeneric.Property[] myPropertyList;
        /// <summary>
        /// Assigned only in the GlobalRegent constructor. PosNearStock_Load, exportExcel and
        /// gridView1_CustomColumnDisplayText call GetOptions on it.
        /// </summary>
        private WebServiceRegentGeneric wsRegentGeneric;
        private string languageId = "";
        /// <summary>
        /// color1 and color2 alternate by row handle in gvwStock_RowStyle. Even handles get color2
        /// and odd handles get color1.
        /// </summary>
        private Color color1 = Color.White;
        private Color color2 = Color.Pink;
        /// <summary>
        /// Disposed in Dispose when the form is disposed with disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Regent.Windows.PanelRegent panelTop;
        private Regent.Windows.LabelRegent labelBarcode;
        private Regent.Windows.DataGridViewRegent gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private Regent.Windows.ButtonRegent btnStockSearchTwo;
        private Regent.Windows.TextBoxRegent txtBarcode;
        private Regent.Windows.LabelRegent lblInputMode;
        private Regent.Windows.ButtonRegent btnExit;
        private System.Windows.Forms.LinkLabel btnScreenKeyboard;
        private Regent.Windows.CheckBoxRegent chkHighlightGoods;
        private QuabeNia.InputGoodsNoBarcode inputGoodsNoBarcode;
        private Regent.Windows.CheckBoxRegent chkShowStockQty;
        private Regent.Windows.CheckBoxRegent chkQueryCondition;
        private Regent.Windows.LabelRegent lblSearch;
        private Regent.Windows.GroupBoxRegent groupBoxOptions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOptions;
        private Regent.Windows.LabelRegent lblCustomer;
        private Regent.Windows.ButtonRegent btnSendCustomer;
        private Regent.Windows.GroupBoxRegent groupBoxCondition;
        private Regent.Windows.LabelRegent lblWarehouse;
        private Regent.Windows.ButtonRegent GoStock;
        private Torvoza.Controls.ButtonEditMultiSelect ButtonEditMultiSelectWarehouse;
        private Torvoza.Eip.CustomerTreeButtonEdit customerTreeButtonEdit;
        private Regent.Windows.CheckBoxRegent chkCompositeData;

        #region CreateDataTableNeedDataDefaulstCols 创建只包含默认数据需列的表
        /// <summary>
        /// 创建只包含默认数据需列的表，2017.04.17
        /// </summary>
        private void CreateDataTableNeedDataDefaulstCols()
        {
            // Assigns a new table each time, so calling this again replaces the schema rather than
            // adding duplicate columns.
            dtGridSourceOld = new DataTable();
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(60988), typeof(string));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61000), typeof(string));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61016), typeof(string));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(292), typeof(string));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(312), typeof(string));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6846), typeof(string));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7314), typeof(string));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6872), typeof(string));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6956), typeof(string));
            // The only int column. SetColumnTotalSummaryType sums it in simple mode, and
            // gridView1_CustomColumnDisplayText may replace its displayed text.
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7340), typeof(int));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7360), typeof(decimal));
            // The third argument makes this an expression column: DataTable computes its value
            // from the expression string, and it cannot be written directly.
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21002), typeof(decimal), xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61036));
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32032), typeof(decimal));
            // A second expression column. PosNearStock_Load makes its visibility follow the column
            // added just before it.
            dtGridSourceOld.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310), typeof(decimal), xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61118));
        }

        #endregion CreateDataTableNeedDataDefaulstCols 创建只包含默认数据需列的表

        /// <summary>
        /// Parameterless constructor. It sets no global object and creates no web service, so the
        /// Load handler's calls on those fields need the other constructor.
        /// </summary>
        public PosNearStock()
        {
            InitializeComponent();
            // Turns off the goods control's own goods-number check. PosNearStock_Load sets it
            // again.
            inputGoodsNoBarcode.CheckGoodsNo = false;
        }

        /// <summary>
        /// The working constructor. Controls must exist before the language, data source and global
        /// IDs are applied to them.
        /// </summary>
        public PosNearStock(GlobalRegent globalRegent)
        {
            InitializeComponent();
            this.globalObject = globalRegent;
            this.languageId = globalRegent.LanguageID;
            this.Language = globalRegent.LanguageID;
            this.wsRegentGeneric = new WebServiceRegentGeneric();
            LoadLanguage();
            // Builds the empty schema and binds it at once, so Load can set column visibility on a
            // grid that already has columns.
            CreateDataTableNeedDataDefaulstCols();
            this.gridControl1.DataSource = this.dtGridSourceOld;
            this.userIdStr = globalRegent.UserID;
            this.shopIdStr = globalRegent.ShopID;

            Initialize();
            // Starts in goods-number mode. Because txtBarcode is hidden, ReadStockDataFor reads
            // inputGoodsNoBarcode until F11 switches modes.
            txtBarcode.Visible = false;
            InitWarehouseGrid();
        }

        /// <summary>
        /// 加载左侧仓库栏提供数据可供点选
        /// </summary>
        private void InitWarehouseGrid()
        {
            // Wraps a WarehouseSelectFilter in a RegentControl and adds it to the warehouse
            // picker's filter form. The picker's grid captions are taken from the filter.
            RegentControl rc = new RegentControl();
            WarehouseSelectFilter warehouseSelectFilter = new WarehouseSelectFilter();
            // Keeps the picker's data source in step with the filter: each time the filter's data
            // changes, the handler below copies it across.
            warehouseSelectFilter.DatsSourceChanged += WarehouseSelectFilter_DatsSourceChanged;
            rc.Control = warehouseSelectFilter;
            this.ButtonEditMultiSelectWarehouse.FormMultiSelect.FilterProperties.AlFilterControls.Add(rc);
            this.ButtonEditMultiSelectWarehouse.SelectProperties.DataSourceCaptions = warehouseSelectFilter.GetGridCaption();
        }

        void WarehouseSelectFilter_DatsSourceChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is the filter wired in InitWarehouseGrid. Any other
            // sender would throw InvalidCastException.
            WarehouseSelectFilter warehouseSelectFilter = (WarehouseSelectFilter)sender;
            this.ButtonEditMultiSelectWarehouse.SelectProperties.DataSource = warehouseSelectFilter.DataSource;
        }

        #region GetOptions 读取选项配置文件
        private DataSet GetOptions()
        {
            // The file name comes from the lookup and is appended to the application's base
            // directory.
            string filename = AppDomain.CurrentDomain.BaseDirectory + xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61208);
            StringReader xmlSR = null;
            XmlTextReader xmlReader = null;
            try
            {
                // A missing file gives null instead of an exception, so callers must check for
                // null.
                if (!File.Exists(filename))
                {
                    return null;
                }

                //载入字段表属性.
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch external DTDs or entities
                // while parsing.
                doc.XmlResolver = null;
                doc.Load(filename);

                DataSet fieldDatas = new DataSet();
                // The loaded document is read a second time, as a string, through an XmlTextReader
                // that also has no resolver, so that DataSet.ReadXml can infer tables from it.
                xmlSR = new StringReader(doc.InnerXml);
                xmlReader = new XmlTextReader(xmlSR);
                xmlReader.XmlResolver = null;
                fieldDatas.ReadXml(xmlReader);

                return fieldDatas;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Both readers are created together, so checking xmlReader covers xmlSR too. On
                // the early null return neither exists and nothing is closed.
                if (xmlReader != null)
                {
                    xmlReader.Close();
                    xmlSR.Close();
                    xmlSR.Dispose();
                }
            }
        }
        #endregion GetOptions 读取选项配置文件

        /// <summary>
        /// Fills a two-column table with the goods returned for userIdStr and shows it in
        /// FormFilterTable as a pick list. If the service fails, the dialog is never shown.
        /// </summary>
        private void SelectGoods()
        {
            FormFilterTable browseFilterForm = new FormFilterTable();
            //款号添加可选项
            browseFilterForm.FilterFieldID = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(31726);
            browseFilterForm.FilterTagID = GetCaption(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(22430));
            browseFilterForm.FilterValueID = "";
            browseFilterForm.FormID = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61246);
            browseFilterForm.Text = GetCaption(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(29514));


            DataTable vipDataTable = new DataTable(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61276));
            vipDataTable.Columns.Add(new DataColumn(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(31726), typeof(string)));
            vipDataTable.Columns.Add(new DataColumn(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(22958), typeof(string)));

            WebServiceRegentGeneric webService = new WebServiceRegentGeneric();
            Regent.Generic.WsRegentGeneric.Goods[] goodsList = webService.GetGoodsListByUser(userIdStr);
            // A ReturnID greater than zero means success. Zero or less shows the service's
            // ReturnMessage and returns before the dialog opens.
            if (webService.ReturnID > 0)
            {
                foreach (Regent.Generic.WsRegentGeneric.Goods goods in goodsList)
                {
                    DataRow workRow = vipDataTable.NewRow();

                    // The indexes match the two columns added above: 0 holds the goods ID and 1
                    // the goods name.
                    workRow[0] = goods.GoodsId;
                    workRow[1] = goods.GoodsName;


                    vipDataTable.Rows.Add(workRow);
                }
            }
            else
            {
                MessageBox.Show(webService.ReturnMessage, GetCaption(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(29842)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            browseFilterForm.FilterTable = vipDataTable;
            // ShowDialog is modal, so the code below runs only after the user closes the picker.
            if (browseFilterForm.ShowDialog() == DialogResult.OK)
            {
                DataRow returnRow = browseFilterForm.DataRowReturn;
            }

            browseFilterForm.Close();

        }

        private void txtGoodsId_GotFocus(object sender, EventArgs e)
        {
            // The picker opens each time the box gets focus, including when focus returns to it
            // after the picker closes.
            SelectGoods();
        }

        #region ReadGoodsNoData 获取选择货品的编号货品名称信息并显示到画面上
        private void ReadGoodsNoData()
        {
        }
        #endregion ReadGoodsNoData 获取选择货品的编号货品名称信息并显示到画面上

        #region ReadStockDataFor 根据录入的条件查询货品信息并显示
        /// <summary>
        /// Builds the stock filter and runs the query. GoStock passes true, which limits the query
        /// to the current shop. btnStockSearchTwo passes false, which uses the customer and
        /// warehouse selections. Both call it from a BackgroundWorker thread, and results reach the
        /// grid through ShowGridView's Invoke.
        /// </summary>
        private void ReadStockDataFor(bool onlyCurrentShop)
        {
            try
            {
                // The visible input control decides the mode. Barcode mode needs text in
                // txtBarcode; goods-number mode needs a goods ID. Empty input shows a message and
                // returns before any query.
                if (txtBarcode.Visible){
                    if (string.IsNullOrEmpty(txtBarcode.Text))
                {
                        Torvoza.Eip.BusinessCommon.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61288), "");
                    return;
                }
                }else{
                    if (string.IsNullOrEmpty(inputGoodsNoBarcode.txtGoodsID.Text))
                    {
                        Torvoza.Eip.BusinessCommon.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61304), "");
                        return;
                    }
                }

                // Each AddFilter call appends one key/value row to Tables[0], and GetStockData
                // reads those rows as its conditions.
                DataSet filterDataSet = Utility.GetFilterDataSet();
                // The three option checkboxes are sent as 1 when checked and 0 when not.
                Utility.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61320), this.chkQueryCondition.Checked ? 1 : 0, filterDataSet.Tables[0]);
                Utility.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61350), this.chkShowStockQty.Checked ? 1 : 0, filterDataSet.Tables[0]);
                Utility.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61384), this.chkHighlightGoods.Checked ? 1 : 0, filterDataSet.Tables[0]);
                if (txtBarcode.Visible)
                {
                    // The typed barcode is trimmed and passed through GetBarcodeByOption. The
                    // filter gets that result, not the raw text.
                    string barcode = Utility.GetBarcodeByOption(txtBarcode.Text.Trim());
                    Utility.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(13872), barcode, filterDataSet.Tables[0]);
                }
                else
                {
                    Utility.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(292), inputGoodsNoBarcode.txtGoodsID.Text, filterDataSet.Tables[0]);
                    // SplitID takes the color ID out of the combo text with the separator from the
                    // lookup, so only the ID part is sent as the color filter.
                    Utility.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6846), GenericObject.SplitID(inputGoodsNoBarcode.cboColor.Text, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(37998)), filterDataSet.Tables[0]);
                    Utility.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6872), inputGoodsNoBarcode.cboLong.Text, filterDataSet.Tables[0]);
                    Utility.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6956), inputGoodsNoBarcode.cboSize.Text, filterDataSet.Tables[0]);
                    // This flag is added only when the color combo has items, so goods without
                    // colors are queried without it.
                    if (this.inputGoodsNoBarcode.cboColor.Properties.Items.Count > 0) //有颜色货品查询方式
                {
                        Utility.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61440), 1, filterDataSet.Tables[0]);
                }
                }
                //
                if (!onlyCurrentShop)
                {
                    // When no customer is selected, the query gets a flag of 1 plus the current
                    // shop ID. Otherwise the selected customers become the filter.
                    if (this.customerTreeButtonEdit._SelectData == null || this.customerTreeButtonEdit._SelectData.Rows.Count <= 0)
                    {
                        BusinessCommon.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61468), 1, filterDataSet.Tables[0]);
                        BusinessCommon.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61504), GlobalObject.ShopID, filterDataSet.Tables[0]);
                    }

                    else
                    customerTreeButtonEdit.AddFilterFromSelectData(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61544), xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(4306), filterDataSet.Tables[0]);
                    // Only the call above belongs to the else. The warehouse selection is added in
                    // every case where onlyCurrentShop is false.
                    BusinessCommon.AddFilterFromButtonEditMultiSelect(filterDataSet.Tables[0], xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61578), xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(222), this.ButtonEditMultiSelectWarehouse);
                }
                else
                {
                    // With onlyCurrentShop true, customer and warehouse selections are ignored and
                    // only the current shop ID is sent.
                    BusinessCommon.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61544), GlobalObject.ShopID, filterDataSet.Tables[0]);
                }
                // The current user ID is added in both branches.
                BusinessCommon.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61614), GlobalObject.UserID, filterDataSet.Tables[0]);
                // Checked sends one lookup value and unchecked the other. This tells the service
                // which result layout to return, and the grid code reads the same checkbox to
                // interpret it.
                BusinessCommon.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61634), chkCompositeData.Checked ? xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2940) : xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(1256), filterDataSet.Tables[0]);
                //搜索
                DataSet returnDataSet = Torvoza.Fgs.Agent.Stock.GetStockData(filterDataSet);

                // Stored before ShowGridView because the composite caption and summary code read
                // dtGridSource, not the grid.
                dtGridSource = returnDataSet.Tables[0];
                ShowGridView(returnDataSet.Tables[0]);

                // Invoke has already finished at this point, so RowCount reflects the new data.
                // Zero rows shows an information message.
                if (this.gridView1.RowCount == 0)
                {
                    MessageBox.Show(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(55880), xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(3562), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // Every failure in the validation, filtering, query or display ends here and is
                // shown to the user. The BackgroundWorker therefore completes normally.
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
        }
        #endregion ReadStockDataFor 根据录入的条件查询货品信息并显示

        private void btnStockSearchTwo_Click(object sender, EventArgs e)
        {
            // Disabling the button blocks a second search while one is running.
            // TextBoxControl_KeyPress checks this same Enabled flag before it starts a search.
            btnStockSearchTwo.Enabled = false;
            BackgroundWorker searchBackgroundWorker = new BackgroundWorker();
            searchBackgroundWorker.DoWork += SearchBackgroundWorkerDowork;
            searchBackgroundWorker.RunWorkerCompleted += SearchBackgroundWorkerRunWorkerCompleted;
            // RunWorkerAsync runs SearchBackgroundWorkerDowork on a thread-pool thread and returns
            // at once.
            searchBackgroundWorker.RunWorkerAsync();
        }

        private void SearchBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completed event fires after DoWork returns. Because ReadStockDataFor catches its
            // own exceptions, the button is enabled again even after a failed search.
            btnStockSearchTwo.Enabled = true;
        }

        private void SearchBackgroundWorkerDowork(object sender, DoWorkEventArgs e)
        {
            ReadStockDataFor(false);
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It binds the table, rebuilds the columns, then
        /// applies captions, visibility, column widths and summaries in that order, because each
        /// step needs the columns built by the step before.
        /// </summary>
        private void ShowGridView(DataTable dataSource, DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            this.gridControl1.DataSource = dataSource;
            // PopulateColumns rebuilds the column set from the new table. Captions set by
            // gridStock_DataSourceChanged during the assignment above are therefore applied again
            // below.
            this.gridView1.PopulateColumns();

            //数据表格主题化显示上的设定
            if (!chkCompositeData.Checked)
            {
                GridColumnCaptionChange();//简单数据
            }
            else
            {
                GridColumnCaptionChange2();//复合数据
            }

            //库存数量 
            if (this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32032)] != null)
            {
                // The stock quantity column shows only when chkShowStockQty is both visible and
                // checked. Load makes it visible, and this check happens only in simple mode.
                bool visible = this.chkShowStockQty.Visible && this.chkShowStockQty.Checked;
                if (!chkCompositeData.Checked) {
                    this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32032)].Visible = visible;//汇总统计的数量
                }
            }

            //复合数据
            if (this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310)] != null)
            {
                // Unlike the column above, this one follows the checkbox in both modes.
                bool visible = this.chkShowStockQty.Visible && this.chkShowStockQty.Checked;
                this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310)].Visible = visible;//汇总统计的数量
            }

            // Column widths are fitted after the captions are set, so the headers are measured
            // with their final text.
            gridView1.BestFitColumns();

            // Summaries are set last because PopulateColumns created new columns with no summary
            // settings.
            SetColumnTotalSummaryType();
        }

        #region ShowGridView 显示数据
        private void ShowGridView(DataTable dataSource)
        {
            // Called from the worker thread. Invoke blocks it until the two-argument overload has
            // run on the UI thread with gridView1.
            GridViewStockShow_AddDelegate d = new GridViewStockShow_AddDelegate(ShowGridView);
            this.Invoke(d, new Object[] { dataSource, this.gridView1 });
        }
        #endregion ShowGridView 显示数据

        #region PopedomManage 根据的权限子模块设置条件
        private void PopedomManage()
        {
        }
        #endregion PopedomManage 根据的权限子模块设置条件

        private void TextBoxControlQ_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key ('\r') triggers the call.
            if (e.KeyChar == '\r')
            {
                ReadGoodsNoData();
            }
        }

        private void TextBoxControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts a search only while the search button is enabled, so pressing Enter
            // during a search is ignored. Passing null arguments is enough because the click
            // handler does not use them.
            if (e.KeyChar == '\r' && btnStockSearchTwo.Enabled)
            {
                btnStockSearchTwo_Click(null, null);
            }
        }

        #region Initialize 初始化画面.
        private void Initialize()
        {
        }
        #endregion Initialize 初始化画面.

        #region SetColumnTotalSummaryType 设置汇总方式
        private void SetColumnTotalSummaryType()
        {
            // Simple mode sums fixed, named columns. Composite mode sums each column whose name
            // contains either marker, the same markers GridColumnCaptionChange2 uses for year and
            // month columns.
            if (!chkCompositeData.Checked)
            {
                if (this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21002)] != null)
                {
                    this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7340)].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    // Adds a group-footer Sum on the same field, using the lookup's display
                    // format, so grouped rows show subtotals. GroupFooterShowMode is set in Load.
                    this.gridView1.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7340), this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7340)], xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2006)));
                }
                if (this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21002)] != null)
                {
                    this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21002)].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    this.gridView1.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21002), this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21002)], xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2006)));
                }
            }
            else
            {
                if (this.dtGridSource != null)
                {
                    foreach (DataColumn column in this.dtGridSource.Columns)
                    {
                        // Names are lowercased before the Contains test. For example, a column
                        // named with a marker followed by an ID is summed whatever the case of its
                        // name.
                        if (column.ColumnName.ToLower().Contains(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61674)) || column.ColumnName.ToLower().Contains(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61688)))
                        {
                            string fieldName = column.ColumnName.Trim();
                            // A column in the table can be missing from the grid, so the lookup is
                            // checked for null before use.
                            if (this.gridView1.Columns[fieldName] != null)
                            {
                                this.gridView1.Columns[fieldName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                                this.gridView1.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, fieldName, this.gridView1.Columns[fieldName], xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2006)));
                            }
                        }
                    }
                }
            }
            // When this column is present, it gets a Sum in both modes.
            if (this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310)] != null)
            {
                this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310)].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gridView1.GroupSummary.Add(new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310), this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310)], xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2006)));
            }
        }
        #endregion SetColumnTotalSummaryType 设置汇总方式

        #region LoadLanguage 加载语言
        private void LoadLanguage()
        {
        }
        #endregion LoadLanguage 加载语言

        private void PosNearStock_Load(object sender, EventArgs e)
        {
            //检查是否有这个权限
            bool visible = wsRegentGeneric.GetOptions(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61702)).Trim() != xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2940);
            // Both conditions are needed: the module right and the option test above.
            this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7360)].Visible = globalObject.RightListObject.IsHaveModuleRight(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61734)) && visible;//零售价
            AccessRightManager.SetCompatibleIDList(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61764));//库存数量:2014-10-24
            // Visibility of the stock quantity column depends only on the module right checked
            // here.
            this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32032)].Visible = globalObject.RightListObject.IsHaveModuleRight(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61764));//库存数量
            // These two columns copy the visibility of the columns above them. Together with the
            // lines above, this covers the columns bound from dtGridSourceOld. ShowGridView works
            // out the stock quantity columns again after each search.
            this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21002)].Visible = this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7360)].Visible;//零售价与款号库存汇总显示值
            this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310)].Visible = this.gridView1.Columns[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32032)].Visible;

            this.gridView1.GroupPanelText = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(29774);//分组面板提示内容
            this.gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;//页脚
            this.inputGoodsNoBarcode.SetGlobalObject = globalObject;
            this.inputGoodsNoBarcode.CheckGoodsNo = false;
            // The checkbox can be used only with the stock quantity right. Its saved value
            // defaults to false when nothing has been stored.
            this.chkShowStockQty.Enabled = globalObject.RightListObject.IsHaveModuleRight(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61764));
            this.chkShowStockQty.Checked = Convert.ToBoolean(objGB.GetValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61764), false));
            // The designer hides this checkbox. Showing it here lets the Visible && Checked test
            // in ShowGridView pass.
            this.chkShowStockQty.Visible = true;
            this.chkQueryCondition.Checked = Convert.ToBoolean(objGB.GetValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61814), false));
            this.chkHighlightGoods.Checked = Convert.ToBoolean(objGB.GetValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61874), false));

            // The designer creates the export button disabled. It is enabled here only with the
            // module right.
            btnSendCustomer.Enabled = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(54200));

            //设置默认顾客
            DataTable dataTable = Torvoza.Fgs.Agent.Generic.SelectTableDataByID(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(336), xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61958), xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(4306), GlobalObject.ShopID);
            // When a row exists for the current shop, that row's value becomes an extra filter on
            // the customer picker, and the picker's own rights check is turned off.
            if (Regent.Generic.GenericObject.IsHasRow(dataTable))
            {
                DataSet dataSet = BusinessCommon.GetFilterDataSet();
                BusinessCommon.AddFilter(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61958), dataTable.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61958)], dataSet.Tables[0]);
                customerTreeButtonEdit.DsAppendFilter = dataSet;
                customerTreeButtonEdit.IsUseRight = false;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblInputMode_Click(object sender, EventArgs e)
        {
            // SendKeys sends the key sequence from the lookup to whichever control has focus.
            SendKeys.Send(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56042));
        }

        #region btnScreenKeyboard_LinkClicked 打开画面键盘
        private void btnScreenKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //画面键盘
            if (screenKeyboard == null || screenKeyboard.IsDisposed)
                screenKeyboard = new ScreenKeyboard.ScreenKeyboard((Control)this, controlSelected);
            //使键盘在右小角的其他窗体的顶层
            screenKeyboard.TopMost = true;
            screenKeyboard.Show();
        }
        #endregion btnScreenKeyboard_LinkClicked 打开画面键盘

        #region Control_MouseMove 画面上的控件鼠标移动事件处理
        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            // The form's ActiveControl is recorded, not the control under the mouse. These differ
            // when focus lies elsewhere.
            controlSelected = this.ActiveControl;
        }
        #endregion Control_MouseMove 画面上的控件鼠标移动事件处理

        #region FormStockBrowseList_KeyDown 画面导航操作
        private void FormStockBrowseList_KeyDown(object sender, KeyEventArgs e)
        {
            // F11 switches between barcode entry and goods-number entry. Which control is visible
            // decides which branch ReadStockDataFor takes, and the newly shown control gets the
            // focus.
            if (e.KeyCode == Keys.F11)
            {
                if (!txtBarcode.Visible)
                {
                    labelBarcode.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61992);
                    inputGoodsNoBarcode.Visible = false;
                    txtBarcode.Visible = true;
                    txtBarcode.Focus();
                }
                else
                {
                    inputGoodsNoBarcode.Visible = true;
                    txtBarcode.Visible = false;
                    inputGoodsNoBarcode.Focus();
                }
            }
            else if (e.KeyCode == Keys.F5)
            { 
                btnStockSearchOne_Click(null, null);            
            }
  
        }
        #endregion FormStockBrowseList_KeyDown 画面导航操作

        #region gvwStock_RowStyle gridview颜色设置
        /// <summary>
        /// 行样式改变
        /// 行单双数 颜色
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void gvwStock_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Even row handles get color2 and odd ones color1. For example, handle 0 is pink and
            // handle 1 white. Negative handles, as used for group rows, give a remainder of -1 and
            // so get color1.
            e.Appearance.BackColor = e.RowHandle % 2 == 0 ? color2 : color1;
            // Highlighting needs composite mode, the highlight checkbox and a reference goods.
            // Without any one of them, only the alternating color is applied.
            if (chkCompositeData.Checked != true)
            {
                return;
            }
            else if (chkHighlightGoods.Checked != true)
            {
                return;
            }
            else if (goodsDataFirst == null)
            {
                return;
            }
            else
            {
                string GoodsId = GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(31726))).Trim();
                string colorId = GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(53588))).Trim();
                string goodsLong = GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23562))).Trim();
                string goodsSize = GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(13822))).Trim();
                // All four fields must match after trimming, ignoring case. If any one differs,
                // the row keeps the default text color.
                if (goodsDataFirst.GoodsId.Trim().Equals(GoodsId, StringComparison.OrdinalIgnoreCase)
                    && goodsDataFirst.ColorId.Trim().Equals(colorId, StringComparison.OrdinalIgnoreCase)
                    && goodsDataFirst.GoodsLong.Trim().Equals(goodsLong, StringComparison.OrdinalIgnoreCase)
                    && goodsDataFirst.GoodsSize.Trim().Equals(goodsSize, StringComparison.OrdinalIgnoreCase))
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
            }
        }
        #endregion gvwStock_RowStyle  gridview颜色设置

        #region txtGoodsID_TextChanged 文本输入处理
        private void txtGoodsID_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion txtGoodsID_TextChanged 文本输入处理

        #region PosNearStock_FormClosed 保存用户设定
        private void PosNearStock_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each checkbox state is saved as "True" or "False", so Convert.ToBoolean can read it
            // back in Load.
            objGB.WriteGeneric(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62004), chkShowStockQty.Checked.ToString());
            objGB.WriteGeneric(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61874), chkHighlightGoods.Checked.ToString());
            objGB.WriteGeneric(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61814), chkQueryCondition.Checked.ToString());
            //
            string path = AppDomain.CurrentDomain.BaseDirectory + xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2214);
            // Creates the folder under the base directory if it does not exist. CreateDirectory
            // would also succeed if it did exist.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
        #endregion PosNearStock_FormClosed 保存用户设定

        private void btnStockSearchOne_Click(object sender, EventArgs e)
        {
            if (!btnStockSearchTwo.Enabled)
            {
                return;
            }  
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataTable exportTable = (DataTable)gridControl1.DataSource;
            SaveFileDialog fileDialogSave = new SaveFileDialog();
            fileDialogSave.FileName = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62070);
            fileDialogSave.DefaultExt = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23290);
            fileDialogSave.Filter = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23300);

            string filePath;
            // Cancelling the dialog returns without writing a file.
            if (fileDialogSave.ShowDialog() == DialogResult.OK)
            {
                filePath = fileDialogSave.FileName;
            }
            else
            {
                return;
            }
            // Simple mode writes the fixed layout through exportExcel. Composite mode writes the
            // grid's own columns through ExportExcelSimple.
            if (!chkCompositeData.Checked)
            {
                exportExcel(filePath);
            }
            else
            {
                ExportExcelSimple(filePath);
            }
        }
        /// <summary>
        /// 简单数据
        /// </summary>
        /// <param name="path"></param>
        private void exportExcel(string path)
        {
            // Writes an .xls workbook with one sheet. Row 0 holds 12 fixed captions, or 14 when
            // chkShowStockQty is checked. Each table row then fills rows 1 onward by column name.
            // For example, 3 table rows become sheet rows 1 to 3.
            DataTable exportTable = (DataTable)gridControl1.DataSource;

            NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)workbook.CreateSheet(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62094));
            sheet.DefaultColumnWidth = 15;
            NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(0);

            NPOI.HSSF.UserModel.HSSFRow rowhead = row;

            row.CreateCell(0).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(54464));
            row.CreateCell(1).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62110));
            row.CreateCell(2).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62118));
            row.CreateCell(3).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6352));
            row.CreateCell(4).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21142));
            row.CreateCell(5).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23592));
            row.CreateCell(6).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7328));
            row.CreateCell(7).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6884));
            row.CreateCell(8).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23932));
            row.CreateCell(9).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(12862));
            row.CreateCell(10).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7378));
            row.CreateCell(11).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21154));
            if (chkShowStockQty.Checked)
            {
                row.CreateCell(12).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23922));
                row.CreateCell(13).SetCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62126));
            }

            int rowcount = 1;
            for (int i = 0; i < exportTable.Rows.Count; i++)
            {
                string GoodsId = GenericObject.ConvertToString(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(60988)]);
                string GoodsName = GenericObject.ConvertToString(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61000)]);
                string EnglishName = GenericObject.ConvertToString(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61016)]);
                string ColorID = GenericObject.ConvertToString(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(292)]);
                string ColorName = GenericObject.ConvertToString(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(312)]);
                string SeasonID = GenericObject.ConvertToString(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62136)]);
                string Long = GenericObject.ConvertToString(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7314)]);
                string Size = GenericObject.ConvertToString(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6872)]);
                // Read as an int. It goes into cell 9 as a number, or is used to look up text for
                // that cell.
                int StockQty = GenericObject.ConvertToInt(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62154)]);
                // Both decimals are rounded to 2 places and written as strings, so the spreadsheet
                // holds them as text.
                decimal Price = Math.Round(GenericObject.ConvertToDecimal(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7360)]), 2);
                decimal staticStockQty =Math.Round(GenericObject.ConvertToDecimal(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21002)]), 2);
                row = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(rowcount);
                row.CreateCell(0).SetCellValue(GoodsId);
                row.CreateCell(1).SetCellValue(GoodsName);
                row.CreateCell(2).SetCellValue(EnglishName);
                row.CreateCell(3).SetCellValue(ColorID);
                row.CreateCell(4).SetCellValue(ColorName);
                row.CreateCell(5).SetCellValue(SeasonID);
                row.CreateCell(6).SetCellValue(Long);
                row.CreateCell(7).SetCellValue(Size);
                row.CreateCell(8).SetCellValue(Regent.Generic.GenericObject.ConvertToString(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6956)]));
                // When the option equals the lookup value, cell 9 shows text found by querying
                // with the quantity. This runs one query per exported row. If the query finds no
                // row, cell 9 stays empty.
                if (wsRegentGeneric.GetOptions(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62174)) == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2940))
                {
                    string tableName = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62234);
                    string idName = "";
                    DataSet returnDataSet1 = Torvoza.Fgs.Agent.Generic.GetTableData(tableName, idName, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62272) + StockQty + xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62328) + StockQty + xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62346));

                    if (returnDataSet1.Tables[0].Rows.Count > 0)
                        row.CreateCell(9).SetCellValue(Regent.Generic.GenericObject.ConvertToString(returnDataSet1.Tables[0].Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62376)]));
                }
                else
                {
                    row.CreateCell(9).SetCellValue(StockQty);
                }
                row.CreateCell(10).SetCellValue(Price.ToString());

                row.CreateCell(11).SetCellValue(staticStockQty.ToString());

                // The two extra cells are written only when their header cells were written, so
                // the header and data widths match.
                if (chkShowStockQty.Checked)
                {
                    decimal staticStockQty1 = Math.Round(GenericObject.ConvertToDecimal(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32032)]), 2);
                    decimal staticStockQty2 = Math.Round(GenericObject.ConvertToDecimal(exportTable.Rows[i][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310)]), 2);
                    row.CreateCell(12).SetCellValue(staticStockQty1.ToString());
                    row.CreateCell(13).SetCellValue(staticStockQty2.ToString());
                }
                rowcount++;
            }

            // FileMode.Create replaces any existing file at the chosen path.
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
                stream.Close();
            }
        }
        /// <summary>
        /// 复合数据，按表格列导出
        /// </summary>
        /// <param name="exportName"></param>
        private void ExportExcelSimple(string exportName)
        {
            // Headers come from every grid column's Caption, in gridView1.Columns order and
            // including hidden columns. Each data cell is the row value's ToString(), so DBNull
            // becomes an empty string.
            DataTable exportTable = (DataTable)gridControl1.DataSource;
            NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)workbook.CreateSheet(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62094));
            sheet.DefaultColumnWidth = 15;
            NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(0);
            NPOI.HSSF.UserModel.HSSFRow rowhead = row;
            //创建表头
            int cellnum = 0;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
            {
                row.CreateCell(cellnum).SetCellValue(column.Caption);
                cellnum++;
            }

            //写入数据行
            int rowcount = 1;
            foreach (DataRow drow in exportTable.Rows)
            {
                row = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(rowcount);
                cellnum = 0;
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
                {
                    // Indexing by FieldName assumes each grid column comes from the bound table,
                    // which holds after PopulateColumns.
                    row.CreateCell(cellnum).SetCellValue(drow[column.FieldName].ToString());
                    cellnum++;
                }

                rowcount++;
            }
            //excel保存
            using (FileStream stream = new FileStream(exportName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
                stream.Close();
            }
        }
        #region gridView1_CustomColumnDisplayText 动态设置列中单元格的显示格式
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the int column, only in simple mode, and only when the option matches is its
            // text replaced. This runs on each paint of each cell and queries the data source
            // every time.
            if (!chkCompositeData.Checked)
            {

                if (e.Column.FieldName == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7340))
                {
                    if (wsRegentGeneric.GetOptions(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62174)) == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2940))
                    {

                        int StockQty = Regent.Generic.GenericObject.ConvertToInt(e.Value);
                        string tableName = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62234);
                        string idName = "";
                        DataSet returnDataSet1 = Torvoza.Fgs.Agent.Generic.GetTableData(tableName, idName, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62272) + StockQty + xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62328) + StockQty + xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62346));

                        // When the query finds no row, the grid's default text for the value is
                        // kept.
                        if (returnDataSet1.Tables[0].Rows.Count > 0)
                            e.DisplayText = Regent.Generic.GenericObject.ConvertToString(returnDataSet1.Tables[0].Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62376)]);
                    }
                }
            }

        }

        #endregion

        private void GoStock_Click(object sender, EventArgs e)
        {
            // Uses the same disable and re-enable pattern as btnStockSearchTwo_Click, but for the
            // current shop only.
            GoStock.Enabled = false;
            BackgroundWorker searchBackgroundWorker = new BackgroundWorker();
            searchBackgroundWorker.DoWork += GoStockBackgroundWorkerDowork;
            searchBackgroundWorker.RunWorkerCompleted += GoStockBackgroundWorkerRunWorkerCompleted;
            searchBackgroundWorker.RunWorkerAsync();
        }

        private void GoStockBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GoStock.Enabled = true;
        }

        private void GoStockBackgroundWorkerDowork(object sender, DoWorkEventArgs e)
        {
            ReadStockDataFor(true);
        }

        private void gridStock_DataSourceChanged(object sender, EventArgs e)
        {
            // Runs whenever gridControl1's DataSource is assigned, including the first binding in
            // the constructor, so captions are applied before any search.
            if (chkCompositeData.Checked==false)
            {
                GridColumnCaptionChange();//简单数据
            }
            else
            {
                GridColumnCaptionChange2();//复合数据
            }
        }

        #region GridColumnCaptionChange 显示在数据表格内的列的标题
        private void GridColumnCaptionChange()
        {
            // An empty group field ID is passed, so no column is grouped by this call.
            string groupFieldId ="";
            // fieldID and fieldCaption are parallel, with 14 entries each, and fieldID[i] receives
            // fieldCaption[i]. Adding a column means adding to both arrays at the same index.
            string[] fieldID = new string[]{xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(60988),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61000),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61016),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(292),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(312),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6846),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7314),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6872),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6956),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7340),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7360),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21002),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32032),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32310)};
            string[] fieldCaption = new string[]{xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(54464),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62110),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62118),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6352),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21142),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23592),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7328),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6884),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23932),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(12862),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7378),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21154),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23922),xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62126)};

            GenericCommon.GridViewSetCaption(this.gridView1, groupFieldId,fieldID,fieldCaption);
        }
        #endregion GridColumnCaptionChange 显示在数据表格内的列的标题

        //复合数据的表头：年、月列按名称显示
        private void GridColumnCaptionChange2()  
        {
            // Builds two arrays as long as the result table's column list: each column name, and
            // the caption worked out for it. Both are then passed to GridViewSetCaption.
            if (this.dtGridSource != null)
                {
                    // fieldCaption is not cleared between columns. A column that matches none of
                    // the tests gets the previous column's caption, or an empty one if it is the
                    // first column.
                    string fieldCaption = "";
                    string[] columnData = new string[this.dtGridSource.Columns.Count];
                    string[] columnHeaderCaption = new string[this.dtGridSource.Columns.Count];

                    int y = 0;
                    foreach (DataColumn column in this.dtGridSource.Columns)
                    {
                        columnData[y] = column.ColumnName.Trim();
                        if (column.ColumnName.ToLower() == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62402)) fieldCaption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6352);
                        if (column.ColumnName.ToLower() == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62422)) fieldCaption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(21142);
                        if (column.ColumnName.ToLower() == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62446)) fieldCaption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23592);
                        if (column.ColumnName.ToLower() == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62464)) fieldCaption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6864);
                        if (column.ColumnName.ToLower() == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62478)) fieldCaption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6884);
                        if (column.ColumnName.ToLower() == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62490)) fieldCaption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(23932);
                        if (column.ColumnName.ToLower() == xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62502)) fieldCaption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62126);

                        //年
                        if (column.ColumnName.ToLower().Contains(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61674)))
                        {
                            string year = column.ColumnName.ToLower().Replace(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61674), "");
                            fieldCaption = GetLabel(year);
                        }

                        //月
                        if (column.ColumnName.ToLower().Contains(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61688)))
                        {
                            string month = column.ColumnName.ToLower().Replace(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(61688), "");
                            fieldCaption = GetMonth(month);
                        }
                        columnHeaderCaption[y] = fieldCaption;
                        y++;
                    }
                    GenericCommon.GridViewSetCaption(this.gridView1, "", columnData, columnHeaderCaption);

                }
        }
        //获取年的中文标记
        private static string GetLabel(string year)
        {
            // The caption is filled only when the lookup returns exactly one row. Zero rows or
            // several rows give an empty caption.
            string strCaption = "";
            DataTable dt = Torvoza.Fgs.Agent.Generic.GetDataTable(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(336), xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(4306), year);
            if (dt.Rows.Count == 1)
            {
                strCaption = dt.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(382)].ToString();
            }
            return strCaption;
        }
        //获取月的中文标记
        private static string GetMonth(string year)
        {
            string strCaption = "";
            // Works like GetLabel but queries a different table and column, with the month ID as
            // the key.
            DataTable dt = Torvoza.Fgs.Agent.Generic.GetDataTable(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(200), xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(222), year);
            // Any result other than exactly one row leaves the caption empty.
            if (dt.Rows.Count == 1)
            {
                strCaption = dt.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(250)].ToString();
            }
            return strCaption;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here, before the base class releases the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds and places the controls and wires the events. btnSendCustomer runs the Excel
        /// export. lblSearch runs btnStockSearchOne_Click. The grid's DataSourceChanged, RowStyle
        /// and CustomColumnDisplayText are handled above. chkShowStockQty starts hidden and
        /// btnSendCustomer starts disabled until Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new Regent.Windows.PanelRegent();
            this.groupBoxCondition = new Regent.Windows.GroupBoxRegent();
            this.customerTreeButtonEdit = new Torvoza.Eip.CustomerTreeButtonEdit();
            this.ButtonEditMultiSelectWarehouse = new Torvoza.Controls.ButtonEditMultiSelect();
            this.inputGoodsNoBarcode = new QuabeNia.InputGoodsNoBarcode();
            this.lblWarehouse = new Regent.Windows.LabelRegent();
            this.lblCustomer = new Regent.Windows.LabelRegent();
            this.labelBarcode = new Regent.Windows.LabelRegent();
            this.txtBarcode = new Regent.Windows.TextBoxRegent();
            this.groupBoxOptions = new Regent.Windows.GroupBoxRegent();
            this.flowLayoutPanelOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.chkShowStockQty = new Regent.Windows.CheckBoxRegent();
            this.chkQueryCondition = new Regent.Windows.CheckBoxRegent();
            this.chkHighlightGoods = new Regent.Windows.CheckBoxRegent();
            this.btnStockSearchTwo = new Regent.Windows.ButtonRegent();
            this.btnScreenKeyboard = new System.Windows.Forms.LinkLabel();
            this.gridControl1 = new Regent.Windows.DataGridViewRegent();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblInputMode = new Regent.Windows.LabelRegent();
            this.btnExit = new Regent.Windows.ButtonRegent();
            this.lblSearch = new Regent.Windows.LabelRegent();
            this.btnSendCustomer = new Regent.Windows.ButtonRegent();
            this.GoStock = new Regent.Windows.ButtonRegent();
            this.chkCompositeData = new Regent.Windows.CheckBoxRegent();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCondition)).BeginInit();
            this.groupBoxCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customerTreeButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEditMultiSelectWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxOptions)).BeginInit();
            this.groupBoxOptions.SuspendLayout();
            this.flowLayoutPanelOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowStockQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQueryCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHighlightGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompositeData.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelTop.Controls.Add(this.groupBoxCondition);
            this.panelTop.Controls.Add(this.groupBoxOptions);
            this.panelTop.Location = new System.Drawing.Point(1, 1);
            this.panelTop.Margin = new System.Windows.Forms.Padding(1);
            this.panelTop.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(12176);
            this.panelTop.Size = new System.Drawing.Size(869, 160);
            this.panelTop.TabIndex = 1;
            // 
            // groupBoxCondition
            // 
            this.groupBoxCondition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxCondition.Controls.Add(this.customerTreeButtonEdit);
            this.groupBoxCondition.Controls.Add(this.ButtonEditMultiSelectWarehouse);
            this.groupBoxCondition.Controls.Add(this.inputGoodsNoBarcode);
            this.groupBoxCondition.Controls.Add(this.lblWarehouse);
            this.groupBoxCondition.Controls.Add(this.lblCustomer);
            this.groupBoxCondition.Controls.Add(this.labelBarcode);
            this.groupBoxCondition.Controls.Add(this.txtBarcode);
            this.groupBoxCondition.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCondition.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(5956);
            this.groupBoxCondition.Size = new System.Drawing.Size(869, 96);
            this.groupBoxCondition.TabIndex = 51;
            this.groupBoxCondition.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62530);
            // 
            // customerTreeButtonEdit
            // 
            this.customerTreeButtonEdit.AllControlStauts = true;
            this.customerTreeButtonEdit.EditValue = "";
            this.customerTreeButtonEdit.IsByCustomerGroup = false;
            this.customerTreeButtonEdit.Location = new System.Drawing.Point(356, 25);
            this.customerTreeButtonEdit.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56486);
            this.customerTreeButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.customerTreeButtonEdit.Properties.ReadOnly = true;
            this.customerTreeButtonEdit.SelectData = null;
            this.customerTreeButtonEdit.Size = new System.Drawing.Size(172, 20);
            this.customerTreeButtonEdit.TabIndex = 50;
            // 
            // ButtonEditMultiSelectWarehouse
            // 
            this.ButtonEditMultiSelectWarehouse.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62542);
            this.ButtonEditMultiSelectWarehouse.Location = new System.Drawing.Point(68, 24);
            this.ButtonEditMultiSelectWarehouse.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62554);
            this.ButtonEditMultiSelectWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ButtonEditMultiSelectWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ButtonEditMultiSelectWarehouse.Size = new System.Drawing.Size(163, 20);
            this.ButtonEditMultiSelectWarehouse.TabIndex = 49;
            // 
            // inputGoodsNoBarcode
            // 
            this.inputGoodsNoBarcode.Language = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7596);
            this.inputGoodsNoBarcode.Location = new System.Drawing.Point(3, 47);
            this.inputGoodsNoBarcode.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62582);
            this.inputGoodsNoBarcode.ReturnID = 0;
            this.inputGoodsNoBarcode.ReturnMessage = "";
            this.inputGoodsNoBarcode.Size = new System.Drawing.Size(643, 40);
            this.inputGoodsNoBarcode.TabIndex = 43;
            this.inputGoodsNoBarcode.BtnOkGoodsClick += new System.EventHandler<System.EventArgs>(this.txtGoodsID_TextChanged);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.lblWarehouse.Location = new System.Drawing.Point(3, 24);
            this.lblWarehouse.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6374);
            this.lblWarehouse.Size = new System.Drawing.Size(69, 20);
            this.lblWarehouse.TabIndex = 47;
            this.lblWarehouse.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62626);
            this.lblWarehouse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustomer
            // 
            this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Location = new System.Drawing.Point(275, 27);
            this.lblCustomer.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(14724);
            this.lblCustomer.Size = new System.Drawing.Size(81, 17);
            this.lblCustomer.TabIndex = 47;
            this.lblCustomer.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(9128);
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBarcode
            // 
            this.labelBarcode.BackColor = System.Drawing.Color.Transparent;
            this.labelBarcode.Location = new System.Drawing.Point(5, 56);
            this.labelBarcode.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6416);
            this.labelBarcode.Size = new System.Drawing.Size(58, 18);
            this.labelBarcode.TabIndex = 0;
            this.labelBarcode.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(18490);
            this.labelBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(69, 56);
            this.txtBarcode.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56102);
            this.txtBarcode.Size = new System.Drawing.Size(162, 20);
            this.txtBarcode.TabIndex = 10;
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxControl_KeyPress);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxOptions.Controls.Add(this.flowLayoutPanelOptions);
            this.groupBoxOptions.Location = new System.Drawing.Point(0, 97);
            this.groupBoxOptions.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6266);
            this.groupBoxOptions.Size = new System.Drawing.Size(869, 63);
            this.groupBoxOptions.TabIndex = 49;
            this.groupBoxOptions.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(41472);
            // 
            // flowLayoutPanelOptions
            // 
            this.flowLayoutPanelOptions.Controls.Add(this.chkShowStockQty);
            this.flowLayoutPanelOptions.Controls.Add(this.chkQueryCondition);
            this.flowLayoutPanelOptions.Controls.Add(this.chkHighlightGoods);
            this.flowLayoutPanelOptions.Controls.Add(this.chkCompositeData);
            this.flowLayoutPanelOptions.Location = new System.Drawing.Point(34, 26);
            this.flowLayoutPanelOptions.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62640);
            this.flowLayoutPanelOptions.Size = new System.Drawing.Size(829, 28);
            this.flowLayoutPanelOptions.TabIndex = 50;
            // 
            // chkShowStockQty
            // 
            this.chkShowStockQty.Location = new System.Drawing.Point(3, 3);
            this.chkShowStockQty.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62676);
            this.chkShowStockQty.Properties.AutoWidth = true;
            this.chkShowStockQty.Properties.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62708);
            this.chkShowStockQty.Size = new System.Drawing.Size(82, 19);
            this.chkShowStockQty.TabIndex = 3;
            this.chkShowStockQty.Visible = false;
            // 
            // chkQueryCondition
            // 
            this.chkQueryCondition.Location = new System.Drawing.Point(91, 3);
            this.chkQueryCondition.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62722);
            this.chkQueryCondition.Properties.AutoWidth = true;
            this.chkQueryCondition.Properties.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62756);
            this.chkQueryCondition.Size = new System.Drawing.Size(82, 19);
            this.chkQueryCondition.TabIndex = 4;
            // 
            // chkHighlightGoods
            // 
            this.chkHighlightGoods.Location = new System.Drawing.Point(179, 3);
            this.chkHighlightGoods.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62770);
            this.chkHighlightGoods.Properties.AutoWidth = true;
            this.chkHighlightGoods.Properties.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62832);
            this.chkHighlightGoods.Size = new System.Drawing.Size(130, 19);
            this.chkHighlightGoods.TabIndex = 2;
            // 
            // btnStockSearchTwo
            // 
            this.btnStockSearchTwo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnStockSearchTwo.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnStockSearchTwo.Appearance.Options.UseForeColor = true;
            this.btnStockSearchTwo.ButtonName = "";
            this.btnStockSearchTwo.Image = Dorvitec.PosOne.Properties.Resources._011;
            this.btnStockSearchTwo.Location = new System.Drawing.Point(690, 460);
            this.btnStockSearchTwo.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56024);
            this.btnStockSearchTwo.Size = new System.Drawing.Size(77, 33);
            this.btnStockSearchTwo.TabIndex = 1;
            this.btnStockSearchTwo.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(12242);
            this.btnStockSearchTwo.Click += new System.EventHandler(this.btnStockSearchTwo_Click);
            // 
            // btnScreenKeyboard
            // 
            this.btnScreenKeyboard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnScreenKeyboard.AutoSize = true;
            this.btnScreenKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.btnScreenKeyboard.Font = new System.Drawing.Font(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(4346), 9F);
            this.btnScreenKeyboard.LinkColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnScreenKeyboard.Location = new System.Drawing.Point(442, 469);
            this.btnScreenKeyboard.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(5128);
            this.btnScreenKeyboard.Size = new System.Drawing.Size(55, 14);
            this.btnScreenKeyboard.TabIndex = 38;
            this.btnScreenKeyboard.TabStop = true;
            this.btnScreenKeyboard.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(5154);
            this.btnScreenKeyboard.Visible = false;
            this.btnScreenKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnScreenKeyboard_LinkClicked);
            this.btnScreenKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridControl1.Location = new System.Drawing.Point(1, 167);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(25088);
            this.gridControl1.Size = new System.Drawing.Size(869, 287);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DataSourceChanged += new System.EventHandler(this.gridStock_DataSourceChanged);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FooterPanel.Font = new System.Drawing.Font(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(4346), 12F);
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(7518);
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvwStock_RowStyle);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            // 
            // lblInputMode
            // 
            this.lblInputMode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblInputMode.AutoSize = true;
            this.lblInputMode.BackColor = System.Drawing.Color.Transparent;
            this.lblInputMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInputMode.Font = new System.Drawing.Font(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(4346), 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputMode.ForeColor = System.Drawing.Color.Red;
            this.lblInputMode.Location = new System.Drawing.Point(1, 469);
            this.lblInputMode.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(6324);
            this.lblInputMode.Size = new System.Drawing.Size(146, 14);
            this.lblInputMode.TabIndex = 3;
            this.lblInputMode.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56126);
            this.lblInputMode.Visible = false;
            this.lblInputMode.Click += new System.EventHandler(this.lblInputMode_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnExit.Appearance.Options.UseForeColor = true;
            this.btnExit.ButtonName = "";
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = Dorvitec.PosOne.Properties.Resources.qx;
            this.btnExit.Location = new System.Drawing.Point(773, 461);
            this.btnExit.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(11954);
            this.btnExit.Size = new System.Drawing.Size(77, 33);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(52558);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblSearch.AutoSize = true;
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearch.Font = new System.Drawing.Font(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(4346), 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.Location = new System.Drawing.Point(306, 469);
            this.lblSearch.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62854);
            this.lblSearch.Size = new System.Drawing.Size(48, 14);
            this.lblSearch.TabIndex = 39;
            this.lblSearch.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62878);
            this.lblSearch.Visible = false;
            this.lblSearch.Click += new System.EventHandler(this.btnStockSearchOne_Click);
            // 
            // btnSendCustomer
            // 
            this.btnSendCustomer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSendCustomer.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnSendCustomer.Appearance.Options.UseForeColor = true;
            this.btnSendCustomer.ButtonName = "";
            this.btnSendCustomer.Enabled = false;
            this.btnSendCustomer.Image = Dorvitec.PosOne.Properties.Resources._171;
            this.btnSendCustomer.Location = new System.Drawing.Point(607, 461);
            this.btnSendCustomer.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(17614);
            this.btnSendCustomer.Size = new System.Drawing.Size(77, 33);
            this.btnSendCustomer.TabIndex = 50;
            this.btnSendCustomer.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62892);
            this.btnSendCustomer.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // GoStock
            // 
            this.GoStock.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.GoStock.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.GoStock.Appearance.Options.UseForeColor = true;
            this.GoStock.ButtonName = "";
            this.GoStock.Image = Dorvitec.PosOne.Properties.Resources._011;
            this.GoStock.Location = new System.Drawing.Point(503, 461);
            this.GoStock.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62908);
            this.GoStock.Size = new System.Drawing.Size(98, 33);
            this.GoStock.TabIndex = 51;
            this.GoStock.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62944);
            this.GoStock.Click += new System.EventHandler(this.GoStock_Click);
            // 
            // chkCompositeData
            // 
            this.chkCompositeData.Location = new System.Drawing.Point(315, 3);
            this.chkCompositeData.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(62964);
            this.chkCompositeData.Properties.AutoWidth = true;
            this.chkCompositeData.Properties.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(63004);
            this.chkCompositeData.Size = new System.Drawing.Size(122, 19);
            this.chkCompositeData.TabIndex = 5;
            // 
            // PosNearStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(873, 499);
            this.Controls.Add(this.GoStock);
            this.Controls.Add(this.btnSendCustomer);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblInputMode);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.btnScreenKeyboard);
            this.Controls.Add(this.btnStockSearchTwo);
            this.Name = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(63026);
            this.Text = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(59672);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PosNearStock_FormClosed);
            this.Load += new System.EventHandler(this.PosNearStock_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormStockBrowseList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCondition)).EndInit();
            this.groupBoxCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customerTreeButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEditMultiSelectWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxOptions)).EndInit();
            this.groupBoxOptions.ResumeLayout(false);
            this.flowLayoutPanelOptions.ResumeLayout(false);
            this.flowLayoutPanelOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowStockQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQueryCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHighlightGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompositeData.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Matches the two-argument ShowGridView overload, so Invoke can marshal a call to it from
        /// the worker thread.
        /// </summary>
        private delegate void GridViewStockShow_AddDelegate(DataTable dataSource, DevExpress.XtraGrid.Views.Grid.GridView gv);
    }
}
