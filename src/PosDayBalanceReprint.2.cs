/*
 * Form for reprinting a counter's daily business report. Picking a counter in customerEdit shows
 * its short name and lists its pending report dates, limited to a configured number of days. The
 * button then loads that counter's data for the selected date, either from a plugin or from the
 * web service, adds a computed column and opens a print preview. The full constructor loads
 * localized texts before the form is used.
 */
#pragma warning disable
using System;
using System.Data;
using System.Windows.Forms;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 营业日报重打
    /// </summary>
    public partial class PosDayBalanceReprint : Regent.Windows.FormDialogRegent
    {

        /// <summary>
        /// 通用Webservice
        /// </summary>
        private Regent.Generic.WebServiceRegentGeneric WsRegentGeneric = new Regent.Generic.WebServiceRegentGeneric();

        /// <summary>
        /// 多语言变量
        /// </summary>
        private Regent.Generic.WsRegentGeneric.Property[] Propertys = null;
        /// <summary>
        /// 语言ID
        /// </summary>
        private string LanguageID = "";

        /// <summary>
        /// Webservice通用业务数据定义
        /// </summary>
        private Regent.Generic.WebServiceRegentModule WsRegentModule = new Regent.Generic.WebServiceRegentModule();

        /// <summary>
        /// 系统环境数据
        /// </summary>
        private Regent.Generic.GlobalRegent g = null;
        /// <summary>
        /// 未知错误
        /// </summary>
        private String MsgUnknowErr = PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56188);

        /// <summary>
        /// 构造窗体
        /// </summary>
        public PosDayBalanceReprint()
        {
            // Builds the controls only: LoadLanguage is not called, so the designer's Chinese
            // texts and the default error message stay.
            InitializeComponent();
            customerEdit.IsMultiSelect = false;
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="globalRegent"></param>
        public PosDayBalanceReprint(Regent.Generic.GlobalRegent globalRegent)
        {
            InitializeComponent();
            // LanguageID has to be set before LoadLanguage runs, because that method passes it to
            // GetLocaleString.
            LanguageID = globalRegent.LanguageID;

            this.g = globalRegent;
            LoadLanguage();

            customerEdit.IsMultiSelect = false;
        }

        #region 方法

        #region 多语言
        /// <summary>
        /// 多语言
        /// </summary>
        private void LoadLanguage()
        {
            // Fetches every localized string for this form in the current language. The key used
            // here is also the key for the title.
            Propertys = WsRegentGeneric.GetLocaleString(PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56208), LanguageID);

            // Each returned pair is checked against every key. Pairs with no match are ignored,
            // and if a key repeats, the last value wins.
            foreach (var property in Propertys)
            {
                //窗体标题
                if (property.key.ToString() == PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56208))
                    this.Text = property.value.ToString();

                //获取单据
                if (property.key.ToString() == PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56252))
                    this.buttonGetBill.Text = property.value.ToString();

                //选择柜组（控件）
                if (property.key.ToString() == PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(37592))
                    this.labelSelectCustomer.Text = property.value.ToString();

                //实际柜组（控件）
                if (property.key.ToString() == PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(37698))
                    this.labelActualCustomer.Text = property.value.ToString();

                // Replaces the default unknown-error text, which the button handler shows when no
                // date is selected.
                if (property.key.ToString() == PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56272))
                    this.MsgUnknowErr = property.value.ToString();
            }
        }
        #endregion
        #region buttonGetBill_Click 获取单据
        /// <summary>
        /// 获取单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGetBill_Click(object sender, EventArgs e)
        {
            // With no date chosen in the list there is nothing to load, so a warning is shown and
            // no log or request is made.
            if (listBoxDates.SelectedValue == null)
            {
                MessageBox.Show(this.MsgUnknowErr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The wait cursor stays on until one of the later steps restores it.
            this.Cursor = Cursors.WaitCursor;

            //写系统日志
            Regent.GenericBusiness.Utility.WriteSysLog(g.UserID, PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56308),
                PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56308),
                PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(8766) + customerEdit.Value.ToString()
                + PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56322) + listBoxDates.SelectedValue.ToString(), "");

            DataSet ds = null;

            #region 插件
            // A plugin found under the interface's type name takes over data loading completely,
            // and the web service path is then skipped.
            PluginManager.PluginManager pluginManager = new PluginManager.PluginManager();
            IBeforePosDayBalance plugin = (IBeforePosDayBalance)pluginManager.GetPluginFunction(typeof(IBeforePosDayBalance).Name);
            if (plugin != null)
            {
                ds = plugin.GetShopDailyData(customerEdit.Value.ToString(), listBoxDates.SelectedValue.ToString());
            }
            else
            #endregion
            {
                // An option compared with a fixed value decides whether the extended or the plain
                // daily-data call is used. Both take the counter and the date in the same way.
                if (WsRegentGeneric.GetOptions(PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(30284)).Trim() == PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2940))
                {
                    ds = WsRegentModule.GetShopDailyDataEx(customerEdit.Value.ToString(), listBoxDates.SelectedValue.ToString(), Regent.Generic.WsRegentModule.OrderType.Unknown);
                }
                else
                {
                    ds = WsRegentModule.GetShopDailyData(customerEdit.Value.ToString(), listBoxDates.SelectedValue.ToString(), Regent.Generic.WsRegentModule.OrderType.Unknown);
                }
                // A negative ReturnID marks a failed call. The cursor is restored and the
                // service's own message is shown instead of the preview.
                if (WsRegentModule.ReturnID < 0)
                {
                    this.Cursor = Cursors.Default;
                    Regent.Common.Utility.ShowMessage(WsRegentModule.ReturnMessage, "");
                    return;
                }
            }
            // Adds a decimal column computed by a DataColumn expression to one named table before
            // printing, so the report can use a value the service does not return.
            ds.Tables[PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56338)].Columns.Add(PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56358),
                typeof(decimal), PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(56386));
            // Opens the print preview for a named report over the whole DataSet.
            Regent.Print.ModulePrint.ShowPrintPreview(PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(39566),
                "", ds, PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(10410));

            this.Cursor = Cursors.Default;
        }
        #endregion
        #region customerEdit_EditValueChanged 选择柜组变化
        /// <summary>
        /// 选择柜组变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customerEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Clears the dates of the previously chosen counter, so that only the new counter's
            // dates appear.
            listBoxDates.Items.Clear();
            // The counter's short name goes into the disabled text box as a read-only
            // confirmation.
            Regent.Generic.WsRegentGeneric.Customer customer = WsRegentGeneric.GetCustomer(customerEdit.Value.ToString().Trim());
            textActualCustomer.Text = customer.CustomerAbbrev;

            //获取发现未处理的营业日报
            string[] sDate = WsRegentGeneric.GetPosDayBalanceDateList(customerEdit.Value.ToString());

            // A null list leaves the date list empty.
            if (sDate != null)
            {
                //只处理选项指定天数之内的帐
                int dates = Torvoza.Core.ConvertService.ConvertToInt(Torvoza.Eip.CacheManager.GetOption(PosOneLibrary.xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(55520)));
                DateTime dtLastDate; string LastDate;
                // Cutoff is today minus the option's day count, at midnight. For example, with 7
                // days on the 10th the cutoff is the 3rd: a date on the 3rd is kept, and a date on
                // the 2nd is not.
                DateTime datetime1 = DateTime.Now;
                datetime1 = datetime1.AddDays(-dates);
                dtLastDate = datetime1.Date;

                foreach (string item in sDate)
                {
                    // An option of 0 turns the age check off, so every date is listed.
                    if (dates != 0)
                    {
                        DateTime datetime2 = Convert.ToDateTime(item);
                        // The first date before the cutoff ends the whole handler, so no later
                        // entries in the array are listed.
                        if (datetime2.Date < dtLastDate)
                            return;
                    }

                    // Each date is parsed again and shown in the current culture's short date
                    // format. The button sends this text as the selected value.
                    DateTime datetime3 = Convert.ToDateTime(item);
                    listBoxDates.Items.Add(datetime3.ToShortDateString());
                }
            }
        }
        #endregion

        #endregion
    }
}
