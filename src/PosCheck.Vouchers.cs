/*
 * Builds a table of the customer's vouchers from the Fgs agent, lets the user pick some in a
 * filter dialog, and applies each pick by adding its amount onto the gridView1 row with the same
 * payment ID and recording it in Tokdt. A pick is refused when its payment row is not of token
 * type, when it is already in Tokdt, or when no gridView1 row has its payment ID. The
 * minimum-spend and VIP-mixing rules instead cancel the rest of the selection. The other methods
 * colour VIP rows in the dialog, recalculate payment on F2, load captions, and add the AMOUNT and
 * Status columns to the dgvList table.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Generic;
using Dorvitec.LocalBusiness;

namespace Dorvitec.PosOne
{
    public partial class PosCheck : Regent.Windows.FormDialogRegent
    {
        /// <summary>
        /// 代轉券查詢
        /// </summary>
        private void btnFre()
        {
            Pos.FormFilterTable tk = new Pos.FormFilterTable();
            tk.IsDataTableReturn = true;
            tk.FilterFieldID = "Status";                 // 欄位代碼
            tk.FilterTagID = GetCaption("欄位顯示");   // 欄位名稱
            tk.FilterValueID = "";
            tk.FormID = "PosVoucherJournal";
            // Status drives the dialog's filter but stays hidden, as do the two columns that are
            // only read when a pick is validated.
            tk.InvisibleColumns = new string[] { "Status", "LOWERLIMIT", "ISOVERLAY" };
            tk.Text = GetCaption("代轉券查詢");

            // Table
            tk.gridViewTable.RowStyle += new RowStyleEventHandler(gridViewTable_RowStyle);
            DataTable dt = new DataTable("TOKENCOIL");
            dt.Columns.Add(new System.Data.DataColumn("TOKENCOILID", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("PAYMENTID", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("PAYMENTNAME", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("AMOUNT", typeof(System.Decimal)));
            dt.Columns.Add(new System.Data.DataColumn("TOKENCOILTYPE", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("REMARK", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("MANUALID", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("POSTEDDATE", typeof(System.DateTime)));
            dt.Columns.Add(new System.Data.DataColumn("CUSTOMERID", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("CUSTOMERABBREV", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("VIP", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("LOWERLIMIT", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("ISOVERLAY", typeof(System.Boolean)));
            dt.Columns.Add(new System.Data.DataColumn("FINISHDATE", typeof(System.DateTime)));
            // Computed column: today goes in as an invariant MM/dd/yyyy literal between # marks,
            // so a FINISHDATE of today or later, or no FINISHDATE at all, gives '有效'. The loop
            // below never sets FINISHDATE, so each loaded row shows '有效'.
            dt.Columns.Add("Status", typeof(System.String), "IIF(FINISHDATE >= #" + DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# OR FINISHDATE IS NULL,'有效','無效')");
            WebServiceDorvitecGeneric webWindows = new WebServiceDorvitecGeneric();
            //資料來源
            Torvoza.Fgs.Agent.FgsService.TokenCoil[] tic = Torvoza.Fgs.Agent.TokenCoil.GetValidTokenCoilList2(ToCustomerID, "", vipCode);
            if (webWindows.ReturnID >= 0)
            {
                // Copies each returned voucher into one row; FINISHDATE, and so Status, is left to
                // the column expression.
                foreach (Torvoza.Fgs.Agent.FgsService.TokenCoil coil in tic)
                {
                    DataRow row = dt.NewRow();
                    row["TOKENCOILID"] = coil.TokenCoilId;
                    row["PAYMENTID"] = coil.PaymentId;
                    row["PAYMENTNAME"] = coil.PaymentName;
                    row["AMOUNT"] = coil.Amount;
                    row["REMARK"] = coil.Remark;
                    row["TOKENCOILTYPE"] = coil.TokenCoilType;
                    row["MANUALID"] = coil.ManualId;
                    row["POSTEDDATE"] = coil.PostedDate;
                    row["CUSTOMERID"] = coil.CustomerId;
                    row["CUSTOMERABBREV"] = coil.CustomerAbbrev;
                    row["VIP"] = coil.Vip;
                    row["LOWERLIMIT"] = coil.LowerLimit;
                    row["ISOVERLAY"] = coil.IsOverlay;
                    dt.Rows.Add(row);
                }
            }
            tk.FilterTable = dt;
            tk.Language = this.Language;
            // Everything below runs only when the dialog closes with OK; dtret holds the picked
            // rows in the dialog's columns.
            if (tk.ShowDialog() == DialogResult.OK)
            {
                DataTable dtret = tk.DataTabelReturn;

                string errorstr = "";
                string errorstr1 = "";
                string errorstr2 = "";
                string msg = "";
                Boolean isAdd = true;
                Boolean BackMsg = false;
                DataRow gdr = null;
                // Each picked voucher is checked in turn. Refusals are collected as comma-joined
                // voucher IDs in three lists, and isAdd is reset per voucher so one refusal does
                // not carry over to the next.
                foreach (DataRow row in dtret.Rows)
                {
                    isAdd = true;
                    // Looks up the gridView1 data row for this payment ID. With no such row this
                    // check passes, but the voucher is then refused at the price update below.
                    gdr = GenericObject.GetDataRowByDataTableSelect((DataTable)gridView1.GridControl.DataSource, string.Format("PaymentID='{0}'", GenericObject.ConvertToString(row["PAYMENTID"])));
                    if (gdr != null)
                    {
                        // IsDeposit hands back the flag it is given, so a payment row whose Type
                        // converts to false refuses the voucher.
                        if (!IsDeposit(GenericObject.ConvertToBoolean(gdr["Type"])))
                        {
                            errorstr += (errorstr.Length > 0) ? "，" : "";
                            errorstr += row["TOKENCOILID"].ToString().Trim();
                            isAdd = false;
                        }
                    }
                    // Compares trimmed IDs against every voucher already in Tokdt, including ones
                    // added earlier in this loop; a voucher can land in both refusal lists.
                    for (int i = 0; i < Tokdt.Rows.Count; i++)
                    {
                        if (Tokdt.Rows[i]["TOKENCOILID"].ToString().Trim() == row["TOKENCOILID"].ToString().Trim())
                        {
                            errorstr1 += (errorstr1.Length > 0) ? "，" : "";
                            errorstr1 += row["TOKENCOILID"].ToString().Trim();
                            isAdd = false;
                        }
                    }
                    // LOWERLIMIT is stored as text, and zero or less means no minimum spend. With
                    // LOWERLIMIT "1000" and paidAmount at 800, the whole selection stops here.
                    // Vouchers added earlier in this loop stay in Tokdt and the collected messages
                    // are not shown.
                    if (GenericObject.ConvertToDecimal(row["LOWERLIMIT"])>0&&paidAmount < GenericObject.ConvertToDecimal(row["LOWERLIMIT"]))
                    {
                        MessageBox.Show("代轉券低消餘額:"
                            + row["LOWERLIMIT"].ToString().Trim() + "！");
                        return;
                    }
                    // Both checks look at the whole selection, not the current row, so they stop
                    // on the first pass. Example: picking one VIP voucher while Tokdt already
                    // holds a voucher ends the selection, as does picking two vouchers when either
                    // is VIP.
                    if (dtret.Rows.Count > 1 && dtret.Select("VIP<>''").Length > 0)
                    {
                        MessageBox.Show("VIP用券不得與代轉券混用！");
                        return;
                    }
                    else if (Tokdt.Rows.Count >= 1 && dtret.Select("VIP<>''").Length > 0)
                    {
                        MessageBox.Show("VIP用券不得與代轉券混用！");
                        return;
                    }
                    if (isAdd)
                    {
                        // Only these five fields are copied into Tokdt.
                        DataRow dr = Tokdt.NewRow();
                        dr["TOKENCOILID"] = row["TOKENCOILID"];
                        dr["PAYMENTID"] = row["PAYMENTID"];
                        dr["PAYMENTNAME"] = row["PAYMENTNAME"];
                        dr["AMOUNT"] = row["AMOUNT"];
                        dr["POSTEDDATE"] = row["POSTEDDATE"];

                        Tokdt.Rows.Add(dr);
                        BackMsg = false;
                        // Finds the first gridView1 row with the same payment ID, trimmed and
                        // case-insensitive, and adds the voucher amount to it. Example: a row
                        // AMOUNT of 200 and a voucher of 500 give 700, and that row gets focus.
                        for (int i2 = 0; i2 < gridView1.RowCount; i2++) //更新價格
                        {
                            if (gridView1.GetRowCellValue(i2, "PAYMENTID").ToString().Trim().ToUpper() == row["PAYMENTID"].ToString().Trim().ToUpper())
                            {
                                decimal amount = GenericObject.ConvertToDecimal(gridView1.GetRowCellValue(i2, "AMOUNT"));
                                gridView1.FocusedRowHandle = i2;
                                gridView1.SetRowCellValue(i2, "AMOUNT", GenericObject.ConvertToDecimal(row["AMOUNT"]) + amount);
                                BackMsg = true;
                                break;
                            }
                        }

                        // With no matching payment row, the voucher is taken back out of Tokdt so
                        // Tokdt only holds vouchers whose amount reached the grid.
                        if (!BackMsg) // 如果新修改的代轉券沒有相同付款方式進入
                        {
                            errorstr2 += (errorstr2.Length > 0) ? "，" : "";
                            errorstr2 += row["TOKENCOILID"].ToString().Trim();
                            Tokdt.Rows.Remove(dr); //移除該筆數
                        }
                    }
                }

                // Joins the three refusal lists into one message, one group per line, in the order
                // unusable, duplicate, no payment row.
                if (errorstr.Length > 0)
                    msg = msg + errorstr + "無法使用\n";
                if (errorstr1.Length > 0)
                {
                    string temp = msg;
                    msg = temp + errorstr1 + "\n" + GetCaption("在Tokdt已有此代轉券") + "\n";
                }
                if (errorstr2.Length > 0)
                    msg = msg + errorstr2 + "在分錄已無此付款方式，代金券不得兌現為現金!\n" ;
                if (msg.Length > 0)
                {
                    XtraMessageBox.Show(msg, GetCaption("錯誤警示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Rebinds the Tokdt grid and resizes gridView2's columns so newly added vouchers
                // show.
                dataGridViewDorvitec1.DataSource = Tokdt;
                foreach (DevExpress.XtraGrid.Columns.GridColumn clm in gridView2.Columns)
                    clm.BestFit();
            }
            tk.Close();
        }
        /// <summary>
        /// VIP用券以藍色顯示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gridViewTable_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Colours rows whose VIP cell is non-empty, matching the VIP checks in btnFre.
            GridView view = (GridView)sender;
            if (Generic.GenericObject.ConvertToString(view.GetRowCellValue(e.RowHandle, "VIP")) != "")
            {
                e.Appearance.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// 判斷是否可使用
        /// </summary>
        /// <param name="IsTokenCoil"></param>
        /// <returns></returns>
        public bool IsDeposit(bool IsTokenCoil)
        {
            // Returns the flag unchanged; btnFre passes the grid row's Type column through it.
            if (IsTokenCoil)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 按F2直接刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                // Pushes the value still in the cell editor into the row and commits the row
                // first, so RefreshPayMoney works from the edited amount instead of the old one.
                gridView1.PostEditor();
                gridView1.UpdateCurrentRow();
                this.RefreshPayMoney(null, null);
            }
        }
        /// <summary>
        /// 讀取語系
        /// </summary>
        private void getLanguage()
        {
            // Looks up captions for the PosVoucherJournal form in the current language; keys that
            // match no control are ignored, and if a key repeats, the last value wins.
            localeStrings = web.GetLocaleString("PosVoucherJournal", LangID);
            foreach (Generic.WsDorvitecGeneric.Property p in localeStrings)
            {
                if (p.key.ToString() == "PosVoucherJournal")
                    this.Text = p.value.ToString();
                if (p.key.ToString() == "buttonComplete")
                    this.btnWebPayment.Text = p.value.ToString();
                if (p.key.ToString() == "buttonBrush")
                    this.btnCurrency.Text = p.value.ToString();
                if (p.key.ToString() == "exit")
                    this.btnCancel.Text = p.value.ToString();
                if (p.key.ToString() == "labelDorvitec1")
                    this.a7pEigIqw7.Text = p.value.ToString();
            }
            // These captions come from GetCaption and the shared language manager, not from the
            // list above.
            lbTokenCoil.Text = GetCaption("代轉券");
            lbVipCard.Text = GetCaption("會員卡");
            lbUID.Text = GetCaption("UID");
            btnReduceIntegral.Text = GetCaption("已檢視");
            lbDetection.Text = Dorvitec.Common.LanguageManager.GetLanguage("Global", "Detection");
        }

        /// <summary>
        /// 取得信物券
        /// </summary>
        private void initTokenCoilType()
        {
            // 信物券類型
            DataTable gDt = (DataTable)dgvList.DataSource;
            // AMOUNT is added before the early return, so the grid has it even when useTokenCoilDiscount is
            // false. Adding it again to the same table throws, so this runs once per data source.
            gDt.Columns.Add("AMOUNT", typeof(decimal));
            if (!useTokenCoilDiscount)
            {
                return;
            }

            // Discount rows are looked up for the shop date, shop and VIP code; the date
            // conversion throws if ShopDate cannot be read as a date.
            DataTable dt = SPromoEx11.GetPaymentDiscount(Convert.ToDateTime(global.ShopDate), global.ShopID, vipCode);
            // Status exists only on this discount path, so the column changes below need it.
            gDt.Columns.Add("Status", typeof(String));
            DataRow dr = null;
            // Each grid row takes AMOUNT and Status from the discount row with the same payment
            // ID; rows with no match keep both empty.
            foreach (DataRow row in gDt.Rows)
            {
                dr = GenericObject.GetDataRowByDataTableSelect(dt, "PAYMENTID='" + GenericObject.ConvertToString(row["PAYMENTID"]) + "'");
                if (dr != null)
                {
                    row["AMOUNT"] = dr["AMOUNT"];
                    row["Status"] = dr["Status"];
                }
            }
            // PopulateColumns rebuilds the grid's columns from the table, which is why the column
            // settings are applied after it. AMOUNT becomes read-only at position 2 and Status is
            // hidden.
            gridView1.PopulateColumns();
            gridView1.Columns["AMOUNT"].OptionsColumn.AllowEdit = false;
            gridView1.Columns["AMOUNT"].VisibleIndex = 2;
            gridView1.Columns["Status"].Visible = false;
        }
    }
}
