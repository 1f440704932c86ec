/*
 * Decides whether the focused sale row can be refunded directly, and if so sends that refund
 * through a payment gateway call. CanRefundDirectly gates on a loaded sale and a numeric code in
 * the focused grid row. RefundDirectly first runs several checks: the selected list row, a
 * non-zero total, online mode and a payment record for the sale's CheckID. It then takes merchant
 * credentials from the shared GlobalRegent.DtWeiXinPartner cache or a shop lookup, fills the
 * one-row request table weixindt, and passes it to AliPayApi.Refund after weixininit.
 */
using System;
using System.Data;
using Regent.Windows;
using Regent.Generic;
using Regent.Common;
using System.Linq;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 销售现状查询控件
    /// </summary>
    public partial class PosCheck : FormDialogRegent
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CanRefundDirectly()
        {
            // A null sale returns false without reading the grid. The focused cell is converted
            // with ConvertToInt and must lie in the inclusive range 200 to 250, so 200 and 250
            // qualify while 199 and 251 do not.
            if (sale != null && Regent.Generic.GenericObject.ConvertToInt(gridView1.GetFocusedRowCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(26380))) >= 200 && Regent.Generic.GenericObject.ConvertToInt(gridView1.GetFocusedRowCellValue(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(26380))) <= 250)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 微信支付宝直接退款
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool RefundDirectly()
        {
            // fm is declared outside the try so the finally block can close the wait dialog on
            // every exit, including exceptions from the remote lookups.
            DevExpress.Utils.WaitDialogForm fm = null;
            try
            {
                // PostEditor commits any pending in-cell edit so the row filter below sees the
                // current grid values.
                gridView1.PostEditor();
                DataTable dtList = (DataTable)dgvList.DataSource;
                DataRow drData = GenericObject.GetDataRowByDataTableSelect(dtList, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34678));
                // No matching row counts as nothing to refund, so it returns true rather than
                // failure.
                if (drData == null)
                {
                    return true;
                }
                decimal totalReceive = GenericObject.ConvertToDecimal(drData[xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(1870)]);
                // A zero total also returns true without contacting any service. Negative totals
                // continue, because the amount is taken as an absolute value later.
                if (totalReceive == 0)
                {
                    return true;
                }

                // The offline check runs before any remote lookup.
                if (GenericObject.IsOffline)
                {
                    Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34792), "");
                    return false;
                }

                DataTable dtwx = Torvoza.Com.Agent.Common.SelectTableDataByID(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35294), "", xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(2080), this.sale.CheckID);
                // The first row of this lookup by CheckID supplies the server key, the out trade
                // number, the original amount and the invoice number for the request.
                if (GenericObject.IsHasRow(dtwx) == false)
                {
                    Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35326), "");
                    return false;
                }

                // The wait dialog is shown only after all local checks pass, so the earlier
                // returns have no dialog to close.
                fm = new DevExpress.Utils.WaitDialogForm();
                fm.TopMost = true;
                fm.Show();
                fm.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(32710);
                fm.Refresh();

                string partnerId = "";
                string WeiPayKEY = "";
                string ALiPayKEY = "";
                string PartnerKey = "";
                // On the first call the credentials are queried by shop ID. The table is cached
                // only when partner ID and both keys are non-empty, so a failed lookup is retried
                // on the next refund.
                if (GlobalRegent.DtWeiXinPartner == null)
                {
                    DataTable dt = Torvoza.Com.Agent.Common.SelectTableDataByID(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34816), "", "ISHOPID", this.global.ShopID);

                    if (GenericObject.IsHasRow(dt) == true)
                    {
                        partnerId = GenericObject.ConvertToString(dt.Rows[0]["VPOSPARTNERID"]);
                        WeiPayKEY = GenericObject.ConvertToString(dt.Rows[0]["VPOSWEIPAYKEY"]);
                        ALiPayKEY = GenericObject.ConvertToString(dt.Rows[0]["VPOSALIPAYKEY"]);
                        // The status column is optional; without it PartnerKey stays empty.
                        if (dt.Columns.Contains("EALIPARTNERIDSTATUS"))
                            PartnerKey = GenericObject.ConvertToString(dt.Rows[0]["EALIPARTNERIDSTATUS"]);
                    }

                    if (string.IsNullOrEmpty(partnerId) || string.IsNullOrEmpty(WeiPayKEY) || string.IsNullOrEmpty(ALiPayKEY))
                    {
                        if (fm != null)
                            fm.Close();
                        Utility.ShowMessage(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(34924), "");
                        return false;
                    }
                    GlobalRegent.DtWeiXinPartner = dt;
                }
                else
                {
                    // A cached table always has a first row, because only tables that yielded
                    // non-empty credentials are stored.
                    partnerId = GenericObject.ConvertToString(GlobalRegent.DtWeiXinPartner.Rows[0]["VPOSPARTNERID"]);
                    WeiPayKEY = GenericObject.ConvertToString(GlobalRegent.DtWeiXinPartner.Rows[0]["VPOSWEIPAYKEY"]);
                    ALiPayKEY = GenericObject.ConvertToString(GlobalRegent.DtWeiXinPartner.Rows[0]["VPOSALIPAYKEY"]);
                    if (GlobalRegent.DtWeiXinPartner.Columns.Contains("EALIPARTNERIDSTATUS"))
                        PartnerKey = GenericObject.ConvertToString(GlobalRegent.DtWeiXinPartner.Rows[0]["EALIPARTNERIDSTATUS"]);
                }

                // weixindt is built once with a fixed schema, and later calls clear its rows so it
                // holds exactly one request. After a successful refund it is replaced by the
                // returned table, so a later call clears and reuses that table's columns.
                if (weixindt == null)
                {
                    weixindt = new System.Data.DataTable();
                    weixindt.Columns.Add("VPOSPARTNERID", typeof(string));
                    weixindt.Columns.Add("VPOSWEIPAYKEY", typeof(string));
                    weixindt.Columns.Add("VPOSALIPAYKEY", typeof(string));
                    weixindt.Columns.Add("EALIPARTNERIDSTATUS", typeof(string));
                    weixindt.Columns.Add("IPOSTIME", typeof(int));
                    weixindt.Columns.Add("VOUTTRADENO", typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35002), typeof(string));
                    weixindt.Columns.Add(xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35024), typeof(string));
                    weixindt.Columns.Add("VMCHSERVERKEY", typeof(string));
                    weixindt.Columns.Add("DINVOICEDATE", typeof(DateTime));
                    weixindt.Columns.Add("VINVOICENO", typeof(string));
                    weixindt.Columns.Add("VTRADENO", typeof(string));
                    weixindt.Columns.Add("IMONEY", typeof(int));
                    weixindt.Columns.Add("ISHOPID", typeof(string));
                }
                else
                {
                    weixindt.Rows.Clear();
                }

                DataRow drFK = weixindt.NewRow();
                weixindt.Rows.Add(drFK);
                drFK["VPOSPARTNERID"] = partnerId;
                drFK["VPOSWEIPAYKEY"] = WeiPayKEY;
                drFK["VPOSALIPAYKEY"] = ALiPayKEY;
                drFK["EALIPARTNERIDSTATUS"] = PartnerKey;
                // The amount is scaled to hundredths: a total of -12.34 becomes 1234.
                drFK["IMONEY"] = Math.Abs(totalReceive) * 100;
                string vMchServerKey = GenericObject.ConvertToString(dtwx.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(28968)]);
                drFK["VMCHSERVERKEY"] = vMchServerKey;
                drFK["VOUTTRADENO"] = dtwx.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(33504)];
                // Uses the same amount column as totalReceive, here read from the payment record
                // and likewise multiplied by 100.
                drFK["IPOSTIME"] = GenericObject.ConvertToDecimal(dtwx.Rows[0][xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(1870)]) * 100;
                // A new GUID with hyphens removed gives a 32-character hex trade number that is
                // unique to each call.
                drFK["VTRADENO"] = System.Guid.NewGuid().ToString().Replace("-", "");
                drFK["DINVOICEDATE"] = _RegentGeneric.GetServerDate();
                drFK["VINVOICENO"] = dtwx.Rows[0]["VINVOICENO"];
                drFK["ISHOPID"] = this.global.ShopID;
                DataTable dt1 = null;
                try
                {
                    // weixininit runs before every refund call and sits inside the try, so its
                    // exceptions are reported the same way as the refund's.
                    weixininit();
                    dt1 = Torvoza.WeiXin.Agent.AliPayApi.Refund(weixindt).Tables[0];
                    weixindt = dt1;
                }
                catch (Exception ex)
                {
                    // Shows the message that GetExceptionMessage extracts, or the raw message if
                    // that is blank, and always logs the raw one. The finally block then closes
                    // the dialog.
                    string strDetail = Torvoza.Eip.BusinessCommon.GetExceptionMessage(ex.Message);
                    if (string.IsNullOrWhiteSpace(strDetail))
                        strDetail = ex.Message;
                    Utility.ShowMessage(strDetail, xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35108));
                    GenericObject.WriteTextLog(ex.Message);
                    return false;
                }

                fm.Caption = xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(35230);
                fm.Close();

                return true;
            }
            finally
            {
                if (fm != null)
                    fm.Close();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose. The base Dispose always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
