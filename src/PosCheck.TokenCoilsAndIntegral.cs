/*
 * Partial code of a point-of-sale payment dialog that applies vouchers to the payment grid, checks
 * the payment mix and works out VIP points per sale line. A voucher ID typed into the input box is
 * looked up, checked against the paid amount and the vouchers already taken, added to the Tokdt
 * voucher table and folded into the matching payment-method row of gridView1. LoadSaleTokenCoils
 * rebuilds the same state from vouchers already stored on the sale and locks voucher entry. The
 * checks read dgvList and paidAmount, and ComputeVipIntegral adds an Integral column to a
 * sale-line table it is given.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PluginManager;
using Regent.Common;
using Regent.Generic;
using Regent.LocalBusiness;
using Regent.Windows;
using Torvoza.Fgs.Agent;
using FgsService = Torvoza.Fgs.Agent.FgsService;
using Torvoza.Vip.Agent;
using DevExpress.XtraEditors;
using Regent.Report.Define;
using System.Collections.Generic;
using ReportManager;
using System.Drawing.Printing;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : FormDialogRegent
    {
        /// <summary>
        /// Runs on Enter only; every exit path after the lookup clears the input box so the next ID
        /// starts empty.
        /// </summary>
        private void TokenCoilIdTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (textBoxDorvitec1.Text == "")
                    return;
                FgsService.TokenCoil o = null;
                DataRow paymentInfo = null;
                try
                {
                    // A registered voucher plugin takes over the lookup and only its first result
                    // is used; without one the built-in lookup is used.
                    object obj = new PluginManager.PluginManager().GetPluginFunction(
                        typeof(IGetValidTokenCoil).Name);
                    if (obj != null)
                    {
                        IGetValidTokenCoil iObj = (IGetValidTokenCoil)obj;
                        FgsService.TokenCoil[] tokenCoils = iObj.GetValidTokenCoil(this.ToCustomerID, textBoxDorvitec1.Text,
                            this.vipCode, this.sale, this.dt, this.gridView1,
                            this.paidAmount, null);
                        if (tokenCoils.Length > 0) o = tokenCoils[0];
                    }
                    else
                    {
                        o =
                            TokenCoil.GetValidTokenCoil2(this.ToCustomerID, textBoxDorvitec1.Text,
                                this.vipCode);
                    }
                    // Any failure in the lookup, including finding the voucher's payment method in
                    // the grid's data source, lands in the catch below, which shows the message
                    // and drops the input.
                    paymentInfo = GenericObject.GetDataRowByDataTableSelect(
                        (DataTable)this.gridView1.GridControl.DataSource,
                        $"PaymentID='{o.PaymentId.Trim()}'");
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(Regent.Common.Utility.GetExceptionMessage(ex.Message), this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxDorvitec1.Text = "";
                    return;
                }

                // A lower limit of zero or less means no minimum, e.g. limit 100 with paidAmount
                // 80 is refused, with paidAmount 120 it passes.
                if (o.LowerLimit.ConvertToDecimal() > 0 &&
                    this.paidAmount < o.LowerLimit.ConvertToDecimal())
                {
                    MessageBox.Show("票据金额小于消费最低" + o.LowerLimit.ToString().Trim() + "元，不能使用！");
                    textBoxDorvitec1.Text = "";
                    return;
                }

                // A voucher not marked as stackable is refused once any voucher is already in
                // Tokdt.
                if (Tokdt.IsHasRow() && !o.IsOverlay.ConvertToBoolean())
                {
                    MessageBox.Show("票据不能和其他类型票据叠加使用！");
                    textBoxDorvitec1.Text = "";
                    return;
                }

                // When no payment row matches, the deposit check is skipped; the match loop below
                // then finds nothing and the voucher is removed again.
                if (paymentInfo != null)
                {
                    if (!IsDeposit(paymentInfo["IsDeposit"].ConvertToBoolean()))
                    {
                        XtraMessageBox.Show("不能使用非储值卡支付票据！", this.GetCaption("消息盒子"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        textBoxDorvitec1.Text = "";
                        return;
                    }
                }

                // Duplicate vouchers are found by comparing trimmed IDs.
                for (int i = 0; i < Tokdt.Rows.Count; i++)
                {
                    if (Tokdt.Rows[i]["TokenCoilId"].ToString().Trim() == o.TokenCoilId.Trim())
                    {
                        XtraMessageBox.Show(this.GetCaption("票据已存在！"), "警告", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        textBoxDorvitec1.Text = "";
                        return;
                    }
                }

                DataRow row = Tokdt.NewRow();
                row["TokenCoilId"] = o.TokenCoilId;
                row["PaymentId"] = o.PaymentId;
                row["PaymentName"] = o.PaymentName;
                row["Amount"] = o.Amount;
                row["PostedDate"] = o.PostedDate;

                // The voucher row is added before its payment row is found so the voucher grid can
                // be sized to it; it is taken back out if no match turns up.
                Tokdt.Rows.Add(row);

                foreach (GridColumn gc in gridView2.Columns)
                {
                    gc.BestFit();
                }

                bool hasFind = false;

                // The voucher amount is added to the first payment row whose ID matches, trimmed
                // and ignoring case, e.g. a row at 50 with a voucher of 20 becomes 70.
                for (int i = 0; i < this.gridView1.RowCount; i++)
                {
                    if (this.gridView1.GetRowCellValue(i, "PaymentID").ToString().Trim().Equals(
                        o.PaymentId.Trim(),
                        StringComparison.OrdinalIgnoreCase))
                    {
                        decimal amount =
                            this.gridView1.GetRowCellValue(i, "Amount").ConvertToDecimal();

                        this.gridView1.SetRowCellValue(i, "Amount", o.Amount + amount);
                        hasFind = true;
                        textBoxDorvitec1.Text = "";
                        break;
                    }
                }

                if (!hasFind)
                {
                    MessageBox.Show("票据适用的付款方式不存在,请检查付款方式!", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Tokdt.Rows.Remove(row);
                }

                textBoxDorvitec1.Text = "";
            }
        }

        /// <summary>
        /// Rebuilds the voucher state of a sale that already carries vouchers, so the amounts from
        /// that sale reappear in the payment grid.
        /// </summary>
        private void LoadSaleTokenCoils()
        {
            if (Utility.HasTokencoilPlugin())
            {
                this.btnWebPayment.Enabled = false;
            }

            // Without a sale or any stored voucher rows, only the button state above changes.
            if (this.sale == null || this.sale.DsTokenCoil == null ||
                !this.sale.DsTokenCoil.Tables["TokenCoil"].IsHasRow())
                return;
            this.BntAdd_Click(null, null);
            // Voucher entry is locked so the vouchers taken from the sale cannot be altered.
            this.textBoxDorvitec1.Enabled = false;
            this.btnToken.Enabled = false;
            string strSaleDetailPKID = "";
            foreach (DataRow dr in this.sale.DsTokenCoil.Tables["TokenCoil"].Rows)
            {
                DataRow drNew = Tokdt.NewRow();
                drNew["TokenCoilId"] = dr["TokenCoilId"];
                drNew["PaymentId"] = dr["PaymentId"];
                drNew["PaymentName"] = dr["PaymentName"];
                drNew["Amount"] = dr["Amount"];
                drNew["PostedDate"] = dr["PostedDate"];
                Tokdt.Rows.Add(drNew);
                // Despite its name, strSaleDetailPKID keeps the PaymentId of the first voucher;
                // that payment method receives the whole voucher total.
                if (string.IsNullOrEmpty(strSaleDetailPKID))
                {
                    strSaleDetailPKID = dr["PaymentId"].ConvertToString();
                }
            }
            this.gridView2.BestFitColumns();

            string strSaleDetailPks = "";
            int tokenIndex = 0;
            // Builds a quoted list for the IN filter, e.g. two detail lines A and B give 'A','B'.
            foreach (DataRow drSaleDetail in sale.DsTokenCoil.Tables[MessageTerm.SALEDETAILALIAS].Rows)
            {
                if (tokenIndex > 0) strSaleDetailPks += ",";
                strSaleDetailPks += $"'{drSaleDetail["SaleDetailPKID"].ToString()}'";

                tokenIndex++;
            }

            // Only the detail lines the vouchers were used on are summed; with none listed, none is.
            decimal dSalesum = sale.SaleDetail.Compute("Sum(Amount)", string.Format("SaleDetailPKID IN ({0})", tokenIndex > 0 ? strSaleDetailPks : "''")).ConvertToDecimal();
            decimal dTokSum = Tokdt.Compute("Sum(Amount)", "").ConvertToDecimal();
            decimal dAmount = (dTokSum <= dSalesum) ? dTokSum : dSalesum;

            DataRow drTokenRow =
                (GenericObject.GetDataRowByDataTableSelect((DataTable)this.gridView1.GridControl.DataSource,
                    $"PaymentID='{strSaleDetailPKID}'"));
            if (drTokenRow != null)
            {
                int addedRowindex = -1;
                for (int i = 0; i < this.gridView1.RowCount; i++)
                {
                    if (this.gridView1.GetRowCellValue(i, "PaymentID").ToString().Trim().Equals(strSaleDetailPKID,
                        StringComparison.OrdinalIgnoreCase))
                    {
                        addedRowindex = i;
                        break;
                    }
                }

                this.gridView1.SetRowCellValue(addedRowindex, "Amount", dTokSum);
                this.gridView1.SetRowCellValue(addedRowindex, "ChangeAmount", dTokSum - dAmount);
            }
        }

        /// <summary>
        /// Only edits to the Amount column are adjusted.
        /// </summary>
        private void PaymentGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (gridView1.FocusedColumn.FieldName == "Amount")
            {
                if (e.Value.ConvertToString() == "")
                {
                    e.Value = 0;
                }
                // A negative paidAmount forces the entered amount negative, e.g. 50 or -50 both
                // become -50, so payments follow the sign of the total.
                if (this.paidAmount < 0)
                {
                    e.Value = -Math.Abs(e.Value.ConvertToDecimal());
                }
            }
        }
        /// <summary>
        /// Returns false when the share of the paid amount made through no-promo payment methods
        /// exceeds the allowed ratio.
        /// </summary>
        private bool IsNoSPromoRatioAllowed()
        {
            decimal discount = 0;
            // In company mode the ratio comes from the current shop's customer record; otherwise
            // it comes from the target customer.
            if (GlobalRegent.VersionMode == VersionMode.公司模式)
            {
                DataTable dataTable = Customer.SelectData(this.shopID, "NoWeightedOffRatio");
                discount = (dataTable.Rows[0]["NoWeightedOffRatio"]).ConvertToDecimal();
            }
            else
            {
                discount = new CustomerBusiness().GetNoSPromoScale(this.ToCustomerID);
            }

            DataTable salesPayTable = (DataTable)this.dgvList.DataSource;
            decimal totolAmount = 0;
            if (GlobalRegent.VersionMode == VersionMode.公司模式)
            {
                // As in the other mode, only payment lines whose method is marked no-promo add to
                // the total.
                foreach (DataRow row in salesPayTable.Rows)
                {
                    var dataTable = Torvoza.Fgs.Agent.Generic.SelectTableDataByID(TableNameConsts.RetailPayment, "NoSPromo", "PaymentID",
                        (row["PaymentID"]).ConvertToString());
                    if ((dataTable.Rows.Count > 0) && (dataTable != null) && (dataTable.Rows[0]["NoSPromo"]).ConvertToBoolean())
                    {
                        totolAmount += (row["Amount"]).ConvertToDecimal();
                    }
                }
            }
            else
            {
                RetailPaymentBusiness retailPaymentBusiness = new RetailPaymentBusiness();
                foreach (DataRow row in salesPayTable.Rows)
                {
                    if (retailPaymentBusiness.IsNoSPromo((row["PaymentID"]).ConvertToString()))
                    {
                        totolAmount += (row["Amount"]).ConvertToDecimal();
                    }
                }
            }
            // Ratio check, e.g. no-promo payments 30 of paidAmount 100 give 0.3, refused if the
            // allowed ratio is 0.2; a paidAmount of zero always passes.
            decimal scale = this.paidAmount;
            if (scale != 0)
            {
                decimal scangbiShu = totolAmount / scale;
                if (scangbiShu > discount)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Rows with a positive amount are drawn in blue so payment lines in use stand out.
        /// </summary>
        private void PaymentGridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (this.gridView1.GetRowCellValue(e.RowHandle, "Amount").ConvertToDecimal() > 0M)
            {
                e.Appearance.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// Compares the absolute amount of the payment row with that fixed ID against the absolute
        /// value typed in ugPaid, e.g. -30 against 20 fails; without such a row the check passes.
        /// </summary>
        private bool IsCashWithinIntegralAmount()
        {
            DataRow drCash = GenericObject.GetDataRowByDataTableSelect((DataTable)(this.dgvList.DataSource),
                "PaymentID='@PAYMENT0001'");
            if (drCash != null)
            {
                decimal decCashAmount = drCash["Amount"].ConvertToDecimal();
                if (Math.Abs(decCashAmount) >
                    Math.Abs(GenericObject.ConvertToDecimal(this.ugPaid.Text)))
                {
                    return false;
                }
            }

            return true;
        }
        private void IgnoredEventHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks DisplayMessage subscribers for a value: the handler writes its reply into
        /// ObjectRegent, which is read back as a decimal; with no subscriber the result is 0.
        /// </summary>
        private decimal QueryDisplayMessageAmount(string key)
        {
            EventHandler<ObjectEventArgs> handler = DisplayMessage;
            ObjectEventArgs objectEventArgs = new ObjectEventArgs();
            objectEventArgs.ObjectRegent = key;
            decimal amount = 0m;
            if (handler != null)
            {
                handler(this, objectEventArgs);
                amount = GenericObject.ConvertToDecimal(objectEventArgs.ObjectRegent);
            }
            return amount;
        }

        /// <summary>
        /// Raises DisplayMessage with a fixed key and returns 0 whether or not a handler runs; any
        /// reply is not read.
        /// </summary>
        private decimal RaiseDisplayMessage()
        {
            EventHandler<ObjectEventArgs> handler = DisplayMessage;
            ObjectEventArgs objectEventArgs = new ObjectEventArgs();
            objectEventArgs.ObjectRegent = "MESSAGE_KEY";
            decimal amount = 0m;
            if (handler != null)
            {
                handler(this, objectEventArgs);
            }
            return amount;
        }

        /// <summary>
        /// Adds an Integral column to the sale lines and fills it with points per line; Columns.Add
        /// throws on a table that already has that column, so each table is passed once.
        /// </summary>
        private void ComputeVipIntegral(DataTable table)
        {
            // nonecash holds when the paid amount is covered by the points exchange amount or the
            // point rate is not positive.
            bool nonecash = Math.Abs(GenericObject.ConvertToDecimal(ugPaid.Text)) <=
                            Math.Abs(this.IntegralExchangeAmount) || IntegralRate <= 0;
            bool NotInte = false;
            if (!GenericObject.IsOffline)
            {
                NotInte = _RegentGeneric.GetCustomer(GlobalRegent.GlobalRegentObject.ShopID).NotIntegral;
            }
            string op = (GenericObject.GetRegeditValue(
                MessageTerm.CASHLESSINTEGRALNORECONPUTEXCHANGE, MessageTerm.NO)).ToString();
            // Points are only computed with a stored-value payment, a VIP allowed to keep points,
            // a shop not barred from points and the option not set to skip; a bill change or
            // return still gets points even when nonecash holds.
            if (hasStoredValuePayment && Regent.Common.Utility.IsUserVipIntetralAllowSaveTemp(vipCode) && !NotInte &&
                !(op == MessageTerm.YES) &&
                !(nonecash && !this.sale.IsChangeByBill && !this.sale.IsReturnByBill))
            {
                // Lines flagged for VIP points come first, so they absorb the exchange amount
                // before the others.
                table.DefaultView.Sort = "IsVipIntegrationFlag Desc";

                table.Columns.Add("Integral", typeof(Decimal));

                Decimal convertTotal = 0;
                Decimal decReceiveAmount = 1;
                decimal amount = this.IntegralExchangeAmount;
                decimal salesPresentsAmount = 0;
                decimal identifyChange = 1;
                foreach (DataRowView row in table.DefaultView)
                {
                    DataRow dataRow = row.Row;

                    // Voucher lines on a bill change or return take a pro-rata share of the
                    // original line's points, matched by row position, e.g. 10 points for 4 units
                    // with 1 unit here gives 2.5.
                    if ((dataRow[MessageTerm.SALEDISCOUNTTYPEFIELD]).ConvertToString().Trim() ==
                        SALETYPE.TOKENCOILUNAME && (this.sale.IsChangeByBill || this.sale.IsReturnByBill))
                    {
                        var sourceRow = originalBillParameters.Tables[0].Rows[table.Rows.IndexOf(dataRow)];
                        int TotalQuantity = Math.Abs(sourceRow["Quantity"].ConvertToInt());
                        int LocalQuantity = Math.Abs(dataRow["Quantity"].ConvertToInt());
                        dataRow["Integral"] =
                            (sourceRow["Integral"]).ConvertToDecimal() * LocalQuantity / TotalQuantity;
                        continue;
                    }

                    // The unit price per portion selects the points policy; a zero portion gives a
                    // price of 0.
                    decimal portionPrice = (dataRow["Portion"]).ConvertToDecimal() == 0 ? 0 :
                        (decimal.Divide((dataRow["Amount"]).ConvertToDecimal(), (dataRow["Portion"]).ConvertToDecimal()));
                    DataTable dtConvert = Torvoza.Vip.Agent.Generic.GetIntegralPolicy(this.vipCode,
                        (dataRow["GoodsID"]).ConvertToString(), portionPrice);
                    if (dtConvert != null && dtConvert.Rows.Count > 0)
                    {
                        // convertTotal is the amount per point, Score divided by Integral, e.g. 10
                        // and 1 give 10; no policy or a zero Integral gives 0 and so zero points.
                        if (dtConvert.Rows[0]["Integral"].ConvertToDecimal() != 0)
                            convertTotal = (decimal.Divide(
                                (dtConvert.Rows[0]["Score"]).ConvertToDecimal(),
                                (dtConvert.Rows[0]["Integral"]).ConvertToDecimal()));
                        else
                            convertTotal = 0;
                    }
                    else
                    {
                        convertTotal = 0;
                    }

                    // The remaining exchange amount is taken off this line; its sign is kept in
                    // identifyChange and carries into the points.
                    salesPresentsAmount =
                        dataRow["Amount"].ConvertToDecimal() - amount;

                    if (salesPresentsAmount != 0)
                    {
                        identifyChange = Math.Abs(salesPresentsAmount) / salesPresentsAmount;
                    }
                    else
                    {
                        identifyChange = 0;
                    }

                    salesPresentsAmount = Math.Abs(salesPresentsAmount);
                    if (salesPresentsAmount > 0)
                    {
                        if (convertTotal == 0)
                        {
                            dataRow["Integral"] = 0;
                        }
                        else
                        {
                            // Example: amount 100 with 30 left to exchange gives 70, and at 10 per
                            // point with rate 1 that is 7 points.
                            decimal points = decimal.Multiply(decimal.Divide(salesPresentsAmount, convertTotal),
                                decimal.Multiply(decReceiveAmount, decimal.Multiply(this.IntegralRate, identifyChange)));
                            // The regional multiplier only applies when its option holds a
                            // non-zero value; an empty option counts as 0 and leaves the points
                            // unchanged.
                            if (useRegionVipIntegral)
                            {
                                string value = _RegentGeneric.GetOptions(OptionRegent.Type.RegionVipIntegral);
                                if (string.IsNullOrEmpty(value)) value = "0";
                                Decimal multiple = value.ConvertToDecimal();
                                if (multiple != 0)
                                {
                                    points = points * multiple;
                                }
                            }

                            dataRow["Integral"] = Math.Round(points, 2);
                        }

                        // Once a line has taken the remaining exchange amount, later lines use
                        // their full amounts.
                        amount = 0;
                    }
                    else
                    {
                        // A line exactly equal to the remaining exchange amount uses it up and
                        // gets no points value.
                        amount -= dataRow["Amount"].ConvertToDecimal();
                    }
                }
            }
        }
    }
}
