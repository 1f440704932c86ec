/*
 * Implements a dialog that reprints a sales receipt. The user types a check ID or a manual ID, or
 * double-clicks a row loaded by the search button. btn_Print then loads the sales-check DataSet
 * from the remote agent, the local store or the module service, depending on which field is filled
 * and whether the client is offline. It adds reprint markers, discount columns and a formatted VIP
 * card ID, checks the print count against the configured limit, and passes the data to
 * PrintDataSetOut, which previews or prints it and records the print with the service.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Windows;
using Dorvitec.Generic;
using Dorvitec.Common;
using Dorvitec.Report;
using Dorvitec.Report.Define;
using Dorvitec.LocalBusiness;
using Dorvitec.Print;
using Microsoft.Win32;
using ScreenKeyboard;
using Dorvitec.Controls;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// The gr context must be passed to the constructor before any handler runs, because the
    /// handlers read shop, machine, business date, user and rights from it.
    /// </summary>
    public class PrintBillByCheckOrder : FormDialogDorvitec
    {
        /// <summary>
        /// Set by the caller and used as the report operator and the log user in btn_Print.
        /// PrintDataSetOut uses gr.UserID instead.
        /// </summary>
        public string UserID = string.Empty;
        /// <summary>
        /// Filters the lookup by check ID and the remote manual-ID existence check; null is treated
        /// as empty in the filter. getCheckID builds IDs from gr.ShopID, not from this field.
        /// </summary>
        public string ShopID = "";

        /// <summary>
        /// The control that was active when the pointer last moved over the keyboard link; the
        /// on-screen keyboard is opened with it as its target.
        /// </summary>
        private Control lastControl = null;
        private ScreenKeyboard.ScreenKeyboard sk = null;
        private WebServiceDorvitecGeneric webService = new WebServiceDorvitecGeneric();
        private WebServiceDorvitecModule wsModule = new WebServiceDorvitecModule();

        private CheckBusiness checkModule = new CheckBusiness();
        private GlobalDorvitec gr;
        private System.ComponentModel.IContainer components = null;
        private TextBoxDorvitec txtCheckID;
        public ButtonDorvitec btnReprint;
        public ButtonDorvitec btnClose;
        public LabelDorvitec lblCheckID;
        private LinkLabel linkLabelDorvitec1;
        public LabelDorvitec lblManualID;
        private TextBoxDorvitec txtManualID;
        public LabelDorvitec labelDorvitec2;
        private DataGridViewDorvitec dataGridViewDorvitec1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public ButtonDorvitec btnSearch;

        public PrintBillByCheckOrder(GlobalDorvitec gr)
        {
            InitializeComponent();
            this.gr = gr;
            this.Language = gr.LanguageID;
            // Lookup by check ID only goes through the remote agent, so offline only the manual ID
            // can be used.
            this.txtCheckID.Enabled = !GenericObject.IsOffline;//离线模式
        }

        /// <summary>
        /// Expands a manual ID by its length. With shop "S01" and machine "M2", a four-character
        /// entry "0007" becomes "S01" + "M2" + the business date as yyyyMMdd + "0007". A
        /// ten-character entry is prefixed with "S01M2" only. Any other length, including empty, is
        /// returned trimmed and unchanged.
        /// </summary>
        private string getCheckID()
        {
            string allCheckID = "";

            if (txtManualID.Text.Trim().Length == 4)
            {
                string dateStr = Convert.ToDateTime(gr.ShopDate).ToString("yyyyMMdd");
                allCheckID = gr.ShopID.Trim() + gr.Machine.Trim() + dateStr + txtManualID.Text.Trim();
            }
            else if (txtManualID.Text.Trim().Length == 10)
            {
                allCheckID = gr.ShopID.Trim() + gr.Machine.Trim() + txtManualID.Text.Trim();
            }
            else
            {
                allCheckID = txtManualID.Text.Trim();
            }

            return allCheckID;
        }

        /// <summary>
        /// Also called by the Enter key and by a grid double-click with null arguments. Any
        /// exception is reported by the catch at the end, and nothing is printed.
        /// </summary>
        private void btn_Print(object sender, EventArgs e)
        {
            try
            {
                // With both fields empty, only a prompt is shown and nothing is loaded.
                if (txtCheckID.Text.Trim() == "" && txtManualID.Text.Trim() == "")
                {
                    MessageBox.Show(GetCaption("camepleteCheckNo"), GetCaption("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Used only by the remote manual-ID existence check below.
                    bool isShowStock = GenericObject.IsCheck(GlobalDorvitec.CustomerMathod);//判断当销方式是否为库存

                    ReportHelper.Operator = UserID;
                    ReportHelper.WebUser = ConfigurationManager.AppSettings["ReportWebUser"];
                    ReportHelper.WebPassword = ConfigurationManager.AppSettings["ReportWebPassword"];
                    DataSet ds = null;
                    // Computed even when the check-ID path is taken, because it is also written to
                    // the log.
                    string id = getCheckID();

                    // When online, a filled check ID takes precedence over the manual ID. When
                    // offline, the check ID is ignored.
                    if (txtCheckID.Text.Trim() != "" && !GenericObject.IsOffline)
                    {
                        // Single quotes are doubled so the values fit inside the quoted literals
                        // of the filter.
                        string filterCheck = string.Format("CheckID = '{0}' and ShopID = '{1}'", txtCheckID.Text.Replace("'", "''"), (ShopID ?? "").Replace("'", "''"));
                        DataSet dataSet = Torvoza.Fgs.Agent.Generic.GetTableData("Shop_SalesCheck", "SalesCheck", filterCheck);
                        // The check must exist in Shop_SalesCheck before its print data is
                        // fetched.
                        if (dataSet.Tables[0].Rows.Count > 0)
                        {
                            ds = Torvoza.Fgs.Agent.CheckOrder.GetDataForSizeVertical(txtCheckID.Text, Torvoza.Fgs.Agent.FgsService.OrderType.SalesCheck);

                            // Optional barcode enrichment, enabled when the option is "Y".
                            if (webService.GetOptions("IsGetBarcodeForPrintCheckOrder").Trim() == "Y" && !GenericObject.IsOffline)
                            {
                                //1、获取 ProductID,ColorID,SizeID,BarCodeType 并转成DataSet,参数1与DataTable必须同名，否则报错
                                DataTable dt = ds.Tables["Check_Order"].Copy();
                                // The copy is renamed so the condition table carries BarCodeType.
                                // The original table keeps its Type column for the loop below.
                                dt.Columns["Type"].ColumnName = "BarCodeType";
                                DataSet dataSetCondition = new DataSet();
                                dataSetCondition.Tables.Add(dt);

                                //2、检查商品对应的PLU码是否存在，不存在则增加默认的PLU码
                                DataSet dataSetBarCode = Torvoza.Fgs.Agent.BarCode.GetBarcodeByBatch(dataSetCondition);

                                //3、赋值PLU到 打印DataSet
                                ds.Tables["Check_Order"].Columns.Add(new DataColumn("BarCode", typeof(System.String)));
                                // Matches each order line on product, color, size and type, and
                                // takes the first match. Rows with no match keep a null BarCode.
                                foreach (DataRow row in ds.Tables["Check_Order"].Rows)
                                {
                                    string productID = Convert.ToString(row["ProductID"]).Trim();
                                    string colorID = Convert.ToString(row["ColorID"]).Trim();
                                    string sizeID = Convert.ToString(row["SizeID"]).Trim();
                                    string barcodeType = Convert.ToString(row["Type"]).Trim();

                                    string filterStr = String.Format("ProductID='{0}' and ColorID='{1}' and SizeID='{2}' and BarCodeType='{3}'", productID, colorID, sizeID, barcodeType);
                                    DataRow[] rows = dataSetBarCode.Tables[0].Select(filterStr);
                                    if (rows.Length > 0)
                                    {
                                        row["BarCode"] = rows[0]["BarCode"];
                                    }
                                }
                            }

                            // A negative ReturnID on the module service shows its message and
                            // stops the reprint.
                            if (wsModule.ReturnID < 0)
                            {
                                MessageBox.Show(wsModule.ReturnMessage, GetCaption("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else
                        {
                            // Not found: ds stays null, so the tail below prints nothing.
                            MessageBox.Show(GetCaption("checkOrderIsNotExist"), GetCaption("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtCheckID.Text = "";
                            txtCheckID.Focus();
                        }
                    }
                    else if (txtManualID.Text.Trim() != "")
                    {
                        // The manual-ID path tries the local store first.
                        if (checkModule.IsExistsCheckId(id))
                        {
                            ds = Utility.GetDataSourceFromLocal(id);
                            if (!GenericObject.IsOffline)
                            {
                                // When online, the check ID from the service replaces CheckID in
                                // the local data, so the print count and the record use it.
                                string checkId = wsModule.GetCheckIDByManualID(id);
                                if (ds != null)
                                {
                                    ds.Tables["Shop_SalesCheck"].Rows[0]["CheckID"] = checkId;
                                }
                            }
                        }
                        else if (!GenericObject.IsOffline)
                        {
                            bool isTrue = false;
                            isTrue = wsModule.IsExistsShopSalesByManualId(id, ShopID, isShowStock);
                            if (isTrue)
                            {
                                // Resolves the manual ID to a check ID, then loads the same print
                                // data as the check-ID path.
                                ds = Torvoza.Fgs.Agent.CheckOrder.GetDataForSizeVertical(wsModule.GetCheckIDByManualID(id), Torvoza.Fgs.Agent.FgsService.OrderType.SalesCheck);
                            }
                            else
                            {
                                MessageBox.Show(GetCaption("checkOrderIsNotExist"), GetCaption("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtManualID.Text = "";
                                txtManualID.Focus();
                            }
                        }
                        else
                        {
                            // Offline and not stored locally, so the check cannot be found.
                            MessageBox.Show(GetCaption("checkOrderIsNotExist"), GetCaption("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtManualID.Text = "";
                            txtManualID.Focus();
                        }
                    }
                    // Common tail for every path. It runs only when data was loaded with at least
                    // one sales-check row.
                    if (ds != null && ds.Tables["Shop_SalesCheck"].Rows.Count > 0)
                    {
                        string checkId = GenericObject.ConvertToString(ds.Tables["Shop_SalesCheck"].Rows[0]["CheckID"]);
                        if (!GenericObject.IsOffline)
                        {
                            // The number this print would be: with two prints already recorded,
                            // printTimes is 3.
                            int printTimes = webService.GetBillPrintQuantity("torvoza", checkId) + 1;

                            //加补充标示
                            if (!ds.Tables["Shop_SalesCheck"].Columns.Contains("ReprintFlag"))
                            {
                                // Added and filled only when the column is absent; existing values
                                // are left as loaded.
                                ds.Tables["Shop_SalesCheck"].Columns.Add(new DataColumn("ReprintFlag"));
                                foreach (DataRow dr in ds.Tables["Shop_SalesCheck"].Rows)
                                {
                                    dr["ReprintFlag"] = printTimes;
                                }
                            }

                            // Returning here skips both the log entry and the print.
                            if (!CheckPrintQuantity(printTimes)) return;
                        }
                        GenericBusiness.Utility.WriteSysLog(UserID, "报表补印", "报表补印", "小票编号：" + txtCheckID.Text + "; 手工号：" + id, "");

                        // Later steps read Check_Order and Shop_SalesCheck from the DataSet
                        // returned here.
                        ds = Utility.MergePringData(ds, "Check_Order", "Check_Payment"); //把消费和付款商品合并到一起方便打印
                        // Added unconditionally, unlike the columns below, so the incoming table
                        // must not already have isRePrint. Only the first row is marked.
                        ds.Tables["Shop_SalesCheck"].Columns.Add("isRePrint", typeof(string));
                        ds.Tables["Shop_SalesCheck"].Rows[0]["isRePrint"] = "yes";

                        //增加折扣列
                        if (!ds.Tables["Check_Order"].Columns.Contains("Adj_Price")) ds.Tables["Check_Order"].Columns.Add("Adj_Price", System.Type.GetType("System.Decimal"), "0");
                        // The third argument of Columns.Add is a DataColumn expression, so each
                        // column added in this group is computed and read-only: a constant 0 for
                        // the price columns and 100 for the percent columns. Columns that already
                        // exist keep their loaded values.
                        if (!ds.Tables["Check_Order"].Columns.Contains("Adj_Percent")) ds.Tables["Check_Order"].Columns.Add("Adj_Percent", System.Type.GetType("System.Decimal"), "100");
                        if (!ds.Tables["Check_Order"].Columns.Contains("DiscPrice")) ds.Tables["Check_Order"].Columns.Add("DiscPrice", System.Type.GetType("System.Decimal"), "0");
                        if (!ds.Tables["Check_Order"].Columns.Contains("DiscPercent")) ds.Tables["Check_Order"].Columns.Add("DiscPercent", System.Type.GetType("System.Decimal"), "100");
                        if (!ds.Tables["Shop_SalesCheck"].Columns.Contains("VipCardId")) ds.Tables["Shop_SalesCheck"].Columns.Add("VipCardId", typeof(System.String));
                        // Only the first row gets the formatted card ID, built from its VipID.
                        ds.Tables["Shop_SalesCheck"].Rows[0]["VipCardId"] = Utility.FormatVip(GenericObject.ConvertToString(ds.Tables["Shop_SalesCheck"].Rows[0]["VipID"]));

                        PrintDataSetOut(ds, checkId);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
        }

        /// <summary>
        /// Returns whether this print may go ahead. A limit of 0 disables the check. With a limit
        /// of 3, printTimes 2 passes, while printTimes 3 or more passes only if the user holds the
        /// module right; otherwise a message is shown and false is returned.
        /// </summary>
        private bool CheckPrintQuantity(int printTimes)
        {
            bool ret = false;
            int iPrintTimes = printTimes;
            int iPrintNoAuditTimes = GenericObject.ConvertToInt(webService.GetOptions("SHOP_SALESCHECK_PRINT_TIMES_NO_AUDIT"));
            bool haveAuditRight = gr.RightListObject.IsHaveModuleRight("A0200012");

            if (iPrintNoAuditTimes == 0)//没设置不控制
            {
                ret = true;
            }
            else
            {
                if (iPrintTimes >= iPrintNoAuditTimes)//达到设定的权限时
                {
                    if (haveAuditRight) ret = true;//有补印权限
                    else
                    {
                        MessageBox.Show("noAudithaveReachedMaximumAllowedPrintNumber", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret = false;
                    }
                }
                else//没达到设定的权限时
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Prints only when PRINT_BY_BILL is not "Y", the shop is set to print small bills, and the
        /// registry allows visible checks. If any of these fails, the method returns without
        /// printing or recording.
        /// </summary>
        private void PrintDataSetOut(DataSet ds, string checkId)
        {
            // Offline forces "0", so this gate passes without a service call.
            string printByBill = GenericObject.IsOffline ? "0" : webService.GetOptions("PRINT_BY_BILL");
            if (printByBill.Trim() != "Y")
            {
                bool isPrint = true;
                if (!GenericObject.IsOffline)
                {
                    // If the service reports an error, the message is shown, but the returned
                    // value is still used as the gate.
                    isPrint = wsModule.IsPrintPosSmallBill(gr.ShopID);
                    if (wsModule.ReturnID < 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(wsModule.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                RegistryKey participateDorvitecSubKey = Registry.LocalMachine;
                participateDorvitecSubKey = participateDorvitecSubKey.CreateSubKey(@"Software\Torvoza\Dorvitec\PosOne");
                bool printVisibleCheck = true;//是否打印小票设置，默认为true
                // A missing value defaults to true. An unparseable value leaves printVisibleCheck
                // false, because TryParse sets its output to false on failure.
                bool.TryParse(participateDorvitecSubKey.GetValue("PrintVisibleCheck", true).ToString(), out printVisibleCheck);

                if (printVisibleCheck && isPrint)
                {
                    ReportHelper.Operator = gr.UserID;
                    ReportHelper.WebUser = ConfigurationManager.AppSettings["ReportWebUser"];
                    ReportHelper.WebPassword = ConfigurationManager.AppSettings["ReportWebPassword"];

                    // Offline always takes the preview path.
                    string flag = (GenericObject.IsOffline) ? "Y" : webService.GetOptions("PREVIEW_HOTICKY_REPORT");
                    if (flag.Trim() == "Y")
                    {
                        ModulePrint.ShowPrintPreview("HOTICKY_REPORT", "", ds, "PosOne");
                        // The print is recorded with the service; offline, nothing is
                        // recorded.
                        if (!GenericObject.IsOffline)
                            webService.BillPrint("torvoza", checkId);
                        return;
                    }

                    // Copy count from the registry; a missing value gives 1. An unparseable value
                    // gives 0, so the loop prints nothing but the print is still recorded below.
                    int printNumber = 1;
                    int.TryParse(participateDorvitecSubKey.GetValue("PrintNumber", 1).ToString(), out printNumber);

                    // The first copy gets the marker text and later copies get an empty string.
                    // The first sales-check row must have a ReponseINFO column.
                    for (int i = 1; i <= printNumber; i++)
                    {
                        //如果为下载联则显示Bak字样
                        if (i == 1)
                            ds.Tables["Shop_SalesCheck"].Rows[0]["ReponseINFO"] = "dislipDetail";
                        else
                            ds.Tables["Shop_SalesCheck"].Rows[0]["ReponseINFO"] = "";

                        ModulePrint.DirectPrint(Module.PosOne, "SM_HOTICKY_REPORT", ds);
                    }
                    // Reached only online, because offline always returns from the preview path.
                    // One print is recorded however many copies were made.
                    webService.BillPrint("torvoza", checkId);
                }
            }
        }

        private void btn_Cancel(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the check-ID field has this handler, and Enter does nothing while that field is
        /// empty.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtCheckID.Text.Trim() != "")
            {
                this.btn_Print(this.btnReprint, null);
            }
        }

        private void linkLabelDorvitec1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // One keyboard instance is reused until it is disposed, then a new one is created.
            if (sk == null || sk.IsDisposed) sk = new ScreenKeyboard.ScreenKeyboard(this, lastControl);
            sk.TopMost = true;
            sk.Show();
        }

        private void keyBoard_MouseMove(object sender, MouseEventArgs e)
        {
            // Recorded while the pointer moves over the link, before the click, so the keyboard
            // targets the field the user was typing in.
            lastControl = this.ActiveControl;
        }

        private void btnSearchRecentCheck_Click(object sender, EventArgs e)
        {
            DataSet ds = null;

            ds = Torvoza.Fgs.Agent.CheckOrder.GetCheckOrderListForRePrint(gr.ShopID, 5); //云化
            if (wsModule.ReturnID < 0)//服务器抛出异常时显示错误信息
            {
                MessageBox.Show(wsModule.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Binds the first returned table. This is reached only when the module service
                // reports no error.
                dataGridViewDorvitec1.DataSource = ds.Tables[0];

                SetGridViewCaptions(gridView1);
                // Overrides the caption set by SetGridViewCaptions, so this line must come after
                // that call.
                gridView1.Columns["CheckID"].Caption = "MessageLabel";
                gridView1.BestFitColumns();
            }
        }

        /// <summary>
        /// Fills both fields from the focused row and prints at once; when online, the check ID
        /// wins.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            txtCheckID.Text = GenericObject.ConvertToString(gridView1.GetFocusedRowCellValue("CheckID"));
            txtManualID.Text = GenericObject.ConvertToString(gridView1.GetFocusedRowCellValue("ManualID"));
            btn_Print(null, null);
        }

        private void PrintBillByCheckOrder_Load(object sender, EventArgs e)
        {
            this.LoadCaptionsProperty("PosOne");
            ControlLanguageByQuabeNiaControl();
            // The recent-check search uses the remote agent, so it is disabled offline.
            btnSearch.Enabled = !GenericObject.IsOffline;
        }

        private void ControlLanguageByQuabeNiaControl()
        {
            this.Text = GetCaption("PrintBillByCheckID");
            lblCheckID.Text = "CheckID:";
            lblManualID.Text = GetCaption("lblManualID");
            btnReprint.Text = GetCaption("btnReprint");
            btnClose.Text = GetCaption("btnClose");
            btnSearch.Text = GetCaption("btnSearch");
            linkLabelDorvitec1.Text = LanguageManager.GetLanguage("ScreenKeyboard", "linkLabelDorvitec1");//软键盘改成通用的标签
            // The help text label is hidden for en-US.
            if (Language == "en-US") labelDorvitec2.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Escape closes the dialog because btnClose is the form's CancelButton and returns
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Dorvitec.Windows.ButtonDorvitec();
            this.lblManualID = new Dorvitec.Windows.LabelDorvitec();
            this.txtManualID = new Dorvitec.Windows.TextBoxDorvitec();
            this.linkLabelDorvitec1 = new System.Windows.Forms.LinkLabel();
            this.lblCheckID = new Dorvitec.Windows.LabelDorvitec();
            this.txtCheckID = new Dorvitec.Windows.TextBoxDorvitec();
            this.btnReprint = new Dorvitec.Windows.ButtonDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.dataGridViewDorvitec1 = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSearch = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.ButtonName = "";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(447, 373);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btn_Cancel);
            // 
            // lblManualID
            // 
            this.lblManualID.AutoSize = true;
            this.lblManualID.BackColor = System.Drawing.Color.Transparent;
            this.lblManualID.Location = new System.Drawing.Point(81, 51);
            this.lblManualID.Name = "lblManualID";
            this.lblManualID.Size = new System.Drawing.Size(67, 14);
            this.lblManualID.TabIndex = 42;
            this.lblManualID.Text = "短号后四位";
            // 
            // txtManualID
            // 
            this.txtManualID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtManualID.EnterMoveNextControl = true;
            this.txtManualID.Location = new System.Drawing.Point(154, 48);
            this.txtManualID.Name = "txtManualID";
            this.txtManualID.Size = new System.Drawing.Size(246, 21);
            this.txtManualID.TabIndex = 1;
            // 
            // linkLabelDorvitec1
            // 
            this.linkLabelDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelDorvitec1.AutoSize = true;
            this.linkLabelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelDorvitec1.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabelDorvitec1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabelDorvitec1.Location = new System.Drawing.Point(12, 379);
            this.linkLabelDorvitec1.Name = "linkLabelDorvitec1";
            this.linkLabelDorvitec1.Size = new System.Drawing.Size(55, 14);
            this.linkLabelDorvitec1.TabIndex = 40;
            this.linkLabelDorvitec1.TabStop = true;
            this.linkLabelDorvitec1.Text = "软键盘";
            this.linkLabelDorvitec1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDorvitec1_LinkClicked);
            this.linkLabelDorvitec1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.keyBoard_MouseMove);
            // 
            // lblCheckID
            // 
            this.lblCheckID.AutoSize = true;
            this.lblCheckID.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckID.Location = new System.Drawing.Point(81, 24);
            this.lblCheckID.Name = "lblCheckID";
            this.lblCheckID.Size = new System.Drawing.Size(67, 14);
            this.lblCheckID.TabIndex = 3;
            this.lblCheckID.Text = "小票编号：";
            // 
            // txtCheckID
            // 
            this.txtCheckID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCheckID.EnterMoveNextControl = true;
            this.txtCheckID.Location = new System.Drawing.Point(154, 21);
            this.txtCheckID.Name = "txtCheckID";
            this.txtCheckID.Size = new System.Drawing.Size(246, 21);
            this.txtCheckID.TabIndex = 0;
            this.txtCheckID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // btnReprint
            // 
            this.btnReprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReprint.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnReprint.Appearance.Options.UseForeColor = true;
            this.btnReprint.ButtonName = "";
            this.btnReprint.Location = new System.Drawing.Point(366, 373);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(75, 26);
            this.btnReprint.TabIndex = 2;
            this.btnReprint.Text = "打印";
            this.btnReprint.Click += new System.EventHandler(this.btn_Print);
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.ForeColor = System.Drawing.Color.Blue;
            this.labelDorvitec2.Location = new System.Drawing.Point(12, 88);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(469, 70);
            this.labelDorvitec2.TabIndex = 42;
            this.labelDorvitec2.Text = "小票编号为10位数，规则为门店+POS机器码+时间(年月日)+POS流水号；\r\n短号:时间(年月日)+POS流水号 短号后四位:流水号";
            // 
            // dataGridViewDorvitec1
            // 
            this.dataGridViewDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDorvitec1.EmbeddedNavigator.Name = "";
            this.dataGridViewDorvitec1.Location = new System.Drawing.Point(6, 151);
            this.dataGridViewDorvitec1.MainView = this.gridView1;
            this.dataGridViewDorvitec1.Name = "dataGridViewDorvitec1";
            this.dataGridViewDorvitec1.Size = new System.Drawing.Size(522, 177);
            this.dataGridViewDorvitec1.TabIndex = 62;
            this.dataGridViewDorvitec1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.GridControl = this.dataGridViewDorvitec1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSearch.Appearance.Options.UseForeColor = true;
            this.btnSearch.ButtonName = "";
            this.btnSearch.Location = new System.Drawing.Point(6, 335);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(172, 26);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "刷新今日可退货小票";
            this.btnSearch.Click += new System.EventHandler(this.btnSearchRecentCheck_Click);
            // 
            // PrintBillByCheckOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(532, 407);
            this.Controls.Add(this.dataGridViewDorvitec1);
            this.Controls.Add(this.labelDorvitec2);
            this.Controls.Add(this.lblManualID);
            this.Controls.Add(this.txtManualID);
            this.Controls.Add(this.linkLabelDorvitec1);
            this.Controls.Add(this.lblCheckID);
            this.Controls.Add(this.txtCheckID);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnReprint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintBillByCheckOrder";
            this.Text = "报表补印";
            this.Load += new System.EventHandler(this.PrintBillByCheckOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtManualID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
