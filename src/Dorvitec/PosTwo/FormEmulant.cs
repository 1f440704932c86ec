using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torvoza.Controls;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Regent.Windows;
using Regent.LocalBusiness;
using Regent.LocalEntity;
using Regent.LocalCommon;
using Regent.ScreenKeyboard;
using Torvoza.Fgs.Agent;

namespace Dorvitec.PosTwo
{
    public partial class FormEmulant : Torvoza.Controls.FormBillNormal
    {

        public FormEmulant(FormConsoleBase parentForm)
        {
            InitializeComponent();
            Visible = false;

            _parentForm = parentForm;
            _parentForm.RefreshEvent += ParentFormRefreshEvent;
            
            mainMenu.InitFormATO();

            _infoRefreshControl.RefreshEvent += InfoRefreshControlRefreshEvent;

            _isDisableOnScan = true;
            _mainMenu = mainMenu;

            _openForms.Add(this);

            this.ShowStatusBarFrame = false;
            this.StatusBarFrame.Visible = false;

            this.KeyDown += FormEmulant_KeyDown;
            this.KeyPreview = true;

            if(Config.OemCode== OemCode.ExperientialCornerCity)
            {
                barItemConsume.Visibility = BarItemVisibility.Never;
            }

            ControlHelper.RedimensionGridColumns(gvSalesBill);

            if (_parentForm.CopyMode)
            {
                CopySalesFormCommonMethod copySalesFormCommonMethod = new CopySalesFormCommonMethod(_parentForm);
                copySalesFormCommonMethod.InputVipInfoIfExist(ssInputActions, EditStatus.Creation);
            }
            
        }

        private void OnSalesBillFocusedRowChanged(object sender, FocusedRowChangedEventArgs e) => HandleSalesBillRowChanged(sender, e);

        private void HandleSalesBillRowChanged(object sender, EventArgs e)
        {
            if (CanProcessRowChange())
            {
                ValidateFocusedRow();
                RefreshRowState();
            }
        }

        private void ValidateFocusedRow()
        {
            if (!IsBillEditable())
            {
                return;
            }

            CheckFocusedRowItem();
            RefreshBillTotals();
        }

        private void CheckFocusedRowItem()
        {
            var row = gvSalesBill.GetDataRow(gvSalesBill.FocusedRowHandle) as DataRow;
            if (row == null)
            {
                return;
            }
            var strVipId = row[DataColumn.VipId].ToStrOrEmpty();

            var flag = new object[] { Status.UseParamsExcept(new[] { EditStatus.None, EditStatus.Browser }) };

            if (Convert.ToBoolean(rbtnDeposit.EditValue.ToStrOrEmpty()))
            {//充储
                if (flag.Contains(true))
                {//创建
                    if (Utility.GetInt(row[DataColumn.ItemQty]) < 0)
                    {
                        XtraMsgBoxHelper.Alert(ChatMessage.RegularSalesFlow11);
                    }
                }
            }
            else
            {
                if (flag.Contains(true))
                {//创建
                    if (Utility.GetInt(row[DataColumn.ItemQty]) < 0)
                    {
                        row[DataColumn.ItemQty] = -1 * Convert.ToInt32(row[DataColumn.ItemQty]);
                        var itemId = Convert.ToInt64(row[DataColumn.ItemId]);
                        var itemNo = row[DataColumn.ItemNo].ToStrOrEmpty();
                        row[DataColumn.ItemNo] = row[DataColumn.ItemId] = null;
                        if (gvSalesBill.IsFocusedCell(DataColumn.ItemNo))
                        {
                            gvSalesBill.CloseEditor();
                        }
                        else if (gvSalesBill.IsFocusedCell(DataColumn.ItemId))
                        {
                            gvSalesBill.CloseEditor();
                        }
                        row[DataColumn.ItemNo] = itemNo;
                        row[DataColumn.ItemId] = itemId;

                        XtraMsgBoxHelper.Alert(ChatMessage.RegularSalesFlow12);
                    }
                }
            }

            if (Convert.ToBoolean(rbtnDeposit.EditValue.ToStrOrEmpty()))
            {//充储
                if (!string.IsNullOrEmpty(strVipId))
                {

                }
                else if (row[DataColumn.ItemId].ToStrOrEmpty() != Config.WithoutOneSelf.ToStrOrEmpty())
                {
                    row[DataColumn.ItemNo] = null;
                    row[DataColumn.ItemId] = null;

                    XtraMsgBoxHelper.Alert($"请输入会员，除了{Config.WithoutOneSelf}品项都需要会员储值");
                    gvSalesBill.FocusedColumn = gvSalesBill.VisibleColumns[0];
                    gvSalesBill.FocusedRowHandle = gvSalesBill.RowCount - 1;
                    gvSalesBill.ShowEditor();
                    return;
                }
                else if ((row[DataColumn.ItemId].ToStrOrEmpty() != Config.WithoutOneSelf.ToStrOrEmpty()))
                {
                    var itemprices = Torvoza.Fgs.Agent.PLUAgent.Instance.GetItemPrice(row[DataColumn.ItemId].ToStrOrEmpty()).DefaultView;

                    var hour = -1;
                    var price = Utility.Get18DecimalData(gvSalesBill, row[DataColumn.Price]);
                    Utility.OuterForeach(itemprices, (source, priceRow, arg3, arg4, arg5, arg6) =>
                    {
                        if (Utility.GetDecimal(priceRow[DataColumn.uiTimeConsumption]) == price)
                        {
                            hour = Utility.GetInt(priceRow[View.ItemPrice.PrimeCost]);
                            return true;
                        }
                        return false;
                    });
                    if (hour == -1)
                    {
                        XtraMsgBoxHelper.Alert("商品没有设置储值会员的属性");
                        return;
                    }

                    var payitem = Torvoza.Fgs.Agent.PLUAgent.Instance.GetPayItemFromTimeconsumptionpay(Utility.GetInt(Config.ParamsPaymentMethodIdOne));

                    var flag1 = payitem != null && Utility.GetInt(payitem[_db.TableName.GoodsInfo][DataColumn.TimesPaymentBindingPLUID]) == Utility.GetInt(row[DataColumn.ItemId]);

                    if (flag1)
                    {
                        var hour2 = Utility.GetInt(payitem[_db.TableName.GoodsInfo][DataColumn.Direction]);
                        if(hour < hour2)
                        {
                            XtraMsgBoxHelper.Alert("输入的会员没有设置储值的属性");
                            return;
                        }

                        bool vipcheck = false;
                        var pids = Regent.LocalBusiness.PLUAgent.Instance.GetCategoryIdByPluId(Config.ParamsPaymentMethodIdOne.ToStrOrEmpty(), true);
                        var headpids = Regent.LocalBusiness.PLUAgent.Instance.GetCategoryIdByPluId(Config.WithoutOneSelf.ToStrOrEmpty(), true);
                        for (int i = 0; i < gvSalesBill.DataRowCount; i++)
                        {
                            if (pids.Contains(gvSalesBill.GetRowCellValue(i, gvSalesBill.Columns[DataColumn.ItemId]).ToStrOrEmpty()))
                            {
                                vipcheck = true;
                            }
                            if (headpids.Contains(gvSalesBill.GetRowCellValue(i, gvSalesBill.Columns[DataColumn.ItemId]).ToStrOrEmpty()))
                            {
                                vipcheck = true;
                            }
                        }

                        if (vipcheck)
                        {
                            var customerform = _parentForm.GetFormCustomer(ui => ui.ShowPreferentialPrice = true);
                            customerform.ShowInTaskbar = false;
                            customerform.ShowDialog(this);

                            customerform.Dispose();
                        }
                        else
                        {
                            gvSalesBill.DeleteRow(gvSalesBill.FocusedRowHandle);
                        }
                    }
                    else
                    {
                        gvSalesBill.DeleteRow(gvSalesBill.FocusedRowHandle);
                    }
                }

            }
        }

        private void RefreshBillTotals()
        {
            var flag = new object[] { Status.UseParamsExcept(new[] { EditStatus.None, EditStatus.Browser }) };

            if (flag.Contains(true))
            {
                if (!falseselect && IsBillEditable())
                {
                    if (0 < gvSalesBill.RowCount)
                    {
                        var row = gvSalesBill.GetDataRow(0) as DataRow;
                        row[DataColumn.BillDate] = dtpBillDate.DateTime.Date;
                        gvSalesBill.UpdateTotals();
                    }
                    else
                    {
                        txtDay.EditValue = 0m;
                        txtActualSales.EditValue = 0m;
                        txtAssistant.EditValue = 0m;
                        txtActualSalesNoTax.EditValue = 0m;
                        txtAssistantNoTax.EditValue = 0m;
                        txtItemQty.EditValue = 0;
                        txtTaxAmount.EditValue = 0;

                        ucTenderDiscount.SetAllFloorValueToZero();
                        ucReceivables.SetAllFloorValueToZero();
                        ucCharge.SetAllFloorValueToZero();
                        ucGiftVoucher.SetAllFloorValueToZero();
                        ucIncome.SetAllFloorValueToZero();

                        gcBillStatistics.Refresh();
                    }
                }
            }
        }

        private void RefreshHeader()
        {
            lblTitle.Text = Text;

            var balance = _parentForm.SalesDataSet.Tables[_db.TableName.Balance];
            if (Utility.HasAny(balance))
            {
                var dataRow = balance.Rows[0];
                int uiSummarizeWay = Utility.GetInt(dataRow[DataColumn.uiSummarizeWay]);
                int uiIsAccountDays = Utility.GetInt(dataRow[DataColumn.uiIsAccountDays]);

                var openBalanceDate = DateTime.Now;
                if (uiSummarizeWay == 1)
                {//按实际营业日统计
                    if (uiIsAccountDays == 0)
                    {//当日可查询未点结轧账的销售
                        openBalanceDate = DateTime.Now;
                    }
                    else
                    {//当日只可查询已点结轧账的销售
                        openBalanceDate = Utility.GetSystemDate("00:00:01");
                    }
                }
                else
                {//按实际日期统计
                    openBalanceDate = Utility.GetSystemDate("00:00:01");
                }
                if (openBalanceDate.Date != Utility.GetDate(_parentForm.Controls.Find("lblBalanceDate", true)[0].Text).Date)
                {
                    ShowTopic($"账期已变更为：{Utility.GetDateFormat(openBalanceDate, "D")}");
                    _parentForm.Controls.Find("lblBalanceDate", true)[0].Text = $"{Utility.GetDateFormat(openBalanceDate, "D")}";
                    _parentForm.NowDateTime = openBalanceDate;
                    _parentForm.BusinessData();
                    _parentForm.LblBalanceState();
                }
            }

            lblCustomer.Text = !_parentForm.FormIsCustomerSales() ? "客户" : "会员";
            lblConsumption.Text = !_parentForm.FormIsCustomerSales() ? "消费" : "积分";
            ttlVal.Text = $"{(!_parentForm.FormIsCustomerSales() ? "消费" : "积分")}：";

            lblCashier.Text = Accredit.CurrentOperator.UserName;

            GridColumn colBillNoSurrogate = gvSalesBill.Columns[DataColumn.BillNoSurrogate];
            DataRow lastrow = _parentForm.LastSalesBill;

            if (EditStatus.Creation == Status)
            {
                if (lastrow != null) colBillNoSurrogate.OptionsColumn.ReadOnly = false;
            }
            else if (EditStatus.Modify == Status)
            {
                colBillNoSurrogate.OptionsColumn.ReadOnly = true;
            }

#if DEBUG
            Visible = true;
            if (Visible && FormWindowState.Normal == WindowState)
            {
                WindowState = FormWindowState.Maximized;
            }
#endif
        }

        private void LoadStoreTopic()
        {
            var workStation = _workStationLocal.FindByPrimaryKey(_workStationLocal.TableName.WorkStation, Config.WorkStationId);
            if (workStation.Contains(DataColumn.WorkstationName) && Utility.HasAny(workStation[DataColumn.WorkstationName].ToStrOrEmpty()))
            {
                lblSystemTopic.Text = workStation[DataColumn.WorkstationName].ToStrOrEmpty();
            }

            if (Config.PosTitle != null && Config.PosTitle.Length > 1)
            {
                DataRow drTitle = Config.PosTitle[1];
                string topic = Accredit.CompanyInfo.CompanyName;
                if (drTitle.Table.Columns.Contains(DataColumn.ParValueChar1))
                {
                    string pvc1 = _companyLocal.FindByPrimaryKey(drTitle, "CompanyName").ToStrOrEmpty();
                    if (pvc1.HasAny()) { topic = pvc1; }
                }
                if (!string.IsNullOrEmpty(Config.ConsoleFormTitle))
                {
                    lblStoreTopic.Text = "设备号：" + Config.PosNo + " (" + Config.WorkStationId + ") " + topic;
                }
                else
                {
                    lblStoreTopic.Text = "设备号：" + Config.PosNo + " (" + Config.WorkStationId + ") " + topic;

                }
            }
        }

        private void OnCancelBalanceItemClick(object sender, ItemClickEventArgs e) => CancelBalance(sender, e);

        private void CancelBalance(object sender, ItemClickEventArgs e)
        {
            string accountCode;
            if (!_parentForm.FormIsCustomerSales())
            {
                Torvoza.Fgs.Agent.CompanyAgent.Instance.CheckOperatorCancellingBalanceAccount().ForEach(x => AppData.BalanceAccounts = AppData.BalanceAccounts.Delete(x));
                if (!AppData.BalanceAccounts.HasAny()) AppData.BalanceAccounts = NoneAccountItems();

                TryDoWhileCancelling_LLz(AppData.BalanceAccounts);
            }
            else
            {
                List<string> accountCodes = Regent.Windows.ConsoleAgent.Instance.GetCancellingBalanceAccounts(ui => accountCode = ui);

                List<string> onlyShowBalanceAccount = new List<string>();
                if (Config.BalanceAccount_LLz == _parentForm.BalanceAccount)
                {
                    onlyShowBalanceAccount = new List<string> { "1001", "1002", "1012", "1013" };
                }
                else if (Config.BalanceAccount_WenHu == _parentForm.BalanceAccount)
                {
                    onlyShowBalanceAccount = new List<string> { "2001", "2002", "2004", "2005", "2006", "2007", "2008", "2009", "2010" };

                }

                onlyShowBalanceAccount = onlyShowBalanceAccount.Intersect(accountCodes).ToList();

                switch (_parentForm.BalanceAccount)
                {
                    case Config.BalanceAccount_LLz:
                        TryDoWhileCancelling_LLz(onlyShowBalanceAccount);
                        break;
                    case Config.BalanceAccount_WenHu:
                        TryDoWhileCancelling_WenHu(onlyShowBalanceAccount);
                        break;
                }
            }
        }

        private void OnCopyLastBillItemClick(object sender, ItemClickEventArgs e)
        {
            var lastSalesBill = _parentForm.LastSalesBill;
            if (lastSalesBill == null)
            {
                XtraMsgBoxHelper.Alert("暂无账单数据");
            }
            else
            {
                //复制上笔账单
                CopyLastBill();
            }
        }

        private void ShowCompanySalesReport(DataSet dataSet)
        {
            OpenStatisticalReport(FormCompanyStatisticalReport.ReportType.ComSalSum, Utility.GetSystemDate(Config.OpenBalanceDateHms));
        }

        private void ShowTopic(string message)
        {
            SoundAgent.PlaySound(message, WaveEventType.CustomerService);

            var topicForm = new ControlTopicForm(_parentForm, message);

            if (_parentForm.CurrentNormalPopupingForm != null)
            {
                if (_parentForm.CurrentNormalPopupingForm is ControlTopicForm)
                {
                    _parentForm.CurrentNormalPopupingForm.Close();
                    _parentForm.CurrentNormalPopupingForm = null;
                }
            }

            var form = _parentForm.CurrentNormalPopupingForm;
            if (form == null || form.IsDisposed || form.Disposing)
            {
                topicForm.Show(_parentForm);
                _parentForm.CurrentNormalPopupingForm = topicForm;
            }
        }

        private void OnUnCheckOutItemClick(object sender, ItemClickEventArgs e)
        {
            var unfinishedOrder = _parentForm.LastProcessBillCode;
            if (string.Empty == unfinishedOrder)
            {
                XtraMsgBoxHelper.Alert("暂无未结账订单");
                ResetInputFocus();
                return;
            }

            //加锁暂时只允许一项操作
            _parentForm._lockStatus = true;

            var form = _parentForm.GetUnCheckOutForm(((FormConsoleBase c1, string s1) d) => new UnCheckOutForm(d.c1, d.s1) { ShowInTaskbar = false }, unfinishedOrder);
            OpenForms(_parentForm, form, FormWindowState.Maximized);
        }

        private void OnModifyItemClick(object sender, ItemClickEventArgs e)
        {
            if (gvSalesBill.RowCount == 0)
            {
                XtraMsgBoxHelper.Alert("暂无账单数据");
                return;
            }

            Status = EditStatus.Modify;
        }

        private void ApplyEditStatus(EditStatus status)
        {
            if (EditStatus.Creation == status || EditStatus.Modify == status) FormIsEditMode();
            if (EditStatus.Browser == status) FormIsBrowserMode(gvSalesBill.RowCount > 0);
            if (EditStatus.None == status) FormIsBrowserMode();
        }

        private void ResetToolbar(bool startCreation)
        {
            BarEditItemTimeBalance.Reset();
            BarEditItemTimeBalance.Invisible();
            barItemApproveChargeback.Enabled = false;
            barItemMaintenanceUpload.Enabled = false;
            barItemInternationalMsglibs.Enabled = false;
            barItemRecharge.Enabled = false;
            barItemIntegral.Enabled = false;
            barItemBetDeposit.Enabled = false;
            if (Config.Counter != Config.KitchenStatus)
            {
                XtraMsgBoxHelper.Alert("非结算台不可以操作");
            }
            else if (startCreation)
            {
                Status = EditStatus.Creation;
                gvSalesBill.RowCount.When(0, x => x > 0, x => gvSalesBill.FocusedRowHandle = 0x0);
            }
        }

        private void OnOutboundWarehouseClick(object sender, EventArgs e)
        {
            if (FormPosSettingWarehouse.IsOpecode == 1)
            {
                var outboundForm = new OutboundWarehouse(_parentForm, ssInputActions);
                outboundForm.Show();
            }
            else
            {
                XtraMsgBoxHelper.Alert("没有权限使用该模块");
            }
        }

        private bool CheckLastPrice()
        {
            if ((gvSalesBill.RowCount - 1 >= 0) && !string.IsNullOrEmpty(gvSalesBill.GetRowCellValue(gvSalesBill.RowCount - 1, DataColumn.ItemId).ToStrOrEmpty()) && string.IsNullOrEmpty(gvSalesBill.GetRowCellValue(gvSalesBill.RowCount - 1, DataColumn.Price).ToStrOrEmpty()))
            {
                XtraMsgBoxHelper.Alert(ChatMessage.LastPriceCannotBeEmpty);
                var primeCost = Utility.GetDecimal(DxGridController.instance.GetValue(DataColumn.PrimeCost, Utility.GetInt(gvSalesBill.GetRowCellValue(gvSalesBill.RowCount - 1, DataColumn.ItemId))));
                if (primeCost != 0)
                {
                    gvSalesBill.SetRowCellValue(gvSalesBill.RowCount - 1, DataColumn.Price, primeCost);
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing) => DisposeCore(disposing);

        private void InitializeComponent()
        {
            var barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            var repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            var barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            var barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            var repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();

            // barButtonItem1
            barButtonItem1.Height = 35;
            barButtonItem1.Id = 120;
            barButtonItem1.Name = "barButtonItem1";
            barButtonItem1.Width = 80;

            // barButtonItem2
            barButtonItem2.Height = 35;
            barButtonItem2.Id = 119;
            barButtonItem2.Name = "barButtonItem2";
            barButtonItem2.Width = 80;

            // barButtonItem3
            barButtonItem3.Height = 35;
            barButtonItem3.Id = 118;
            barButtonItem3.Name = "barButtonItem3";
            barButtonItem3.Width = 80;

            // barButtonItem4
            barButtonItem4.Height = 35;
            barButtonItem4.Id = 117;
            barButtonItem4.Name = "barButtonItem4";
            barButtonItem4.Width = 80;

            // barButtonItem5
            barButtonItem5.Height = 35;
            barButtonItem5.Id = 116;
            barButtonItem5.Name = "barButtonItem5";
            barButtonItem5.Width = 80;

            // barButtonItem6
            barButtonItem6.Height = 35;
            barButtonItem6.Id = 115;
            barButtonItem6.Name = "barButtonItem6";
            barButtonItem6.Width = 80;

            // barButtonItem7
            barButtonItem7.Height = 35;
            barButtonItem7.Id = 114;
            barButtonItem7.Name = "barButtonItem7";
            barButtonItem7.Width = 80;

            // barButtonItem8
            barButtonItem8.Height = 35;
            barButtonItem8.Id = 113;
            barButtonItem8.Name = "barButtonItem8";
            barButtonItem8.Width = 80;

            // barButtonItem9
            barButtonItem9.Height = 35;
            barButtonItem9.Id = 112;
            barButtonItem9.Name = "barButtonItem9";
            barButtonItem9.Width = 80;

            // barButtonItem10
            barButtonItem10.Height = 50;
            barButtonItem10.Id = 111;
            barButtonItem10.Name = "barButtonItem10";
            barButtonItem10.Width = 68;

            // barButtonItem11
            barButtonItem11.Height = 35;
            barButtonItem11.Id = 110;
            barButtonItem11.Name = "barButtonItem11";
            barButtonItem11.Width = 80;

            // barButtonItem12
            barButtonItem12.Height = 35;
            barButtonItem12.Id = 109;
            barButtonItem12.Name = "barButtonItem12";
            barButtonItem12.Width = 80;

            // barButtonItem13
            barButtonItem13.Height = 35;
            barButtonItem13.Id = 108;
            barButtonItem13.Name = "barButtonItem13";
            barButtonItem13.Width = 80;

            // repositoryItemMemoEdit1
            repositoryItemMemoEdit1.Name = "repositoryItemMemoExEHJ";
            repositoryItemMemoEdit1.NullText = " 输入备注说明;";

            // barButtonItem14
            barButtonItem14.Height = 50;
            barButtonItem14.Id = 91;
            barButtonItem14.Name = "barButtonItem14";
            barButtonItem14.Width = 68;

            // barButtonItem15
            barButtonItem15.Height = 50;
            barButtonItem15.Id = 90;
            barButtonItem15.Name = "barButtonItem15";
            barButtonItem15.Width = 68;

            // barButtonItem16
            barButtonItem16.Height = 50;
            barButtonItem16.Id = 89;
            barButtonItem16.Name = "barButtonItem16";
            barButtonItem16.Width = 68;

            // barButtonItem17
            barButtonItem17.Height = 50;
            barButtonItem17.Id = 88;
            barButtonItem17.Name = "barButtonItem17";
            barButtonItem17.Width = 68;

            // barButtonItem18
            barButtonItem18.Height = 50;
            barButtonItem18.Id = 87;
            barButtonItem18.Name = "barButtonItem18";
            barButtonItem18.Width = 68;

            // barButtonItem19
            barButtonItem19.Height = 50;
            barButtonItem19.Id = 86;
            barButtonItem19.Name = "barButtonItem19";
            barButtonItem19.Width = 68;

            // repositoryItemLookUpEdit1
            repositoryItemLookUpEdit1.AutoHeight = false;
            // gcSalesBill
            gcSalesBill.Cursor = System.Windows.Forms.Cursors.Default;
            gcSalesBill.EmbeddedNavigator.Cursor = System.Windows.Forms.Cursors.Default;
            gcSalesBill.Margin = new System.Windows.Forms.Padding(7, 5, 7, 5);
            gcSalesBill.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit1, repositoryItemMemoEdit1 });
            gcSalesBill.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(gcSalesBill_ViewRegistered);
            // gvSalesBill
            gvSalesBill.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { Column1, Column2, Column3, Column4, Column5, Column6, Column7, Column8, Column9, Column10, Column11, Column12, Column13, Column14, Column21, Column22, Column23, Column24, Column15, Column17, Column18, Column19, Column20, Column16 });
            gvSalesBill.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(gvSalesBill_FocusedColumnChanged);
            gvSalesBill.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvSalesBill_FocusedRowChanged);
            gvSalesBill.KeyDown += new System.Windows.Forms.KeyEventHandler(gvSalesBill_KeyDown);
            // 
            // FormEmulant
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            ClientSize = new System.Drawing.Size(1, 1);
            Location = new System.Drawing.Point(2879, 1389);
            Name = "FormEmulant";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
