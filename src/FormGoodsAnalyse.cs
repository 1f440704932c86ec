/*
 * Lets the user pick a stocktake customer and date, then either compare stock with the count
 * (btnExec) or correct stock from it (btnExec1). Load fills the customer combo from
 * GetCustomerListByUser(userID), so the public userID must be set before the form loads. Choosing
 * or validating a customer then reloads the date list. Both buttons run the same checks in the
 * same order: date and customer present, the IsPosBalance check when the CheckBalanceByPosSale
 * option is not "Y", and a stop date after GetCustomerHStockMaxDate. The comparison fills
 * gridView1, whose SizeQtyN captions are relabelled from the focused row's size class using a
 * size-class list fetched once and kept.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress;
using DevExpress.XtraGrid.Columns;

using Dorvitec.Common;
using Dorvitec.Windows;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecGeneric;

namespace Dorvitec.PosOne
{    
    /// <summary>
    /// GetCaption, LoadCaptionsProperty, SetGridViewCaptions, Language and _DorvitecGeneric are not
    /// declared here, so they come from the FormDialogDorvitec chain.
    /// </summary>
    public class FormGoodsAnalyse : FormDialogDorvitec
    {
        private WebServiceDorvitecModule me = new WebServiceDorvitecModule();        
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();
        
        /// <summary>
        /// Load reads this once through getCustomers, so it must be assigned before the form is
        /// shown; it is also written to the system log and sent with the stock correction.
        /// </summary>
        public string userID = string.Empty;
        /// <summary>
        /// Filled by getCustomers; GetCustomerNameById and refreshCustomerIdName search it, so they
        /// depend on Load having run first.
        /// </summary>
        private Customer[] aCustomer = null;
        /// <summary>
        /// Cache for SetColumnsCaption: fetched on first use and reused for the life of the form.
        /// </summary>
        private GoodsSizeClass[] goodsSizeClass = null ;        

        public FormGoodsAnalyse()
        {
            InitializeComponent();
            // Wired here rather than in InitializeComponent; it does nothing until a data source
            // is bound.
            gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
        }
        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Before the first analysis there is no data source, so there is no SizeClass value to
            // read.
            if (dataGridViewDorvitec1.DataSource == null) return;
            // A negative handle means no data row is focused, so the captions are left as they
            // are.
            if (e.FocusedRowHandle > -1) SetColumnsCaption(gridView1.GetFocusedRowCellValue("SizeClass").ToString().Trim(), gridView1);
        }
        /// <summary>
        /// Finds the first size class whose SizeClass equals z and renames SizeQty1..SizeQtyN to
        /// its SizeHorz labels in order. For example, SizeHorz {"S","M","L"} gives SizeQty1 "S",
        /// SizeQty2 "M" and SizeQty3 "L", and a SizeQty4 column keeps its previous caption. If no
        /// class matches, nothing changes.
        /// </summary>
        private void SetColumnsCaption(string z, ColumnView gv)
        {
            if (goodsSizeClass == null) goodsSizeClass = wsDorvitecGeneric.GetGoodsSizeClassHorzList();
            foreach (GoodsSizeClass sizeClass in goodsSizeClass)
            {
                if (sizeClass.SizeClass == z)
                {
                    for (int i = 0; i < sizeClass.SizeHorz.Length; i++)
                    {
                        GridColumn gc = gv.Columns.ColumnByFieldName("SizeQty" + (i + 1).ToString());
                        // Labels with no matching column in the result are skipped instead of
                        // failing.
                        if (gc != null)
                        {
                            gc.Caption = sizeClass.SizeHorz[i];
                        }
                    }
                    // Only the first matching class is applied.
                    return;
                }                
            }            
        }    

        private void ckIgnorZero_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the goods-selection page only while ckPicIns is checked, then selects page
            // index 1, which is that page (the second tab in xTabControl1).
            xtraTabPage2.PageVisible = ckPicIns.Checked;

            xTabControl1.SelectedTabPageIndex = 1;
        }

        /// <summary>
        /// Validates the inputs, then requests the stocktake comparison and binds it to gridView1
        /// on the results page. Any failed check shows a message and returns before anything is
        /// requested.
        /// </summary>
        private void btnExec_Click(object sender, EventArgs e)
        {
            // lookUp1 has its text editor disabled, so its text is either empty or an entry from
            // the loaded date list, which Convert.ToDateTime parses below.
            if (lookUp1.Text == "")
            {
                MessageBox.Show(GetCaption("158181"));
                return;

            }

            if (lokCustomerID.Text == "")
            {
                MessageBox.Show(GetCaption("158187"));
                return;

            }

            // The IsPosBalance check runs only when the option is anything other than "Y"; a false
            // result stops the run.
            if (wsDorvitecGeneric.GetOptions("CheckBalanceByPosSale") != "Y")
            {
                bool b = wsDorvitecGeneric.IsPosBalance(lokCustomerID.Text.Trim(), Convert.ToDateTime(lookUp1.Text).Date);
                if (!b)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("停盘日期与Pos同步日期不符合[门店零售或配置中参数：CheckBalanceByPosSale为N，此信息无意义，请更改参配]", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            DateTime dt = me.GetCustomerHStockMaxDate(lokCustomerID.Text);
            // Only stop dates strictly after dt pass. Because .Date is midnight, a stop date on
            // the same day as dt is rejected whatever dt's time part: with dt at day D 15:00 and
            // stop date D, D 00:00 <= dt.
            if (Convert.ToDateTime(lookUp1.Text).Date <= dt)
            {
                MessageBox.Show("客户盘点机构有库存校正时间=[" + lokCustomerID.Text + "]，停盘日期=[" + lookUp1.Text + "], 停盘日期不可以小于等于客户盘点机构有库存最大校正时间, 请修正", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Switches to the results page before the request, so that page is showing while the
            // wait dialog runs.
            xTabControl1.SelectedTabPageIndex = 2;

            WaitDialogForm wdf = new WaitDialogForm("对比期初和库存盘差<br>根据差异生成单据", "Processing");
            try
            {
                wdf.Show();
                DataSet ds1 = new DataSet();

                // With ckPicIns checked, a copy of the selected goods table is sent; if nothing is
                // selected the run stops here, and the finally block still closes the wait dialog.
                // When ckPicIns is unchecked, null is sent instead of a set.
                if (ckPicIns.Checked) if (popupEditM2.ResultValue != null) ds1.Tables.Add((popupEditM2.ResultValue as DataTable).Copy());
                    else { MessageBox.Show(GetCaption("你选择了商品目录复制,但是目录为空！"), GetCaption("warning"), MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                else ds1 = null;
                DataSet ds = me.GetShopStocktakeSummary(lokCustomerID.Text, lookUp1.Text, ds1);
                // A negative ReturnID after the call is treated as failure and its ReturnMessage
                // is shown; the grid keeps its previous data.
                if (me.ReturnID < 0)
                {
                    MessageBox.Show(me.ReturnMessage, GetCaption("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                this.dataGridViewDorvitec1.DataSource = ds.Tables[0].DefaultView;
                // gridColumnFun looks columns up by field name, so it has to run after binding has
                // created them.
                gridColumnFun();
                gridView1.OptionsView.AllowCellMerge = false;
                // SizeClass is hidden but stays in the source, so GetFocusedRowCellValue can still
                // read it for the captions.
                gridView1.Columns["SizeClass"].Visible = false;
                SetGridViewCaptions(gridView1);

                // Applied after SetGridViewCaptions so that the size labels for the focused row
                // are set last.
                if (gridView1.FocusedRowHandle > -1)
                    SetColumnsCaption(gridView1.GetFocusedRowCellValue("SizeClass").ToString().Trim(), gridView1);
                if (ds1 != null) ds1.Tables.RemoveAt(0);

                MessageBox.Show(GetCaption("执行完成!"), GetCaption("warning"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any exception from the request or the grid setup is shown here; the finally
                // block then closes the wait dialog.
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                wdf.Close();
            }
        }

        /// <summary>
        /// Turns on Sum footers for the 差异 column and for SizeQty1, SizeQty2, and so on up to the
        /// first missing index. For example, with SizeQty1 to SizeQty4 present, the loop sets four
        /// sums and stops at SizeQty5; a SizeQty6 after that gap gets no sum.
        /// </summary>
        private void gridColumnFun()
        {
            this.gridView1.Columns["差异"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            int i = 1;
            string z = "";
            while (true)
            {
                z = "SizeQty" + i.ToString();
                if (this.gridView1.Columns.ColumnByFieldName(z) != null)
                {
                    this.gridView1.Columns[z].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
                else
                {
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Applies language and captions, fills the customer list, and hooks the goods filter so
        /// that an upload button is added to it.
        /// </summary>
        private void FormGoodsAnalyse_Load(object sender, EventArgs e)
        {
            this.Language = GlobalDorvitec.GlobalDorvitecObject.LanguageID;
            LoadCaptionsProperty("158PosOne");
                        
            SetCaptions();
            
            // Overrides the designer's dictSel = true for the customer combo.
            lokCustomerID.dictSel = false;
            getCustomers();
            // ckReloadData is tied to the user's right for module 158018 only when that module
            // exists; otherwise it keeps its designer state.
            if (_DorvitecGeneric.IsExistsModule("158018") )
            {
                ckReloadData.Enabled = RightAddList.IsHaveModuleRightStatic("158018");
            }
            // The button is added when the goods popup builds its filter controls, because
            // AddFilterControl is called from that event.
            popupEditM2.PopupForm.MultiSelect2.SelectFilter.AfterInitFilterControlEvents += new EventHandler(SelectFilter_AfterInitFilterControlEvents);
        }

        /// <summary>
        /// Adds an upload button to the goods popup's filter panel each time its filter controls
        /// are initialised; clicking it loads goods from a file into popupEditM2.
        /// </summary>
        private void SelectFilter_AfterInitFilterControlEvents(object sender, EventArgs e)
        {
            ButtonDorvitec button = new ButtonDorvitec();            
            button.Text = "批量上传Excel";
            popupEditM2.PopupForm.MultiSelect2.SelectFilter.AddFilterControl(button);
            button.Click += new EventHandler(button1_Click);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            popupEditM2.PopupForm.MultiSelect2.RetainData2 = true;
            DataTable dt = Utility.GetGoodsFromFile();
            // Marks the loaded rows as unchanged, so they are not treated as pending additions.
            dt.AcceptChanges();
            // Keyed on the first column; setting a primary key throws if that column holds
            // duplicate values, so the file's first column must be unique.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };

            popupEditM2.DataTable2 = dt;
        }

        /// <summary>
        /// Rebuilds the customer combo from GetCustomerListByUser(userID). A positive ReturnID
        /// fills it, a negative one shows the returned message, and zero shows the no-data message.
        /// </summary>
        private void getCustomers()
        {
            // Cleared first so that a repeated call neither appends duplicates nor leaves an old
            // name showing.
            this.lokCustomerID.Properties.Items.Clear();
            this.lokCustomerName.Text = "";
            aCustomer = wsDorvitecGeneric.GetCustomerListByUser(userID);
            if (wsDorvitecGeneric.ReturnID > 0)
            {
                foreach (Customer customer in aCustomer)
                {
                    // Items are added as "id abbrev", so the handlers below cut the id at the first space.
                    this.lokCustomerID.Properties.Items.Add(customer.CustomerId.Trim() + " " + customer.CustomerAbbrev.Trim());
                }
            }
            else if (wsDorvitecGeneric.ReturnID < 0)
            {
                MessageBox.Show(wsDorvitecGeneric.ReturnMessage, GetCaption("取得客户资料"));
            }
            else
            {
                MessageBox.Show(GetCaption("没有客户资料"), GetCaption("取得客户资料"));
            }
        }

        private string GetCustomerNameById(string id)
        {
            // Takes the text before the first space: "C001 Shop" gives "C001", and text with no
            // space is used whole.
            string strID = id.Split(' ')[0];
            foreach (Customer customer in aCustomer)
            {
                // Compared with the trimmed CustomerId, matching how getCustomers builds the combo
                // items; an empty name is returned when nothing matches.
                if (strID == customer.CustomerId.Trim())
                {
                    return customer.CustomerAbbrev.Trim();
                }
            }
            return "";
        }

        private void SetCaptions()
        {
            this.Text = GetCaption("门店盘点倒冲差明细查询");
            this.label4.Text = GetCaption("盘点机构");
            this.label1.Text = GetCaption("机构名称");
            this.label3.Text = GetCaption("盘点日期");
            this.label2.Text = GetCaption("盘点人");
            this.ckReloadData.Text = GetCaption("重新读取时扫描库存流水");
            this.ckDateCheck.Text = GetCaption("不检查倒冲环节是否有未过账单据");
            this.ckPicIns.Text = GetCaption("指定比较的商品");
            this.xtraTabPage1.Text = GetCaption("主页");
            this.xtraTabPage2.Text = GetCaption("指定比较的商品");
            this.xtraTabPage3.Text = GetCaption("查询结果");
            this.btnExec.Text = GetCaption("开始分析");
            this.btnExec1.Text = GetCaption("btnExec1");
            this.btnCancel.Text = GetCaption("退出");
        }

        /// <summary>
        /// Loads the chosen customer's name, then replaces the stocktake date list and clears any
        /// chosen date, so a date from a previous customer cannot stay selected.
        /// </summary>
        private void popupEditS1_ValueChangedEvents(object sender, object oldValue, object newValue)
        {
            Customer customer = wsDorvitecGeneric.GetCustomer(newValue.ToString());
            lokCustomerName.Text = customer.CustomerAbbrev;
            string[] strDate = me.GetShopStocktakeDateList(newValue.ToString());

            this.lookUp1.Properties.Items.Clear();
            this.lookUp1.Text = "";
            // A null date list leaves lookUp1 empty, which makes both action buttons stop at the
            // date check.
            if (strDate != null)
            {
                foreach (string dates in strDate)
                {
                    this.lookUp1.Properties.Items.Add(dates);
                }  
            }             
        }    

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the same checks as btnExec, plus a stop when the customer has unposted bills up to
        /// the date. It then sends the count to UpdateShopStocktakeToStockEx and writes a system
        /// log entry on both failure and success.
        /// </summary>
        private void btnExec1_Click(object sender, EventArgs e)
        {
            if (lookUp1.Text == "")
            {
                MessageBox.Show(GetCaption("158181"));
                return;

            }

            if (lokCustomerID.Text == "")
            {
                MessageBox.Show(GetCaption("158187"));
                return;

            }

            if (wsDorvitecGeneric.GetOptions("CheckBalanceByPosSale") != "Y")
            {
                bool b = wsDorvitecGeneric.IsPosBalance(lokCustomerID.Text.Trim(), Convert.ToDateTime(lookUp1.Text).Date);
                if (!b)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("停盘日期与Pos同步日期不符合[门店零售或配置中参数：CheckBalanceByPosSale为N，此信息无意义，请更改参配]", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            DateTime dt = me.GetCustomerHStockMaxDate(lokCustomerID.Text);
            if (Convert.ToDateTime(lookUp1.Text).Date <= dt)
            {
                MessageBox.Show("客户盘点机构有库存校正时间=[" + lokCustomerID.Text + "]，停盘日期=[" + lookUp1.Text + "], 停盘日期不可以小于等于客户盘点机构有库存最大校正时间, 请修正", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //检查单据期别是否已经记账
            DataSet dsBills = wsDorvitecGeneric.GetUnPostedBillByCustomer(lokCustomerID.Text, Convert.ToDateTime(lookUp1.Text).Date);
            // Any unposted bill shows the list modally and ends the run, so the correction only
            // proceeds when there are none; a null set or an empty first table counts as none.
            if (dsBills != null && dsBills.Tables[0] != null && dsBills.Tables[0].Rows.Count > 0)
            {
                FormGridViewer fgv = new FormGridViewer(dsBills.Tables[0]);
                fgv.Text = "单据未记账列表";
                fgv.FieldListStrings = "bill_type_name,bill_no,bill_date";
                // One caption for each field in FieldListStrings, in the same order.
                fgv.FieldCaptionListStrings = "单据类型,单据号,单据日期";
                fgv.FieldInvisibleListStrings = "BILL_TYPE";
                fgv.ShowDialog();
                return;
            }

            WaitDialogForm wdf = new WaitDialogForm("1.生成盘点数据<br>2.校正库存<br>3.重新计算库存表", "Processing");
            try
            {
                wdf.Show();                
                DataSet ds1 = new DataSet();
                if (ckPicIns.Checked) if (popupEditM2.ResultValue != null) ds1.Tables.Add((popupEditM2.ResultValue as DataTable).Copy());
                    else { MessageBox.Show(GetCaption("你选择了商品目录复制,但是目录为空！"), GetCaption("warning"), MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                else ds1 = null;
                // ckReloadData and ckDateCheck are passed negated, so a checked box sends false.
                Torvoza.Fgs.Agent.Stock.UpdateShopStocktakeToStockEx(lokCustomerID.Text, lookUp1.Text, ckPicIns.Checked, ds1, userID, !ckReloadData.Checked, !ckDateCheck.Checked);
                // 过账的结果在代理 Stock 上，交给 me，下面按 me.ReturnID 判断。
                me.ReturnID = Torvoza.Fgs.Agent.Stock.ReturnID;
                me.ReturnMessage = Torvoza.Fgs.Agent.Stock.ReturnMessage;
                if (me.ReturnID < 0)
                {
                    Dorvitec.GenericBusiness.Utility.WriteSysLog(userID, "9806", "PosOne", "校正库存：客户[" + lokCustomerID.Text + "],停盘日期[" + lookUp1.Text + "]", "");
                    MessageBox.Show(me.ReturnMessage, GetCaption("warning"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The goods copy is removed from ds1 only on success.
                    if (ds1 != null) ds1.Tables.RemoveAt(0);
                    Dorvitec.GenericBusiness.Utility.WriteSysLog(userID, "9806", "PosOne", "校正库存：客户[" + lokCustomerID.Text + "],停盘日期[" + lookUp1.Text + "]成功!", "");

                    MessageBox.Show(GetCaption("校正成功！"), GetCaption("warning"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                // Closes the wait dialog on every path, including the early returns inside the
                // try.
                wdf.Close();
            }
        }

        /// <summary>
        /// After a pick, the combo text is "id abbrev"; the id alone is written back, and the name
        /// is looked up from the full text.
        /// </summary>
        private void CopyAndAtoIDform_CurrentCustomerID_SelectedValueChanged(object sender, EventArgs e)
        {
            // Read before Text is rewritten, so the original text reaches GetCustomerNameById,
            // which splits it itself.
            string strCustomerID = lokCustomerID.Text;
            lokCustomerID.Text = strCustomerID.Split(' ')[0];
            this.lokCustomerName.Text = GetCustomerNameById(strCustomerID);
        }

        /// <summary>
        /// On Enter, moves focus with a Tab only when the id is empty or known; an unknown id keeps
        /// focus, with both fields cleared by refreshCustomerIdName.
        /// </summary>
        private void CopyAndAtoIDform_CurrentCustomerID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (lokCustomerID.Text.Trim() != "")
                {
                    string strCustomerID = lokCustomerID.Text;
                    // The Tab leaves the combo, which raises Validating and so loads the date
                    // list.
                    if (refreshCustomerIdName(strCustomerID)) SendKeys.Send("{TAB}");
                }
                else 
                {
                    SendKeys.Send("{TAB}");
                }
            }
        }

        /// <summary>
        /// Compares exactly against CustomerId without trimming, so it only matches text already
        /// reduced to the id. On a match it fills the name; on a miss it shows an error, clears
        /// both fields and returns false.
        /// </summary>
        private bool refreshCustomerIdName(string strCustomerID)
        {
            bool f = false;
            foreach (Customer customer in aCustomer)
            {
                if (customer.CustomerId == strCustomerID)
                {
                    f = true;
                    this.lokCustomerName.Text = customer.CustomerAbbrev;
                    break;
                }
            }

            if (!f)
            {
                MessageBox.Show(GetCaption("此客户无对应资料,请重新选择!"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.lokCustomerID.Text = "";
                this.lokCustomerName.Text = "";
            }
            return f;
        }

        /// <summary>
        /// Keeps focus on the combo while the id is unknown. For a known id it fills the name and
        /// reloads the date list, clearing any chosen date; empty text just clears the name.
        /// </summary>
        private void CopyAndAtoIDform_CurrentCustomerID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.lokCustomerID.Text.Trim() != "")
            {
                string strCustomerID = lokCustomerID.Text;
                // refreshCustomerIdName has already cleared the id, so after Cancel the combo is
                // empty.
                if (!refreshCustomerIdName(strCustomerID)) e.Cancel = true;

                else
                {
                    // strCustomerID was read before refreshCustomerIdName ran, so the list is
                    // fetched for the id that matched.
                    string[] strDate = me.GetShopStocktakeDateList(strCustomerID);

                    lookUp1.Properties.Items.Clear();
                    lookUp1.Text = "";
                    if (strDate != null)
                    {
                        foreach (string dates in strDate)
                        {
                            lookUp1.Properties.Items.Add(dates);
                        }
                    } 
                }
            }
            else
            {
                this.lokCustomerName.Text = "";
            }
        }

        /// <summary>
        /// components is disposed only when it is non-null; base disposal always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }                  

        ///////////////////////////////////////////////////////////////////////
        /////////////////////////窗口控件的定义代码/////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////

        private void InitializeComponent()
        {
            this.panelDorvitec1 = new Dorvitec.Windows.PanelDorvitec();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ckReloadData = new Dorvitec.Windows.CheckBoxDorvitec();
            this.ckPicIns = new Dorvitec.Windows.CheckBoxDorvitec();
            this.ckDateCheck = new Dorvitec.Windows.CheckBoxDorvitec();
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.btnExec1 = new Dorvitec.Windows.ButtonDorvitec();
            this.btnExec = new Dorvitec.Windows.ButtonDorvitec();
            this.xTabControl1 = new Dorvitec.Windows.TabControlDorvitec();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.lokCustomerID = new Dorvitec.Windows.ComboBoxEditDorvitec();
            this.popupEditS1 = new Dorvitec.Report.Component.PopupEditS();
            this.lookUp1 = new Dorvitec.Windows.ComboBoxEditDorvitec();
            this.lokCustomerName = new Dorvitec.Windows.TextBoxDorvitec();
            this.label3 = new Dorvitec.Windows.LabelDorvitec();
            this.label1 = new Dorvitec.Windows.LabelDorvitec();
            this.label4 = new Dorvitec.Windows.LabelDorvitec();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.popupEditM2 = new Dorvitec.Report.Component.PopupEditM2();
            this.label2 = new Dorvitec.Windows.LabelDorvitec();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.dataGridViewDorvitec1 = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).BeginInit();
            this.panelDorvitec1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckReloadData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPicIns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDateCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabControl1)).BeginInit();
            this.xTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lokCustomerID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUp1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokCustomerName.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDorvitec1
            // 
            this.panelDorvitec1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelDorvitec1.Controls.Add(this.tableLayoutPanel1);
            this.panelDorvitec1.Controls.Add(this.btnCancel);
            this.panelDorvitec1.Controls.Add(this.btnExec1);
            this.panelDorvitec1.Controls.Add(this.btnExec);
            this.panelDorvitec1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.panelDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.panelDorvitec1.Name = "panelDorvitec1";
            this.panelDorvitec1.Size = new System.Drawing.Size(711, 38);
            this.panelDorvitec1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ckReloadData, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckPicIns, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckDateCheck, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(15, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(328, 22);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // ckReloadData
            // 
            this.ckReloadData.Location = new System.Drawing.Point(3, 3);
            this.ckReloadData.Name = "ckReloadData";
            this.ckReloadData.Properties.Caption = "重新读取时扫描库存流水";
            this.ckReloadData.Size = new System.Drawing.Size(75, 19);
            this.ckReloadData.TabIndex = 0;
            // 
            // ckPicIns
            // 
            this.ckPicIns.Location = new System.Drawing.Point(84, 3);
            this.ckPicIns.Name = "ckPicIns";
            this.ckPicIns.Properties.Caption = "指定比较的商品";
            this.ckPicIns.Size = new System.Drawing.Size(65, 19);
            this.ckPicIns.TabIndex = 1;
            this.ckPicIns.CheckedChanged += new System.EventHandler(this.ckIgnorZero_CheckedChanged);
            // 
            // ckDateCheck
            // 
            this.ckDateCheck.Location = new System.Drawing.Point(155, 3);
            this.ckDateCheck.Name = "ckDateCheck";
            this.ckDateCheck.Properties.Caption = "不检查倒冲环节是否有未过账单据";
            this.ckDateCheck.Size = new System.Drawing.Size(139, 19);
            this.ckDateCheck.TabIndex = 1;
            this.ckDateCheck.CheckedChanged += new System.EventHandler(this.ckIgnorZero_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.Location = new System.Drawing.Point(622, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "退出";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExec1
            // 
            this.btnExec1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExec1.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnExec1.Appearance.Options.UseForeColor = true;
            this.btnExec1.ButtonName = "";
            this.btnExec1.Location = new System.Drawing.Point(535, 2);
            this.btnExec1.Name = "btnExec1";
            this.btnExec1.Size = new System.Drawing.Size(82, 30);
            this.btnExec1.TabIndex = 3;
            this.btnExec1.Text = "校正库存";
            this.btnExec1.Click += new System.EventHandler(this.btnExec1_Click);
            // 
            // btnExec
            // 
            this.btnExec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExec.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnExec.Appearance.Options.UseForeColor = true;
            this.btnExec.ButtonName = "";
            this.btnExec.Location = new System.Drawing.Point(443, 2);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(88, 30);
            this.btnExec.TabIndex = 2;
            this.btnExec.Text = "开始分析";
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // xTabControl1
            // 
            this.xTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xTabControl1.Location = new System.Drawing.Point(0, 38);
            this.xTabControl1.Margin = new System.Windows.Forms.Padding(1);
            this.xTabControl1.Name = "xTabControl1";
            this.xTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xTabControl1.Size = new System.Drawing.Size(711, 457);
            this.xTabControl1.TabIndex = 1;
            this.xTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            this.xTabControl1.Text = "xTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel3);
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(702, 425);
            this.xtraTabPage1.Text = "主页";
            // 
            // lokCustomerID
            // 
            this.lokCustomerID.dictSel = true;
            this.lokCustomerID.dictType = Dorvitec.Generic.WsDorvitecGeneric.DictType.None;
            this.lokCustomerID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lokCustomerID.Location = new System.Drawing.Point(76, 3);
            this.lokCustomerID.Name = "lokCustomerID";
            this.lokCustomerID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lokCustomerID.Properties.SelectedIndexChanged += new System.EventHandler(this.CopyAndAtoIDform_CurrentCustomerID_SelectedValueChanged);
            this.lokCustomerID.Size = new System.Drawing.Size(150, 21);
            this.lokCustomerID.TabIndex = 3;
            this.lokCustomerID.Validating += new System.ComponentModel.CancelEventHandler(this.CopyAndAtoIDform_CurrentCustomerID_Validating);
            this.lokCustomerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CopyAndAtoIDform_CurrentCustomerID_KeyDown);
            // 
            // popupEditS1
            // 
            this.popupEditS1.Caption = "";
            this.popupEditS1.DataValueType = Dorvitec.Report.Define.ReportHelper.DataValueType.String;
            this.popupEditS1.IsExcludeShutout = true;
            this.popupEditS1.IsUseEditRight = true;
            this.popupEditS1.IsUseRight = true;
            this.popupEditS1.KeyName = "";
            this.popupEditS1.Location = new System.Drawing.Point(3, 3);
            this.popupEditS1.Module = "Customer";
            this.popupEditS1.Name = "popupEditS1";
            this.popupEditS1.ReadOnly = false;
            this.popupEditS1.ResultValue = "";
            this.popupEditS1.ShowFilterPanel = true;
            this.popupEditS1.Size = new System.Drawing.Size(159, 20);
            this.popupEditS1.TabIndex = 5;
            this.popupEditS1.Tag = "";
            this.popupEditS1.Visible = false;
            this.popupEditS1.ValueChangedEvents += new Dorvitec.Report.Define.ReportEvents.ValueChangedEventHandler(this.popupEditS1_ValueChangedEvents);
            // 
            // lookUp1
            // 
            this.lookUp1.dictSel = false;
            this.lookUp1.dictType = Dorvitec.Generic.WsDorvitecGeneric.DictType.None;
            this.lookUp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookUp1.Location = new System.Drawing.Point(534, 3);
            this.lookUp1.Name = "lookUp1";
            this.lookUp1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUp1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lookUp1.Size = new System.Drawing.Size(151, 21);
            this.lookUp1.TabIndex = 4;
            // 
            // lokCustomerName
            // 
            this.lokCustomerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lokCustomerName.Location = new System.Drawing.Point(305, 3);
            this.lokCustomerName.Name = "lokCustomerName";
            this.lokCustomerName.Properties.ReadOnly = true;
            this.lokCustomerName.Size = new System.Drawing.Size(150, 21);
            this.lokCustomerName.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(461, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 28);
            this.label3.TabIndex = 2;
            this.label3.Text = "盘点日期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(232, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 28);
            this.label1.TabIndex = 1;
            this.label1.Text = "机构名称";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 28);
            this.label4.TabIndex = 0;
            this.label4.Text = "盘点机构";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel4);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.PageVisible = false;
            this.xtraTabPage2.Size = new System.Drawing.Size(702, 425);
            this.xtraTabPage2.Text = "指定比较的商品";
            // 
            // popupEditM2
            // 
            this.popupEditM2.Caption = "";
            this.popupEditM2.DataTable1 = null;
            this.popupEditM2.DataTable2 = null;
            this.popupEditM2.DataValueType = Dorvitec.Report.Define.ReportHelper.DataValueType.String;
            this.popupEditM2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupEditM2.EditText = "";
            this.popupEditM2.ExtWhere = "";
            this.popupEditM2.IsExcludeShutout = true;
            this.popupEditM2.IsUseEditRight = true;
            this.popupEditM2.IsUseRight = true;
            this.popupEditM2.KeyName = "";
            this.popupEditM2.Location = new System.Drawing.Point(52, 3);
            this.popupEditM2.Module = "Goods";
            this.popupEditM2.Name = "popupEditM2";
            this.popupEditM2.ReadOnly = true;
            this.popupEditM2.ShowFilterPanel = true;
            this.popupEditM2.Size = new System.Drawing.Size(145, 21);
            this.popupEditM2.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 27);
            this.label2.TabIndex = 1;
            this.label2.Text = "盘点人";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.dataGridViewDorvitec1);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(702, 425);
            this.xtraTabPage3.Text = "查询结果";
            // 
            // dataGridViewDorvitec1
            // 
            this.dataGridViewDorvitec1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDorvitec1.EmbeddedNavigator.Name = "";
            this.dataGridViewDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDorvitec1.MainView = this.gridView1;
            this.dataGridViewDorvitec1.Name = "dataGridViewDorvitec1";
            this.dataGridViewDorvitec1.Size = new System.Drawing.Size(702, 425);
            this.dataGridViewDorvitec1.TabIndex = 0;
            this.dataGridViewDorvitec1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.dataGridViewDorvitec1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.dataGridViewDorvitec1;
            this.gridView2.Name = "gridView2";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lokCustomerID, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lookUp1, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lokCustomerName, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 13);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(688, 28);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.popupEditS1, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(76, 108);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(165, 26);
            this.tableLayoutPanel3.TabIndex = 15;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.popupEditM2, 1, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(9, 23);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(200, 27);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // FormGoodsAnalyse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 495);
            this.Controls.Add(this.xTabControl1);
            this.Controls.Add(this.panelDorvitec1);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormGoodsAnalyse";
            this.Text = "FormGoodsAnalyse";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormGoodsAnalyse_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).EndInit();
            this.panelDorvitec1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckReloadData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPicIns.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDateCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabControl1)).EndInit();
            this.xTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lokCustomerID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUp1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokCustomerName.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
        }
       
        private System.ComponentModel.IContainer components = null;
        private Dorvitec.Windows.PanelDorvitec panelDorvitec1;
        private Dorvitec.Windows.TabControlDorvitec xTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        /// <summary>
        /// Stop-date list; text editing is disabled in the designer, so values come only from the
        /// loaded list.
        /// </summary>
        private Dorvitec.Windows.ComboBoxEditDorvitec lookUp1;
        private Dorvitec.Windows.TextBoxDorvitec lokCustomerName;
        private Dorvitec.Windows.LabelDorvitec label3;
        private Dorvitec.Windows.LabelDorvitec label1;
        private Dorvitec.Windows.LabelDorvitec label4;
        private Dorvitec.Windows.CheckBoxDorvitec ckReloadData;
        private Dorvitec.Windows.LabelDorvitec label2;
        /// <summary>
        /// When checked, both actions send a copy of popupEditM2's goods table and stop if none is
        /// chosen.
        /// </summary>
        private Dorvitec.Windows.CheckBoxDorvitec ckPicIns;
        private Dorvitec.Windows.ButtonDorvitec btnExec1;
        private Dorvitec.Windows.ButtonDorvitec btnExec;
        private Dorvitec.Windows.DataGridViewDorvitec dataGridViewDorvitec1;
        /// <summary>
        /// Results view: read-only, footer shown so the Sum items appear, group panel hidden.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Goods picker on the second tab; its ResultValue is read as a DataTable.
        /// </summary>
        private Dorvitec.Report.Component.PopupEditM2 popupEditM2;
        /// <summary>
        /// Hidden in the designer; its ValueChangedEvents handler still refreshes the name and date
        /// list whenever its value changes.
        /// </summary>
        private Dorvitec.Report.Component.PopupEditS popupEditS1;
        private Dorvitec.Windows.ButtonDorvitec btnCancel;
        /// <summary>
        /// Holds "id abbrev" right after a pick, and the bare id once the selection handler has
        /// run.
        /// </summary>
        private Dorvitec.Windows.ComboBoxEditDorvitec lokCustomerID;
        private Dorvitec.Windows.CheckBoxDorvitec ckDateCheck;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    }
}
