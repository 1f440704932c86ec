/*
 * Shows one shop's payment totals for the shop's business date in a read-only grid, with Refresh
 * and Excel export buttons. The constructor that takes a GlobalDorvitec stores the language, shop
 * ID and global object, sets captions, and then calls GetPayment, which reads the totals from the
 * web service module, adds in the totals from CheckBusiness, and binds the result. HiddenColumns
 * then puts Sum summaries on every column except ShopID. The Load handler sets the form and grid
 * captions and enables export only when the user holds a given module right.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Generic;
using WsDorvitecGeneric = Dorvitec.Generic.WsDorvitecGeneric;
using Dorvitec.Windows;
using Dorvitec.Manager;
using Dorvitec.LocalBusiness;
using Dorvitec.Manager.Function;
using Dorvitec.Manager.Grid;
using Torvoza.Core;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;


namespace Dorvitec.PosOne
{
    /// <summary>
    /// 收款统计明细
    /// </summary>
    public partial class PosCashReceiveInquire : FormDialogDorvitec
    {
        #region  定义区域

        /// <summary>
        /// Supplies both payment queries, and its ReturnID decides in GetPayment whether the grid
        /// is rebound.
        /// </summary>
        WebServiceDorvitecModule dorvitecWarehouse = new WebServiceDorvitecModule();       

        public string sReturID = "";

        /// <summary>
        /// 多语言所需变量
        /// </summary>
        WsDorvitecGeneric.Property[] languageString;
        WebServiceDorvitecGeneric dorvitecService = new WebServiceDorvitecGeneric();
        string sLanguageID = "";

        /// <summary>
        /// 门店号
        /// </summary>
        string localShopID = "";

        /// <summary>
        /// Set only by the constructor that takes a GlobalDorvitec; GetPayment reads ShopDate from
        /// it.
        /// </summary>
        GlobalDorvitec globalDorvitecObject;

        CheckBusiness checkBusiness = new CheckBusiness();
        #endregion 定义区域

        #region  Contructors

        /// <summary>
        /// Builds the controls only; no captions or data are loaded, and localShopID stays empty.
        /// </summary>
        public PosCashReceiveInquire()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 默认构造声明 
        /// </summary>
        /// <param name="globalDorvitec"></param>
        public PosCashReceiveInquire(GlobalDorvitec globalDorvitec)
            : base()
        {
            InitializeComponent();

            sLanguageID = globalDorvitec.LanguageID;
            Language = globalDorvitec.LanguageID;
            // These fields must be set before DefineCaptions and GetPayment run, since those calls
            // read sLanguageID, localShopID and globalDorvitecObject.ShopDate.
            globalDorvitecObject = globalDorvitec;
            
            localShopID = globalDorvitec.ShopID;
            DefineCaptions();

            GetPayment(localShopID);
        }


        /// <summary>
        /// 收款统计
        /// </summary>
        /// <param name="billID"></param>
        private void GetPayment(string billID)
        {
            DataSet dsGrid = null;

            // The "A5" page-size option selects the Ex query; any other value, after trimming,
            // uses the plain one.
            if (dorvitecService.GetOptions("PrintPageSize").Trim() == "A5")
            {
                dsGrid = dorvitecWarehouse.GetPosPaymentEx(billID, globalDorvitecObject.ShopDate);
            }
            else
            {
                dsGrid = dorvitecWarehouse.GetPosPayment(billID, globalDorvitecObject.ShopDate);
            }

            // Both callers pass the shop ID here as billID.
            DataTable dtCheckPayment = checkBusiness.GetPosPayment(billID, Convert.ToDateTime(globalDorvitecObject.ShopDate));

            if (dtCheckPayment.Rows.Count > 0)
            {
                // When both sources have data, only the first row of each is combined, and ShopID
                // and BillID are skipped. For example, a column value of 100 in the first row plus
                // 20 in the check row gives 120.
                if (dsGrid != null && dsGrid.Tables[0] != null && dsGrid.Tables[0].Rows.Count > 0)
                {
                    foreach (DataColumn dc in dtCheckPayment.Columns)
                    {
                        if (!dc.ColumnName.Equals("ShopID", StringComparison.OrdinalIgnoreCase) && !dc.ColumnName.Equals("BillID", StringComparison.OrdinalIgnoreCase))
                        {
                            if (dsGrid.Tables[0].Columns.Contains(dc.ColumnName))
                            {
                                dsGrid.Tables[0].Rows[0][dc.ColumnName] = ConvertService.ConvertToDecimal(dsGrid.Tables[0].Rows[0][dc.ColumnName])
                                                                                + ConvertService.ConvertToDecimal(dtCheckPayment.Rows[0][dc.ColumnName]);
                            }
                            else
                            {
                                // A column found only in the check data is first added with the
                                // check table's type, and then filled by the same addition.
                                dsGrid.Tables[0].Columns.Add(dc.ColumnName, dc.DataType);
                                dsGrid.Tables[0].Rows[0][dc.ColumnName] = ConvertService.ConvertToDecimal(dsGrid.Tables[0].Rows[0][dc.ColumnName])
                                                                                + ConvertService.ConvertToDecimal(dtCheckPayment.Rows[0][dc.ColumnName]);
                            }
                        }
                    }
                }
                else
                {
                    // If the service returned no rows, the check table alone becomes the data
                    // source.
                    dsGrid = new DataSet();
                    dsGrid.Tables.Add(dtCheckPayment);
                }
            }

            // The grid is rebound only when ReturnID is above zero; otherwise it keeps whatever it
            // showed before, even if check data was found.
            if (dorvitecWarehouse.ReturnID > 0)
            {
                dataGridViewDorvitec1.DataSource = dsGrid.Tables[0];
                dataGridViewDorvitec1.RefreshDataSource();
                HiddenColumns();
            }

        }

        /// <summary>
        /// multilingual
        /// </summary>
        private void DefineCaptions()
        {
            // Each key that matches overrides the designer text; keys that don't match are
            // ignored.
            languageString = dorvitecService.GetLocaleString("PosCashReceiveInquire", sLanguageID);
            foreach (WsDorvitecGeneric.Property str in languageString)
            {
                if (str.key.ToString() == "PosCashReceiveInquire") this.Text = str.value.ToString();
                if (str.key.ToString() == "buttonDorvitec1") buttonDorvitec1.Text = str.value.ToString();
                if (str.key.ToString() == "buttonDorvitec3") buttonDorvitec3.Text = str.value.ToString();
            }
        }

        /// <summary>
        /// Despite its name, this method hides nothing. It sets a Sum footer and a Sum group
        /// summary in "n2" format on every column except ShopID.
        /// </summary>
        private void HiddenColumns()
        {
            gridViewDorvitec1.OptionsView.ShowFooter = true;
            gridViewDorvitec1.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            // Clearing first keeps each Refresh from adding a second set of group summary items.
            gridViewDorvitec1.GroupSummary.Clear();
            foreach (GridColumn gridcolumn in gridViewDorvitec1.Columns)
            {
                if (gridcolumn.FieldName != "ShopID")
                {
                    gridcolumn.SummaryItem.SummaryType = SummaryItemType.Sum;
                    gridViewDorvitec1.GroupSummary.Add(SummaryItemType.Sum, gridcolumn.FieldName, gridcolumn, "{0:n2}");
                }
            }

        }
        #endregion  Contructors

        #region  Windows Fucntion

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormDorvitec_Load(object sender, EventArgs e)
        {
            LoadCaptionsProperty(this.Name); //公共属性的多语言              
            SetGridViewCaptions(gridViewDorvitec1);
            // The ShopID and E_ReceiptNo fields get their captions from the language manager under
            // this form's name.
            Torvoza.Eip.LanguageManager.GridViewSetCaption(gridViewDorvitec1, this.Name, new string[] { "ShopID", "ShopID" }, new string[] { "E_ReceiptNo", "E_ReceiptNo" });
            // Export is enabled only if the current user's right list includes this module right.
            buttonDorvitec3.Enabled = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("摄坝场");
        }


        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDorvitec2_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDorvitec1_Click(object sender, EventArgs e)
        {
            GetPayment(localShopID);
        }

        /// <summary>
        /// excel
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDorvitec3_Click(object sender, EventArgs e)
        {
            // An empty grid exits silently, with no dialog.
            if (gridViewDorvitec1.RowCount == 0) return;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "NewBook.xls";
            saveFileDialog.DefaultExt = ".xls";
            saveFileDialog.Filter = "表格(*.xls)|*.xls";

            string filePath = "";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                filePath = saveFileDialog.FileName;
                // Writes the grid's current view to the chosen path in .xls format, and only after
                // the user confirms with OK; Cancel does nothing.
                gridViewDorvitec1.ExportToXls(filePath);
                DevExpress.XtraEditors.XtraMessageBox.Show("导出成功!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// 窗体释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base form releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion  Windows Control Function

    }
}
