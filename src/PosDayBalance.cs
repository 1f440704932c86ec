/*
 * Runs a shop's POS shift handover and day-end close from one dialog, and also opens dialogs to
 * delete history, reprint the day-end slip and print a report. The GlobalRegent constructor copies
 * the shop, shift, user, language and shop date into fields and localizes the captions. Load then
 * enables each button from the user's rights, and offline mode leaves at most the day-end button
 * on. The day-end handler runs in this order: close other forms, run the checks, ask the optional
 * plugin, write the balance date through the web service, record it locally, print the slip, then
 * end the process. The handover handler writes the shift class, shows a report and restarts the
 * executable.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using Regent.LocalBusiness;
using Regent.GenericBusiness;
using Regent.Windows;
using Regent.Generic;
using Regent.Print;
using Regent.Report.POS;
using System.Configuration;
using PluginManager;
using PosIO;
using System.Data;
using Torvoza.Fgs.Agent;
using DevExpress.XtraEditors;
using WsRegentGeneric = Regent.Generic.WsRegentGeneric;
using WsRegentModule = Regent.Generic.WsRegentModule;

namespace Dorvitec.PosOne
{
    using GenericBusiness = Regent.LocalBusiness.GenericBusiness;

	public class PosDayBalance : Regent.Windows.FormDialogRegent
	{
        /// <summary>
        /// The web service proxies report success through their ReturnID and ReturnMessage
        /// properties, not through return values, so every call is followed by a check on ReturnID.
        /// </summary>
        private WebServiceRegentGeneric WebServiceRegentGeneric = new WebServiceRegentGeneric();
        private WebServiceRegentModule WebServiceRegentModule = new WebServiceRegentModule();

		/// <summary>
		/// Only the GlobalRegent constructor fills these session fields. Load dereferences
		/// _GlobalRegent, so this form needs that constructor rather than the parameterless one.
		/// </summary>
		private string _ShopId = "";
        private string _UserShift = "";
        /// <summary>
        /// _BusDate starts as the parsed shop date. The day-end handler replaces it with the server
        /// time before its date check, and that value later becomes the fallback balance date.
        /// </summary>
        private DateTime _BusDate;
        /// <summary>
        /// Holds the key/value caption pairs returned for this form and the current language.
        /// </summary>
        private WsRegentGeneric.Property[] PropertyArray;
        private string _LanguageID = "";
        private string _UserID = "";

        private GlobalRegent _GlobalRegent;
        private GenericBusiness GenericBusiness = new GenericBusiness();
        private PosDayBalanceBusiness PosDayBalanceBusiness = new PosDayBalanceBusiness();
        private CustomerBusiness CustomerBusiness = new CustomerBusiness();

        private System.ComponentModel.IContainer components = null;
        private Regent.Windows.GroupBoxRegent groupBoxRegent1;
        private Regent.Windows.GroupBoxRegent groupBoxRegent2;
        private Regent.Windows.ButtonRegent buttonReg;
        private Regent.Windows.ButtonRegent btnReportPrint;
        private Regent.Windows.GroupBoxRegent groupBoxRegent5;
        private Regent.Windows.ButtonRegent buttonExit;
        private Regent.Windows.ButtonRegent deleteBut;
        private Regent.Windows.ButtonRegent reprintBut;

        #region 构造、析构函数
        /// <summary>
		/// 构造函数
		/// </summary>
        public PosDayBalance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="globalRegent">GlobalRegent</param>
        public PosDayBalance(GlobalRegent globalRegent)
		{
            // InitializeComponent has to run first, because LoadLanguageID writes Text on the
            // controls it creates.
            InitializeComponent();

            _LanguageID = globalRegent.LanguageID;
            // ShopDate is a string, and Convert.ToDateTime parses it with the current culture. It
            // throws FormatException if the text is not a date.
            _BusDate = Convert.ToDateTime(globalRegent.ShopDate);
            // This call comes after _LanguageID is set, because that value selects which caption
            // set the service returns.
            LoadLanguageID();

            _ShopId = globalRegent.ShopID;
            _UserShift = globalRegent.UserShift;
            _UserID = globalRegent.UserID;
            _GlobalRegent = globalRegent;
		}

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        /// 当前POS情况登载
        /// </summary>
        private void buttonReg_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == XtraMessageBox.Show(GetCaption(Convert.ToString("确定要进行pos结帐吗")), GetCaption(Convert.ToString("提示")), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
            {

                // The shift class write succeeds only when ReturnID is 1 or more. The day-end
                // write below also accepts 0.
                WebServiceRegentGeneric.WritePosClass(_ShopId, _BusDate, _UserShift);

                if (WebServiceRegentGeneric.ReturnID >= 1)
                {
                    Regent.GenericBusiness.Utility.WriteSysLog(_UserID, Convert.ToString("查询POS交接"), Convert.ToString("进入pos交接"), " 店铺ID:" + _ShopId + "  日期:" + _BusDate.ToShortDateString() +
                                              "  交接班:" + _UserShift +
                                              "  成功", "");
                    XtraMessageBox.Show(GetCaption(Convert.ToString("pos结帐成功！！")), GetCaption(Convert.ToString("提示")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The report receives the shop, the shift and the raw ShopDate string.
                    Rpt_JiaoJieBan rpt = new Rpt_JiaoJieBan(_GlobalRegent.ShopID,_UserShift,_GlobalRegent.ShopDate);
                    rpt.WindowState = FormWindowState.Maximized;
                    rpt.ShowDialog();

                    //退出
                    Utility.LogoutDog();

                    // A new instance of the executable is started before the current process exits
                    // with code 0, so no code after Environment.Exit runs.
                    Process.Start(Application.ExecutablePath);
                    Environment.Exit(0);
                    this.Close();
                }
                else
                {
                    // The failure path logs the same shop, date and shift fields with a failure
                    // marker and leaves the dialog open.
                    Regent.GenericBusiness.Utility.WriteSysLog(_UserID, Convert.ToString("查询POS交接"), Convert.ToString("进入pos交接"), " 店铺ID:" + _ShopId + "  日期:" + _BusDate.ToShortDateString() +
                                              "  交接班:" + _UserShift +
                                              "  失败", "");
                    XtraMessageBox.Show(GetCaption(Convert.ToString("pos结帐失败！！")), GetCaption(Convert.ToString("提示")), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }
            }
        }

        #region 界面语言处理模块

        /// <summary>
        /// 加载语言模块ID
        /// </summary>
        private void LoadLanguageID()
        {
            //获得整体界面语言ID
            PropertyArray = WebServiceRegentGeneric.GetLocaleString("PosDayBalance", _LanguageID);

            // Each returned key is compared against every known control key. Unknown keys are
            // ignored, controls without a key keep their designer text, and a repeated key ends
            // with its last value.
            foreach (WsRegentGeneric.Property item in PropertyArray)
            {
                if (item.key.ToString() == "PosDayBalance") this.Text = item.value.ToString();
                if (item.key.ToString() == "buttonReg") this.buttonReg.Text = item.value.ToString();
                if (item.key.ToString() == "deleteBut") this.deleteBut.Text = item.value.ToString();
                if (item.key.ToString() == "buttonExit") this.buttonExit.Text = item.value.ToString();
                if (item.key.ToString() == "reprintBut") this.reprintBut.Text = item.value.ToString();
                if (item.key.ToString() == "groupBoxRegent5") this.groupBoxRegent5.Text = item.value.ToString();
                if (item.key.ToString() == "groupBoxRegent2") this.groupBoxRegent2.Text = item.value.ToString();
                if (item.key.ToString() == "btnReportPrint") this.btnReportPrint.Text = item.value.ToString();
            }
        }

        #endregion


        /// <summary>
        /// 关闭其他窗体
        /// </summary>
        private bool KillForm()
        {
            // The loop runs backwards because closing a form removes it from
            // Application.OpenForms, which would shift the indexes in a forward loop.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form frm = Application.OpenForms[i];
                // Forms with these names are kept open, and this dialog is one of them.
                if (frm.Name != "Login" && frm.Name != "RESEldeto"
                    && frm.Name != "MFEldeto" && frm.Name != "POSEldeto" && frm.Name != "FGSEldeto"
                    && frm.Name != "PosDayBalance")
                {
                    if (frm.Name == "MainConsole")
                    {
                        // MainConsole is closed only when its GetAreaWork control is not named
                        // "areaWork".
                        if (((MainConsole)frm).GetAreaWork.Name != "areaWork")
                        {
                            frm.Close();

                            // A form that is still not disposed after Close stops the loop and
                            // returns false. Forms handled earlier in the loop stay closed.
                            if (frm.IsDisposed == false) return false;
                        }
                    }
                    else
                    {
                        frm.Close();

                        if (frm.IsDisposed == false) return false;
                    }
                }
            }

            return true;
        }

        #region 控件事件

        /// <summary>
        /// 日结
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

            // Other forms are closed before the confirmation, so they are gone even if the user
            // then answers No.
            if (!KillForm())
            {
                return;
            }

            // The default button is Button2, so pressing Enter answers No and cancels.
            if (DialogResult.No == XtraMessageBox.Show(Convert.ToString("确定要重新打印") + _GlobalRegent.ShopDate + Convert.ToString("号") + GetCaption(Convert.ToString("的日结单?")), GetCaption(Convert.ToString("提示")), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                return;
            }
            else
            {
                decimal reserveMoney = 0;
                // The reserve money is read from the local generic store under a key built from
                // shop ID and shop date. An empty value or the literal text "null" leaves it at 0.
                string strReserveMoney = GenericBusiness.GetValue("RegentLoginReserveMoney", Regent.Common.Utility.CreateLoginReserveMoneyKey2(_GlobalRegent.ShopID, _GlobalRegent.ShopDate), "").ToString().Trim();

                if (strReserveMoney.Trim() != "" && strReserveMoney != "null")
                {
                    reserveMoney = GenericObject.ConvertToDecimal(strReserveMoney);
                }

                // Offline mode skips the server checks, the plugins and the printing, and only
                // records the next balance date locally.
                if (GenericObject.IsOffline)
                {
                    deleteBut.Enabled = false;

                    // If a last balance date is recorded, the new date is the day after it, so a
                    // last balance on day D writes D+1 at midnight. With no record (MinValue), the
                    // server date is used.
                    DateTime lastBalanceDate = PosDayBalanceBusiness.GetPosDayBalanceDate(_ShopId);
                    DateTime balanceDate = WebServiceRegentGeneric.GetServerDate().Date;

                    if (lastBalanceDate != DateTime.MinValue)
                    {
                        balanceDate = lastBalanceDate.AddDays(1).Date;
                    }

                    PosDayBalanceBusiness.WritePosDayBalanceDate(_ShopId, balanceDate, reserveMoney);
                    // The reserve money entry is deleted once it has been written with the
                    // balance, so the next day does not pick it up again.
                    GenericBusiness.DeleteGeneric("RegentLoginReserveMoney", Regent.Common.Utility.CreateLoginReserveMoneyKey2(_GlobalRegent.ShopID, _GlobalRegent.ShopDate));

                    XtraMessageBox.Show(Convert.ToString("离线结账完成，系统将退出！"), GetCaption(Convert.ToString("提示")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Environment.Exit(0);
                    return;
                }

                // Each check can stop the close while the day-end button is still enabled, so the
                // user can fix the issue and retry.
                if (!CheckCustomerZero())
                {
                    return;
                }

                if (!CheckUnPostedBill())
                {
                    return;
                }

                // The local check that follows compares against server time, not against the
                // workstation clock.
                _BusDate = new RegentServer().GetServerDateTime();

                // A shop date later than the server date stops the close. For example, shop day 11
                // against server day 10 stops, and equal days continue.
                if (Convert.ToDateTime(_GlobalRegent.ShopDate).Date > _BusDate.Date)
                {
                    XtraMessageBox.Show(Convert.ToString("请及时处理，结账之前请先通知电脑室调整好时间！"), GetCaption(Convert.ToString("提示")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //从容器中创建出需要调用的方法
                PluginManager.PluginManager manager = new PluginManager.PluginManager();
                // The plugin is looked up by the interface's simple name, and a null result means
                // no plugin is registered.
                IBeforePosDayBalance plugin = (IBeforePosDayBalance)manager.GetPluginFunction(typeof(IBeforePosDayBalance).Name);
                DataSet dsPrint;

                if (plugin != null)
                {
                    // The plugin can veto the close by returning false. Its day data is fetched
                    // before the server write and is later used for printing.
                    if (!plugin.InputCustomersAndRival(_GlobalRegent.ShopID, _GlobalRegent.ShopName))
                    {
                        return;
                    }

                    dsPrint = plugin.GetShopDailyData(_GlobalRegent.ShopID, _GlobalRegent.ShopDate);
                }
                else
                {
                    dsPrint = null;
                }

                // The button is disabled before the server write so that a second click cannot
                // submit the balance twice.
                deleteBut.Enabled = false;

                // The balance is written for the shop date's date part, not for the server time in
                // _BusDate. A ReturnID of 0 or more counts as success.
                WebServiceRegentGeneric.WritePosBalanceDate2(_ShopId, Convert.ToDateTime(_GlobalRegent.ShopDate).Date, reserveMoney);
                
                if (WebServiceRegentGeneric.ReturnID >= 0)
                {
                    DataTable dt;

                    //获取计数器名称
                    PluginManager.PluginManager footFallManager = new PluginManager.PluginManager();
                    // The footfall plugin is looked up by a full class name and soft-cast, so an
                    // absent or different object skips the upload.
                    PosIO.IFootFall backgroundClass = footFallManager.GetPluginFunction("Regent.PosEldeto.FootFall.BackgroundClass") as PosIO.IFootFall;
                    if (backgroundClass != null)
                    {
                        // FilePath comes from the InShopCountPath app setting, which is null if
                        // the key is missing.
                        backgroundClass.FilePath = ConfigurationManager.AppSettings["InShopCountPath"];

                        dt = backgroundClass.GetData();

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                // Each row is saved with the row's Date. Only rows whose save
                                // returns 0 or more get their ID set and UpdateUpFlag called, so
                                // rows that fail stay unflagged.
                                if (Torvoza.Fgs.Agent.InShopCount.Save(GlobalRegent.GlobalRegentObject.ShopID, 1, false, (DateTime)dr["Date"]) >= 0)
                                {
                                    backgroundClass.ID = GenericObject.ConvertToString(dr["ID"]);
                                    backgroundClass.UpdateUpFlag();
                                }
                            }
                        }
                    }
                    
                    // The reserve money entry is removed only after the server accepted the
                    // balance.
                    GenericBusiness.DeleteGeneric("RegentLoginReserveMoney", Regent.Common.Utility.CreateLoginReserveMoneyKey2(_GlobalRegent.ShopID, _GlobalRegent.ShopDate));

                    //获取下次日结日期
                    DateTime TheDate = WebServiceRegentGeneric.GetPosBalaceDate(_ShopId);
                    // When the service reports no next balance date (MinValue), the server time
                    // fetched earlier is used instead, including its time part.
                    if (TheDate.Equals(DateTime.MinValue))
                    {
                        TheDate = _BusDate;
                    }
                    
                    PosDayBalanceBusiness.WritePosDayBalanceDate(_ShopId, TheDate, reserveMoney);
                    // The local balance date is recorded before DealPosDayBalance runs for that
                    // same date.
                    PosDayBalanceBusiness.DealPosDayBalance(_ShopId, TheDate);

                    Regent.GenericBusiness.Utility.WriteSysLog(_UserID, Convert.ToString("查询POS交接"), Convert.ToString("POS交接"), " 店铺ID:" + _ShopId + "  日期:" + TheDate.ToShortDateString() +
                                           "  成功", "");

                    DataSet ds = null;

                    // With a plugin, its pre-close data is printed. Otherwise PrintDayBalanceModel
                    // "1" selects GetShopDailyDataEx, and any other value selects
                    // GetShopDailyData.
                    if (plugin != null)
                    {
                        ds = dsPrint;
                    }
                    else
                    {
                        if (WebServiceRegentGeneric.GetOptions("PrintDayBalanceModel").Trim() == "1")
                        {
                            ds = WebServiceRegentModule.GetShopDailyDataEx(_ShopId, TheDate.ToShortDateString(), WsRegentModule.OrderType.FULLORDER);
                        }
                        else
                        {
                            ds = WebServiceRegentModule.GetShopDailyData(_ShopId, TheDate.ToShortDateString(), WsRegentModule.OrderType.FULLORDER);
                        }

                        // At this point the balance is already written and the reserve entry is
                        // deleted, so returning here only skips the printing and the exit.
                        if (WebServiceRegentModule.ReturnID < 0)
                        {
                            Regent.Common.Utility.ShowMessage(WebServiceRegentModule.ReturnMessage, "");
                            return;
                        }
                    }

                    // An expression column sums the three knocking columns per row, so values of
                    // 2, 1 and 0 give 3. The DTBask table must exist, and adding a second column
                    // named Knocking throws.
                    ds.Tables["DTBask"].Columns.Add("Knocking", typeof(decimal), "RKnocking+EKnocking+CKnocking");
                    ModulePrint.ShowPrintPreview("POS日结算账单", "", ds, "POS");

                    HangsListXML.deleteXmlFile();

                    if (!GenericObject.IsOffline)
                    {
                        // When online and the user has the ExecuteAdjustPrice right, price
                        // adjustments dated the day after the shop date are fetched. If any exist,
                        // the user must execute them in a modal form before the success message.
                        if (_GlobalRegent.RightListObject.IsHaveModuleRight("ExecuteAdjustPrice"))
                        {
                            DataTable tempDataTable = Torvoza.Fgs.Agent.PriceAdjust.SelectToExecute(_GlobalRegent.ShopID,
                                                                                                     DateTime.Parse(_GlobalRegent.ShopDate).AddDays(1), true, true, _GlobalRegent.UserID);

                            if (tempDataTable != null && tempDataTable.Rows.Count > 0)
                            {
                                MessageBox.Show(Convert.ToString("有调价单必须进行调价执行"), Convert.ToString("系统提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                Torvoza.Eip.FormExecuteAdjustPrice formExecuteAdjustPrice = new Torvoza.Eip.FormExecuteAdjustPrice(_GlobalRegent, true);

                                formExecuteAdjustPrice.DtSource = tempDataTable;
                                formExecuteAdjustPrice.ShowDialog();
                            }
                        }
                    }

                    XtraMessageBox.Show(GetCaption(Convert.ToString("结账成功！")), GetCaption(Convert.ToString("提示")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The executable is restarted only in MiteNixMode. Otherwise the process
                    // simply exits after LogoutDog.
                    if (GlobalRegent.MiteNixMode)
                    {
                        Process.Start(Application.ExecutablePath);
                    }

                    //退出
                    Utility.LogoutDog();

                    Environment.Exit(0);
                }
                else
                {
                    // The failure log uses _BusDate, which now holds the server time, and the
                    // service's ReturnMessage is shown as is.
                    Regent.GenericBusiness.Utility.WriteSysLog(_UserID, Convert.ToString("查询POS交接"), Convert.ToString("POS交接"), " 店铺ID:" + _ShopId + "  日期:" + _BusDate.ToShortDateString() +
                                            "  失败", "");
                    MessageBox.Show(WebServiceRegentGeneric.ReturnMessage.ToString());
                }
            }
        }

        /// <summary>
        /// 检查未削减和削减数量为0、负数的中客Y
        /// </summary>
        /// <returns></returns>
        private bool CheckCustomerZero()
        {
            // The customer stock check runs only when the shop's IF_CheckCustomerReduce flag is
            // true. A null table, no rows or a false flag all pass.
            DataTable dataTable = Customer.SelectData(GlobalRegent.GlobalRegentObject.ShopID, "IF_CheckCustomerReduce");

            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    if (GenericObject.ConvertToBoolean(dataTable.Rows[0]["IF_CheckCustomerReduce"]))
                    {
                        DataTable customerData = Stock.GetNegativeCStock(GlobalRegent.GlobalRegentObject.ShopID).Tables[0];

                        if (customerData != null)
                        {
                            // Any returned stock row blocks the close, and those rows are listed
                            // in a grid with fixed column captions.
                            if (customerData.Rows.Count > 0)
                            {
                                XtraMessageBox.Show(Convert.ToString("请先进行中客仓削减!"), GetCaption(Convert.ToString("提示")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                Torvoza.Eip.GridViewerForm gf = new Torvoza.Eip.GridViewerForm(customerData);
                                gf.FieldCaptionListStrings = "货号,条码,名称,数量,售价";
                                gf.FieldListStrings = "PropertyID,BarCode,PropertyName,Qty,Price";

                                gf.ShowDialog();

                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检查未过账单据
        /// </summary>
        /// <returns></returns>
        private bool CheckUnPostedBill()
        {
            // Bills for the current shop date that are still unposted decide whether the close may
            // go on. An empty table passes at once.
            DataTable dataTable = _RegentGeneric.GetUnPostedBillByCustomer(GlobalRegent.GlobalRegentObject.ShopID, DateTime.Parse(GlobalRegent.GlobalRegentObject.ShopDate)).Tables[0];

            if (dataTable.Rows.Count > 0)
            {
                // The grid of unposted bills opens only if the one-button message box returns OK.
                if (XtraMessageBox.Show(Convert.ToString("有未过账的单据需要过账")) == DialogResult.OK)
                {
                    Torvoza.Eip.GridViewerForm pf = new Torvoza.Eip.GridViewerForm(dataTable);

                    pf.Text = Convert.ToString("未过账的餐饮单据");
                    pf.FieldListStrings = "ShopID,BillNo,BillType,CustomerID,BillDate,BillDate";
                    pf.FieldCaptionListStrings = "店铺ID,单据号,单据类型,客Y号,客Y日期,制单日期";
                    pf.FieldInvisibleListStrings = "ShopID";

                    pf.ShowDialog();
                }

                // LockDeventAccount "1" forbids closing with unposted bills. Any other value lets
                // the user choose whether to continue.
                if (_RegentGeneric.GetOptions("LockDeventAccount") == "1")
                {
                    Regent.Common.Utility.ShowMessage(Convert.ToString("请先过账才能进行销售结账"), Convert.ToString("系统提示"));

                    return false;
                }
                else
                {
                    if (XtraMessageBox.Show(Convert.ToString("是否继续结账?"), Convert.ToString("系统提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        private void PosDayBalance_Load(object sender, EventArgs e)
        {
            WsRegentGeneric.RightAdd R;
            // The delete history button follows the DeleteRec flag of the "Delete" right, and a
            // missing right disables it.
            R = _GlobalRegent.RightListObject.GetRightAddObject("Delete");

            if (R != null)
            {
                buttonExit.Enabled = R.DeleteRec;
            }
            else
            {
                buttonExit.Enabled = false;
            }

            R = _GlobalRegent.RightListObject.GetRightAddObject("PosDayBalance");

            if (R != null)
            {
                // The day-end button needs all five flags of the PosDayBalance right, while
                // reprint needs only ReadRec.
                deleteBut.Enabled = (R.AddNew && R.Modify && R.DeleteRec && R.ReadRec && R.Post);
                reprintBut.Enabled = R.ReadRec;
            }
            else
            {
                deleteBut.Enabled = false;
                reprintBut.Enabled = false;
            }
            
            btnReportPrint.Enabled = _GlobalRegent.RightListObject.IsHaveModuleRight("PrintRestaurantBill");
            // The handover button is disabled for users who have the POSOnlyManagement right,
            // which is the reverse of the other checks.
            buttonReg.Enabled = !_GlobalRegent.RightListObject.IsHaveModuleRight("POSOnlyManagement");

            // Offline mode turns off every button except day-end, which keeps the state its rights
            // gave it.
            if (GenericObject.IsOffline)
            {
                buttonExit.Enabled = false;
                reprintBut.Enabled = false;
                buttonReg.Enabled = false;
                btnReportPrint.Enabled = false;
            }

            this.LoadCaptionsProperty(this.Name);
        }

        /// <summary>
        /// 删除历史信息
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            // The delete dialog receives the shop, shift, language and user, and opens modally
            // without a taskbar entry.
            PosDayBalanceDel PD = new PosDayBalanceDel(_ShopId, _UserShift, _LanguageID, _UserID);

            PD.ShowInTaskbar = false;
            PD.ShowDialog();
        }

        /// <summary>
        /// 关闭小画面
        /// </summary>
        private void PosDayBalance_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the dialog without running any close step.
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 重打日结单
        /// </summary>
        private void btnPrintRestaurantBill_Click(object sender, EventArgs e)
        {
            PosDayBalanceReprint P = new PosDayBalanceReprint(_GlobalRegent);
            P.ShowDialog();
        }

        /// <summary>
        /// POS 报表
        /// </summary>
        private void btnReportPrint_Click(object sender, EventArgs e)
        {
            // This report opens with empty shop, shift and date arguments, unlike the handover
            // path, which passes the session values.
            Rpt_JiaoJieBan Rpt = new Rpt_JiaoJieBan("","","");
            Rpt.WindowState = FormWindowState.Maximized;
            Rpt.ShowDialog();
        }

        #endregion

        #region 界面布局

        /// <summary>
        /// Wires the handlers. deleteBut runs the day-end close (btnDelete_Click), buttonExit opens
        /// delete history, reprintBut reprints, buttonReg runs the handover and btnReportPrint
        /// opens the report.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxRegent1 = new Regent.Windows.GroupBoxRegent();
            this.groupBoxRegent2 = new Regent.Windows.GroupBoxRegent();
            this.buttonReg = new Regent.Windows.ButtonRegent();
            this.btnReportPrint = new Regent.Windows.ButtonRegent();
            this.groupBoxRegent5 = new Regent.Windows.GroupBoxRegent();
            this.buttonExit = new Regent.Windows.ButtonRegent();
            this.deleteBut = new Regent.Windows.ButtonRegent();
            this.reprintBut = new Regent.Windows.ButtonRegent();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxRegent1)).BeginInit();
            this.groupBoxRegent1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxRegent2)).BeginInit();
            this.groupBoxRegent2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxRegent5)).BeginInit();
            this.groupBoxRegent5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRegent1
            // 
            this.groupBoxRegent1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.groupBoxRegent1.Controls.Add(this.groupBoxRegent2);
            this.groupBoxRegent1.Controls.Add(this.groupBoxRegent5);
            this.groupBoxRegent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRegent1.Location = new System.Drawing.Point(0, 0);
            this.groupBoxRegent1.Name = "groupBoxRegent1";
            this.groupBoxRegent1.ShowCaption = false;
            this.groupBoxRegent1.Size = new System.Drawing.Size(464, 178);
            this.groupBoxRegent1.TabIndex = 1;
            // 
            // groupBoxRegent2
            // 
            this.groupBoxRegent2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.groupBoxRegent2.Controls.Add(this.buttonReg);
            this.groupBoxRegent2.Controls.Add(this.btnReportPrint);
            this.groupBoxRegent2.Location = new System.Drawing.Point(5, 92);
            this.groupBoxRegent2.Name = "groupBoxRegent2";
            this.groupBoxRegent2.Size = new System.Drawing.Size(459, 82);
            this.groupBoxRegent2.TabIndex = 5;
            this.groupBoxRegent2.Text = "进入pos交接";
            // 
            // buttonReg
            // 
            this.buttonReg.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.buttonReg.Appearance.Options.UseForeColor = true;
            this.buttonReg.ButtonName = "";
            this.buttonReg.Image = global::Dorvitec.PosOne.Properties.Resources._26;
            this.buttonReg.Location = new System.Drawing.Point(22, 35);
            this.buttonReg.Name = "buttonReg";
            this.buttonReg.Size = new System.Drawing.Size(142, 31);
            this.buttonReg.TabIndex = 2;
            this.buttonReg.Text = "进入pos交接";
            this.buttonReg.Click += new System.EventHandler(this.buttonReg_Click);
            // 
            // btnReportPrint
            // 
            this.btnReportPrint.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnReportPrint.Appearance.Options.UseForeColor = true;
            this.btnReportPrint.ButtonName = "";
            this.btnReportPrint.Image = global::Dorvitec.PosOne.Properties.Resources.print;
            this.btnReportPrint.Location = new System.Drawing.Point(166, 35);
            this.btnReportPrint.Name = "btnReportPrint";
            this.btnReportPrint.Size = new System.Drawing.Size(142, 31);
            this.btnReportPrint.TabIndex = 3;
            this.btnReportPrint.Text = "报表打印";
            this.btnReportPrint.Click += new System.EventHandler(this.btnReportPrint_Click);
            // 
            // groupBoxRegent5
            // 
            this.groupBoxRegent5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.groupBoxRegent5.Controls.Add(this.buttonExit);
            this.groupBoxRegent5.Controls.Add(this.deleteBut);
            this.groupBoxRegent5.Controls.Add(this.reprintBut);
            this.groupBoxRegent5.Location = new System.Drawing.Point(5, 4);
            this.groupBoxRegent5.Name = "groupBoxRegent5";
            this.groupBoxRegent5.Size = new System.Drawing.Size(459, 82);
            this.groupBoxRegent5.TabIndex = 4;
            this.groupBoxRegent5.Text = "POS交接";
            // 
            // buttonExit
            // 
            this.buttonExit.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.buttonExit.Appearance.Options.UseForeColor = true;
            this.buttonExit.ButtonName = "";
            this.buttonExit.Image = global::Dorvitec.PosOne.Properties.Resources.qx;
            this.buttonExit.Location = new System.Drawing.Point(166, 34);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(142, 31);
            this.buttonExit.TabIndex = 1;
            this.buttonExit.Text = "删除";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // deleteBut
            // 
            this.deleteBut.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.deleteBut.Appearance.Options.UseForeColor = true;
            this.deleteBut.ButtonName = "";
            this.deleteBut.Image = global::Dorvitec.PosOne.Properties.Resources.qr;
            this.deleteBut.Location = new System.Drawing.Point(22, 34);
            this.deleteBut.Name = "deleteBut";
            this.deleteBut.Size = new System.Drawing.Size(142, 31);
            this.deleteBut.TabIndex = 0;
            this.deleteBut.Text = "POS交接";
            this.deleteBut.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // reprintBut
            // 
            this.reprintBut.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.reprintBut.Appearance.Options.UseForeColor = true;
            this.reprintBut.ButtonName = "";
            this.reprintBut.Image = global::Dorvitec.PosOne.Properties.Resources.print;
            this.reprintBut.Location = new System.Drawing.Point(310, 34);
            this.reprintBut.Name = "reprintBut";
            this.reprintBut.Size = new System.Drawing.Size(142, 31);
            this.reprintBut.TabIndex = 3;
            this.reprintBut.Text = "重打日结";
            this.reprintBut.Click += new System.EventHandler(this.btnPrintRestaurantBill_Click);
            // 
            // PosDayBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(464, 178);
            this.Controls.Add(this.groupBoxRegent1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosDayBalance";
            this.Text = "查询POS交接";
            this.Load += new System.EventHandler(this.PosDayBalance_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PosDayBalance_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxRegent1)).EndInit();
            this.groupBoxRegent1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxRegent2)).EndInit();
            this.groupBoxRegent2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxRegent5)).EndInit();
            this.groupBoxRegent5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

	}  
}
