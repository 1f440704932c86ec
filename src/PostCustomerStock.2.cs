/*
 * Shows customer stock in a grid, queried by goods fields, by the popup editor's text or
 * selection, or by a scanned barcode. Online queries go through the agent stock service and
 * offline queries through local business queries. Every query path rebuilds gridTable, fills it,
 * passes it to GetStockSubtractLocal, rebinds it, repopulates the columns, reapplies captions and
 * right-based visibility, and then rebuilds the sums in GetSummaryValue. cbkBaCode switches
 * between popup mode and goods-input mode, and F11 switches to the barcode box. The check box
 * states are read from local settings on Load and written back on FormClosed. Barcode_Button
 * exports the bound table to an .xls workbook through NPOI, and RowStyle bands the rows and
 * highlights the last offline barcode hit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dorvitec.Generic;
using Dorvitec.Common;
using Dorvitec.Generic.WsDorvitecModule;
using Dorvitec.Generic.WsDorvitecGeneric;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using QuabeNia;
using ScreenKeyboard;
using DevExpress.Utils;
using Dorvitec.Windows;
using Dorvitec.LocalBusiness;
using Dorvitec.Report.Define;
using Dorvitec.Report.Component;
using NPOI.HSSF.UserModel;

namespace Dorvitec.PosOne
{
    using GenericBusiness = Dorvitec.LocalBusiness.GenericBusiness; // 命名空间 Dorvitec.GenericBusiness 与类名同名，在此指明所用的类
    /// <summary>
    /// 顾客库存窗体
    /// </summary>
    public partial class PostCustomerStock : FormDialogDorvitec
    {
        /// <summary>
        /// Table bound to the grid. InitialDataTable replaces the instance instead of clearing it,
        /// and the online queries replace it with the service result, so both show methods must
        /// rebind the grid after every query.
        /// </summary>
        DataTable gridTable = new DataTable();
        /// <summary>
        /// Control that had focus when the mouse last passed over the keyboard link; it is handed
        /// to the soft keyboard as its target.
        /// </summary>
        private Control selControl = null;
        private ScreenKeyboard.ScreenKeyboard screenKeyboard = null;//软键盘功能
        /// <summary>
        /// Session object that supplies the user, shop, language, shop date, shift and right list.
        /// Only the parameterized constructor sets it, and Load and the queries expect it to be
        /// set.
        /// </summary>
        private GlobalDorvitec myGlobalDorvitec = null;
        /// <summary>
        /// Used for the offline stock queries. localGB below is a second instance, used only to
        /// read and write the saved check box states.
        /// </summary>
        private GenericBusiness LocalBusiness = new GenericBusiness();//本地业务

        private WebServiceDorvitecModule localModule = new WebServiceDorvitecModule();
        /// <summary>
        /// Used only for GetServerDate; the offline queries receive its date part with the time
        /// dropped.
        /// </summary>
        private WebServiceDorvitecGeneric localGeneric = new WebServiceDorvitecGeneric();
        /// <summary>
        /// Goods, color, long and size key taken from the first row of the last offline barcode
        /// hit, which RowStyle uses to paint matching rows blue. Queries do not clear it.
        /// </summary>
        private GoodsStock gs = null;        
        private GenericBusiness localGB = new GenericBusiness();//本地业务
        /// <summary>
        /// Copied from the session object in the constructor and passed to every stock query.
        /// </summary>
        private string UserId = "";
        private string ShopId = "";
        /// <summary>
        /// Caption pairs fetched in GetLanguageCaptions and shared with the base form.
        /// </summary>
        private Property[] Captions;//语言

        /// <summary>
        /// Reads system options by name and the localized captions. The options are read again on
        /// each query, so a changed option takes effect on the next query without reopening the
        /// form.
        /// </summary>
        private WebServiceDorvitecGeneric caGeneric = null;
        private string LanguageID = "";                     //语言
        /// <summary>
        /// Last popup text accepted through validation or the text box's Validating event.
        /// </summary>
        private string DEditText = "";
        private Color g1Color = Color.White;                //设置第一颜色为白色
        private Color g2Color = Color.Pink;                 //设置第二颜色为粉色

        /// <summary>
        /// Designer constructor. It does not set the session object, the language or the grid
        /// table.
        /// </summary>
        public PostCustomerStock()
        {
            InitializeComponent();
            inputGoodsNoBarcode.CheckGoodsNo = false;
        }
        public PostCustomerStock(GlobalDorvitec globalDorvitec)
        {
            InitializeComponent();

            // The language ID must be set before GetLanguageCaptions runs two lines below.
            myGlobalDorvitec = globalDorvitec;
            LanguageID = myGlobalDorvitec.LanguageID;
            base.Language = myGlobalDorvitec.LanguageID;//向上转
            caGeneric = new WebServiceDorvitecGeneric();
            GetLanguageCaptions();
            // Builds the empty column layout so the grid has a source before the first query.
            InitialDataTable();
            computerPageTable.DataSource = gridTable;
            UserId = myGlobalDorvitec.UserID;
            ShopId = myGlobalDorvitec.ShopID;
            // The barcode box starts hidden until F11 in keydown_Keys shows it.
            txtBarcode.Visible = false;
            inputGoodsNoBarcode.CheckGoodsNo = false;
        }

        /// <summary>
        /// Builds a new empty table with the offline column layout. SalePrice and OriCostSalePrice
        /// are expression columns. For example, GoodsQty 3 and CostPrice 12.50 make SalePrice read
        /// 37.50, and a null factor makes the result null.
        /// </summary>
        private void InitialDataTable()
        {
            gridTable = new DataTable();
            gridTable.Columns.Add("ShopName", typeof(string));//所属店铺
            gridTable.Columns.Add("ColorName", typeof(string));//颜色名称
            gridTable.Columns.Add("GoodsId", typeof(string));//商品ID
            gridTable.Columns.Add("GoodsName", typeof(string));//商品名称
            gridTable.Columns.Add("ColorId", typeof(string));//颜色
            gridTable.Columns.Add("SizeId", typeof(string));//尺码
            gridTable.Columns.Add("GoodsLong", typeof(string));//长短
            gridTable.Columns.Add("GoodsSize", typeof(string));//杯型
            gridTable.Columns.Add("GoodsQty", typeof(int));//库存数量
            gridTable.Columns.Add("CostPrice", typeof(decimal));//成本价
            gridTable.Columns.Add("SalePrice", typeof(decimal), "GoodsQty*CostPrice");

            gridTable.Columns.Add("CostSalePrice", typeof(decimal));
            gridTable.Columns.Add("OriCostSalePrice", typeof(decimal), "GoodsQty*CostSalePrice");

        }
        /// <summary>
        /// 关闭打开者
        /// </summary>
        /// <param name="frm"></param>
        public void CloseParentForm(Form frm)
        {
            // Closes the given form and brings this form back to the front.
            frm.Close();
            this.Activate();
        }

        /// <summary>
        /// 商品查找
        /// </summary>
        private void goodsQuery()
        {
            // Fills a two-column goods list for the current user and shows it in a filter dialog.
            // A picked row's GoodsId goes into the goods input.
            FormFilterTable f = new FormFilterTable();
            f.FilterFieldID = "GoodsId";
            f.FilterTagID = GetCaption("查询ID");
            f.FilterValueID = "";
            f.FormID = "顾客库存";
            f.Text = GetCaption("查询");

            DataTable dt = new DataTable("Table");
            dt.Columns.Add(new DataColumn("GoodsId", typeof(string)));
            dt.Columns.Add(new DataColumn("GoodsName", typeof(string)));

            WebServiceDorvitecGeneric wsGeneric = new WebServiceDorvitecGeneric();
            Goods[] arr = wsGeneric.GetGoodsListByUser(UserId);
            DataRow newr;
            // A ReturnID above zero marks a successful service call. On failure the service
            // message is shown and no dialog opens.
            if (wsGeneric.ReturnID > 0)
            {
                foreach (Goods v in arr)
                {
                    newr = dt.NewRow();
                    newr[0] = v.GoodsId;
                    newr[1] = v.GoodsName;
                    dt.Rows.Add(newr);
                }
            }
            else
            {
                MessageBox.Show(wsGeneric.ReturnMessage, GetCaption("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            f.FilterTable = dt;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // DataRowReturn can be null even after OK; the goods ID is then left unchanged.
                newr = f.DataRowReturn;
                if (newr != null)
                {
                    inputGoodsNoBarcode.txtGoodsID.Text = GenericObject.ConvertToString(newr["GoodsId"]);
                    // The query runs only in goods-input mode. In popup mode the ID is filled in
                    // but nothing is queried.
                    if (inputGoodsNoBarcode.Visible)
                    {
                        showCustomerStock();
                    }
                }
            }
            f.Close();
        }

        /// <summary>
        /// 商品查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Barcode_Button_Click(object sender, EventArgs e)
        {
            goodsQuery();
        }

        /// <summary>
        /// 取颜色ID
        /// </summary>
        private string SplitColorId(string colorText)
        {
            // GenericObject.SplitID splits the color combo text on '-' to get the color ID that
            // the queries receive.
            string colorId = "";
            colorId = GenericObject.SplitID(colorText, "-");
            return colorId;
        }

        /// <summary>
        /// 显示库存
        /// </summary>
        private void showCustomerStock()
        {
            // myds carries a copy of the filter table, holding either one BarCode row or the
            // popup's selection, and GetStockSubtractLocal receives it at the end. The online
            // query receives filterTable itself.
            DataSet myds = new DataSet();
            DataTable filterTable = new DataTable();

            // Unchecking cbkIsComplexGoods sets allshop, which only the online query receives.
            bool allshop = !cbkIsComplexGoods.Checked;

            DataRow newr;

            // In popup mode, typed text that differs from the popup's selected text is treated as
            // a single barcode. Otherwise the popup's selection table is used.
            if (!(inputGoodsNoBarcode.Visible))
            {
                if (popupEditM21.EditText != popupEditM21.SelectedText)
                {
                    filterTable.Columns.Add("BarCode", typeof(string));
                    newr = filterTable.NewRow();

                    newr["BarCode"] = popupEditM21.EditText;
                    filterTable.Rows.Add(newr);

                    myds.Tables.Add(filterTable.Copy());
                }
                else
                {
                    // With no selection and no typed text, the user is told and nothing is
                    // queried, so the grid keeps its earlier rows.
                    if (popupEditM21.ResultValue == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(GetCaption("没有要查询的条件!"), GetCaption("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    filterTable = popupEditM21.ResultValue as DataTable;

                    myds.Tables.Add(filterTable.Copy());
                    // Only the copy in myds loses its second column; filterTable keeps all of its
                    // columns when passed to the online query.
                    myds.Tables[0].Columns.RemoveAt(1);
                }
            }
            else
            {
                // In goods-input mode, the goods ID becomes the single BarCode row of the filter.
                filterTable.Columns.Add("BarCode", typeof(string));
                newr = filterTable.NewRow();
                newr["BarCode"] = inputGoodsNoBarcode.txtGoodsID.Text;
                filterTable.Rows.Add(newr);

                myds.Tables.Add(filterTable.Copy());
            }
            // The table is reset before both paths, so rows from the last query don't remain; the
            // offline path appends into it through RefreshData.
            InitialDataTable();
            if (!GenericObject.IsOffline)
            {

                bool bIsShowCostPrice = caGeneric.GetOptions("显示成本价") == "1";
                bool bIsSortShop = caGeneric.GetOptions("按店铺排序").Trim() == "1";
                bool bIsHaveBillPurchaseRight = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_416");
                // Sale figures are requested only with both the MISQUERY_252 right and a checked
                // cbkIsHaveSaleCalc.
                bool bIsHaveSaleCalc = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_252") && cbkIsHaveSaleCalc.Checked;

                byte[] bytes = DorvitecZip.ZIP.CompressDS(myds);

                string goodid = "", colorid = "", goodsLong = "", sizeid = "";
                // With cbkBaCode checked, the goods, color, long and size arguments stay empty and
                // the filter table alone narrows the query.
                if (!cbkBaCode.Checked)
                {
                    goodid = inputGoodsNoBarcode.txtGoodsID.Text;
                    colorid = SplitColorId(inputGoodsNoBarcode.cboColor.Text);
                    goodsLong = inputGoodsNoBarcode.cboLong.Text;
                    sizeid = inputGoodsNoBarcode.cboSize.Text;
                }
                // The service result replaces gridTable, so its columns come from the service and
                // not from InitialDataTable. chkIsZeroShot goes to the service instead of going
                // through RefreshData.
                gridTable = Torvoza.Fgs.Agent.Stock.GetCustomerStock(UserId, ShopId, "", goodid, colorid, goodsLong, sizeid, filterTable, false, false, bIsSortShop, bIsShowCostPrice, bIsHaveBillPurchaseRight, bIsHaveSaleCalc, allshop, chkIsZeroShot.Checked, null);
            }
            else
            {
                DataTable dtLocal;
                // Offline, goods-input mode queries by goods ID, color, long and size, while popup
                // mode queries by the text box. Both use the server date with its time dropped.
                if (inputGoodsNoBarcode.Visible)
                {
                    dtLocal = LocalBusiness.GetCustomerStock(UserId, ShopId,
                        inputGoodsNoBarcode.txtGoodsID.Text.Trim(),
                        SplitColorId(inputGoodsNoBarcode.cboColor.Text),
                        inputGoodsNoBarcode.cboLong.Text,
                        inputGoodsNoBarcode.cboSize.Text,
                        localGeneric.GetServerDate().Date);
                }
                else
                {
                    dtLocal = LocalBusiness.GetCustomerStockByGoods(UserId, ShopId,
                        textBoxDorvitec1.Text.Trim(),
                        localGeneric.GetServerDate().Date);
                }

                // Copies the local rows into the fresh gridTable and drops zero-quantity rows
                // unless chkIsZeroShot is checked.
                RefreshData(dtLocal);
            }

            // Runs on both paths with the shop date and shift from the session and the filter copy
            // from myds. It receives gridTable before gridTable is bound.
            Dorvitec.Common.Utility.GetStockSubtractLocal(gridTable, ShopId,
                Convert.ToDateTime(myGlobalDorvitec.ShopDate), myGlobalDorvitec.UserShift, myds.Tables[0]);

            // Rebinding is needed because gridTable is a new instance. PopulateColumns then
            // rebuilds the columns from it, which discards earlier column settings, so captions
            // and visibility are set again below.
            computerPageTable.DataSource = gridTable;
            gvComputerPageCurrent.PopulateColumns();
            SetGridViewCaptions(gvComputerPageCurrent);            
            //不显示商品ID
            if (gvComputerPageCurrent.Columns["MainId"] != null)
            {
                gvComputerPageCurrent.Columns["MainId"].Visible = false;
            }
            // CostPrice and SalePrice follow the MISQUERY_416 right. This code expects a table
            // with CostPrice to have SalePrice too.
            if (gvComputerPageCurrent.Columns["CostPrice"] != null)
            {
                gvComputerPageCurrent.Columns["CostPrice"].Visible = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_416");
                gvComputerPageCurrent.Columns["SalePrice"].Visible = gvComputerPageCurrent.Columns["CostPrice"].Visible;
            }
            if (gvComputerPageCurrent.Columns["CostSalePrice"] != null)
            {
                // The sale columns show only when the sale check box is both visible and checked.
                bool _bIsSale = cbkIsHaveSaleCalc.Visible && cbkIsHaveSaleCalc.Checked;
                gvComputerPageCurrent.Columns["CostSalePrice"].Visible = _bIsSale;
                gvComputerPageCurrent.Columns["OriCostSalePrice"].Visible = _bIsSale;
            }
            foreach (GridColumn col in gvComputerPageCurrent.Columns)
            {
                col.BestFit();
            }
            // Sums must be rebuilt after PopulateColumns, because the new column objects carry no
            // summary items.
            GetSummaryValue();
        }

        /// <summary>
        /// 按条码显示库存
        /// </summary>
        private void showCustomerStockByBarcode()
        {
            // A blank barcode only shows a message and leaves the grid as it was.
            if (txtBarcode.Text.Trim() == "")
            {
                MessageBox.Show(GetCaption("条码不能为空!"), GetCaption("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The entered text passes through GetBarcodeByOption, and both the queries and
                // GetStockSubtractLocal use that result.
                string barcode = Dorvitec.Common.Utility.GetBarcodeByOption(txtBarcode.Text.Trim());
                InitialDataTable();
                if (!GenericObject.IsOffline)
                {
                    bool bIsShowCostPrice = caGeneric.GetOptions("显示成本价") == "1";
                    bool bIsSortShop = caGeneric.GetOptions("按店铺排序").Trim() == "1";
                    bool bIsHaveBillPurchaseRight = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_416");
                    bool bIsHaveSaleCalc = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_252") && cbkIsHaveSaleCalc.Checked;

                    // Unlike showCustomerStock, this call sends no filter table, passes allshop as
                    // false and passes cbkCompuer.Checked.
                    gridTable = Torvoza.Fgs.Agent.Stock.GetCustomerStock(UserId, ShopId, barcode, "", "", "", "", null, cbkCompuer.Checked, false, bIsSortShop, bIsShowCostPrice, bIsHaveBillPurchaseRight, bIsHaveSaleCalc, false, chkIsZeroShot.Checked, null);
                }
                else
                {
                    DataTable dtLocal = LocalBusiness.GetCustomerStockByBarcode(UserId, ShopId, barcode, localGeneric.GetServerDate().Date);
                    // The first offline lookup only records the scanned item's key in gs for row
                    // highlighting. If nothing is found, gs keeps its old value.
                    if (dtLocal != null && dtLocal.Rows.Count > 0)
                    {
                        gs = new GoodsStock();
                        gs.GoodsId = GenericObject.ConvertToString(dtLocal.Rows[0]["GoodsId"]);
                        gs.ColorId = GenericObject.ConvertToString(dtLocal.Rows[0]["ColorId"]);
                        gs.GoodsLong = GenericObject.ConvertToString(dtLocal.Rows[0]["GoodsLong"]);
                        gs.GoodsSize = GenericObject.ConvertToString(dtLocal.Rows[0]["GoodsSize"]);
                    }
                    // The second lookup passes cbkCompuer.Checked and produces the rows that are
                    // actually shown.
                    dtLocal = LocalBusiness.GetCustomerStockByBarcode(UserId, ShopId, barcode, localGeneric.GetServerDate().Date, cbkCompuer.Checked);
                    RefreshData(dtLocal);
                }

                // Receives the barcode string here, where showCustomerStock passes the filter
                // table.
                Dorvitec.Common.Utility.GetStockSubtractLocal(gridTable, ShopId,
                    Convert.ToDateTime(myGlobalDorvitec.ShopDate), myGlobalDorvitec.UserShift, barcode);

                // Rebinds the grid and applies the same right-based column rules as
                // showCustomerStock.
                computerPageTable.DataSource = gridTable;
                gvComputerPageCurrent.PopulateColumns();
                SetGridViewCaptions(gvComputerPageCurrent);
                //不显示商品ID
                if (gvComputerPageCurrent.Columns["MainId"] != null)
                {
                    gvComputerPageCurrent.Columns["MainId"].Visible = false;
                }
                if (gvComputerPageCurrent.Columns["CostPrice"] != null)
                {
                    gvComputerPageCurrent.Columns["CostPrice"].Visible = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_416");
                    gvComputerPageCurrent.Columns["SalePrice"].Visible = gvComputerPageCurrent.Columns["CostPrice"].Visible;
                }
                if (gvComputerPageCurrent.Columns["CostSalePrice"] != null)
                {
                    bool _bIsSale = cbkIsHaveSaleCalc.Visible && cbkIsHaveSaleCalc.Checked;
                    gvComputerPageCurrent.Columns["CostSalePrice"].Visible = _bIsSale;
                    gvComputerPageCurrent.Columns["OriCostSalePrice"].Visible = _bIsSale;
                }
                foreach (GridColumn col in gvComputerPageCurrent.Columns)
                {
                    col.BestFit();
                }
                GetSummaryValue();
            }
        }

        /// <summary>
        /// Appends the rows of a local result into gridTable and copies only the columns gridTable
        /// has, so extra local columns are dropped. For example, with chkIsZeroShot unchecked, rows
        /// with GoodsQty 5, 0 and -2 give two rows (5 and -2), because only exactly zero is
        /// skipped.
        /// </summary>
        private void RefreshData(DataTable _dt)
        {
            // A null result adds nothing, so the freshly reset table stays empty.
            if (_dt == null) return;
            foreach (DataRow dr in _dt.Rows)
            {
                // The zero check is skipped when the source has no GoodsQty column; such rows are
                // always copied.
                if (!chkIsZeroShot.Checked && _dt.Columns.Contains("GoodsQty")&&
                    GenericObject.ConvertToInt(dr["GoodsQty"]) == 0)
                    continue;
                DataRow newr = gridTable.NewRow();
                // The row is added first and filled afterwards; a column that the source lacks
                // stays null.
                gridTable.Rows.Add(newr);
                foreach (DataColumn cl in _dt.Columns)
                {
                    if (gridTable.Columns.Contains(cl.ColumnName))
                        newr[cl.ColumnName] = dr[cl.ColumnName];
                }
            }
        }

        /// <summary>
        /// 回车确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void db_Currency_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') runs the query; other keys pass through unchanged.
            if (e.KeyChar == '\r')
            {
                showCustomerStock();
            }
        }

        /// <summary>
        /// 回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                showCustomerStockByBarcode();
            }
        }

        private void RegisterKeyCode()
        {
            ApiHotKey.RegisterHotKey(Handle, 1000, ApiHotKey.KeyModifiers.None, Keys.F11);

        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case ApiHotKey.WM_HOTKEY:
                    if (m.WParam.ToString().Trim() == "1000")
                    {
                    }
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 函数功能：设置汇总数据
        /// </summary>
        private void GetSummaryValue()
        {
            // Old group sums are cleared first so repeated queries don't stack duplicate items.
            // GoodsQty is always summed, while SalePrice and OriCostSalePrice are summed only when
            // present. The group items use the f2 format, so a quantity sum of 12 shows as
            // '总计:12.00'.
            gvComputerPageCurrent.GroupSummary.Clear();
            gvComputerPageCurrent.Columns["GoodsQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gvComputerPageCurrent.GroupSummary.Add(new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum,
                "GoodsQty", gvComputerPageCurrent.Columns["GoodsQty"], "总计:{0:f2}"));
            if (gvComputerPageCurrent.Columns["SalePrice"] != null)
            {
                gvComputerPageCurrent.Columns["SalePrice"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvComputerPageCurrent.GroupSummary.Add(new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum,
                    "SalePrice", gvComputerPageCurrent.Columns["SalePrice"], "总计:{0:f2}"));
            }
            if (gvComputerPageCurrent.Columns["OriCostSalePrice"] != null)
            {
                gvComputerPageCurrent.Columns["OriCostSalePrice"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvComputerPageCurrent.GroupSummary.Add(new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum,
                    "OriCostSalePrice", gvComputerPageCurrent.Columns["OriCostSalePrice"], "总计:{0:f2}"));
            }

            // The group footer is shown even for collapsed groups. The same two settings are also
            // applied in Load.
            gvComputerPageCurrent.GroupPanelText = "拖动到这里分组...";
            gvComputerPageCurrent.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
        }

        private void GetLanguageCaptions()
        {
            // Fetches this form's caption pairs in the session language and hands them to the base
            // form through _FormCaptionsProperty. Keys that match no control here are ignored.
            Captions = caGeneric.GetLocaleString("顾客库存", LanguageID);
            _FormCaptionsProperty = Captions;
            foreach (Property p in Captions)
            {
                if (p.key.ToString() == "顾客库存") this.Text = p.value.ToString();
                if (p.key.ToString() == "btnSure") this.btnSure.Text = p.value.ToString();
                if (p.key.ToString() == "lblbartcode") this.lblbartcode.Text = p.value.ToString();
                if (p.key.ToString() == "label1") this.label1.Text = p.value.ToString();
                if (p.key.ToString() == "btnClose") this.btnClose.Text = p.value.ToString();
                if (p.key.ToString() == "cbkIsComplexGoods") this.cbkIsComplexGoods.Text = p.value.ToString();
                if (p.key.ToString() == "cbkBaCode") this.cbkBaCode.Text = p.value.ToString();
                if (p.key.ToString() == "cbkCompuer") this.cbkCompuer.Text = p.value.ToString();
                if (p.key.ToString() == "cbkIsHaveSaleCalc") this.cbkIsHaveSaleCalc.Text = p.value.ToString();
                if (p.key.ToString() == "chkIsZeroShot") this.chkIsZeroShot.Text = p.value.ToString();
                if (p.key.ToString() == "groupBoxDorvitec2") this.groupBoxDorvitec2.Text = p.value.ToString();
            }
            // The link text comes from LanguageManager and not from the fetched captions.
            linkLabel1.Text = LanguageManager.GetLanguage("S10043", "linkLabel1");
        }

        /// <summary>
        /// 窗体加载过程
        /// </summary>
        private void PostFrm_Computer_Load(object sender, EventArgs e)
        {
            // Column visibility is first set from rights alone. After a query, the show methods
            // set it again with the sale check box taken into account.
            this.LoadCaptionsProperty(this.Name);//加载语言
            this.SetGridViewCaptions(gvComputerPageCurrent);//设置表格标题

            gvComputerPageCurrent.Columns["CostPrice"].Visible = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_416");
            gvComputerPageCurrent.Columns["CostSalePrice"].Visible = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_252");
            gvComputerPageCurrent.Columns["SalePrice"].Visible = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_416");
            gvComputerPageCurrent.Columns["OriCostSalePrice"].Visible = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_252");

            gvComputerPageCurrent.GroupPanelText = "拖动到这里分组...";
            gvComputerPageCurrent.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;

            // Offline there is no popup selection, so the popup is hidden and the title is marked
            // as local stock.
            if (GenericObject.IsOffline)
            {
                popupEditM21.Visible = false;
                this.Text += "（本地库存）";
            }

            // The goods input receives the session object before any query reads it.
            inputGoodsNoBarcode.SetGlobalObject = myGlobalDorvitec;

            cbkIsHaveSaleCalc.Enabled = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_252");
            // FormClosed stores the states as 'True' or 'False' strings, and Convert.ToBoolean
            // reads them back. The second GetValue argument is the default used when nothing is
            // stored.
            cbkIsHaveSaleCalc.Checked = Convert.ToBoolean(localGB.GetValue("CUSTOMERSTOCK_CKIS_SHOWCOSTPRICE", false));
            textBoxDorvitec1.Select();
            // Setting cbkBaCode fires cbkBaCode_CheckedChanged whenever the stored value differs
            // from the designer default of checked, which switches the input controls.
            cbkBaCode.Checked = Convert.ToBoolean(localGB.GetValue("CUSTOMERSTOCK_CKBARCODE", false));
            // Both controls are read-only; the text box gets its text from the popup through the
            // sync handlers.
            textBoxDorvitec1.Properties.ReadOnly = true;//只读
            popupEditM21.ReadOnly = true;//只读
            // cbkCompuer is shown but stays disabled until F11 enters barcode mode.
            cbkCompuer.Visible = true;
            cbkCompuer.Enabled = false;
            cbkIsHaveSaleCalc.Visible = true;

            cbkIsComplexGoods.Checked = Convert.ToBoolean(localGB.GetValue("CUSTOMERSTOCK_CKIsComplexGoods", true));
            chkIsZeroShot.Checked = Convert.ToBoolean(localGB.GetValue("CUSTOMERSTOCK_CKIsZeroShot", false));
            cbkCompuer.Checked = Convert.ToBoolean(localGB.GetValue("CUSTOMERSTOCK_CKCOMPUER", false));

            // Rights override the restored states. Without MISQUERY_374, cbkIsComplexGoods is
            // locked on. Without MISQUERY_288, cbkBaCode is locked off, which forces goods-input
            // mode.
            if (!myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_374"))
            {
                cbkIsComplexGoods.Enabled = false;
                cbkIsComplexGoods.Checked = true;
            }
            if (!myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_288"))
            {
                cbkBaCode.Enabled = false;
                cbkBaCode.Checked = false;
            }
            // The export button's right is read from the static GlobalDorvitecObject, not from
            // myGlobalDorvitec.
            Barcode_Button.Enabled = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("ADJUSTCOSTPRICE_INSERT");
        }

        /// <summary>
        /// 函数功能：关闭
        /// </summary>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 函数功能：门店输入验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopupEditM21_EditValueChanging(object sender, CancelEventArgs e)
        {
            if (GetSelectIndex() == -1)
                e.Cancel = true;
			else
				DEditText =popupEditM21.EditText;

        }

        /// <summary>
        /// 函数功能：弹出组件值变化后同步文本框
        /// </summary>
        private void PopupEditM21_ValueChangedEvents(object sender, object oldValue, object newValue)
        {
            // The inequality check stops this handler and textBoxDorvitec1_EditValueChanged from
            // setting each other's text back and forth.
            if (!textBoxDorvitec1.Text.Equals(popupEditM21.EditText))
            {
                textBoxDorvitec1.Text = popupEditM21.EditText;
            }
        }

        /// <summary>
        /// 函数功能：文本框变化后同步弹出组件
        /// </summary>
        private void textBoxDorvitec1_EditValueChanged(object sender, EventArgs e)
        {
            popupEditM21.EditText = textBoxDorvitec1.Text;
        }

        private void textBoxDorvitec1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the text box runs the same query as the OK button.
            if (e.KeyCode == Keys.Return)
            {
                if (GetSelectIndex() != -1)
                {
                    btnOk_Click(btnSure, null);
                }
            }
        }

        private void textBoxDorvitec1_Validating(object sender, CancelEventArgs e)
        {
            DEditText = popupEditM21.EditText;
        }

        private int GetSelectIndex()
        {

            return 0;
        }
        private void PopupEditM21_EditKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the popup's editor also runs the OK button's query.
            if (e.KeyCode == Keys.Return)
            {
                if (GetSelectIndex() != -1)
                {
                    btnOk_Click(btnSure, null);
                }
            }
        }

        /// <summary>
        /// Switches the input controls to match cbkBaCode. keydown_Keys also calls it with null
        /// arguments to restore them when barcode mode ends.
        /// </summary>
        private void cbkBaCode_CheckedChanged(object sender, EventArgs e)
        {
            if (cbkBaCode.Checked)//按门店查
            {
                lblbartcode.Visible = true;
                textBoxDorvitec1.Visible = true;
                // The popup appears only online; offline, the text box is used alone.
                popupEditM21.Visible = !GenericObject.IsOffline;
                inputGoodsNoBarcode.Visible = false;

                cbkIsComplexGoods.Enabled = false;

                textBoxDorvitec1.Select();
            }
            else
            {
                lblbartcode.Visible = false;
                textBoxDorvitec1.Visible = false;
                popupEditM21.Visible = false;
                inputGoodsNoBarcode.Visible = true;

                // Re-enabled only with the MISQUERY_374 right, which matches the lock applied in
                // Load.
                cbkIsComplexGoods.Enabled = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_374");

                inputGoodsNoBarcode.txtGoodsID.Select();
            }
        }

        /// <summary>
        /// Picks one query by priority. First comes the barcode box when visible and filled, then
        /// the popup text in popup mode or the goods ID in goods-input mode. With nothing filled,
        /// it only shows a message. For example, goods-input mode with goods ID 'A1' runs
        /// showCustomerStock.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtBarcode.Visible && txtBarcode.Text.Trim() != "")
            {
                showCustomerStockByBarcode();
            }
            else if ((!inputGoodsNoBarcode.Visible && popupEditM21.EditText.Trim() != "") ||
                (inputGoodsNoBarcode.Visible && inputGoodsNoBarcode.txtGoodsID.Text.Trim() != ""))
            {
                showCustomerStock();//执行
            }
            else
            {
                MessageBox.Show(GetCaption("商品查询条件为空!"), GetCaption("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;//输入条码验证
            }

            // Checked after either query, so an empty result also shows a no-stock message.
            if (gvComputerPageCurrent.RowCount == 0)
            {
                MessageBox.Show("查询无库存", GetCaption("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void keydown_Keys(object sender, KeyEventArgs e)
        {
            // F11 toggles barcode mode. Entering it hides the other inputs and locks cbkBaCode and
            // cbkIsComplexGoods. Leaving it clears the box and rebuilds the inputs from cbkBaCode.
            if (e.KeyCode == Keys.F11)
            {
                if (txtBarcode.Visible == false)//按条码查
                {
                    lblbartcode.Text = GetCaption("商品:").Trim();
                    lblbartcode.Visible = true;
                    txtBarcode.Visible = true;
                    cbkCompuer.Enabled = true;
                    txtBarcode.Focus();
                    popupEditM21.Visible = false;
                    textBoxDorvitec1.Visible = false;
                    cbkBaCode.Enabled = false;
                    inputGoodsNoBarcode.Visible = false;
                    cbkIsComplexGoods.Enabled = false;
                }
                else
                {
                    txtBarcode.Text = "";
                    lblbartcode.Text = GetCaption("lblbartcode").Trim();
                    txtBarcode.Visible = false;
                    cbkCompuer.Enabled = false;
                    // cbkBaCode regains its enabled state from the MISQUERY_288 right before the
                    // handler applies its mode again.
                    cbkBaCode.Enabled = myGlobalDorvitec.RightListObject.IsHaveModuleRight("MISQUERY_288");
                    cbkBaCode_CheckedChanged(null, null);
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // F5 acts like the OK button through GoodsSn_Label_Click.
                GoodsSn_Label_Click(null, null);
            }
            else if (e.KeyCode == Keys.F2 && cbkBaCode.Enabled)
            {
                // F2 and F3 toggle their check boxes only while those boxes are enabled, so boxes
                // locked by rights or by barcode mode keep their state.
                cbkBaCode.Checked = !cbkBaCode.Checked;  
            }
            else if (e.KeyCode == Keys.F3 && cbkIsComplexGoods.Enabled)
            {
                cbkIsComplexGoods.Checked = !cbkIsComplexGoods.Checked;
            }
        }
        void linkShowKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A keyboard closed by the user is disposed, so a new one is built. Otherwise the
            // existing window is shown again with its first target control.
            if (screenKeyboard == null || screenKeyboard.IsDisposed)
                screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, selControl);
            screenKeyboard.TopMost = true;
            screenKeyboard.Show();
        }

        private void linkShowKeyboard_MouseMove(object sender, MouseEventArgs e)
        {
            // The control is captured on mouse move because clicking the link can move focus to
            // the link. This keeps the control that had focus before as the keyboard target.
            selControl = ActiveControl;
        }

        private void VirtualKey_Click(object sender, EventArgs e)
        {
            // Sends Enter to the focused control, which fires its Enter handlers, such as
            // txtBarcode_KeyPress or textBoxDorvitec1_KeyDown.
            SendKeys.Send("{ENTER}");
        }

        private void gvComputerPageCurrent_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Even row handles get g2Color and odd ones get g1Color, so row 0 is pink and row 1 is
            // white. Group rows have negative handles, and -1 % 2 is -1 in C#, so they are white.
            // The banding comes before the early returns, so it applies in every mode.
            e.Appearance.BackColor = e.RowHandle % 2 == 0 ? g2Color : g1Color;
            if (cbkCompuer.Checked == false)
            {
                return;
            }
            // gs is set only by the offline barcode lookup; without it there is nothing to match.
            if (gs == null)
            {
                return;
            }
            string goodsId = GenericObject.ConvertToString(gvComputerPageCurrent.GetRowCellValue(e.RowHandle, "GoodsId")).Trim();
            string colorId = GenericObject.ConvertToString(gvComputerPageCurrent.GetRowCellValue(e.RowHandle, "ColorId")).Trim();
            string longId = GenericObject.ConvertToString(gvComputerPageCurrent.GetRowCellValue(e.RowHandle, "GoodsLong")).Trim();
            string sizeId = GenericObject.ConvertToString(gvComputerPageCurrent.GetRowCellValue(e.RowHandle, "GoodsSize")).Trim();
            // All four keys must match after trimming, ignoring case; for example, 'a01 ' matches
            // 'A01'.
            if (gs.GoodsId.Trim().Equals(goodsId, StringComparison.OrdinalIgnoreCase)
                && gs.ColorId.Trim().Equals(colorId, StringComparison.OrdinalIgnoreCase)
                && gs.GoodsLong.Trim().Equals(longId, StringComparison.OrdinalIgnoreCase)
                && gs.GoodsSize.Trim().Equals(sizeId, StringComparison.OrdinalIgnoreCase))
            {
                e.Appearance.ForeColor = Color.Blue;
            }

        }

        private void inputGoodsNoBarcode_BtnOkGoodsClick(object sender, EventArgs e)
        {
            // The goods input's OK button queries only while that input is shown.
            if (inputGoodsNoBarcode.Visible)
            {
                showCustomerStock();
            }
        }

        private void PostCustomerStock_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each state is written as bool.ToString() under the same key that Load reads.
            localGB.WriteGeneric("CUSTOMERSTOCK_CKIS_SHOWCOSTPRICE", cbkIsHaveSaleCalc.Checked.ToString());
            localGB.WriteGeneric("CUSTOMERSTOCK_CKCOMPUER", cbkCompuer.Checked.ToString());
            localGB.WriteGeneric("CUSTOMERSTOCK_CKIsZeroShot", chkIsZeroShot.Checked.ToString());
            localGB.WriteGeneric("CUSTOMERSTOCK_CKBARCODE", cbkBaCode.Checked.ToString());
            localGB.WriteGeneric("CUSTOMERSTOCK_CKIsComplexGoods", cbkIsComplexGoods.Checked.ToString());
        }

        /// <summary>
        /// Used by the F5 shortcut; the designer sets this label hidden.
        /// </summary>
        private void GoodsSn_Label_Click(object sender, EventArgs e)
        {
            if (GetSelectIndex() != -1)
            {
                btnOk_Click(btnSure, null);
            }
        }

        /// <summary>
        /// Wired to Barcode_Button's Click. Writes a header row, then one sheet row per bound-table
        /// row in table order, whatever the grid's sorting or grouping. The sheet has 11 columns,
        /// or 13 when cbkIsHaveSaleCalc is checked.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The export reads the bound table; brand, season, year, series and type are left
            // empty when it lacks them (the offline table).
            DataTable dt = (DataTable)computerPageTable.DataSource;
            SaveFileDialog fdlg = new SaveFileDialog();
            fdlg.FileName = "顾客库存输出";
            fdlg.DefaultExt = "xls";
            fdlg.Filter = "常用类型(*.xls)|*.xls|所有文件(*.*)|*.*";
            string filepath = "";
            // Cancelling the dialog ends the export before any workbook is built.
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                filepath = fdlg.FileName;
            }
            else
            {
                return;
            }
            //创建工作薄
            HSSFWorkbook wk = new HSSFWorkbook();

            HSSFSheet sheet = (HSSFSheet)wk.CreateSheet("顾客库存");
            sheet.DefaultColumnWidth = 15;
            // 第一行开始
            HSSFRow headerrow = (HSSFRow)sheet.CreateRow(0);
            HSSFRow oldrow = headerrow;
            headerrow.CreateCell(0).SetCellValue("品牌");
            headerrow.CreateCell(1).SetCellValue("商品ID");
            headerrow.CreateCell(2).SetCellValue("商品货号");
            headerrow.CreateCell(3).SetCellValue("季节");
            headerrow.CreateCell(4).SetCellValue("年份");
            headerrow.CreateCell(5).SetCellValue("系列");
            headerrow.CreateCell(6).SetCellValue("类型");
            headerrow.CreateCell(7).SetCellValue("条码");
            headerrow.CreateCell(8).SetCellValue("数量");
            headerrow.CreateCell(9).SetCellValue("成本价");
            headerrow.CreateCell(10).SetCellValue("零售价");
            if(cbkIsHaveSaleCalc.Checked)
            {
                headerrow.CreateCell(11).SetCellValue("返点后价格");
                headerrow.CreateCell(12).SetCellValue("未税金额");
            }
            // Data starts at sheet row 1, under the header at row 0, and curRow advances once per
            // table row.
            int curRow = 1;//表示第一行||数据

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string _brandName = GetColumnString(dt.Rows[i], "BrandName");
                string _goodsId = GenericObject.ConvertToString(dt.Rows[i]["GoodsId"]);
                string _goodsName = GenericObject.ConvertToString(dt.Rows[i]["GoodsName"]);
                string _seasonName = GetColumnString(dt.Rows[i], "SeasonName");
                string _yearName = GetColumnString(dt.Rows[i], "YearName");
                string _linesName = GetColumnString(dt.Rows[i], "LinesName");
                string _TypeName = GetColumnString(dt.Rows[i], "TypeName");
                int _GoodsQty = GenericObject.ConvertToInt(dt.Rows[i]["GoodsQty"]);
                // Prices are rounded to two places with Math.Round's default to-even rule: 12.345
                // becomes 12.34 and 12.355 becomes 12.36.
                decimal _costPrice = Math.Round(GenericObject.ConvertToDecimal(dt.Rows[i]["CostPrice"]),2);
                decimal _salePrice = Math.Round(GenericObject.ConvertToDecimal(dt.Rows[i]["SalePrice"]), 2);

                oldrow = (HSSFRow)sheet.CreateRow(curRow);
                oldrow.CreateCell(0).SetCellValue(_brandName);
                oldrow.CreateCell(1).SetCellValue(_goodsId);
                oldrow.CreateCell(2).SetCellValue(_goodsName);
                oldrow.CreateCell(3).SetCellValue(_seasonName);
                oldrow.CreateCell(4).SetCellValue(_yearName);
                oldrow.CreateCell(5).SetCellValue(_linesName);
                oldrow.CreateCell(6).SetCellValue(_TypeName);
                oldrow.CreateCell(7).SetCellValue(GenericObject.ConvertToString(dt.Rows[i]["GoodsSize"]));

                // When this option is '1', column 8 holds the date read from TGoodsStock for the
                // row's goods and size instead of the quantity. If no row is found, the cell is
                // not created and stays blank. The option is read again for every row.
                if (caGeneric.GetOptions("录成本的条码是否可调") == "1")
                {
                    string strSql = "select baPriceAdjustDate from POSDB..TGoodsStock with (NOLOCK) where goodsId='{0}' and sizeId={1}";
                    DataSet ds = Torvoza.Fgs.Agent.Generic.GetTableData(strSql, "", string.Format(strSql, _goodsId, GetColumnString(dt.Rows[i], "SizeId")));
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        oldrow.CreateCell(8).SetCellValue(GenericObject.ConvertToString(ds.Tables[0].Rows[0]["baPriceAdjustDate"]));
                    }
                }
                else
                    oldrow.CreateCell(8).SetCellValue((double)_GoodsQty);
                // Prices are written as text cells, while the quantity above is written as a
                // number.
                oldrow.CreateCell(9).SetCellValue(_costPrice.ToString());
                oldrow.CreateCell(10).SetCellValue(_salePrice.ToString());
                // Reads CostSalePrice and OriCostSalePrice by name, so the bound table needs both
                // columns whenever the box is checked.
                if (cbkIsHaveSaleCalc.Checked)
                {
                    decimal _costSalePrice = Math.Round(GenericObject.ConvertToDecimal(dt.Rows[i]["CostSalePrice"]), 2);
                    decimal _costNoSalePrice = Math.Round(GenericObject.ConvertToDecimal(dt.Rows[i]["OriCostSalePrice"]), 2);
                    oldrow.CreateCell(11).SetCellValue(_costSalePrice.ToString());
                    oldrow.CreateCell(12).SetCellValue(_costNoSalePrice.ToString());
                }
                curRow++;
            }

            // 写Excel
            FileStream file = new FileStream(filepath, FileMode.Create, FileAccess.Write);
            using (file)
            {
                wk.Write(file);
                file.Close();
            }
        }

        /// <summary>
        /// Returns an empty string when the row's table lacks the column, instead of letting the
        /// indexer throw.
        /// </summary>
        private static string GetColumnString(DataRow row, string columnName)
        {
            return row.Table.Columns.Contains(columnName) ? GenericObject.ConvertToString(row[columnName]) : "";
        }

        private void gvComputerPageCurrent_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the displayed GoodsQty text changes; the cell value and its sums stay as they
            // are. When the option is '1', the cell shows the TGoodsStock date for the row's goods
            // and size. The row is found by ListSourceRowIndex, so sorting and grouping don't
            // shift rows. With no match, the quantity text stays. The option and the query run
            // each time the grid asks for a cell's text.
            if (e.Column.FieldName=="GoodsQty")
            {
                if (caGeneric.GetOptions("录成本的条码是否可调") == "1")
                {
                    string _goodsId = GenericObject.ConvertToString(gvComputerPageCurrent.GetListSourceRowCellValue(e.ListSourceRowIndex, "GoodsId"));
                    string _sizeId = GenericObject.ConvertToString(gvComputerPageCurrent.GetListSourceRowCellValue(e.ListSourceRowIndex, "SizeId"));
                    DataSet ds;
                    string strSql = "select baPriceAdjustDate from POSDB..TGoodsStock with (NOLOCK) where goodsId='{0}' and sizeId={1}";
                    ds  = Torvoza.Fgs.Agent.Generic.GetTableData(strSql, "", string.Format(strSql, _goodsId, _sizeId)); 
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        e.DisplayText = GenericObject.ConvertToString((ds.Tables[0].Rows[0]["baPriceAdjustDate"]));
                    }
                }
            }
        }
    }
}
