// 替身：框架单据界面的公用业务方法（Torvoza.Eip.BusinessCommon）中不涉及控件的部分：
// 色码数量列、空明细行、单据列表加行、单据日期检查。数据取自替身库。
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using StandIn;

namespace Torvoza.Eip
{
    public partial class BusinessCommon
    {
        /// <summary>
        /// 给色码明细表加尺码数量列 SizeValue#1…SizeValue#sizeCount 与合计列 total（已有的不重复加）。
        /// </summary>
        public static void BillDetailTableAppendQtyColumn(DataTable sizeTable, int sizeCount)
        {
            for (int i = 1; i <= sizeCount; i++)
            {
                if (!sizeTable.Columns.Contains("SizeValue#" + i))
                {
                    sizeTable.Columns.Add("SizeValue#" + i, typeof(int));
                }
            }
            if (!sizeTable.Columns.Contains("total"))
            {
                sizeTable.Columns.Add("total", typeof(int));
            }
        }

        /// <summary>
        /// 删去没有货号的货品行及其色码行；没有货品行剩下时为真（明细为空）。
        /// </summary>
        public static bool BillCheckEmptyRows(DataTable goodsTable, DataTable sizeTable, string detailIDField, int sizeCount)
        {
            List<DataRow> empty = new List<DataRow>();
            foreach (DataRow row in goodsTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && Convert.ToString(row["Item_No"]).Trim() == "")
                {
                    empty.Add(row);
                }
            }
            foreach (DataRow row in empty)
            {
                string detailID = Convert.ToString(row[detailIDField]);
                foreach (DataRow size in sizeTable.Select(detailIDField + "='" + detailID.Replace("'", "''") + "'"))
                {
                    size.Delete();
                }
                row.Delete();
            }
            foreach (DataRow row in goodsTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 把一张单据加到单据列表：列表为空时建一张新表（给定的列）并返回它；否则加到原表，返回 null（沿用原表）。
        /// </summary>
        public static DataTable BillListAddNewRow(DataTable list, string billID, string keyColumn, Type agent, string[] columns, object[] values)
        {
            DataTable created = null;
            if (list == null)
            {
                created = new DataTable();
                for (int i = 0; i < columns.Length; i++)
                {
                    created.Columns.Add(columns[i], values[i] == null ? typeof(string) : values[i].GetType());
                }
                list = created;
            }
            if (list.Select(keyColumn + "='" + billID.Replace("'", "''") + "'").Length == 0)
            {
                DataRow row = list.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    if (list.Columns.Contains(columns[i]))
                    {
                        row[columns[i]] = values[i] ?? DBNull.Value;
                    }
                }
                list.Rows.Add(row);
            }
            return created;
        }

        /// <summary>
        /// 单据日期不得早于门店的库存日期（替身库 StockDate；没有记录时不限）。
        /// </summary>
        public static bool CheckBillDateStockDate(DateTime billDate, string shopID)
        {
            object stockDate = Store.Scalar("select StockDate from StockDate where ShopID=@p0", shopID);
            return stockDate == null || stockDate == DBNull.Value || billDate.Date >= Convert.ToDateTime(stockDate).Date;
        }

        /// <summary>
        /// 单据日期晚于今天时提示并为真。
        /// </summary>
        public static bool CheckBillDateOverNow(DateTime billDate)
        {
            if (billDate.Date > DateTime.Now.Date)
            {
                MessageBox.Show("单据日期不能晚于今天！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }
    }
}
