/*
 * Reprints a sales receipt in a point-of-sale dialog, finding it either by its check number on the
 * web service or by a manual receipt number held locally or on the server. OperExecPrint is the
 * one entry point for the reprint button, for Enter in the check-number box and for a double-click
 * on the recent-sales grid. It expands a short manual number with SetManualId, loads the sale into
 * a DataSet, adds barcode, member and amount columns, checks the reprint limit with WriteLog and
 * passes the result to DirectPrintBill. Behaviour splits throughout on GenericObject.IsOffline:
 * when offline, the check-number box and the refresh button are disabled, so only manual numbers
 * found locally can be reprinted. Every later step reads or writes the ShopSalesMaster and
 * ShopSalesDetail tables, and mostly the first master row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Regent.Common;
using Regent.Generic;
using Regent.LocalBusiness;
using ScreenKeyboard;
using Regent.Report.Define;
using Microsoft.Win32;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 补打小票页面
    /// </summary>
    public class PrintBill : Regent.Windows.FormDialogRegent
    {
        /// <summary>
        /// Set by the caller before showing the form; used as the report operator and in the system
        /// log written for each reprint.
        /// </summary>
        public string UserID = string.Empty;         //操作员工号
        /// <summary>
        /// Set by the caller; used for the existence checks, the reprint count and BillPrint.
        /// SetManualId and the recent-sales list use globe.ShopID instead.
        /// </summary>
        public string ShopID = ""; //门店ID
        //当前游标所在的Control
        private Control ctlRight = null;
        //软键盘
        private ScreenKeyboard.ScreenKeyboard screenKeyboard = null;

        /// <summary>
        /// Source of server options such as GetOldBarcode, MaximumReprint, IsOpenPagerPrint and
        /// PrintService, and of the reprint counter (GetBillPrintQuantity, then BillPrint).
        /// </summary>
        private Regent.Generic.WebServiceRegentGeneric wsRegentGeneric = new Regent.Generic.WebServiceRegentGeneric();
        /// <summary>
        /// Sale lookups go through this object, and several steps read its ReturnID and
        /// ReturnMessage after a call to decide whether to show an error.
        /// </summary>
        private Regent.Generic.WebServiceRegentModule wsRegentModule = new Regent.Generic.WebServiceRegentModule();
        /// <summary>
        /// Answers whether a manual receipt number exists in local storage, which decides between
        /// the local and the server path.
        /// </summary>
        private Regent.LocalBusiness.CheckBusiness localCheck = new Regent.LocalBusiness.CheckBusiness();
        /// <summary>
        /// Session context from the constructor, giving language, shop, machine, shop date, user
        /// and rights.
        /// </summary>
        private Regent.Generic.GlobalRegent globe;

        #region 自动生成的代码

        /// <summary>
        /// Designer-owned container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Check-number input. It is disabled offline because lookup by check number needs the
        /// server.
        /// </summary>
        private Regent.Windows.TextBoxRegent txtCheckID;
        public Regent.Windows.ButtonRegent btnReprint;
        public Regent.Windows.ButtonRegent btnClose;
        public Regent.Windows.LabelRegent lblCheckID;
        private System.Windows.Forms.LinkLabel linkLabel1;
        public Regent.Windows.LabelRegent lblManualID;
        /// <summary>
        /// Manual receipt number input. Its text is expanded by SetManualId before any lookup.
        /// </summary>
        private Regent.Windows.TextBoxRegent txtManualId;
        public Regent.Windows.LabelRegent labelRegent2;
        /// <summary>
        /// Grid of recent sales filled by the refresh button; a double-click copies the focused
        /// row's IDs into the inputs and reprints.
        /// </summary>
        private Regent.Windows.DataGridViewRegent gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public Regent.Windows.ButtonRegent btnSearch;
        #endregion

        /// <summary>
        /// 补打小票画面构造函数
        /// </summary>
        public PrintBill(Regent.Generic.GlobalRegent gr)
        {
            // Controls must exist before the language and enabled state below are applied to them.
            InitializeComponent();
            this.globe = gr;
            this.Language = gr.LanguageID;
            // Offline there is no server lookup by check number, so the field is locked.
            this.txtCheckID.Enabled = !Regent.Generic.GenericObject.IsOffline;

        }

        #region 公共代码

        //执行执行补打小票
        private void OperExecPrint(object sender, System.EventArgs e)
        {
            // Any exception in lookup, enrichment or printing is caught below and shown through
            // ExceptionManager, so the dialog stays open.
            try
            {
                // At least one of the two numbers is required; whitespace alone counts as empty.
                if (this.txtCheckID.Text.Trim() == "" && this.txtManualId.Text.Trim() == "")
                {
                    MessageBox.Show(this.GetCaption(MessageId.InputTip),this.GetCaption(MessageId.PromptInfo),MessageBoxButtons.OK,MessageBoxIcon.Information);
                    return;
                }

                // This flag is passed to both server existence checks along with the shop.
                bool blnIsCheck = GenericObject.IsCheck(GlobalRegent.CustomerMathod);
                // Report settings are static on ReportHelper and are set again in DirectPrintBill
                // from globe.UserID.
                ReportHelper.Operator = UserID;
                ReportHelper.WebUser = "<web-user>";
                ReportHelper.WebPassword = "<web-password>";

                // Stays null when no sale is found; the block at the end is then skipped and
                // nothing is printed.
                DataSet dsPrintData = null;

                string strManualId="";
                // The expanded form is used for both the local and the server manual lookups and
                // in the log text.
                strManualId = SetManualId();

                // A check number wins over a manual number when online; the manual number is used
                // only when the check field is empty or the terminal is offline.
                if (this.txtCheckID.Text.Trim() != "" && !Regent.Generic.GenericObject.IsOffline)
                {
                    // When this is false a message is shown and the field is cleared without
                    // returning, so dsPrintData stays null and printing is skipped.
                    if (this.wsRegentModule.IsExistsShopSales(this.txtCheckID.Text,ShopID,blnIsCheck))
                    {
                        // The manual-number argument is left empty so the sale is found by check
                        // number only.
                        dsPrintData = this.wsRegentModule.GetShopSalesForSizeVertical2(this.txtCheckID.Text, "", Regent.Generic.WsRegentModule.OrderType.PreOrder);
                        #region 临时解决产品档案(barcode)不一致的问题
                        // Controlled by the GetOldBarcode server option: a BarCode column is added
                        // to the detail rows by a batch barcode lookup.
                        if (wsRegentGeneric.GetOptions("GetOldBarcode").Trim() == "1" && !Regent.Generic.GenericObject.IsOffline)
                        {
                            // A copy is sent so that renaming CommodityCode to UnitId, the key
                            // name the batch lookup matches on, leaves the printed detail table
                            // unchanged.
                            DataTable barcodeList = dsPrintData.Tables["ShopSalesDetail"].Copy();
                            barcodeList.Columns["CommodityCode"].ColumnName = "UnitId";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(barcodeList);
                            DataSet barcodes = Torvoza.Fgs.Agent.BarCode.GetBarcodeByBatch(ds);

                            dsPrintData.Tables["ShopSalesDetail"].Columns.Add(new DataColumn("BarCode",typeof(string)));
                            foreach (DataRow dr in dsPrintData.Tables["ShopSalesDetail"].Rows)
                            {
                                // Each detail row is matched on commodity, quality flag, colour
                                // and size after trimming. The first match supplies the barcode,
                                // and rows with no match keep an empty BarCode.
                                string commodityCode = Convert.ToString(dr["CommodityCode"]).Trim();
                                string qualityGoodsFlag = Convert.ToString(dr["QualityGoodsFlag"]).Trim();
                                string colorId = Convert.ToString(dr["ColorId"]).Trim();
                                string sizeId = Convert.ToString(dr["SizeId"]).Trim();
                                string filterCondition = string.Format("UnitId='{0}' and QualityFlag='{1}' and ColorId='{2}' and SizeId='{3}'", commodityCode, qualityGoodsFlag, colorId, sizeId);
                                DataRow[] drs = barcodes.Tables[0].Select(filterCondition);
                                if(drs.Length > 0)
                                {
                                    dr["BarCode"] = drs[0]["BarCode"];
                                }
                            }
                        }
                        #endregion
                        //判断是否存在操作限制
                        if (this.wsRegentModule.ReturnID < 0)
                        {
                            // A negative ReturnID from the last module call stops the reprint and
                            // shows the server's message.
                            MessageBox.Show(this.wsRegentModule.ReturnMessage, this.GetCaption(MessageId.PromptInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // With the PrintOnlyMemberConsumption channel option set to "1", each
                        // master row gets the member's type, accumulated amount and remainder.
                        if(Regent.LocalBusiness.ChannelOptions.GetCustomerValue(Regent.Generic.GlobalRegent.GlobalRegentObject.ShopID, "PrintOnlyMemberConsumption") == "1")
                        {
                            DataTable saleTable = dsPrintData.Tables["ShopSalesMaster"];
                            saleTable.TableName = "ShopSalesMaster";
                            saleTable.Columns.Add("MemberRemainder", typeof(decimal));
                            saleTable.Columns.Add("ConsumeIntegral", typeof(decimal));
                            saleTable.Columns.Add("VipType", typeof(string));

                            Regent.LocalBusiness.CustomerVip customer = new Regent.LocalBusiness.CustomerVip();

                            // Each row uses the Operdate of the first master row as the end of the
                            // amount window that starts at 1900-01-01.
                            foreach (DataRow dr in saleTable.Rows)
                            {
                                string vip = Regent.Generic.GenericObject.ConvertToString(dr["VipId"]);
                                decimal consumeMoney = Torvoza.Vip.Agent.CustomerVip.GetAmount(vip, DateTime.Parse("1900-1-1"), Convert.ToDateTime(dsPrintData.Tables["ShopSalesMaster"].Rows[0]["Operdate"]));
                                DataTable dtvip = customer.GetCustomerVip(vip);
                                // VipType is left empty when the member lookup returns no row.
                                if(Regent.Generic.GenericObject.IsHasRow(dtvip)) dr["VipType"] = dtvip.Rows[0]["TypeName"];
                                // The remainder is the accumulated amount plus the row's
                                // BalanceMoney, for example 200 + 50 gives 250.
                                dr["MemberRemainder"] = consumeMoney + Regent.Generic.GenericObject.ConvertToDecimal(dr["BalanceMoney"]);
                                dr["ConsumeIntegral"] = consumeMoney;

                            }
                        }

                    }
                    else
                    {
                        // The message is shown when the sale is not found for this shop; the field
                        // is cleared and refocused for a new entry.
                        MessageBox.Show(this.GetCaption(MessageId.NonPermission), this.GetCaption(MessageId.PromptInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtCheckID.Text = "";
                        this.txtCheckID.Focus();
                    }

                }
                else
                {
                    if (this.txtManualId.Text.Trim() != "")
                    {
                        // Local storage is tried first, so a sale kept on this terminal can be
                        // reprinted offline.
                        if (this.localCheck.IsExistsCheckId(strManualId))
                        {
                            // Offline, the locally stored CheckId is kept; online it is replaced
                            // by the server's CheckId for this manual number.
                            dsPrintData = Regent.Common.Utility.GetDataSourceFromLocal(strManualId);
                            if (!Regent.Generic.GenericObject.IsOffline)
                            {
                                string checkId = this.wsRegentModule.GetCheckIDByManualID(strManualId);
                                if (dsPrintData != null)
                                {
                                    dsPrintData.Tables["ShopSalesMaster"].Rows[0]["CheckId"] = checkId;
                                }
                            }
                        }
                        else
                        {
                            // If the number is not local, only the server can supply the sale, and
                            // offline the request is refused.
                            if (!Regent.Generic.GenericObject.IsOffline)
                            {
                                bool IsExists = false;

                                IsExists = this.wsRegentModule.IsExistsShopSalesByManualId(strManualId,ShopID,blnIsCheck);
                                if (IsExists)
                                {
                                    // The check-number argument is empty so the server finds the
                                    // sale by manual number.
                                    dsPrintData = this.wsRegentModule.GetShopSalesForSizeVertical2("", strManualId, Regent.Generic.WsRegentModule.OrderType.PreOrder);
                                }
                                else
                                {
                                    MessageBox.Show(this.GetCaption(MessageId.NonPermission), this.GetCaption(MessageId.PromptInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this.txtManualId.Text = "";
                                    this.txtManualId.Focus();
                                }
                            }
                            else
                            {
                                MessageBox.Show(this.GetCaption(MessageId.NonPermission), this.GetCaption(MessageId.PromptInfo), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.txtManualId.Text = "";
                                this.txtManualId.Focus();
                            }
                        }
                    }
                }
                // All following writes target Rows[0], so a sale with no master row is skipped
                // silently.
                if (dsPrintData != null && dsPrintData.Tables["ShopSalesMaster"].Rows.Count > 0)
                {
                    // The CheckId read here, not the typed text, keys the reprint count and
                    // BillPrint, so a manual-number reprint counts against the same sale.
                    string checkId = Regent.Generic.GenericObject.ConvertToString(dsPrintData.Tables["ShopSalesMaster"].Rows[0]["CheckId"]);

                    #region 打印次数
                    // The reprint count comes from the server, so offline reprints are neither
                    // counted nor limited.
                    if (!GenericObject.IsOffline)
                    {
                        //获取门店补打次数
                        int reprintNum = this.wsRegentGeneric.GetBillPrintQuantity(ShopID, checkId) + 1;
                        // The count is written only when the column has to be added, so an
                        // existing ReprintNum value is kept.
                        if (!dsPrintData.Tables["ShopSalesMaster"].Columns.Contains("ReprintNum"))
                        {
                            dsPrintData.Tables["ShopSalesMaster"].Columns.Add(new DataColumn("ReprintNum"));

                            foreach (DataRow dr in dsPrintData.Tables["ShopSalesMaster"].Rows)
                            {
                                dr["ReprintNum"] = reprintNum;
                            }
                        }
                        //控制门店补打次数
                        if (!WriteLog(reprintNum)) return;
                        #endregion
                    }


                    // The log records both the typed check number and the expanded manual number.
                    Regent.GenericBusiness.Utility.WriteSysLog(UserID, "补打小票操作", "补打小票操作", "补打小票操作,"+this.txtCheckID.Text+"--补打小票小票单号:" + strManualId, "");
                    
                    // MergePringData returns the DataSet that the rest of the method fills and
                    // prints.
                    dsPrintData = Regent.Common.Utility.MergePringData(dsPrintData);
                    //补打流水号
                    dsPrintData.Tables["ShopSalesMaster"].Columns.Add("SerialId", typeof(string));
                    // Only the first master row carries this serial marker.
                    dsPrintData.Tables["ShopSalesMaster"].Rows[0]["SerialId"] = "ReprintSerial";
                    //应付金额
                    if (!dsPrintData.Tables["ShopSalesMaster"].Columns.Contains("ShouldtotalMoney"))
                    {
                        // The amount due is total minus reduction plus carriage, for example 100 -
                        // 10 + 5 = 95.
                        dsPrintData.Tables["ShopSalesMaster"].Columns.Add("ShouldtotalMoney", typeof(decimal));
                        dsPrintData.Tables["ShopSalesMaster"].Rows[0]["ShouldtotalMoney"] = Regent.Generic.GenericObject.ConvertToDecimal(dsPrintData.Tables["ShopSalesMaster"].Rows[0]["totalmoney"]) - Regent.Generic.GenericObject.ConvertToDecimal(dsPrintData.Tables["ShopSalesMaster"].Rows[0]["ReduceMoney"]) + Regent.Generic.GenericObject.ConvertToDecimal(dsPrintData.Tables["ShopSalesMaster"].Rows[0]["carriage"]);
                    }
                    // Expression columns are added only when the merged data lacks them, so values
                    // already present are kept.
                    if (!dsPrintData.Tables["ShopSalesDetail"].Columns.Contains("Commoditycount"))
                        dsPrintData.Tables["ShopSalesDetail"].Columns.Add("Commoditycount", Type.GetType("System.Decimal"), "case when " + "t_shopsalesdetail.Returnflag='1' then t_shopsalesdetail.commodityCount*-1 when (t_shopsalesdetail.Returnflag='0' and t_shopsalesdetail.ChangeGoodsFlag='1') then t_shopsalesdetail.ChangeGoodsCount*-1 else t_shopsalesdetail.commodityCount  end");
                    if (!dsPrintData.Tables["ShopSalesDetail"].Columns.Contains("commodityMoney"))
                        dsPrintData.Tables["ShopSalesDetail"].Columns.Add("commodityMoney", Type.GetType("System.Decimal"), "case when " + "t_shopsalesdetail.RejectGoodsFlag='1' then t_shopsalesdetail.saleprice else if(t_shopsalesdetail.Returnflag='1' and t_shopsalesdetail.ChangeGoodsFlag='1',0,t_shopsalesdetail.commodityCount*t_shopsalesdetail.saleprice)  end");
                    if (!dsPrintData.Tables["ShopSalesDetail"].Columns.Contains("CommodityPrice"))
                        dsPrintData.Tables["ShopSalesDetail"].Columns.Add("CommodityPrice", Type.GetType("System.Decimal"), "case when t_shopsalesdetail.saleprice is null then t_shopsalesdetail.saleprice else t_shopsalesdetail.saleprice end");

                    if (!dsPrintData.Tables["ShopSalesDetail"].Columns.Contains("CommodityConut"))
                        dsPrintData.Tables["ShopSalesDetail"].Columns.Add("CommodityConut", Type.GetType("System.Decimal"), "case when " + "t_shopsalesdetail.Returnflag='1' then t_shopsalesdetail.commodityCount*-1 when (t_shopsalesdetail.Returnflag='0' and t_shopsalesdetail.ChangeGoodsFlag='1') then t_shopsalesdetail.ChangeGoodsCount*-1 else t_shopsalesdetail.commodityCount  end");

                    // VipName is filled from the VipId formatted by FormatVip, whether the column
                    // came with the data or was added here.
                    if (!dsPrintData.Tables["ShopSalesMaster"].Columns.Contains("VipName"))
                        dsPrintData.Tables["ShopSalesMaster"].Columns.Add("VipName", typeof(string));
                    //vipId
                    dsPrintData.Tables["ShopSalesMaster"].Rows[0]["VipName"] = Regent.Common.Utility.FormatVip(Regent.Generic.GenericObject.ConvertToString(dsPrintData.Tables["ShopSalesMaster"].Rows[0]["VipId"]));

                    dsPrintData.Tables["ShopSalesMaster"].Columns.Add("VipMoney", typeof(Decimal));
                    // Member amount and total points are looked up only when the sale has a
                    // non-blank VipId and otherwise stay 0.
                    string strCustomerVipId = Regent.Generic.GenericObject.ConvertToString(dsPrintData.Tables["ShopSalesMaster"].Rows[0]["VipId"]);
                    decimal vipmoney = 0;
                    // The amount covers 1900-01-01 up to the sale's Operdate, the same window used
                    // for MemberRemainder above.
                    if (!string.IsNullOrWhiteSpace(strCustomerVipId)) vipmoney = Torvoza.Vip.Agent.CustomerVip.GetAmount(strCustomerVipId, DateTime.Parse("1900-1-1"), Convert.ToDateTime(dsPrintData.Tables["ShopSalesMaster"].Rows[0]["Operdate"]));
                    dsPrintData.Tables["ShopSalesMaster"].Rows[0]["VipMoney"] = vipmoney;
                    //会员总积分
                    dsPrintData.Tables["ShopSalesMaster"].Columns.Add("TotalintegralCumulative", typeof(decimal));
                    decimal intergral = 0;
                    if (!string.IsNullOrWhiteSpace(strCustomerVipId)) intergral = Torvoza.Vip.Agent.CustomerVip.GetIntegral(strCustomerVipId);
                    dsPrintData.Tables["ShopSalesMaster"].Rows[0]["TotalintegralCumulative"] = intergral;

                    this.DirectPrintBill(dsPrintData,checkId);
                }
            }
            catch (Exception ex)
            {
                // The short message and the full exception text are passed separately to the
                // shared error display.
                Regent.Common.ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
        }
        //检查补打次数限制
        private bool WriteLog(int printNum)
        {
            // Returns whether this reprint may go ahead, given the count that includes this
            // reprint.
            bool result = false;
            int printnum = printNum;
            // The MaximumReprint option sets the limit; 0, or a value that converts to 0, means no
            // limit.
            int number = Regent.Generic.GenericObject.ConvertToInt(this.wsRegentGeneric.GetOptions("MaximumReprint"));
            // Users with the MaxReprintCheck right may go past the limit.
            bool blnHavePowler = this.globe.RightListObject.IsHaveModuleRight(Regent.Management.ModuleFunction.MaxReprintCheck);
            if (number == 0)
            {
                result = true;
            }
            else
            {
                // The count passed in includes this reprint, so with a limit of 3 the counts 1 and
                // 2 pass and 3 or more need the right.
                if (printnum < number)
                {
                    result = true;
                }
                else
                {
                    if (blnHavePowler)
                        result = true;
                    else
                    {
                        // Refusing here makes OperExecPrint return before logging or printing.
                        MessageBox.Show(MessageId.NonNumberPrint, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        result = false;
                    }
                }
            }
            return result;

        }


        //执行小票打印
        private void DirectPrintBill(DataSet ds, string mnaualId)
        {                               
            // Offline the option is treated as "0". When IsOpenPagerPrint is "1" online, nothing
            // is printed from this dialog.
            string autoPrint = Regent.Generic.GenericObject.IsOffline ? "0" : this.wsRegentGeneric.GetOptions("IsOpenPagerPrint");
            if (autoPrint.Trim() != "1")
            {
                bool IsUserPrint = true;

                // Offline the IsPrint channel option is not read, so IsUserPrint stays true.
                if (!Regent.Generic.GenericObject.IsOffline)
                {
                    IsUserPrint = Regent.LocalBusiness.ChannelOptions.GetCustomerValue(this.globe.ShopID, "IsPrint") == "1";

                    // A negative ReturnID only shows a warning; printing still continues.
                    if (this.wsRegentModule.ReturnID < 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(this.wsRegentModule.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // CreateSubKey opens the key under AppConfig.BaseKey, or creates it if missing.
                Microsoft.Win32.RegistryKey r = global::Microsoft.Win32.Registry.LocalMachine;
                r = r.CreateSubKey(AppConfig.BaseKey);
                bool IsShowPrintPreview = true;
                // A missing value counts as true, but a stored value that is not "true" or "false"
                // makes TryParse set the flag to false and stops printing.
                Boolean.TryParse(r.GetValue("PrintPreview", true).ToString(), out IsShowPrintPreview);

                // Printing needs both the local PrintPreview setting and the shop's IsPrint
                // option.
                if (IsShowPrintPreview == true && IsUserPrint == true)
                {
                    ReportHelper.Operator = this.globe.UserID;
                    ReportHelper.WebUser = "<web-user>";
                    ReportHelper.WebPassword = "<web-password>";

                    // When offline, the print-service path is assumed. The reprint is recorded on
                    // the server with BillPrint after printing while online, so that count
                    // does not grow offline.
                    string printServiceYn = Regent.Generic.GenericObject.IsOffline ? "1" : this.wsRegentGeneric.GetOptions("PrintService");
                    if (printServiceYn.Trim() == "1")
                    {
                        // On the print-service path the SaleBill report is shown in a preview.
                        Regent.Print.ModulePrint.ShowPrintPreview(Regent.Print.Module.QuabeNia, "SaleBill", ds, "SaleBill");
                        if (!Regent.Generic.GenericObject.IsOffline)
                            this.wsRegentGeneric.BillPrint(ShopID, mnaualId);
                    }
                    else
                    {
                        // POSPrintNum sets the number of copies; 0, or a value that converts to 0,
                        // becomes 1.
                        int nNo = Torvoza.Core.ConvertService.ConvertToInt(Regent.LocalBusiness.ChannelOptions.GetCustomerValue(Regent.Generic.GlobalRegent.GlobalRegentObject.ShopID, "POSPrintNum"));
                        if (nNo == 0) nNo = 1;
                        // With POSPrintNum 3, copy 1 prints with ReprintNum "正本" and copies 2 and
                        // 3 with it blank, so the count written earlier does not print. This path
                        // runs only online and writes into the ReprintNum column added there.
                        for (int ii = 1; ii <= nNo; ii++)
                        {
                            if (ii == 1)
                            {
                                ds.Tables["ShopSalesMaster"].Rows[0]["ReprintNum"] = "正本";
                            }
                            else
                            {
                                ds.Tables["ShopSalesMaster"].Rows[0]["ReprintNum"] = "";
                            }
                            Regent.Print.ModulePrint.DirectPrint(Regent.Print.Module.QuabeNia, "SaleBill", ds);
                        }
                        // Each direct print run is reported once to the server, however many
                        // copies were printed.
                        if (!Regent.Generic.GenericObject.IsOffline)
                            this.wsRegentGeneric.BillPrint(ShopID, mnaualId);

                    }
                }
            }
        }

        //关闭窗口
        private void closeForm(object sender, System.EventArgs e)
        {
            // btnClose is also the form's CancelButton, so Escape reaches this handler too.
            this.Close();

        }

        //这里回车后进行补打小票
        private void KeyUpTxtBarCode(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Wired to KeyDown on the check-number box. Enter starts a reprint only when a check
            // number is typed; manual numbers need the button.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.txtCheckID.Text.Trim() != "")
                {
                    this.OperExecPrint(this.btnReprint, null);
                }

            }
        }

        //调用软键盘
        private void ScreenKeyboard(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            //调用软键盘       
            if (this.screenKeyboard == null || this.screenKeyboard.IsDisposed)
                this.screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, ctlRight);
            // The keyboard is reused while it is alive and recreated only after disposal, so its
            // target control is the ctlRight captured at creation.
            this.screenKeyboard.TopMost = true;
            this.screenKeyboard.Show();
        }

        //获取当前鼠标点击的控件
        private void txtMouseMove(object sender, MouseEventArgs e)
        {
            // Wired to MouseMove on the keyboard link, so it records whichever input had focus
            // just before the link is clicked.
            ctlRight = ActiveControl;
        }

        //重新刷新单据
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            // Wired to the refresh button, which is disabled offline. It lists recent sales for
            // the session's shop, passing 5 as it stands.
            DataSet ds = this.wsRegentModule.GetShopSalesListForRePrint(this.globe.ShopID, 5);
            if (this.wsRegentModule.ReturnID < 0)
            {
                // On a server error the grid keeps its previous content.
                MessageBox.Show(this.wsRegentModule.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.gridControl1.DataSource = ds.Tables[0];
                this.SetGridViewCaptions(this.gridView1);

                this.gridView1.BestFitColumns();

            }

        }

        //双击列表单据
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            // Both IDs are copied from the focused row; per the order in OperExecPrint, the check
            // number is used when online and not empty.
            this.txtCheckID.Text = Regent.Generic.GenericObject.ConvertToString(this.gridView1.GetFocusedRowCellValue("CheckId"));
            this.txtManualId.Text = Regent.Generic.GenericObject.ConvertToString(this.gridView1.GetFocusedRowCellValue("ManualID"));
            this.OperExecPrint(null, null);
        }

        //加载页面
        private void LoadForm(object sender, System.EventArgs e)
        {
            // Captions load before ResetText so that GetCaption can resolve this form's texts.
            base.LoadCaptionsProperty(this.Name);
            this.ResetText();
            // Listing recent sales needs the server, so refresh is disabled offline.
            this.btnSearch.Enabled = !Regent.Generic.GenericObject.IsOffline;
        }

        //设置页面文本
        private void ResetText()
        {
            // Window and control texts come from the caption set loaded for this form.
            this.Text = GetCaption(MessageId.ReprintTicket);
            this.lblCheckID.Text = this.GetCaption("lblCheckID");
            this.lblManualID.Text = this.GetCaption("lblManualID");
            this.btnReprint.Text = this.GetCaption("btnReprint");
            this.btnClose.Text = this.GetCaption("btnClose");
            this.btnSearch.Text = this.GetCaption("btnSearch");
            #region 多语言
            // The keyboard link text comes from the language manager rather than the form's
            // caption set.
            this.linkLabel1.Text= Common.LanguageManager.GetLanguage("I18N0000014829", "linkLabel1");

            // The help label on manual-number lengths is hidden when the language is zh-TW.
            if (this.Language == "zh-TW") this.labelRegent2.Visible = false;
            #endregion
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Regent.Windows.ButtonRegent();
            this.lblManualID = new Regent.Windows.LabelRegent();
            this.txtManualId = new Regent.Windows.TextBoxRegent();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblCheckID = new Regent.Windows.LabelRegent();
            this.txtCheckID = new Regent.Windows.TextBoxRegent();
            this.btnReprint = new Regent.Windows.ButtonRegent();
            this.labelRegent2 = new Regent.Windows.LabelRegent();
            this.gridControl1 = new Regent.Windows.DataGridViewRegent();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSearch = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.ButtonName = "";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(447, 373);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "退出";
            this.btnClose.Click += new System.EventHandler(this.closeForm);
            // 
            // lblManualID
            // 
            this.lblManualID.AutoSize = true;
            this.lblManualID.BackColor = System.Drawing.Color.Transparent;
            this.lblManualID.Location = new System.Drawing.Point(81, 51);
            this.lblManualID.Name = "lblManualID";
            this.lblManualID.Size = new System.Drawing.Size(67, 14);
            this.lblManualID.TabIndex = 42;
            this.lblManualID.Text = "手工小票号";
            // 
            // txtManualId
            // 
            this.txtManualId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtManualId.EnterMoveNextControl = true;
            this.txtManualId.Location = new System.Drawing.Point(154, 48);
            this.txtManualId.Name = "txtManualId";
            this.txtManualId.Size = new System.Drawing.Size(246, 21);
            this.txtManualId.TabIndex = 1;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Font = new System.Drawing.Font("", 9F);
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.linkLabel1.Location = new System.Drawing.Point(12, 379);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(55, 14);
            this.linkLabel1.TabIndex = 40;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "软键盘";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ScreenKeyboard);
            this.linkLabel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtMouseMove);
            // 
            // lblCheckID
            // 
            this.lblCheckID.AutoSize = true;
            this.lblCheckID.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckID.Location = new System.Drawing.Point(81, 24);
            this.lblCheckID.Name = "lblCheckID";
            this.lblCheckID.Size = new System.Drawing.Size(67, 14);
            this.lblCheckID.TabIndex = 3;
            this.lblCheckID.Text = "原小票单号";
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
            this.txtCheckID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyUpTxtBarCode);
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
            this.btnReprint.Text = "确定";
            this.btnReprint.Click += new System.EventHandler(this.OperExecPrint);
            // 
            // labelRegent2
            // 
            this.labelRegent2.AutoSize = true;
            this.labelRegent2.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent2.ForeColor = System.Drawing.Color.Blue;
            this.labelRegent2.Location = new System.Drawing.Point(12, 88);
            this.labelRegent2.Name = "labelRegent2";
            this.labelRegent2.Size = new System.Drawing.Size(469, 70);
            this.labelRegent2.TabIndex = 42;
            this.labelRegent2.Text = "提示：手工小票号输入4位时，按门店、机器号和营业日期补全；\r\n输入10位时，按门店和机器号补全；其他位数按完整单号查询。";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(6, 151);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(522, 177);
            this.gridControl1.TabIndex = 62;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.GridControl = this.gridControl1;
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
            this.btnSearch.Text = "刷新";
            this.btnSearch.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // PrintBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(532, 407);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.labelRegent2);
            this.Controls.Add(this.lblManualID);
            this.Controls.Add(this.txtManualId);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lblCheckID);
            this.Controls.Add(this.txtCheckID);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnReprint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintBill";
            this.Text = "补打小票";
            this.Load += new System.EventHandler(this.LoadForm);
            ((System.ComponentModel.ISupportInitialize)(this.txtManualId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// Expands the manual number by its trimmed length: 4 characters become shop + machine +
        /// the shop date as yyyyMMdd + the input, 10 characters become shop + machine + the input,
        /// and anything else is used as typed. For example, shop "A1", machine "3" and input "0042"
        /// give "A13", then eight date digits, then "0042".
        /// </summary>
        private string SetManualId()
        {
            string manualId = "";
            if (this.txtManualId.Text.Trim().Length == 4)
            {
                // ShopDate must convert to a DateTime, or the 4-character case throws and
                // OperExecPrint shows the error.
                string strOperdate = Convert.ToDateTime(globe.ShopDate).ToString("yyyyMMdd");
                manualId = globe.ShopID.Trim() + globe.Machine.Trim() + strOperdate + this.txtManualId.Text.Trim();
                return manualId;
            }
            // For 10 characters the input is taken to already hold the date part, so only shop and
            // machine are added in front.
            if (this.txtManualId.Text.Trim().Length == 10)
            {
                manualId = globe.ShopID.Trim() + globe.Machine.Trim() + this.txtManualId.Text.Trim();
                return manualId;
            }

            // Empty input gives an empty string here; OperExecPrint takes the manual path only
            // when the field is not empty.
            manualId = this.txtManualId.Text.Trim();
            return manualId;
        }

}

}
