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
        /// Spreads the absolute gift-line total over the non-gift lines in proportion to each
        /// line's totalAmount. Every row's amount must be non-zero.
        /// </summary>
        public void RecaIntegralWhenBack(DataTable dtDetail)
        {
            // Rows[0] requires POSParameter to hold at least one row.
            if ((this.originalBillParameters != null) && (Regent.Generic.GenericObject.ConvertToInt(this.originalBillParameters.Tables["POSParameter"].Rows[0]["ckIsIntegralWouldBack"]) != 0))
            {
                // memberPrice is optional. Without it, member-price shares are neither read nor
                // written.
                bool flag = dtDetail.Columns.Contains("memberPrice");
                decimal num = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalAmount)", "isGift=1"));
                decimal num2 = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalAmount)", "isGift<>1"));
                decimal num3 = flag ? Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(memberPrice)", "isGift=1")) : 0M;
                // Only runs when the non-gift total does not exceed the absolute gift total. A
                // zero non-gift total is excluded because it is the divisor in the share ratio.
                if ((num2 <= System.Math.Abs(num)) && (num2 != 0M))
                {
                    // This temporary column must be removed before returning. If it is still on
                    // the table, the next Add throws DuplicateNameException.
                    dtDetail.Columns.Add("totalIntegralChange", typeof(decimal), "sum(subTotalIntegral)");
                    decimal num4 = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalIntegralChange)", "isGift=1"));
                    DataRow[] rowArray = dtDetail.Select("isGift<>1");
                    decimal num5 = 0M;
                    decimal num6 = 0M;
                    decimal num7 = 0M;
                    for (int i = 0; i < rowArray.Length; i++)
                    {
                        DataRow row = rowArray[i];
                        decimal num9 = Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                        decimal num10 = Regent.Generic.GenericObject.ConvertToDecimal(row["basicConversion"]);
                        decimal num11 = Regent.Generic.GenericObject.ConvertToDecimal(row["unitRelation"]);
                        int num12 = Regent.Generic.GenericObject.ConvertToInt(row["amount"]);
                        if (i == (rowArray.Length - 1))
                        {
                            // The last row takes whatever the earlier rounded rows left over, so
                            // the row totals add up to exactly |gift total|. For example, 10.00
                            // over three equal one-unit rows gives 3.33, 3.33 and then 3.34.
                            row["unitPrice"] = this.roundPos((System.Math.Abs(num) - num5) / ((decimal)num12));
                            row["totalAmount"] = System.Math.Abs(num) - num5;
                            if (flag)
                            {
                                row["memberPrice"] = System.Math.Abs(num3) - num6;
                            }
                            row["priceUnitPrimary"] = System.Math.Round((System.Math.Abs(num4) - num7) / ((decimal)num12), 4);
                        }
                        else
                        {
                            row["unitPrice"] = this.roundPos((num9 / num2) * System.Math.Abs(num) / ((decimal)num12));
                            // The row total is rebuilt from the rounded unit price so that total =
                            // amount × unitPrice holds on every row except the last.
                            row["totalAmount"] = System.Math.Round((decimal)(num12 * Regent.Generic.GenericObject.ConvertToDecimal(row["unitPrice"])), 2);
                            num5 += Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                            if (flag)
                            {
                                row["memberPrice"] = System.Math.Round(((num9 / num2) * System.Math.Abs(num3)), 2);
                                num6 += Regent.Generic.GenericObject.ConvertToDecimal(row["memberPrice"]);
                            }
                            row["priceUnitPrimary"] = System.Math.Round(((num9 / num2) * System.Math.Abs(num4)) / ((decimal)num12), 4);
                            // Adds the unrounded share, so the last row's priceUnitPrimary is the
                            // exact remainder and does not carry the 4-place rounding of earlier
                            // rows.
                            num7 += (num9 / num2) * System.Math.Abs(num4);
                        }
                        if (num10 != 0M)
                        {
                            // When basicConversion is zero, unitPriceBigUnit is left as it was
                            // rather than divided by zero.
                            row["unitPriceBigUnit"] = this.Round2((decimal)(Regent.Generic.GenericObject.ConvertToDecimal(row["unitPrice"]) / num10));
                        }
                        row["unitPriceActual"] = this.getBalancePrice(row["unitPrice"], num11);
                    }
                    dtDetail.Columns.Remove("totalIntegralChange");
                }
            }
        }

        /// <summary>
        /// Repricing for gift rows against the non-gift total, then member-price shares for
        /// non-gift rows. Both use the same rule that the last row takes the remainder.
        /// </summary>
        public void RecalculatePrice(DataTable dtDetail)
        {
            if ((this.originalBillParameters != null) && (Regent.Generic.GenericObject.ConvertToInt(this.originalBillParameters.Tables["POSParameter"].Rows[0]["ckIsIntegralWouldBack"]) != 0))
            {
                bool flag = dtDetail.Columns.Contains("memberPrice");
                decimal num = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalAmount)", "isGift=1"));
                decimal num2 = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(totalAmount)", "isGift<>1"));
                decimal num3 = flag ? Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(memberPrice)", "isGift=1")) : 0M;
                if ((num2 <= System.Math.Abs(num)) && (num2 != 0M))
                {
                    int num6;
                    DataRow row;
                    dtDetail.Columns.Add("totalIntegralChange", typeof(decimal), "sum(subTotalIntegral)");
                    DataRow[] rowArray = dtDetail.Select("isGift=1");
                    decimal num5 = 0M;
                    for (num6 = 0; num6 < rowArray.Length; num6++)
                    {
                        row = rowArray[num6];
                        decimal num8 = Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                        decimal num9 = Regent.Generic.GenericObject.ConvertToDecimal(row["basicConversion"]);
                        decimal num10 = Regent.Generic.GenericObject.ConvertToDecimal(row["unitRelation"]);
                        int num11 = Regent.Generic.GenericObject.ConvertToInt(row["amount"]);
                        if (num6 == (rowArray.Length - 1))
                        {
                            row["unitPrice"] = this.roundPos((num2 - num5) / ((decimal)System.Math.Abs(num11)));
                            row["totalAmount"] = num2 - num5;
                        }
                        else
                        {
                            row["unitPrice"] = this.roundPos((num8 / num) * num2 / ((decimal)System.Math.Abs(num11)));
                            row["totalAmount"] = System.Math.Round((decimal)(num11 * Regent.Generic.GenericObject.ConvertToDecimal(row["unitPrice"])), 2);
                            num5 += Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                        }
                        if (num9 != 0M)
                        {
                            row["unitPriceBigUnit"] = this.Round2((decimal)(Regent.Generic.GenericObject.ConvertToDecimal(row["unitPrice"]) / num9));
                        }
                        row["unitPriceActual"] = this.getBalancePrice(row["unitPrice"], num10);
                    }
                    dtDetail.Columns.Remove("totalIntegralChange");
                    rowArray = dtDetail.Select("isGift<>1");
                    decimal num7 = 0M;
                    for (num6 = 0; num6 < rowArray.Length; num6++)
                    {
                        row = rowArray[num6];
                        decimal num12 = Regent.Generic.GenericObject.ConvertToDecimal(row["totalAmount"]);
                        if (num6 == (rowArray.Length - 1))
                        {
                            if (flag)
                            {
                                // The last non-gift row absorbs the rounding left by earlier rows,
                                // so memberPrice adds up to |gift memberPrice|.
                                row["memberPrice"] = System.Math.Abs(num3) - num7;
                            }
                        }
                        else if (flag)
                        {
                            row["memberPrice"] = System.Math.Round((decimal)((num12 / num2) * System.Math.Abs(num3)), 2);
                            num7 += Regent.Generic.GenericObject.ConvertToDecimal(row["memberPrice"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the points shortfall into cash on the gift rows. Outputs go through difIntegral
        /// (points short) and amount (cash added).
        /// </summary>
        public void RecalPriceWhenNotEnoughIntegral(DataTable dtDetail, ref decimal difIntegral, ref decimal amount)
        {
            if ((this.vipCode != string.Empty) && dtDetail.Columns.Contains("memberPrice"))
            {
                decimal num = 0M;
                DataTable tableData = Torvoza.Fgs.Agent.Generic.GetTableData("select sum(integral) as integral,sum(memberPrice) as memberPrice from orderItem where isGift=0");
                if ((tableData != null) && (tableData.Rows.Count > 0))
                {
                    num = Regent.Generic.GenericObject.ConvertToDecimal(tableData.Rows[0]["integral"]) / Regent.Generic.GenericObject.ConvertToDecimal(tableData.Rows[0]["memberPrice"]);
                }
                decimal num2 = Torvoza.Vip.Agent.CustomerVip.GetIntegral(this.vipCode);
                decimal num3 = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(memberPrice)", ""));
                // Acts only when the order uses points overall (negative memberPrice sum) and the
                // member holds fewer than it needs.
                if ((num3 < 0M) && (num2 < System.Math.Abs(num3)))
                {
                    difIntegral = System.Math.Abs(num3) - num2;
                    DataRow[] rowArray = dtDetail.Select("isGift=1");
                    decimal num4 = Regent.Generic.GenericObject.ConvertToDecimal(dtDetail.Compute("sum(memberPrice)", "isGift=1"));
                    decimal num5 = 0M;
                    for (int i = 0; i < rowArray.Length; i++)
                    {
                        decimal num7 = Regent.Generic.GenericObject.ConvertToDecimal(rowArray[i]["memberPrice"]);
                        decimal num8 = 0M;
                        if (i != (rowArray.Length - 1))
                        {
                            // Each gift row takes a share of the shortfall in proportion to its
                            // memberPrice. For example, a need of -100, 60 points held and rows of
                            // -75 and -25 give shares 30 and 10, leaving -45 and -15.
                            num8 = System.Math.Round((decimal)((num7 / num4) * difIntegral), 2);
                            num5 += num8;
                        }
                        else
                        {
                            num8 = difIntegral - num5;
                        }
                        rowArray[i]["memberPrice"] = num7 + num8;
                        rowArray[i]["totalAmount"] = Regent.Generic.GenericObject.ConvertToDecimal(rowArray[i]["totalAmount"]) + System.Math.Round((decimal)(num * num8), 2);
                        rowArray[i]["unitPrice"] = this.roundPos(Regent.Generic.GenericObject.ConvertToDecimal(rowArray[i]["totalAmount"]) / Regent.Generic.GenericObject.ConvertToDecimal(rowArray[i]["amount"]));
                        rowArray[i]["unitPriceActual"] = rowArray[i]["unitPrice"];
                        decimal num9 = 0M;
                        if (Regent.Generic.GenericObject.ConvertToDecimal(rowArray[i]["basicConversion"]) != 0M)
                        {
                            num9 = Regent.Generic.GenericObject.ConvertToDecimal(this.Round2((decimal)(Regent.Generic.GenericObject.ConvertToDecimal(rowArray[i]["unitPrice"]) / Regent.Generic.GenericObject.ConvertToDecimal(rowArray[i]["basicConversion"]))));
                        }
                        rowArray[i]["unitPriceBigUnit"] = num9;
                        // Adds the same rounded cash that went into this row's totalAmount, so the
                        // ref total stays in step with the rows.
                        amount += System.Math.Round((decimal)(num * num8), 2);
                        decimal balancePrice = Utility.GetBalancePrice(rowArray[i], GlobalRegent.GlobalRegentObject.ShopID, Regent.Generic.GenericObject.ConvertToString(rowArray[i]["itemID"]));
                        rowArray[i]["priceUnitPrimary"] = System.Math.Round(balancePrice, 4);
                        rowArray[i]["unitPriceActual"] = this.getBalancePrice(rowArray[i]["unitPrice"], rowArray[i]["unitRelation"]);
                    }
                }
            }
        }

        private string getPriceRate()
        {
            string options = "";
            RegistryKey localMachine = Registry.LocalMachine;
            // CreateSubKey opens the key if it exists and creates it otherwise.
            localMachine = localMachine.CreateSubKey("SOFTWARE\\Regent Network");
            options = localMachine.GetValue("priceRate", "1").ToString();
            // A registry value of "1" or blank defers to the stored priceRate option.
            if ((options.Trim() == "1") || (options.Trim() == ""))
            {
                options = _RegentGeneric.GetOptions("priceRate");
            }
            return options;
        }

        private string Round2(decimal val)
        {
            string options = _RegentGeneric.GetOptions("decPosition");
            // Uses 1 decimal place when the option is blank. A non-numeric option makes
            // Convert.ToInt32 throw.
            options = (options.Trim().Length > 0) ? options : "1";
            return System.Math.Round(val, Convert.ToInt32(options)).ToString();
        }

        private decimal roundPos(decimal unitPrice)
        {
            string options = "";
            options = this.getPriceRate();
            decimal num = 0M;
            string str2 = options.Trim();
            string[] strArray = new string[] { "", "1", "2", "3", "4", "5", "6", "7" };
            // A rate not in the list gives index -1, matches no case, and the price comes back as
            // 0.
            switch (Array.IndexOf<string>(strArray, str2))
            {
                case 0:
                case 1:
                case 2:
                    num = System.Math.Round(unitPrice, 2, MidpointRounding.AwayFromZero);
                    break;

                case 3:
                    // Floor moves negative prices further from zero: -2.3 becomes -3.
                    num = System.Math.Floor(unitPrice);
                    break;

                case 4:
                    if (unitPrice < 0M)
                    {
                        // An int cast truncates toward zero, so ±0.5 first rounds halves away from
                        // zero: 2.5 gives 3 and -2.5 gives -3. Values outside the Int32 range
                        // throw OverflowException.
                        num = (decimal)((int)(unitPrice + Convert.ToDecimal(-0.5)));
                        break;
                    }
                    num = (decimal)((int)(unitPrice + Convert.ToDecimal(0.5)));
                    break;

                case 5:
                    num = System.Math.Ceiling(unitPrice);
                    break;

                case 6:
                    // Ceiling to one decimal place: 12.31 becomes 12.4. Case 7 floors instead:
                    // 12.39 becomes 12.3.
                    num = System.Math.Ceiling((decimal)(unitPrice * Convert.ToDecimal(10))) / ((decimal)10);
                    break;

                case 7:
                    num = System.Math.Floor((decimal)(unitPrice * Convert.ToDecimal(10))) / ((decimal)10);
                    break;
            }
            return num;
        }

        private decimal getBalancePrice(object totalAmount, object quantity)
        {
            decimal num = 0M;
            // A zero quantity returns 0 instead of dividing.
            if (Regent.Generic.GenericObject.ConvertToDecimal(quantity) != 0M)
            {
                num = Regent.Generic.GenericObject.ConvertToDecimal(totalAmount) / Regent.Generic.GenericObject.ConvertToDecimal(quantity);
            }
            else
            {
                return 0M;
            }
            return Regent.Generic.GenericObject.ConvertToDecimal(this.Round2(num));
        }
    }
}
