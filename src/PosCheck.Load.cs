/*
 * Sets up the checkout payment dialog when it opens. It loads the payment ways and grid, then
 * shows, hides, enables or disables buttons based on shop options, offline state, sale flags,
 * device settings and plugins. It can also recompute paidAmount from the focused row's cash
 * discount, start a customer display, and load payment special prices. IsResetRetailPrice reads
 * the special-price table that the Load handler fills. InitGridGuide needs the button editor that
 * the Load handler attaches to the PayValue column, and it sets that editor up for whichever
 * payment row has focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using Regent.Windows;
using DevExpress.XtraGrid.Views.Grid;
using Regent.Generic;
using Regent.LocalBusiness;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Torvoza.Common;
using ReportManager;
using PosIO;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : Regent.Windows.FormDialogRegent
    {
        /// <summary>
        /// Later steps override earlier ones, so order matters: read-only mode, the bill-return
        /// rules and the cash drawer option all run after the defaults. Any exception stops the
        /// rest of the setup and shows a message, leaving the form only partly configured.
        /// </summary>
        private void PosCheck_Load(object sender, EventArgs e)
        {
            try
            {
                // Set only when a sale exists; otherwise hasStoredValuePayment keeps its prior
                // value. It is true when some sale detail row has PaymentID equal to CZFK.
                if (sale != null)
                {
                    //储值付款
                    this.hasStoredValuePayment = GenericObject.GetDataRowByDataTableSelect(sale.SaleDetail, ModelColumnName.SaleDetail.PaymentID + "='" + PaymentIDCode.CZFK + "'") != null;
                }
                LoadPayways();

                this.LoadCaptionsProperty(this.Name);
                this.SetGridViewCaptions(gridView1);

                InitGrid();
                // The payment identity columns stay visible but cannot be edited.
                this.gridView1.Columns[ModelColumnName.SaleDetail.PaymentID].OptionsColumn.AllowEdit = false;
                this.gridView1.Columns[ModelColumnName.SaleDetail.PaymentName].OptionsColumn.AllowEdit = false;
                this.gridView1.Columns[ModelColumnName.SaleDetail.PaymentNameEx].OptionsColumn.AllowEdit = false;

                // These columns are indexed without a null check, unlike the guarded block below,
                // so a missing one throws and lands in the catch.
                this.gridView1.Columns[ModelColumnName.CustomStock.CustomStockID].Visible = false;
                this.gridView1.Columns[ModelColumnName.Customer.CustomerID].Visible = false;
                this.gridView1.Columns[ModelColumnName.CustomStock.ContractNo].Visible = false;
                this.gridView1.Columns[ModelColumnName.Payment.IsDeposit].Visible = false;
                this.gridView1.Columns[ModelColumnName.SaleExpress.ExpressInfoID].Visible = false;
                this.gridView1.Columns[ModelColumnName.SaleExpress.ExpressAmount].Visible = false;
                this.gridView1.Columns[ModelColumnName.SaleDetail.RelationCustomerName].Visible = false;

                if (this.gridView1.Columns[ModelColumnName.SaleDetail.RelationCustomerID] != null) this.gridView1.Columns[ModelColumnName.SaleDetail.RelationCustomerID].Visible = false;
                if (this.gridView1.Columns[ModelColumnName.Payment.IsIntegralPay] != null) this.gridView1.Columns[ModelColumnName.Payment.IsIntegralPay].Visible = false;
                if (this.gridView1.Columns[ModelColumnName.Payment.IsPaymentVoucher] != null) this.gridView1.Columns[ModelColumnName.Payment.IsPaymentVoucher].Visible = false;
                if (this.gridView1.Columns[ModelColumnName.SaleDetail.CashPayment] != null) this.gridView1.Columns[ModelColumnName.SaleDetail.CashPayment].Visible = false;
                if (this.gridView1.Columns["CheckID"] != null) this.gridView1.Columns["CheckID"].Visible = false;

                // Whitelist pass: every column except PaymentID, PaymentName, AccDiscount,
                // PayValue, PaymentNameEx and IncomeMoney ends up hidden, whatever the lines above
                // set.
                foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in this.gridView1.Columns)
                {
                    if (gridColumn.FieldName != ModelColumnName.SaleDetail.PaymentID && gridColumn.FieldName != ModelColumnName.SaleDetail.PaymentName && gridColumn.FieldName != ModelColumnName.SaleDetail.AccDiscount && gridColumn.FieldName != ModelColumnName.SaleDetail.PayValue && gridColumn.FieldName != ModelColumnName.SaleDetail.PaymentNameEx && gridColumn.FieldName != ReceiveFieldName.IncomeMoney) gridColumn.Visible = false;
                }

                this.optionSOA2 = web.GetOptions("SOA2");

                bool OffLine = Regent.Generic.GenericObject.IsOffline;

                // 现金优惠
                bool iscashDiscount = false;
                // bool.TryParse accepts only true/false text, so a value like "1" or an empty
                // option leaves iscashDiscount false.
                bool.TryParse(_RegentGeneric.GetOptions("PABC"), out iscashDiscount);
                bool isdebit = (web.GetOptions("TM05").Trim() == "1");

                // Only a non-zero amount changes btnWebPayment; otherwise it keeps its designer
                // state.
                if (this.paidAmount != 0)
                {
                    // Web payment stays disabled while offline even when it is visible.
                    this.btnWebPayment.Enabled = !OffLine && !this.hideWebpayment;
                    this.btnWebPayment.Visible = !this.hideWebpayment;
                }

                //银行卡刷卡 
                this.btnBankCard.Visible = (!OffLine && this.isReturnTot && !this.hideWebpayment);

                // Bank card is offered only online, for isReturnTot, with web payment not hidden,
                // and then withdrawn if any shop card payment is a stored-value kind.
                if (this.btnBankCard.Visible)
                {
                    int isStored = 0;
                    string paymentID = string.Empty;
                    if (shopCardPayments != null)
                    {
                        // Stops at the first payment whose isstored property is 1, so isStored is
                        // 1 after the loop only if such a row exists.
                        foreach (System.Data.DataRow row in shopCardPayments.Rows)
                        {
                            paymentID = row["PaymentID"].ToString().Trim();
                            isStored = Torvoza.Core.ConvertService.ConvertToInt(Regent.LocalBusiness.SPromoEx.GetPropValue(paymentID, "isstored"));
                            if (isStored == 1)
                            {
                                break;
                            }
                        }
                    }
                    if (isStored == 1)
                        this.btnBankCard.Visible = false;
                }

                // 是否显示券付款
                this.btnReduceIntegral.Visible = Regent.Common.Utility.IsUserVipIntetral(vipCode);

                // Returns and exchanges made by bill cannot use web payment or integral reduction,
                // whatever was set above.
                if (this.sale != null && (this.sale.IsReturnByBill || this.sale.IsChangeByBill))
                {
                    this.btnWebPayment.Enabled = false;
                    this.btnReduceIntegral.Enabled = false;
                }

                // 插件对于退货整单积分问题
                var pluginManager = new PluginManager.PluginManager();
                // The plugin can only narrow this: its answer is ANDed with the current state.
                // With no plugin, the state is left as it is.
                var reduceIntegral = (IReduceIntegral)pluginManager.GetPluginFunction(typeof(IReduceIntegral).Name);
                if (reduceIntegral != null)
                {
                    btnReduceIntegral.Enabled = btnReduceIntegral.Enabled && reduceIntegral.CanReduceIntegral(null);
                }

                //判断该单是否有会员支付，如果有，则清除，不让再显示会员支付
                if (this.hasStoredValuePayment == true && this.sale != null && this.sale.CheckID == "")
                {
                    // When stored-value payment is already present and CheckID is exactly empty,
                    // each HYZK row is removed from dt so it is not offered again.
                    System.Data.DataRow[] drs = dt.Select(ModelColumnName.SaleDetail.PaymentID + "='HYZK'");
                    for (int i = drs.Length - 1; i >= 0; i--)
                    {
                        dt.Rows.Remove(drs[i]);
                    }
                }
                // Paid amount editing is blocked only when DisableModifyPayment is exactly "1".
                this.ugPaid.Enabled = !(GetOptionValue("DisableModifyPayment") == "1");
                // PayValue gets a button editor whose click opens PaymentForm and whose first
                // button also answers F4. InitGridGuide later casts this editor back.
                DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rieb = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
                this.gridView1.Columns[ModelColumnName.SaleDetail.PayValue].ColumnEdit = rieb;
                rieb.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(PaymentForm);
                rieb.Buttons[0].Shortcut = new DevExpress.Utils.KeyShortcut(Keys.F4);

                decimal accDiscount = Regent.Generic.GenericObject.ConvertToDecimal(this.gridView1.GetFocusedRowCellValue(ModelColumnName.SaleDetail.AccDiscount));
                // Only applies when the focused row already has a positive PayValue. A zero or
                // empty row keeps paidAmount unchanged.
                if (Regent.Generic.GenericObject.ConvertToDecimal(this.gridView1.GetFocusedRowCellValue("PayValue")) > 0)
                {
                    // 有现金优惠
                    if (accDiscount > 0)
                    {
                        // Cash discount: the amount becomes oldAmount times the rate, e.g. 200 ×
                        // 0.95 = 190. cashDiscountPaymentID records which payment the discount belongs to.
                        this.paidAmount = this.oldAmount * accDiscount;
                        this.ugPaid.Text = this.paidAmount.ToString();
                        this.cashDiscountPaymentID = Regent.Generic.GenericObject.ConvertToString(this.gridView1.GetFocusedRowCellValue(ModelColumnName.SaleDetail.PaymentID));
                        // Writes the discounted amount back into the focused row so the grid
                        // matches ugPaid.
                        this.gridView1.SetRowCellValue(this.gridView1.FocusedRowHandle, "PayValue", this.paidAmount);
                    }
                    else if (Regent.Generic.GenericObject.ConvertToBoolean(this.gridView1.GetFocusedRowCellValue(ModelColumnName.SaleDetail.CashPayment)))
                    {
                        // A cash-payment row without discount takes the full paidAmount.
                        this.gridView1.SetRowCellValue(this.gridView1.FocusedRowHandle, "PayValue", this.paidAmount);
                    }
                }

                // Runs after paidAmount may have been changed above. InitGridGuide must follow the
                // editor assignment, or it returns without doing anything.
                this.SetCloseAccountButtonAbility();
                InitGridGuide();

                // No payment rows means there is nothing to convert, so the currency button is
                // disabled.
                if (((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView1).RowCount == 0)
                {
                    this.btnCurrency.Enabled = false;
                }

                // Read-only mode runs after the enabling logic above, so it wins over those button
                // states.
                if (this.isReadonly)
                {
                    this.btnWebPayment.Enabled = false;
                    this.btnReduceIntegral.Enabled = false;
                    this.btnBankCard.Enabled = false;
                    this.btnCurrency.Enabled = false;
                    this.gridView1.OptionsBehavior.Editable = false;
                }
                string cashDrawerType;
                cashDrawerType = _RegentGeneric.GetOptions(CodeOption.CashDrawerType);
                // "0" hides the card reader, makes the text box editable and shows the token
                // button. "1" shows the reader and makes the box read-only. The XIRE value shows
                // both. Empty or other values leave the designer state.
                if (cashDrawerType.Length > 0)
                {
                    if (cashDrawerType == "0")
                    {
                        this.btnReadCard.Visible = false;
                        this.textBoxDorvitec1.Properties.ReadOnly = false;
                        this.btnToken.Visible = true;
                    }
                    else if (cashDrawerType == "1")
                    {
                        this.btnReadCard.Visible = true;
                        this.textBoxDorvitec1.Properties.ReadOnly = true;
                        this.btnToken.Visible = false;
                    }
                    else if (cashDrawerType == CodeOption.XIRE)
                    {
                        this.btnReadCard.Visible = true;
                        this.textBoxDorvitec1.Properties.ReadOnly = false;
                        this.btnToken.Visible = true;
                    }
                }

                // An empty or "0" registry value means no customer display; each known value picks
                // its display driver class.
                string deviceType = Regent.Generic.GenericObject.GetRegeditValue("DeviceType", "0").ToString().Trim();//读取客户显示器类型
                if (deviceType != "" && deviceType != "0")
                {
                    if (deviceType == CodeOption.BCEL) { pio = new PosIO.BS_D808(); }
                    else if (deviceType == "1") { pio = new PosIO.ZT314(); }
                    else if (deviceType == CodeOption.XIRE) { pio = new PosIO.PDVFD8C(); }
                    else if (deviceType == CodeOption.SQI) { pio = new PosIO.PD1800(); }
                    string comPort = Regent.Generic.GenericObject.GetRegeditValue("DisplayPort", "0").ToString().Trim();//读取客户显示器端口号
                    // An empty port falls back to 1, so "" gives COM1 and "3" gives COM3.
                    if (comPort == "") { comPort = "1"; }
                    pio.CommPort = "COM" + comPort.Trim();
                    // The display is given the current paid amount as text before Init.
                    pio.Amount = this.paidAmount.ToString().Trim();
                    pio.Init();
                }

                // Focus starts on the amount column, so the F4 shortcut and typing act on
                // PayValue.
                this.gridView1.FocusedColumn = this.gridView1.Columns[ModelColumnName.SaleDetail.PayValue];

                // Special prices load only in single-store mode. Elsewhere paymentSpecialPrices stays as it
                // was, and IsResetRetailPrice returns false while it is null. ShopDate is parsed
                // with the current culture.
                if (Regent.Generic.GlobalRegent.VersionMode == Generic.VersionMode.Single)
                {
                    // 支付方式特价
                    this.paymentSpecialPrices = Regent.LocalBusiness.SPromoEx18.GetSPromoExSpType18(DateTime.Parse(Generic.GlobalRegent.GlobalRegentObject.ShopDate), Generic.GlobalRegent.GlobalRegentObject.ShopID).Tables[0];
                    // SetGrid runs only in this mode, after the special-price table is loaded.
                    this.SetGrid();
                }

                // Runs after the cash drawer block, so this option alone decides btnToken's
                // visibility.
                this.btnToken.Visible = !(GetOptionValue(CodeOption.DisableCashDrawer) == "1");

                // && binds tighter than ||, so this is IsReturnByBill AND
                // (NotModifyPayPriceByReturnBill is "1" OR (ModifyByPlanC is "1" AND IsPlanC())).
                if (this.sale != null && this.sale.IsReturnByBill && (_RegentGeneric.GetOptions(CodeOption.NotModifyPayPriceByReturnBill) == "1" || _RegentGeneric.GetOptions(CodeOption.ModifyByPlanC) == "1" && IsPlanC()))
                {
                    this.ugPaid.Properties.ReadOnly = true;
                    this.gridView1.OptionsBehavior.Editable = false;
                    // Reuses the clear-cash click handler with null arguments to reset the cash
                    // amount.
                    btnClearCash_Click(null, null);
                }
                //和权限同步一下，如果不允许修改，则此按钮无效
                if (this.integralOnly)
                {
                    // Replaces any existing row filter, hiding the CASH row from the view without
                    // removing it from dt.
                    this.dt.DefaultView.RowFilter = "PaymentID<>'CASH'";
                    this.btnReduceIntegral.Visible = false;
                }

                if (noCash)
                {
                    // Appends to an existing filter. With integralOnly this gives
                    // "PaymentID<>'CASH' and  CashPayment <>1"; alone it gives " CashPayment <>1".
                    this.dt.DefaultView.RowFilter = (String.IsNullOrWhiteSpace(this.dt.DefaultView.RowFilter) ? "" : this.dt.DefaultView.RowFilter + " and ") + " CashPayment <>1";
                }

                #region 门店会员积分自营部虚拟门店积分二级维护
                // Applies only when both integralOnly is set and the current shop's IsVirtualShop
                // value is "1".
                if (this.integralOnly
                    && Regent.LocalBusiness.ChannelOptions.GetCustomerValue(Regent.Generic.GlobalRegent.GlobalRegentObject.ShopID, ModelColumnName.Shop.IsVirtualShop) == "1"
                    )
                {
                    this.ugPaid.Enabled = false;
                    this.oNMRzZUuMZ.Visible = false;
                    this.lbUID.Visible = false;
                    this.ugTotal.Visible = false;
                    this.lbVipCard.Visible = false;
                    this.ugChange.Visible = false;
                    this.lbDiscAmt.Visible = false;
                    this.lblDiscountAmount.Visible = false;
                    this.btnWebPayment.Visible = false;
                    // The virtual-shop layout hides the extra controls and shrinks the dialog,
                    // moving panelButtons up to fit.
                    this.Height = 170;
                    this.panelButtons.Location = new System.Drawing.Point(2, 92);
                }
                #endregion

                //如果启用了支付插件，则调用Load事件
                var pluginObject = new PluginManager.PluginManager().GetPluginFunction(typeof(IPaymentPlugin).Name);
                // The plugin receives paidAmount under the PayValue key and the sale under
                // "saleInfo", and it runs last, so it sees the fully set-up form.
                if (pluginObject != null)
                {
                    var payment = (IPaymentPlugin)pluginObject;
                    Dictionary<string, object> pluginParameters = new Dictionary<string, object>();
                    pluginParameters[ModelColumnName.SaleDetail.PayValue] = this.paidAmount;
                    pluginParameters["saleInfo"] = this.sale;
                    payment.PaymentFormLoad(this, pluginParameters);
                }
            }
            catch (Exception ex)
            {
                // Exceptions with this Source show only their message as information. All others
                // go through ExceptionManager with the full exception text.
                if (ex.Source == "英大快销")
                {
                    MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Regent.Common.ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 是否重置零售价
        /// </summary>
        /// <param name="paymentID"></param>
        /// <returns></returns>
        public bool IsResetRetailPrice(string paymentID)
        {
            // True only if the table has a row with spid 'official', this PaymentID, spType 6 and
            // Points null or 0. A null ID is matched as empty, and quotes are doubled, so O'B
            // becomes O''B in the filter.
            bool res = false;

            if (paymentSpecialPrices != null)
            {
                if (paymentSpecialPrices.Rows.Count > 0)
                {
                    if (GenericObject.GetDataRowByDataTableSelect(paymentSpecialPrices, "spid='official' and (PaymentID='" + (paymentID ?? string.Empty).Replace("'", "''") + "') and spType=6 and isnull(Points,0)=0 ") != null)
                    {
                        res = true;
                    }
                }
            }

            return res;
        }

        #region Private

        /// <summary>
        /// Init Grid Guide
        /// </summary>
        private void InitGridGuide()
        {
            // Returns without changes when PayValue has no column or no editor.
            if (this.gridView1.Columns[ModelColumnName.SaleDetail.PayValue] == null ||
                this.gridView1.Columns[ModelColumnName.SaleDetail.PayValue].ColumnEdit == null) return;

            // Assumes the editor is the RepositoryItemButtonEdit attached in the Load handler.
            RepositoryItemButtonEdit rieb = (RepositoryItemButtonEdit)this.gridView1.Columns[ModelColumnName.SaleDetail.PayValue].ColumnEdit;

            // Branches are tried in order: integral, voucher, deposit, cash, then any other
            // payment. The first matching flag on the focused row decides.
            if (Regent.Generic.GenericObject.ConvertToBoolean(this.gridView1.GetFocusedRowCellValue(ModelColumnName.Payment.IsIntegralPay)))
            {
                // For integral payment the text is always hidden. The button appears only online,
                // with a TCheck VIP amount, without offline stored value, and when store value
                // exists.
                if (!Regent.Generic.GenericObject.IsOffline && this.posService.IsExistTCheckVipAmount() && !this.offlineStoredValue && Torvoza.Common.GlobalObject.IsHaveStoreValue)
                {
                    rieb.Buttons[0].Visible = true;
                    rieb.TextEditStyle = TextEditStyles.HideTextEditor;
                }
                else
                {
                    rieb.Buttons[0].Visible = false;
                    rieb.TextEditStyle = TextEditStyles.HideTextEditor;
                }
            }
            else if (Regent.Generic.GenericObject.ConvertToBoolean(this.gridView1.GetFocusedRowCellValue(ModelColumnName.Payment.IsPaymentVoucher)))
            {
                // A voucher becomes typeable with a button only for a return by bill with option
                // OT7 equal to "1".
                if (this.sale != null && this.sale.IsReturnByBill && _RegentGeneric.GetOptions("OT7") == "1")
                {
                    rieb.Buttons[0].Visible = true;
                    rieb.TextEditStyle = TextEditStyles.Standard;
                }
                else
                {
                    rieb.Buttons[0].Visible = false;
                    rieb.TextEditStyle = TextEditStyles.HideTextEditor;
                }
            }
            else if (IsDeposit(Regent.Generic.GenericObject.ConvertToBoolean(this.gridView1.GetFocusedRowCellValue(ModelColumnName.Payment.IsDeposit))))
            {
                // A deposit never shows the button. Its text is hidden unless web payment is
                // hidden, in which case it is typed directly.
                rieb.Buttons[0].Visible = false;
                if (!this.hideWebpayment)
                    rieb.TextEditStyle = TextEditStyles.HideTextEditor;
                else
                    rieb.TextEditStyle = TextEditStyles.Standard;
            }
            else if (IsCashPayment())
            {
                // Cash shows the button when paidAmount is positive, or when the shop is marked as
                // head office or official. The amount is never typed in.
                if (this.paidAmount > 0 || Regent.LocalBusiness.ChannelOptions.GetCustomerValue(Regent.Generic.GlobalRegent.GlobalRegentObject.ShopID, CodeOption.IsHeadOffice) == "1" || Regent.LocalBusiness.ChannelOptions.GetCustomerValue(Regent.Generic.GlobalRegent.GlobalRegentObject.ShopID, CodeOption.IsOfficial) == "1")
                    rieb.Buttons[0].Visible = true;
                else
                    rieb.Buttons[0].Visible = false;

                rieb.TextEditStyle = TextEditStyles.HideTextEditor;
            }
            else
            {
                // Any other payment is typed directly, with no button.
                rieb.Buttons[0].Visible = false;
                rieb.TextEditStyle = TextEditStyles.Standard;
            }

            // This overrides the branch result: when the deposit label is visible and the row's
            // CheckID reads as true, the amount is locked.
            if (this.lbDeposit.Visible && Regent.Generic.GenericObject.ConvertToBoolean(this.gridView1.GetFocusedRowCellValue(ModelColumnName.SaleDetail.CheckID)))
            {
                rieb.Buttons[0].Visible = false;
                rieb.TextEditStyle = TextEditStyles.HideTextEditor;
            }

            // 更改界面
            object plugin = new PluginManager.PluginManager().GetPluginFunction(typeof(IPaymentPlugin).Name);
            // The plugin adjusts editability last, so its settings override the branches above.
            if (plugin != null)
            {
                IPaymentPlugin payment = (IPaymentPlugin)plugin;
                payment.SetAmountEditAble(gridView1, null);
            }
        }
        #endregion
    }
}
