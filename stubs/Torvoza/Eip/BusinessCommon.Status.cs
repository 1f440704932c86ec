// 替身：框架单据公用方法中状态条的部分：状态条上的单据信息（单号、制单人、单据日期、是否执行、编辑状态）。
using System;
using System.Data;
using Torvoza.Controls;

namespace Torvoza.Eip
{
    public partial class BusinessCommon
    {
        public static void BillInitStatusBar(ToolbarManager toolbar, DevExpress.XtraBars.Bar barStatus)
        {
            toolbar.GetStatusItem("statusBill", "单号：");
            toolbar.GetStatusItem("statusUser", "制单人：");
            toolbar.GetStatusItem("statusDate", "日期：");
            toolbar.GetStatusItem("statusState", "状态：");
        }

        /// <summary>
        /// 把主表第一行的单号、制单人、日期、执行状态与当前编辑状态显示在状态条上。
        /// </summary>
        public static void BillShowOperatInfo(ToolbarManager toolbar, DataTable main, FormBill.EditStatus status)
        {
            DataRow row = main != null && main.Rows.Count > 0 ? main.Rows[0] : null;
            toolbar.GetStatusItem("statusBill", "").Caption = "单号：" + Value(row, "BillID");
            toolbar.GetStatusItem("statusUser", "").Caption = "制单人：" + Value(row, "UserID");
            toolbar.GetStatusItem("statusDate", "").Caption = "日期：" + Value(row, "OperateDate");
            string state = status == FormBill.EditStatus.Add ? "新增" : status == FormBill.EditStatus.Edit ? "修改" : "浏览";
            toolbar.GetStatusItem("statusState", "").Caption = "状态：" + state + (Value(row, "Posted") == "True" ? "（已执行）" : "");
        }

        private static string Value(DataRow row, string column)
        {
            return row == null || !row.Table.Columns.Contains(column) ? "" : Convert.ToString(row[column]);
        }
    }
}
