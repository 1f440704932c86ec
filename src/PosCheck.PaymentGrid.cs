/*
 * Runs the payment grid of the checkout dialog. Each edit to a payment cell recomputes the amount
 * due (paidAmount) from discount rates, flagged lines and oldAmount. It writes capped Money and
 * IncomeMoney values back into the bound rows, then refreshes the totals through ShowPayMoney.
 * FindIncomeRowIndex picks which ISTOKEN row takes the balancing amount after a non-token edit,
 * and GetMaxIncome bounds the IncomeMoney a row may take. The gift card table Tokdt is built
 * lazily and bound to a second grid, and the resize button builds it when the panel opens.
 * paidAmount, oldAmount, cashDiscountPaymentID and the grid data are form state shared by these
 * handlers.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using Regent.Common;
using Regent.Generic;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using System.Data.SqlClient;
using Regent.LocalBusiness;
using Regent.Windows;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : Regent.Windows.FormDialogRegent
    {
        /// <summary>
        /// at present it's gift card 
        /// </summary>
        public DataTable Tokdt
        {
            get
            {
                // The first read stores an empty table before calling SetUpGenericReceive, so that
                // call's own read of Tokdt sees zero rows instead of recursing. The getter then
                // returns giftCardTable, which by then holds the table with columns that
                // SetUpGenericReceive assigned.
                if (giftCardTable == null)
                {
                    giftCardTable = new DataTable();
                    SetUpGenericReceive();
                }
                return giftCardTable;
            }
            set
            {
                giftCardTable = value;
            }
        }

        /// <summary>
        /// Replaces Tokdt with a fresh five-column table and binds it to dataGridViewDorvitec1 only
        /// while the current table has no rows, so a table that already holds rows is kept.
        /// Captions for gridView2 are set on every call.
        /// </summary>
        private void SetUpGenericReceive()
        {
            //actually  Token is giftCard
            if (Tokdt.Rows.Count == 0)
            {
                Tokdt = new DataTable();
                Tokdt.Columns.Add("CARDNO", typeof(String));
                Tokdt.Columns.Add("POSNO_2", typeof(String));
                Tokdt.Columns.Add("KINDNAME", typeof(string));
                Tokdt.Columns.Add("AMOUNT", typeof(decimal));
                Tokdt.Columns.Add("POSNO_1", typeof(DateTime));
                dataGridViewDorvitec1.DataSource = Tokdt;
            }
            base.SetGridViewCaptions(gridView2);
        }

        private void PaymentGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // This handler runs on each payment-cell change and recomputes the amount due
            // (paidAmount), this row's capped value, the income row and the totals shown.
            decimal percent = GenericObject.ConvertToDecimal(gridView1.GetRowCellValue(e.RowHandle, "DISRATE"));

            // currPay is the value just entered; zero means the cell was cleared or left empty.
            decimal currPay = GenericObject.ConvertToDecimal(e.Value);
            bool set = GenericObject.ConvertToBoolean(gridView1.GetRowCellValue(e.RowHandle, "SETAMOUNTTODISVAL"));
            bool resetRetailPrice = IsResetRetailPrice(GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, "POSNO_2")));
            if (set || resetRetailPrice)
            {
                if (currPay != 0)
                {
                    if (set)
                    {
                        paidAmount = SumAmountOfFlaggedLines("SETAMOUNTTODISVAL");
                    }

                    //当设置了需要自动凑数的时候
                    if (resetRetailPrice)
                    {
                        // When a row carries both flags, this RESETRETAILPRICE subtotal is
                        // assigned second and replaces the SETAMOUNTTODISVAL one.
                        paidAmount = SumAmountOfFlaggedLines("RESETRETAILPRICE");
                    }

                    ugPaid.Text = paidAmount.ToString();
                }
                else //cell = 0, need to re-set after dataSource has bee changed
                {
                    // On a zero entry, the full amount oldAmount is restored only if no
                    // POSNO_9='A' row exists and no row still holds money.
                    var row = GenericObject.GetDataRowByDataTableSelect(dt, "POSNO_9='A'");
                    //A plan set
                    if (row == null)
                    {
                        // Two checks follow: any row matching Constants.ReceivePayFilter with
                        // money, and any retail-price-reset row with money. Either one keeps the
                        // current paidAmount.
                        bool ifPayed = false;
                        var rows = dt.Select(Constants.ReceivePayFilter);
                        foreach (DataRow tokenRow in rows)
                        {
                            if (GenericObject.ConvertToDecimal(tokenRow[ReceiveFieldName.Money]) != 0)
                            {
                                ifPayed = true;
                                break;
                            }
                        }

                        //A plan set
                        bool ifPayedByResetMoney = false;
                        foreach (DataRow tokenRow in dt.Rows)
                        {
                            if (IsResetRetailPrice(GenericObject.ConvertToString(tokenRow["POSNO_2"])))
                            {
                                if (GenericObject.ConvertToDecimal(tokenRow[ReceiveFieldName.Money]) != 0)
                                {
                                    ifPayedByResetMoney = true;
                                    break;
                                }
                            }
                        }

                        if (!ifPayed && !ifPayedByResetMoney)
                        {
                            paidAmount = oldAmount;
                            ugPaid.Text = paidAmount.ToString();
                            RestorePaidAmount();
                        }
                    }
                }
            }
            if (percent > 0 && currPay != 0)
            {
                // Paying at least the discounted amount on this row clears every other row. For
                // example, oldAmount 200 at DISRATE 0.8 gives a threshold of 160.
                if (currPay >= (oldAmount * percent))
                {
                    for (int i = 0; i < gridView1.RowCount; i++)
                    {
                        //set ohter type income to = 0
                        if (i != e.RowHandle)
                        {
                            DataRow r = gridView1.GetDataRow(i);
                            r[ReceiveFieldName.Money] = 0;
                            //a plan
                            if (GenericObject.ConvertToBoolean(r["SETAMOUNTTODISVAL"]) || IsResetRetailPrice(GenericObject.ConvertToString(r[ReceiveFieldName.PosNo2])))
                            {
                                // RestorePaidAmount runs once for each cleared row that is
                                // flagged, so one edit can call it several times.
                                RestorePaidAmount();
                            }
                        }
                    }
                    // Remembers which payment type triggered the discount; the else-if branch
                    // below clears it again.
                    cashDiscountPaymentID = GenericObject.ConvertToString(gridView1.GetRowCellValue(e.RowHandle, ReceiveFieldName.Id));
                    var propValue = SPromoEx.GetPropValue(cashDiscountPaymentID, "SETAMOUNTTODISVAL");
                    //the type has been set
                    if (propValue == "1")
                    {
                        decimal sum = SumAmountOfFlaggedLines("SETAMOUNTTODISVAL");
                        // When the type has SETAMOUNTTODISVAL, the rate applies to that subtotal
                        // rather than to oldAmount.
                        paidAmount = sum * percent;
                    }
                    else
                    {
                        paidAmount = oldAmount * percent;
                    }


                    // NUMBERCOUNT is read for the same payment type and passed as an int to
                    // Utility.ForamtDecimal together with paidAmount.
                    var numbercount = SPromoEx.GetPropValue(cashDiscountPaymentID, "NUMBERCOUNT");
                    paidAmount = Utility.ForamtDecimal(paidAmount, GenericObject.ConvertToInt(numbercount));


                    ugPaid.Text = paidAmount.ToString();
                    DataRow safeSum = gridView1.GetDataRow(e.RowHandle);
                    decimal curpayforSafeSum = GenericObject.ConvertToDecimal(e.Value);
                    //the last payment not only to set safe sum but also to limit the input
                    if (curpayforSafeSum >= paidAmount)
                    {
                        // An entry above the discounted amount is cut down to it. For example, 180
                        // entered against 160 stores 160 in Money, which also reaches the income
                        // calculation below.
                        safeSum[ReceiveFieldName.Money] = paidAmount;
                    }
                }
                else
                {
                    // Below the threshold the discount does not apply, so the full oldAmount stays
                    // due.
                    paidAmount = oldAmount;
                    ugPaid.Text = paidAmount.ToString();
                }
            }
            else if ((percent > 0 && currPay == 0) || (percent <= 0 && currPay != 0))
            {
                // Covers a cleared cell on a discount row, or a non-zero entry on a row without a
                // rate. A zero entry on a row with no positive rate reaches neither branch.
                DataRow r1 = null;
                if (dt.Columns.Contains("DISRATE"))
                {
                    // A POSNO_9='A' row is looked for only when dt has a DISRATE column. Finding
                    // one resets the amount due at once, whatever has been paid.
                    r1 = GenericObject.GetDataRowByDataTableSelect(dt, "POSNO_9='A'");
                }
                if (r1 != null)
                {
                    paidAmount = oldAmount;
                    ugPaid.Text = paidAmount.ToString();
                }
                cashDiscountPaymentID = "";
                bool ifPayed = false;
                var rows = dt.Select(Constants.ReceivePayFilter);
                foreach (DataRow tokenRow in rows)
                {
                    if (GenericObject.ConvertToDecimal(tokenRow[ReceiveFieldName.Money]) != 0)
                    {
                        ifPayed = true;
                        break;
                    }
                }
                //a plan
                bool ifPayedByResetMoney = false;
                foreach (DataRow tokenRow in dt.Rows)
                {
                    if (IsResetRetailPrice(GenericObject.ConvertToString(tokenRow["POSNO_2"])))
                    {
                        if (GenericObject.ConvertToDecimal(tokenRow[ReceiveFieldName.Money]) != 0)
                        {
                            ifPayedByResetMoney = true;
                            break;
                        }
                    }
                }
                // The full amount is restored only when nothing is paid and amountSetByDeposit is false.
                if (!ifPayed && !ifPayedByResetMoney && !amountSetByDeposit)
                {
                    paidAmount = oldAmount;
                    ugPaid.Text = paidAmount.ToString();
                }
            }

            // With the amount due settled, the edited row's income values follow. ISTOKEN rows
            // fill their own IncomeMoney, and other rows push the remaining balance onto a token
            // row.
            DataRow safeSum1 = gridView1.GetDataRow(e.RowHandle);
            if (safeSum1 != null)
            {
                if (GenericObject.ConvertToBoolean(safeSum1["ISTOKEN"]))
                {
                    //user has set money but then he removed
                    if (GenericObject.ConvertToDecimal(e.Value) == 0)
                    {
                        // Clearing the entry sets IncomeMoney to DBNull, so DataTable.Compute sums
                        // in ShowPayMoney and GetMaxIncome leave it out.
                        safeSum1[ReceiveFieldName.IncomeMoney] = DBNull.Value;
                    }
                    else
                    {
                        decimal maxIncomeCanGet = GetMaxIncome(e.RowHandle);
                        if (maxIncomeCanGet <= 0)
                            safeSum1[ReceiveFieldName.IncomeMoney] = DBNull.Value;
                        else
                            safeSum1[ReceiveFieldName.IncomeMoney] = maxIncomeCanGet;
                    }
                }
                else
                {
                    //不能使用==null,因为当值没有设置的时候，代表是没有输入内容
                    if (GenericObject.ConvertToDecimal(e.Value) != 0 || safeSum1[ReceiveFieldName.Money] != DBNull.Value)
                    {
                        // The chosen index can be -1 when no token row exists; the null check
                        // below guards the update.
                        int number = FindIncomeRowIndex(e.RowHandle);
                        DataRow incomeNumber = gridView1.GetDataRow(number);
                        if (incomeNumber != null)
                        {
                            decimal hadPayed = GenericObject.ConvertToDecimal(((DataTable)dgvList.DataSource).Compute("sum(" + ReceiveFieldName.Money + ")", ""));
                            decimal hadPayedWithoutThisLine = hadPayed - GenericObject.ConvertToDecimal(incomeNumber[ReceiveFieldName.Money]);
                            // The income row takes whatever the other lines leave unpaid. For
                            // example, paidAmount 100 with 30 paid elsewhere gives 70. With 120
                            // paid elsewhere the result is -20, and 0 is stored.
                            decimal imcomeCanGet = paidAmount - hadPayedWithoutThisLine;
                            // A negative paidAmount keeps only non-positive results, so a
                            // refund-style balance stays negative, and a positive one never goes
                            // below zero.
                            if(paidAmount < 0)
                                incomeNumber[ReceiveFieldName.Money] = imcomeCanGet < 0 ? imcomeCanGet : 0;
                            else
                                incomeNumber[ReceiveFieldName.Money] = imcomeCanGet >= 0 ? imcomeCanGet : 0;
                            decimal maxIncomeCanGet = GetMaxIncome(number);
                            incomeNumber[ReceiveFieldName.IncomeMoney] = maxIncomeCanGet;
                        }
                    }
                }
            }
            ShowPayMoney();
        }

        private void ShowPayMoney()
        {
            // ugTotal shows money entered minus income taken back, and ugChange shows paidAmount
            // minus that net, floored at zero. For example, paidAmount 100 with Money 60 and no
            // income gives 60 and 40. Money 120 with income 20 gives 100 and 0.
            decimal hadPayed = GenericObject.ConvertToDecimal(((DataTable)this.dgvList.DataSource).Compute("sum(" + ReceiveFieldName.Money + ")", ""));
            decimal payIncomed = GenericObject.ConvertToDecimal(((DataTable)this.dgvList.DataSource).Compute("sum(" + ReceiveFieldName.IncomeMoney + ")", ""));
            decimal leftToPay = hadPayed - payIncomed;
            ugTotal.Text = leftToPay.ToString();

            decimal incomeLeft = paidAmount - leftToPay;
            if (incomeLeft < 0) incomeLeft = 0;
            ugChange.Text = incomeLeft.ToString();

            // The customer display is looked up among open forms by its type name; when it is not
            // open, the lookup yields null and the update is skipped.
            Form showForm = Application.OpenForms[typeof(Torvoza.Pos.PosShowForm).Name];
            if (showForm != null)
            {
                Torvoza.Pos.PosShowForm statusPanel = showForm as Torvoza.Pos.PosShowForm;
                if (statusPanel != null) statusPanel.ShowPayment(paidAmount.ToString(), ugTotal.Text, (DataTable)dgvList.DataSource);
            }
        }

        /// <summary>
        /// find wich should use to store Income
        /// </summary>
        /// <returns></returns>
        private int FindIncomeRowIndex(int rowHandle)
        {
            DataRow incomeCanSaveIS = null;
            int tokenIndex = -1;
            DataTable dt = (DataTable)dgvList.DataSource;
            // With a single row, both scans below find nothing, so index 0 is returned even if
            // that row is not a token row.
            if (dt.Rows.Count == 1)
            {
                tokenIndex = 0;
            }
            // Scans backward from the edited row first, then forward, returning the first ISTOKEN
            // row whose Money is above zero.
            for (int i = rowHandle - 1; i >= 0; i--)
            {
                if (i < 0)
                {
                    break;
                }
                incomeCanSaveIS = gridView1.GetDataRow(i);
                if (GenericObject.ConvertToBoolean(incomeCanSaveIS[ReceiveFieldName.IsToken]))
                {
                    tokenIndex = i;
                    if (GenericObject.ConvertToDecimal(incomeCanSaveIS[ReceiveFieldName.Money]) > 0)
                        return i;
                }
            }
            for (int i = rowHandle + 1; i < gridView1.RowCount; i++)
            {
                if (!(i < gridView1.RowCount))
                {
                    break;
                }
                incomeCanSaveIS = gridView1.GetDataRow(i);
                if (GenericObject.ConvertToBoolean(incomeCanSaveIS[ReceiveFieldName.IsToken]))
                {
                    tokenIndex = i;
                    if (GenericObject.ConvertToDecimal(incomeCanSaveIS[ReceiveFieldName.Money]) > 0)
                        return i;
                }
            }
            // Fallback is the last token row visited. That is the farthest forward one when any
            // lies after the edited row, otherwise the lowest-index one before it, or -1 if there
            // is none. For example, edited row 1 with moneyless tokens at 0 and 2 gives 2.
            return tokenIndex;
        }

        /// <summary>
        /// 根据现在输入的付款值，得到能收取的金额，而且不超过行的总金额，并返回最大的收取值
        /// </summary>
        /// <param name="rowHandle"></param>
        /// <returns></returns>
        private decimal GetMaxIncome(int rowHandle)
        {
            decimal currRowpaied = GenericObject.ConvertToDecimal(gridView1.GetRowCellValue(rowHandle, ReceiveFieldName.Money));
            decimal hasPayed = GenericObject.ConvertToDecimal(((DataTable)this.dgvList.DataSource).Compute("sum(" + ReceiveFieldName.Money + ")", ""));
            // useIncome sums IncomeMoney over rows whose IsToken column equals this row's PosNo2
            // value, compared as a quoted string in the filter.
            decimal useIncome = GenericObject.ConvertToDecimal(((DataTable)this.dgvList.DataSource).Compute("sum(" + ReceiveFieldName.IncomeMoney + ")", "" +
                ReceiveFieldName.IsToken + "='" + GenericObject.ConvertToString(gridView1.GetRowCellValue(rowHandle, ReceiveFieldName.PosNo2)) + "'"));
            decimal hasOrCouldGetIncomeMoney = 0;
            // Surplus over the amount due, less income already taken, clamped to between 0 and
            // this row's own payment. For example, 150 paid against 100 due with no income gives
            // 50. If this row holds only 30, the result is 30.
            hasOrCouldGetIncomeMoney = hasPayed - paidAmount - useIncome;
            if (hasOrCouldGetIncomeMoney < 0 || currRowpaied <= 0)
            {
                hasOrCouldGetIncomeMoney = 0;
            }
            else if (hasOrCouldGetIncomeMoney > currRowpaied && currRowpaied > 0)
            {
                hasOrCouldGetIncomeMoney = currRowpaied;//找零不会超过付款值
            }
            return hasOrCouldGetIncomeMoney;
        }

        /*
         * 增加调节框大小（显示全部划账）
         */
        private void BntAdd_Click(object sender, EventArgs e)
        {
            // Shrinking by 170 while moving Top down by 85, and the reverse, keeps the dialog's
            // vertical centre in place. Any height other than 590 counts as collapsed and expands.
            const int offsetVal = 85; //offset is the height of toke panel;
            if (Height == 590)
            {
                Height = 420;
                Top += offsetVal;
            }
            else
            {
                Height = 590;
                Top -= offsetVal;
                // Opening the panel builds and binds the gift card table if it is still empty.
                SetUpGenericReceive();
            }
            StartPosition = FormStartPosition.CenterScreen;
            Refresh();
        }

        private void accountsPosCheck_Load(object sender, EventArgs e)
        {
            // Load-time setup is handed entirely to LoadSaleTokenCoils; nothing else runs here.
            LoadSaleTokenCoils();
        }

    }
}
