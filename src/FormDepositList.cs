/*
 * Lists the current shop's deposit orders, filtered by the search controls, and lets the user pick
 * or cancel one. GetFilterCondition turns the controls into a condition table, and the initial
 * load and LoadGrid send it to an IDepositList plugin when one is registered, or to the agent's
 * CheckOrder.Find otherwise. Each new data source raises gridControl_DataSourceChanged, which sets
 * captions and makes the grid read-only. The constructor flag chooses between picker mode, where
 * OK returns SelectID, and console mode, where a row can be cancelled, printed or opened in a
 * detail dialog. The print checkbox is read from local settings on load and written back on
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Regent.Windows;
using Regent.Common;
using Regent.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using FGS = Torvoza.Fgs.Agent;
using System.Reflection;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 订金列表
    /// </summary>
    public partial class FormDepositList : FormDialogRegent
    {
        /// <summary>
        /// Supplies the shop ID used in every query and in the Excel header, the user ID for
        /// cancellation, and the rights that enable cancellation; it must be set before Load runs.
        /// </summary>
        GlobalRegent _globalRegent;
        WebServiceRegentModule _moduleService;
        WebServiceRegentGeneric _genericService;
        Regent.LocalBusiness.GenericBusiness _localBusiness;
        
        /// <summary>
        /// When non-empty at load time, it is copied into the document-number box after the first
        /// query has already run, so it only filters the next search.
        /// </summary>
        string _vip = "";

        /// <summary>
        /// ID of the row accepted by btnOK_Click; it stays empty if the dialog closes any other
        /// way.
        /// </summary>
        public string SelectID
        {
            get { return _selectId; }
        }
        public string VIP
        {
            get { return _vip; }
            set { _vip = value; }
        }
        string _selectId = "";
        string _xtraReportFolder;
        /// <summary>
        /// True when the form is opened from the console parent. It switches OK/Cancel off, shows
        /// the cancel-record button and changes what a double-click does.
        /// </summary>
        bool isFromConsoleParent = false;

        /// <summary>
        /// The isFromParent argument decides the mode, and the button visibility is set here once,
        /// before the form is shown.
        /// </summary>
        public FormDepositList(GlobalRegent GlobalRegent, bool isFromParent)
        {
            InitializeComponent();
            _moduleService = new WebServiceRegentModule();
            _genericService = new WebServiceRegentGeneric();
            _localBusiness = new Regent.LocalBusiness.GenericBusiness();
            _vip = "";
            _xtraReportFolder = Application.StartupPath + @"\Report\";
            isFromConsoleParent = false;

            _globalRegent = GlobalRegent;
            // Assigned in the constructor so the language is already set when Load loads captions.
            this.Language = GlobalRegent.LanguageID;

            isFromConsoleParent = isFromParent;
            if (isFromConsoleParent)
            {
                this.btnOK.Visible = false;
                this.btnCancel.Visible = false;
                this.btnCancelRecord.Visible = true;
            }
        }

        /// <summary>
        /// The first query uses the designer defaults, where only chkNotCanceled and chkForwardOnly
        /// are checked and the text and date boxes are empty. The initial grid therefore shows
        /// uncancelled forward orders of the current shop.
        /// </summary>
        private void FormDepositList_Load(object sender, EventArgs e)
        {
            base.LoadCaptionsProperty("FormDepositList");

            SetLabelCaption();  // 设置标签内容

            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            // The plugin is looked up by interface name. A null result casts to null and falls
            // back to the agent call, while a registered object of another type would throw
            // InvalidCastException here.
            object plugin = pluginManager.GetPluginFunction(typeof(Torvoza.Pos.IDepositList).Name);
            Torvoza.Pos.IDepositList depositPlugin = (Torvoza.Pos.IDepositList)plugin;

            DataTable depositTable = null;
            if (depositPlugin != null)
            {
                // Only the first table of the returned DataSet is bound to the grid.
                depositTable = depositPlugin.CheckOrderFind(GetFilterCondition()).Tables[0];
            }
            else
            {
                depositTable = FGS.CheckOrder.Find(GetFilterCondition()).Tables[0];
            }
            this.gridControl.DataSource = depositTable;
            // The cancel-record button is usable only when this right object allows deleting
            // records.
            this.btnCancelRecord.Enabled = _globalRegent.RightListObject.GetRightAddObject("349030117011110002").DeleteRec;

            if (_vip != "")
            {
                this.txtDocumentNo.Text = _vip;
            }
            // Restores the value that FormDepositList_FormClosing saved as the text "True" or
            // "False".
            this.chkPrint.Checked =
                Convert.ToBoolean(this._localBusiness.GetValue("WhetherPrintCheckOrderEx", false));
        }

        /// <summary>
        /// The caption keys match the Name values that the designer gives to these controls.
        /// </summary>
        private void SetLabelCaption()
        {
            this.Text = base.GetCaption("FormDepositList");

            this.lblSeries.Text = base.GetCaption("系列");
            this.lblShop.Text = base.GetCaption("门店");
            this.lblDocumentNo.Text = base.GetCaption("单号");
            this.lblDate.Text = base.GetCaption("日期");
            this.lblTakeDate.Text = base.GetCaption("预计提货时间");
            this.lblVip.Text = base.GetCaption("lblVip");
            this.btnOK.Text = base.GetCaption("确定");
            this.btnCancel.Text = base.GetCaption("取消");
            this.btnSearch.Text = base.GetCaption("查询");
            this.grpCondition.Text = base.GetCaption("查询条件");
        }

        /// <summary>
        /// 设置GridView列在界面上显示的语言、特殊顺序或不显示
        /// </summary>
        private void SetGridViewColumnsFormat()
        {
            base.SetGridViewCaptions(this.gridView);

            // Hiding these columns keeps their values in the rows, so btnOK_Click and
            // btnCancelRecord_Click can still read ID, Canceled and CancelRecord.
            this.gridView.Columns["ID"].Visible = false;
            this.gridView.Columns["Canceled"].Visible = false;
            this.gridView.Columns["CancelRecord"].Visible = false;

            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.BestFitColumns();
        }

        /// <summary>
        /// The checks run in order: a focused row must exist (the handle is not negative), the
        /// order must not be cancelled, and it must not be a reversal record. Only then is the ID
        /// stored and the dialog closed with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.gridView.FocusedRowHandle < 0)
            {
                MessageBox.Show("请选择一条记录。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (GenericObject.ConvertToBoolean(this.gridView.GetFocusedRowCellValue("Canceled")))
            {
                MessageBox.Show("该订单已经被取消，不能被选择。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (GenericObject.ConvertToBoolean(this.gridView.GetFocusedRowCellValue("CancelRecord")))
            {
                MessageBox.Show("请选择一张正销订单。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The ID is read as a string, so a missing cell value yields whatever ConvertToString
            // returns for it.
            this._selectId = GenericObject.ConvertToString(this.gridView.GetFocusedRowCellValue("ID"));

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// An empty grid returns silently. The confirmation defaults to No (Button2) and is asked
        /// before the row is checked, so a cancelled or reversal row is rejected only after the
        /// user has confirmed.
        /// </summary>
        private void btnCancelRecord_Click(object sender, EventArgs e)
        {
            if (this.gridView.RowCount == 0)
            {
                return;
            }

            DialogResult dr = MessageBox.Show("您确定要取消该记录吗？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.No)
            {
                return;
            }

            // 判断要取消的记录必须是正常状态
            if (GenericObject.ConvertToBoolean(this.gridView.GetFocusedRowCellValue("Canceled")))
            {
                MessageBox.Show("该订单已经被取消，请选择其他订单进行操作。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (GenericObject.ConvertToBoolean(this.gridView.GetFocusedRowCellValue("CancelRecord")))
            {
                MessageBox.Show("请选择正销订单进行取消操作。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // 执行取消操作
            string checkId = GenericObject.ConvertToString(this.gridView.GetFocusedRowCellValue("ID"));

            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            object plugin = pluginManager.GetPluginFunction(typeof(IPaymentPlugin).Name);
            IPaymentPlugin paymentPlugin = (IPaymentPlugin)plugin;

            if (paymentPlugin != null)
            {
                // A registered payment plugin can veto the cancellation by returning false, and
                // then the agent is never called.
                if (!paymentPlugin.CancelCheckOrder(checkId, null))
                    return;
            }

            // Angent
            FGS.CheckOrder.Cancel(checkId, _globalRegent.UserID);
            // The row is removed from the view only while the forward-only filter is on. Otherwise
            // it stays visible with its old Canceled value until the next search.
            if (this.chkForwardOnly.Checked) this.gridView.DeleteRow(this.gridView.FocusedRowHandle);

            // Printing follows the cancellation and uses the ID captured before the row was
            // deleted.
            if (this.chkPrint.Checked)
            {
                PrintCheckOrder_Vertical(checkId);
            }
        }

        /// <summary>
        /// Fetches the print data for this ID as a deposit order and opens a preview with the
        /// vertical check-order report. No printing happens without user action in the preview.
        /// </summary>
        private void PrintCheckOrder_Vertical(string checkId)
        {
            DataSet printData = new DataSet();
            printData = FGS.CheckOrder.GetDataForSizeVertical(checkId, FGS.FgsService.OrderType.DepositOrder);
            Regent.Print.ModulePrint.ShowPrintPreview("FormCheckOrderPrintPreview", "", printData, @"\Report\XtraCheckOrder_Vertical.repx");
        }

        /// <summary>
        /// Wired to the search button. It runs the same plugin-or-agent query as the first load,
        /// and assigning DataSource raises gridControl_DataSourceChanged.
        /// </summary>
        private void LoadGrid(object sender, EventArgs e)
        {
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            object plugin = pluginManager.GetPluginFunction(typeof(Torvoza.Pos.IDepositList).Name);
            Torvoza.Pos.IDepositList depositPlugin = (Torvoza.Pos.IDepositList)plugin;

            if (depositPlugin != null)
            {
                this.gridControl.DataSource = depositPlugin.CheckOrderFind(GetFilterCondition()).Tables[0];
            }
            else
            {
                this.gridControl.DataSource = FGS.CheckOrder.Find(GetFilterCondition()).Tables[0];
            }
        }

        /// <summary>
        /// Each added row holds a field name, a value and a 0 or 1 flag; the shop row is always
        /// added with flag 1. With the default controls the table gets ("P.ShopID", shop, 1),
        /// ("P.Canceled", 0, 1) and ("CancelRecord", 0, 1).
        /// </summary>
        private DataSet GetFilterCondition()
        {
            DataSet filterConditionDataSet = Torvoza.Eip.BusinessCommon.GetFilterDataSet();
            DataTable _Condition = filterConditionDataSet.Tables[0];

            // The emptiness test uses the untrimmed text, so input of only spaces still adds a
            // row, with an empty value.
            if (!string.IsNullOrEmpty(this.txtCheckSeries.Text)) _Condition.Rows.Add("P.CheckSeriesID", this.txtCheckSeries.Text.Trim(), 0);
            _Condition.Rows.Add("P.ShopID", _globalRegent.ShopID, 1);
            if (!string.IsNullOrEmpty(this.txtDocumentNo.Text)) _Condition.Rows.Add("P.ID", this.txtDocumentNo.Text, 0);
            if (this.dtpOtherDate.DateTime != DateTime.MinValue) _Condition.Rows.Add("", this.dtpOtherDate.Text, 0);
            // DevExpress DateEdit reports DateTime.MinValue when its value is null, so only dates
            // the user has filled in are added. They are passed as display text, not as DateTime.
            if (this.dtpDate.DateTime != DateTime.MinValue) _Condition.Rows.Add("P.Date", this.dtpDate.Text, 0);
            if (this.dtpTakeDate.DateTime != DateTime.MinValue) _Condition.Rows.Add("P.TakeDate", this.dtpTakeDate.Text, 0);
            if (this.dtpModifyDate.DateTime != DateTime.MinValue) _Condition.Rows.Add("P.ModifyDate", this.dtpModifyDate.Text, 0);

            // Canceled wins if both boxes were checked, although the paired handlers keep them
            // from being checked together. With neither checked, no Canceled condition is sent.
            if (this.chkCanceled.Checked) _Condition.Rows.Add("P.Canceled", 1, 1);
            else if (this.chkNotCanceled.Checked) _Condition.Rows.Add("P.Canceled", 0, 1);

            if (this.chkCancelRecordYes.Checked == true) _Condition.Rows.Add("P.CancelRecord", 1, 1);
            else if (this.chkCancelRecordNo.Checked == true) _Condition.Rows.Add("P.CancelRecord", 0, 1);

            if (this.txtSalesMan.Text != "") _Condition.Rows.Add("P.SalesMan", this.txtSalesMan.Text, 0);
            if (this.txtCustomerName.Text != "") _Condition.Rows.Add("C.CustomerName", this.txtCustomerName.Text, 0);

            // This pair adds a condition on CancelRecord without the P. prefix, independent of the
            // P.CancelRecord pair above, so both conditions can be sent at once.
            if (this.chkReversalOnly.Checked) _Condition.Rows.Add("CancelRecord", 1, 1);
            else if (this.chkForwardOnly.Checked) _Condition.Rows.Add("CancelRecord", 0, 1);

            return filterConditionDataSet;
        }

        /// <summary>
        /// Checking one box of a pair clears the other. Clearing it raises the other handler, but
        /// that handler only acts on a checked box, so the calls do not loop. Both boxes may be
        /// unchecked, which means no filter.
        /// </summary>
        private void chkCancelRecordYes_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkCancelRecordYes.Checked)
            {
                this.chkCancelRecordNo.Checked = false;
            }
        }

        private void chkCancelRecordNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkCancelRecordNo.Checked)
            {
                this.chkCancelRecordYes.Checked = false;
            }
        }

        private void chkNotCanceled_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkNotCanceled.Checked)
            {
                this.chkCanceled.Checked = false;
            }
        }

        private void chkCanceled_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkCanceled.Checked)
            {
                this.chkNotCanceled.Checked = false;
            }
        }

        /// <summary>
        /// Saves the print checkbox via bool.ToString, which FormDepositList_Load reads back with
        /// Convert.ToBoolean.
        /// </summary>
        private void FormDepositList_FormClosing(object sender, FormClosingEventArgs e)
        {
            this._localBusiness.WriteGeneric("WhetherPrintCheckOrderEx", this.chkPrint.Checked.ToString());
        }

        /// <summary>
        /// Does nothing on an empty grid. Yes exports the focused order's goods detail through
        /// ExportExcel, and No exports the grid as shown. The file name is a fixed prefix plus the
        /// server date as yyyyMMdd.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.gridView.RowCount > 0)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Excel(*.xls)|*.xls";
                sfd.FileName = "订金订单" + _RegentGeneric.GetServerDate().ToString("yyyyMMdd");

                // 是否显示商品详细信息
                DialogResult result = XtraMessageBox.Show("是否显示详细信息？", "是否明细信息",
                    System.Windows.Forms.MessageBoxButtons.YesNo);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // The detail is fetched before the save dialog opens, so it is fetched even
                    // when the user then cancels saving.
                    DataSet ds = FGS.CheckOrder.SelectByID(
                        this.gridView.GetFocusedRowCellValue("ID").ToString());
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        this.ExportExcel(sfd.FileName, ds);
                    }
                }
                else if (result == System.Windows.Forms.DialogResult.No)
                {
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        this.gridView.ExportToXls(sfd.FileName);
                        Common.Utility.ShowMessage("已导出到 " + sfd.FileName, "");
                    }
                }
            }
        }

        // 导出Excel带明细信息
        private void ExportExcel(string filename, DataSet ds)
        {
            DataSet ds_copy = ds;
            int totalCol = ds_copy.Tables["GoodsField"].Columns.Count;
            int totalRow = ds_copy.Tables["GoodsField"].Rows.Count;
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            excelApp.Caption = "定单导出";
            Microsoft.Office.Interop.Excel.Workbook workbook = excelApp.Workbooks.Add(
                Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            Microsoft.Office.Interop.Excel.Worksheet worksheet =
                (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[1];//取得sheet1  
            worksheet.Rows.RowHeight = 18;
            //写入标题  
            int curRow = 1;
            int curCol = 1;
            curRow = 1;

            Microsoft.Office.Interop.Excel.Range range =
                worksheet.get_Range(worksheet.Cells[curRow, 1], worksheet.Cells[curRow, totalCol]);
            range.Merge(false);
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            range.Font.Size = 20;
            range.Font.Bold = true;
            range.RowHeight = 36;
            excelApp.Cells[curRow, 1] = "订金单";
            curRow++;
            excelApp.Cells[curRow, 1] = "门店";
            range =
                worksheet.get_Range(worksheet.Cells[curRow, 2], worksheet.Cells[curRow, 3]);
            range.Merge(false);
            excelApp.Cells[curRow, 2] = this._globalRegent.ShopID + "  " +
                                        this._globalRegent.ShopName;

            curRow++;
            excelApp.Cells[curRow, 1] = "导出时间";
            range = worksheet.get_Range(worksheet.Cells[curRow, 2], worksheet.Cells[curRow, 3]);
            range.Merge(false); 
            excelApp.Cells[curRow, 2] = DateTime.Now.ToString("yyyy年MM月dd日HH时mm分"); 

            curRow++;

            // Each header cell is merged over two rows, which is why data begins two rows lower
            // (curRow += 2).
            range = worksheet.get_Range(worksheet.Cells[curRow, 1], worksheet.Cells[(curRow + 1), totalCol]);
            range.Font.Bold = true;
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

            for (curCol = 1; curCol <= totalCol; curCol++)
            {
                range = worksheet.get_Range(worksheet.Cells[curRow, curCol], worksheet.Cells[(curRow + 1), curCol]);
                range.Merge(false);
                range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                excelApp.Cells[curRow, curCol] =
                    GetCaption(ds_copy.Tables["GoodsField"].Columns[curCol - 1].ColumnName);
            }

            // The borders span from the header to curRow + totalRow + 1. With a header at row 4
            // and three data rows that is rows 4 to 8, covering the header and the data but not
            // the totals row.
            range = worksheet.get_Range(worksheet.Cells[curRow, 1], worksheet.Cells[(curRow + totalRow + 1), totalCol]);
            range.Borders.Color = ColorTranslator.ToOle(Color.Black);
            range = worksheet.get_Range(worksheet.Cells[curRow, 1],
                worksheet.Cells[(curRow + totalRow - 1), System.Reflection.Missing.Value]);
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

            curRow += 2;


            int countQuantiy = 0;
            double countRetailPrice = 0;
            double countRetailValue = 0;
          
            //写入数值  
            foreach (DataRow dr in ds_copy.Tables["GoodsField"].Rows)
            {
                for (curCol = 0; curCol < totalCol; curCol++)
                {
                    excelApp.Cells[curRow, (curCol + 1)] = dr[curCol];
                }

                // These three columns must exist in GoodsField. Convert throws on DBNull or text
                // that is not a number, which stops the export before anything is saved.
                countQuantiy += Convert.ToInt32(dr["Quantity"]);
                countRetailPrice += Convert.ToDouble(dr["RetailPrice"]);
                countRetailValue += Convert.ToDouble(dr["RetailValue"]);
                curRow++;
            }

            range = worksheet.get_Range(worksheet.Cells[curRow, 2], worksheet.Cells[curRow, (System.Reflection.Missing.Value)]);
            range.Merge(false);
            excelApp.Cells[curRow, 2] = "导出时间:" + _RegentGeneric.GetServerDate().ToString("yyyy-MM-dd HH:mm:ss");
            range = worksheet.get_Range(worksheet.Cells[curRow, 6], worksheet.Cells[curRow, totalCol]);
            range.Font.Bold = true;
            range.RowHeight = 25;
            // The totals go to fixed sheet columns 9, 11 and 13, so those positions in GoodsField
            // are expected to hold Quantity, RetailPrice and RetailValue.
            excelApp.Cells[curRow, 9] = countQuantiy;
            excelApp.Cells[curRow, 11] = countRetailPrice;
            excelApp.Cells[curRow, 13] = countRetailValue;

            excelApp.Columns.AutoFit();

            String fileName = filename;
            // Turning off alerts keeps Excel from prompting while the copy is saved and the
            // workbook is closed.
            excelApp.DisplayAlerts = false;
            workbook.SaveCopyAs(fileName);

            MessageBox.Show("已导出到 " + fileName, "", System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk);
            // Excel keeps running until the modal message box above is dismissed. Then the
            // workbook is closed without saving, since the copy already exists on disk, and the
            // process is told to quit.
            workbook.Close(false, "", false);
            excelApp.Quit();
        }

        /// <summary>
        /// In picker mode a double-click behaves exactly like the OK button, including its checks.
        /// In console mode it opens a modal detail dialog for the focused order.
        /// </summary>
        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            if (!isFromConsoleParent)
            {
                this.btnOK_Click(null, null);
            }
            else
            {
                if (this.gridView.RowCount > 0)
                {
                    string iD = GenericObject.ConvertToString(this.gridView.GetFocusedRowCellValue("ID"));
                    DataSet printDataSet = FGS.CheckOrder.SelectByID(iD);
                    FormCheckOrderDetail checkOrderDetail = new FormCheckOrderDetail(ConvertCheckOrderDataset(printDataSet));
                    checkOrderDetail.ShowDialog();
                }
            }
        }

        /// <summary>
        ///  将CheckOrder的DataSet转换为单张DataTable，使之显示在FormCheckOrderDetail上
        /// </summary>
        /// <param name="sourceData">KC202020订单查询数据集</param>
        /// <returns>单表数据集</returns>
        private DataTable ConvertCheckOrderDataset(DataSet sourceData)
        {
            // GoodsField rows come one per size of a goods, series and color. This method pivots
            // them into one row per combination, with each quantity in its own size column.
            DataTable fieldData = sourceData.Tables["GoodsField"];

            DataTable resultData = new DataTable();
            resultData.Columns.Add("GoodsID", typeof(string));
            resultData.Columns.Add("GoodsName", typeof(string));
            resultData.Columns.Add("ID", typeof(string));
            resultData.Columns.Add("SeriesID", typeof(string));
            resultData.Columns.Add("SeriesName", typeof(string));
            resultData.Columns.Add("ColorID", typeof(string));

            // Quantity is a computed column that sums the size columns. With maxSizeCount = 3 the
            // loop builds "ISNULL([s1],0)+ISNULL([s2],0)+ISNULL([s3],0)+", and Trim('+') drops the
            // trailing plus. With zero sizes the expression is empty and Quantity is not computed.
            int maxSizeCount = _RegentGeneric.GetMaxSizeCount();
            string columnExpression = "";
            for (int i = 0; i < maxSizeCount; i++)
            {
                columnExpression += string.Format("ISNULL([s{0}],0)+", i + 1);
                resultData.Columns.Add(string.Format("s{0}", i + 1), typeof(int));
            }
            DataColumn _Column = resultData.Columns.Add("Quantity", typeof(int));
            _Column.Expression = columnExpression.Trim('+');
            resultData.Columns.Add("RetailPrice", typeof(decimal));
            foreach (DataRow _Row in fieldData.Rows)
            {
                string goodsID = GenericObject.ConvertToString(_Row["GoodsID"]);
                string goodsName = GenericObject.ConvertToString(_Row["GoodsName"]);
                string seriesID = GenericObject.ConvertToString(_Row["SeriesID"]);
                string seriesName = GenericObject.ConvertToString(_Row["SeriesName"]);
                string colorID = GenericObject.ConvertToString(_Row["ColorID"]);
                string colorName = GenericObject.ConvertToString(_Row["ColorName"]);
                decimal retailPrice = GenericObject.ConvertToDecimal(_Row["RetailPrice"]);

                // The returned name must be one of the s1..sN columns created above, or the
                // assignment below throws because the column does not exist.
                string sizeCol = _RegentGeneric.GetSizeFieldName(goodsID, colorName);
                string filterExpression = string.Format("GoodsID='{0}' and SeriesID='{1}' and ColorID='{2}'", goodsID, seriesID, colorID);
                // Rows are matched by goods, series and color. For example, two source rows of one
                // item, with quantity 2 in s1 and 3 in s2, become one row with s1 = 2, s2 = 3 and
                // a computed Quantity of 5.
                DataRow existRow = GenericObject.GetDataRowByDataTableSelect(resultData, filterExpression);
                if (existRow == null)
                {
                    existRow = resultData.NewRow();
                    resultData.Rows.Add(existRow);
                    existRow["GoodsID"] = goodsID;
                    existRow["GoodsName"] = goodsName;
                    existRow["SeriesID"] = seriesID;
                    existRow["SeriesName"] = seriesName;
                    existRow["ColorID"] = colorID;
                    // Names and retail price come from the first source row of each combination.
                    // Later rows only set their size quantity.
                    existRow["RetailPrice"] = retailPrice;
                }
                // Assignment, not addition, so a second source row with the same size replaces the
                // earlier quantity.
                existRow[sizeCol] = GenericObject.ConvertToInt(_Row["Quantity"]);
            }
            return resultData;
        }

        private void btnExtra_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler is also attached to chkPrint. It only reads chkReversalOnly, so toggling
        /// print changes nothing once the pair is already exclusive.
        /// </summary>
        private void chkReversalOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkReversalOnly.Checked)
            {
                this.chkForwardOnly.Checked = false;
            }
        }

        private void chkForwardOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkForwardOnly.Checked)
            {
                this.chkReversalOnly.Checked = false;
            }
        }

        /// <summary>
        /// Runs after every DataSource assignment in Load and LoadGrid. It reapplies captions, the
        /// read-only state and column widths to the newly created grid columns.
        /// </summary>
        private void gridControl_DataSourceChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions.Add("ID", "");
            captions.Add("Column2", "");
            captions.Add("Column3", "");
            captions.Add("Column4", "");
            captions.Add("Column5", "");
            captions.Add("Column6", "");
            captions.Add("Column7", "");
            Torvoza.Eip.LanguageManager.GridViewSetCaption(this.gridView, "", captions, true);
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.BestFitColumns();
        }
    }
}
