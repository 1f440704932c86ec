/*
 * Redistributes amounts between gift rows (isGift=1) and the other rows of a POS detail DataTable,
 * editing rows in place, and supplies the rounding helpers these routines share.
 * RecaIntegralWhenBack and RecalculatePrice act only when the original bill's
 * ckIsIntegralWouldBack flag is nonzero and the non-gift total is nonzero and no larger than the
 * absolute gift total. RecalPriceWhenNotEnoughIntegral lifts gift memberPrice when the VIP's
 * integral cannot cover the negative memberPrice sum. Each proportional split gives its last row
 * the remainder, so the split sums exactly despite per-row rounding.
 */
namespace Dorvitec.PosOne
{
    using Microsoft.Win32;
    using Regent.Common;
    using Regent.Generic;
    using System;
    using System.Data;

    public partial class PosCheck : Regent.Windows.FormDialogRegent
    {
        /// <summary>
        /// Makes the non-gift rows absorb the absolute gift totals of totalAmount, memberPrice and
        /// integral, each row taking a share equal to its old totalAmount over nonGiftTotal.
        /// Example with the 2-place rounding mode: gift total -100, non-gift rows 30 (quantity 3)
        /// and 50. The first row gets 30/80*100 = 37.5, so unitPrice 12.50 and totalAmount 37.50.
        /// The last row takes 100 - 37.50 = 62.50.
        /// </summary>
        public void RecaIntegralWhenBack(DataTable dtDetail)
        {
            // Requires originalBillParameters to hold a POSParameter table with at least one row;
            // only its first row's flag is read.
            if ((this.originalBillParameters != null) && (Regent.Generic.GenericObject.ConvertToInt(this.originalBillParameters.Tables["POSParameter"].Rows[0]["ckIsIntegralWouldBack"]) != 0))
            {
                bool hasMemberPrice = dtDetail.Columns.Contains("memberPrice");
                decimal giftTotal = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalAmount)", "isGift=1"));
                decimal nonGiftTotal = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalAmount)", "isGift<>1"));
                decimal giftMemberPrice = hasMemberPrice ? Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(memberPrice)", "isGift=1")) : 0M;
                // A nonGiftTotal of zero is excluded because every share below divides by it.
                if ((nonGiftTotal <= System.Math.Abs(giftTotal)) && (nonGiftTotal != 0M))
                {
                    // An aggregate expression column with no relation sums over the whole table,
                    // so every row carries the same table-wide total of subTotalIntegral. The
                    // Compute on the next line therefore yields that total times the number of
                    // gift rows. The column is removed again once the loop ends.
                    dtDetail.Columns.Add("totalIntegralChange", typeof(decimal), "sum(subTotalIntegral)");
                    decimal giftIntegralChange = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalIntegralChange)", "isGift=1"));
                    DataRow[] nonGiftRows = dtDetail.Select("isGift<>1");
                    decimal assignedTotal = 0M;
                    decimal assignedMemberPrice = 0M;
                    decimal assignedIntegralChange = 0M;
                    for (int i = 0; i < nonGiftRows.Length; i++)
                    {
                        DataRow row = nonGiftRows[i];
                        decimal rowTotal = Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                        decimal basicConversion = Regent.Generic.GenericObject.ConvertToDecimal(row["basicConversion"]);
                        decimal unitRelation = Regent.Generic.GenericObject.ConvertToDecimal(row["unitRelation"]);
                        int quantity = Regent.Generic.GenericObject.ConvertToInt(row["amount"]);
                        // The last row takes what is left after the rounded shares, so the rows
                        // add up exactly to the gift totals. Quantity divides here and must be
                        // nonzero.
                        if (i == (nonGiftRows.Length - 1))
                        {
                            row["unitPrice"] = this.roundPos((System.Math.Abs(giftTotal) - assignedTotal) / quantity);
                            row["totalAmount"] = System.Math.Abs(giftTotal) - assignedTotal;
                            if (hasMemberPrice)
                            {
                                row["memberPrice"] = System.Math.Abs(giftMemberPrice) - assignedMemberPrice;
                            }
                            row["priceUnitPrimary"] = System.Math.Round((System.Math.Abs(giftIntegralChange) - assignedIntegralChange) / quantity, 4);
                        }
                        else
                        {
                            row["unitPrice"] = this.roundPos((rowTotal / nonGiftTotal) * System.Math.Abs(giftTotal) / quantity);
                            // totalAmount is rebuilt from the rounded unitPrice rather than the
                            // raw share, so the remainder left for the last row includes the
                            // rounding drift.
                            row["totalAmount"] = System.Math.Round(quantity * Regent.Generic.GenericObject.ConvertToDecimal(row["unitPrice"]), 2);
                            assignedTotal += Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                            if (hasMemberPrice)
                            {
                                row["memberPrice"] = System.Math.Round(((rowTotal / nonGiftTotal) * System.Math.Abs(giftMemberPrice)), 2);
                                assignedMemberPrice += Regent.Generic.GenericObject.ConvertToDecimal(row["memberPrice"]);
                            }
                            row["priceUnitPrimary"] = System.Math.Round(((rowTotal / nonGiftTotal) * System.Math.Abs(giftIntegralChange)) / quantity, 4);
                            // The unrounded share is accumulated, so the last row's
                            // priceUnitPrimary takes the exact leftover integral before its own
                            // 4-place rounding.
                            assignedIntegralChange += (rowTotal / nonGiftTotal) * System.Math.Abs(giftIntegralChange);
                        }
                        if (basicConversion != 0M)
                        {
                            row["unitPriceBigUnit"] = this.Round2(Regent.Generic.GenericObject.ConvertToDecimal(row["unitPrice"]) / basicConversion);
                        }
                        // Arguments go to getBalancePrice as unitPrice over unitRelation, rounded
                        // to decPosition places, and give 0 when unitRelation is 0.
                        row["unitPriceActual"] = this.getBalancePrice(row["unitPrice"], unitRelation);
                    }
                    dtDetail.Columns.Remove("totalIntegralChange");
                }
            }
        }

        /// <summary>
        /// Scales the gift rows so their totalAmount sums to nonGiftTotal, then spreads the
        /// absolute gift memberPrice over the non-gift rows by their totalAmount share. Example:
        /// gift rows -40 and -60 (giftTotal -100), non-gift total 80, first gift quantity 2. The
        /// share is 0.4, so unitPrice 16 and totalAmount 32, and the last gift row gets 80 - 32 =
        /// 48.
        /// </summary>
        public void RecalculatePrice(DataTable dtDetail)
        {
            if ((this.originalBillParameters != null) && (Regent.Generic.GenericObject.ConvertToInt(this.originalBillParameters.Tables["POSParameter"].Rows[0]["ckIsIntegralWouldBack"]) != 0))
            {
                bool hasMemberPrice = dtDetail.Columns.Contains("memberPrice");
                decimal giftTotal = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalAmount)", "isGift=1"));
                decimal nonGiftTotal = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalAmount)", "isGift<>1"));
                decimal giftMemberPrice = hasMemberPrice ? Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(memberPrice)", "isGift=1")) : 0M;
                if ((nonGiftTotal <= System.Math.Abs(giftTotal)) && (nonGiftTotal != 0M))
                {
                    int i;
                    DataRow row;
                    dtDetail.Columns.Add("totalIntegralChange", typeof(decimal), "sum(subTotalIntegral)");
                    DataRow[] rows = dtDetail.Select("isGift=1");
                    decimal assignedTotal = 0M;
                    for (i = 0; i < rows.Length; i++)
                    {
                        row = rows[i];
                        decimal rowTotal = Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                        decimal basicConversion = Regent.Generic.GenericObject.ConvertToDecimal(row["basicConversion"]);
                        decimal unitRelation = Regent.Generic.GenericObject.ConvertToDecimal(row["unitRelation"]);
                        int quantity = Regent.Generic.GenericObject.ConvertToInt(row["amount"]);
                        if (i == (rows.Length - 1))
                        {
                            row["unitPrice"] = this.roundPos((nonGiftTotal - assignedTotal) / System.Math.Abs(quantity));
                            row["totalAmount"] = nonGiftTotal - assignedTotal;
                        }
                        else
                        {
                            row["unitPrice"] = this.roundPos((rowTotal / giftTotal) * nonGiftTotal / System.Math.Abs(quantity));
                            row["totalAmount"] = System.Math.Round(quantity * Regent.Generic.GenericObject.ConvertToDecimal(row["unitPrice"]), 2);
                            assignedTotal += Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                        }
                        if (basicConversion != 0M)
                        {
                            row["unitPriceBigUnit"] = this.Round2(Regent.Generic.GenericObject.ConvertToDecimal(row["unitPrice"]) / basicConversion);
                        }
                        row["unitPriceActual"] = this.getBalancePrice(row["unitPrice"], unitRelation);
                    }
                    dtDetail.Columns.Remove("totalIntegralChange");
                    // These rows' totalAmount is untouched by this method, so the shares match the
                    // nonGiftTotal computed at the start.
                    rows = dtDetail.Select("isGift<>1");
                    decimal assignedMemberPrice = 0M;
                    for (i = 0; i < rows.Length; i++)
                    {
                        row = rows[i];
                        decimal rowTotal = Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                        if (i == (rows.Length - 1))
                        {
                            if (hasMemberPrice)
                            {
                                row["memberPrice"] = System.Math.Abs(giftMemberPrice) - assignedMemberPrice;
                            }
                        }
                        else if (hasMemberPrice)
                        {
                            row["memberPrice"] = System.Math.Round((rowTotal / nonGiftTotal) * System.Math.Abs(giftMemberPrice), 2);
                            assignedMemberPrice += Regent.Generic.GenericObject.ConvertToDecimal(row["memberPrice"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies only when a VIP code is set and the table has memberPrice. The shortfall is the
        /// magnitude of the negative memberPrice sum beyond the VIP's integral balance; it goes out
        /// through difIntegral. Gift rows absorb it by their share of the gift memberPrice sum.
        /// Example: sum -150, balance 100, so difIntegral 50; gift rows -90 and -60 get 30 and 20
        /// and become -60 and -40.
        /// </summary>
        public void RecalPriceWhenNotEnoughIntegral(DataTable dtDetail, ref decimal difIntegral, ref decimal amount)
        {
            if ((this.vipCode != string.Empty) && dtDetail.Columns.Contains("memberPrice"))
            {
                decimal integralPerMemberPrice = 0M;
                // The ratio of integral to memberPrice over non-gift orderItem rows converts each
                // row's shortfall into added totalAmount. It stays 0 when the query returns no
                // rows, and then only memberPrice changes.
                DataTable tableData = Torvoza.Fgs.Agent.Generic.GetTableData("select sum(integral) as integral,sum(memberPrice) as memberPrice from orderItem where isGift=0");
                if ((tableData != null) && (tableData.Rows.Count > 0))
                {
                    integralPerMemberPrice = Regent.Generic.GenericObject.ConvertToDecimal(tableData.Rows[0]["integral"]) / Regent.Generic.GenericObject.ConvertToDecimal(tableData.Rows[0]["memberPrice"]);
                }
                decimal vipIntegral = Torvoza.Vip.Agent.CustomerVip.GetIntegral(this.vipCode);
                decimal memberPriceTotal = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(memberPrice)", ""));
                if ((memberPriceTotal < 0M) && (vipIntegral < System.Math.Abs(memberPriceTotal)))
                {
                    difIntegral = System.Math.Abs(memberPriceTotal) - vipIntegral;
                    DataRow[] giftRows = dtDetail.Select("isGift=1");
                    decimal giftMemberPrice = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(memberPrice)", "isGift=1"));
                    decimal assignedShortfall = 0M;
                    for (int i = 0; i < giftRows.Length; i++)
                    {
                        decimal rowMemberPrice = Regent.Generic.GenericObject.ConvertToDecimal(giftRows[i]["memberPrice"]);
                        decimal rowShortfall = 0M;
                        if (i != (giftRows.Length - 1))
                        {
                            rowShortfall = System.Math.Round((rowMemberPrice / giftMemberPrice) * difIntegral, 2);
                            assignedShortfall += rowShortfall;
                        }
                        else
                        {
                            rowShortfall = difIntegral - assignedShortfall;
                        }
                        giftRows[i]["memberPrice"] = rowMemberPrice + rowShortfall;
                        giftRows[i]["totalAmount"] = Regent.Generic.GenericObject.ConvertToDecimal(giftRows[i]["totalAmount"]) + System.Math.Round(integralPerMemberPrice * rowShortfall, 2);
                        giftRows[i]["unitPrice"] = this.roundPos(Regent.Generic.GenericObject.ConvertToDecimal(giftRows[i]["totalAmount"]) / Regent.Generic.GenericObject.ConvertToDecimal(giftRows[i]["amount"]));
                        giftRows[i]["unitPriceActual"] = giftRows[i]["unitPrice"];
                        decimal unitPriceBigUnit = 0M;
                        if (Regent.Generic.GenericObject.ConvertToDecimal(giftRows[i]["basicConversion"]) != 0M)
                        {
                            unitPriceBigUnit = Regent.Generic.GenericObject.ConvertToDecimal(this.Round2(Regent.Generic.GenericObject.ConvertToDecimal(giftRows[i]["unitPrice"]) / Regent.Generic.GenericObject.ConvertToDecimal(giftRows[i]["basicConversion"])));
                        }
                        giftRows[i]["unitPriceBigUnit"] = unitPriceBigUnit;
                        // The caller's amount grows by the same rounded increment each gift row's
                        // totalAmount received.
                        amount += System.Math.Round(integralPerMemberPrice * rowShortfall, 2);
                        decimal balancePrice = Utility.GetBalancePrice(giftRows[i], GlobalRegent.GlobalRegentObject.ShopID, Regent.Generic.GenericObject.ConvertToString(giftRows[i]["itemID"]));
                        giftRows[i]["priceUnitPrimary"] = System.Math.Round(balancePrice, 4);
                        giftRows[i]["unitPriceActual"] = this.getBalancePrice(giftRows[i]["unitPrice"], giftRows[i]["unitRelation"]);
                    }
                }
            }
        }

        /// <summary>
        /// CreateSubKey opens the key, creating it under LocalMachine if absent. The registry value
        /// defaults to "1"; a stored "1" or blank falls back to the priceRate option, so only
        /// another registry value overrides the option.
        /// </summary>
        private string getPriceRate()
        {
            string options = "";
            RegistryKey localMachine = Registry.LocalMachine;
            localMachine = localMachine.CreateSubKey("SOFTWARE\\Regent Network");
            options = localMachine.GetValue("priceRate", "1").ToString();
            if ((options.Trim() == "1") || (options.Trim() == ""))
            {
                options = _RegentGeneric.GetOptions("priceRate");
            }
            return options;
        }

        /// <summary>
        /// Rounds to the decPosition option, or 1 place when it is blank, using Math.Round's
        /// default midpoint-to-even rule. A non-numeric option makes Convert.ToInt32 throw. The
        /// result is a string, so callers convert it back.
        /// </summary>
        private string Round2(decimal val)
        {
            string options = _RegentGeneric.GetOptions("decPosition");
            options = (options.Trim().Length > 0) ? options : "1";
            return System.Math.Round(val, Convert.ToInt32(options)).ToString();
        }

        private decimal roundPos(decimal unitPrice)
        {
            string options = "";
            options = this.getPriceRate();
            decimal result = 0M;
            string rate = options.Trim();
            string[] rates = new string[] { "", "1", "2", "3", "4", "5", "6", "7" };
            // The rate's position in the array picks the case: blank, "1" or "2" gives 2 places;
            // any value not listed gives index -1, matches no case and returns 0.
            switch (Array.IndexOf<string>(rates, rate))
            {
                case 0:
                case 1:
                case 2:
                    result = System.Math.Round(unitPrice, 2, MidpointRounding.AwayFromZero);
                    break;

                case 3:
                    result = System.Math.Floor(unitPrice);
                    break;

                // Rounds half away from zero to a whole number by shifting 0.5 toward the sign,
                // then truncating via the int cast. So 2.5 gives 3, -2.5 gives -3 and 2.4 gives 2.
                case 4:
                    if (unitPrice < 0M)
                    {
                        result = (int)(unitPrice + Convert.ToDecimal(-0.5));
                        break;
                    }
                    result = (int)(unitPrice + Convert.ToDecimal(0.5));
                    break;

                case 5:
                    result = System.Math.Ceiling(unitPrice);
                    break;

                // Works in tenths: 12.31 becomes 12.4 here, and in case 7, 12.39 becomes 12.3.
                case 6:
                    result = System.Math.Ceiling(unitPrice * Convert.ToDecimal(10)) / 10M;
                    break;

                case 7:
                    result = System.Math.Floor(unitPrice * Convert.ToDecimal(10)) / 10M;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Despite the parameter names, callers pass a unit price and unitRelation. Example: 12.50
        /// over 5 gives 2.5, which then goes through Round2.
        /// </summary>
        private decimal getBalancePrice(object totalAmount, object quantity)
        {
            decimal price = 0M;
            if (Regent.Generic.GenericObject.ConvertToDecimal(quantity) != 0M)
            {
                price = Regent.Generic.GenericObject.ConvertToDecimal(totalAmount) / Regent.Generic.GenericObject.ConvertToDecimal(quantity);
            }
            else
            {
                return 0M;
            }
            return Regent.Generic.GenericObject.ConvertToDecimal(this.Round2(price));
        }
    }
}
