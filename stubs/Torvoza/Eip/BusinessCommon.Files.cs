// 替身：框架单据界面公用业务方法中与文件打交道的部分：
// 条码文件导入（每行“条码,数量”）、按条码批量取货品、并入单据明细、取零售价，以及单据明细的导入与横/竖向导出（CSV，放在替身库旁的 export/）。
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using StandIn;
using Torvoza.Controls;

namespace Torvoza.Eip
{
    public partial class BusinessCommon
    {
        /// <summary>
        /// 选一个条码文件读入：表 Barcode（Barcode、Qty）。取消选择时为 null。
        /// </summary>
        public static DataSet GetDataFromBacodeFile(string shopID, bool isBox, ref string errMsg)
        {
            string file;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "条码文件|*.txt;*.csv|所有文件|*.*";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                file = dialog.FileName;
            }
            return ReadBarcodeFile(file);
        }

        /// <summary>
        /// 条码文件：每行“条码,数量”（数量省略为 1）。
        /// </summary>
        public static DataSet ReadBarcodeFile(string file)
        {
            DataTable table = new DataTable("Barcode");
            table.Columns.Add("Barcode", typeof(string));
            table.Columns.Add("Qty", typeof(int));
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split(',', '\t', ' ');
                if (parts[0].Trim() == "")
                {
                    continue;
                }
                int qty;
                table.Rows.Add(parts[0].Trim(), parts.Length > 1 && int.TryParse(parts[1].Trim(), out qty) ? qty : 1);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// 按条码取货品：表 0 为找到的（GoodsID、GoodsName、ColorId、ColorName、SizeNo、Qty），表 1 为用不了的条码与原因。
        /// </summary>
        public static DataSet GetBarcodeDataByBatch2(DataSet barcodes, string shopID, string customerID, bool a, bool b, bool c, bool d, string errMsg)
        {
            DataTable found = new DataTable("Goods");
            foreach (string name in new string[] { "GoodsID", "GoodsName", "ColorId", "ColorName" })
            {
                found.Columns.Add(name, typeof(string));
            }
            found.Columns.Add("SizeNo", typeof(int));
            found.Columns.Add("Qty", typeof(int));
            DataTable errors = new DataTable("Errors");
            foreach (string name in new string[] { "ErrorReason", "int_barcode", "ms", "SizeID" })
            {
                errors.Columns.Add(name, typeof(string));
            }
            foreach (DataRow row in barcodes.Tables[0].Rows)
            {
                DataTable goods = Store.Query("select b.GoodsID, g.GoodsName, b.ColorID, c.ColorName, b.SizeID,"
                    + " (select count(*) from Size s2 where s2.rowid <= s.rowid) as SizeNo"
                    + " from Barcode b join Goods g on g.GoodsID=b.GoodsID left join Color c on c.ColorID=b.ColorID left join Size s on s.SizeID=b.SizeID where b.Barcode=@p0",
                    Convert.ToString(row["Barcode"]));
                if (goods.Rows.Count == 0)
                {
                    errors.Rows.Add("条码不存在", row["Barcode"], row["Qty"], "");
                    continue;
                }
                DataRow g = goods.Rows[0];
                found.Rows.Add(g["GoodsID"], g["GoodsName"], g["ColorID"], g["ColorName"], Convert.ToInt32(g["SizeNo"]), row["Qty"]);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(found);
            ds.Tables.Add(errors);
            return ds;
        }

        /// <summary>
        /// 把按条码取到的货品并入单据：同货号并到已有货品行，同颜色并到已有色码行，数量相加；row、row2 为最后并入的货品行与色码行。
        /// </summary>
        public static void BillGetDataByCJQ(DataTable goodsTable, DataTable sizeTable, DataTable data, string billID, string keyColumn, string detailIDField,
            out DataRow row, out DataRow row2, out bool added, string colorField)
        {
            row = null;
            row2 = null;
            added = false;
            foreach (DataRow item in data.Rows)
            {
                string goodsID = Convert.ToString(item["GoodsID"]);
                row = null;
                int max = 0;
                foreach (DataRow goods in goodsTable.Rows)
                {
                    if (goods.RowState == DataRowState.Deleted) continue;
                    int n;
                    if (int.TryParse(Convert.ToString(goods[detailIDField]), out n) && n > max) max = n;
                    if (Convert.ToString(goods["Item_No"]) == goodsID) row = goods;
                }
                if (row == null)
                {
                    row = goodsTable.NewRow();
                    row[keyColumn] = billID;
                    row[detailIDField] = (max + 1).ToString();
                    row["Item_No"] = goodsID;
                    row["ItemName"] = item["GoodsName"];
                    row["Make_Qty"] = 0;
                    goodsTable.Rows.Add(row);
                }
                string detailID = Convert.ToString(row[detailIDField]);
                row2 = null;
                foreach (DataRow size in sizeTable.Select(detailIDField + "='" + detailID + "'"))
                {
                    if (Convert.ToString(size[colorField]) == Convert.ToString(item["ColorId"])) row2 = size;
                }
                if (row2 == null)
                {
                    row2 = sizeTable.NewRow();
                    row2["BillID"] = billID;
                    row2[detailIDField] = detailID;
                    row2["TotalCount"] = sizeTable.Rows.Count + 1;
                    row2[colorField] = item["ColorId"];
                    row2["ColorName"] = item["ColorName"];
                    row2["SizeId"] = "-";
                    foreach (DataColumn column in sizeTable.Columns)
                    {
                        if (column.ColumnName.StartsWith("SizeValue#") || column.ColumnName == "total") row2[column] = 0;
                    }
                    sizeTable.Rows.Add(row2);
                }
                string qtyColumn = "SizeValue#" + item["SizeNo"];
                int qty = Convert.ToInt32(item["Qty"]);
                if (sizeTable.Columns.Contains(qtyColumn))
                {
                    row2[qtyColumn] = Convert.ToInt32(row2[qtyColumn]) + qty;
                    row2["total"] = Convert.ToInt32(row2["total"]) + qty;
                    row["Make_Qty"] = Convert.ToDecimal(row["Make_Qty"]) + qty;
                    added = true;
                }
            }
        }

        /// <summary>
        /// 货品行的零售价（替身库 Goods.UnitPrice）。
        /// </summary>
        public static void GetDpPriceByBatch(string customerID, string shopID, DataTable goodsTable)
        {
            foreach (DataRow goods in goodsTable.Rows)
            {
                if (goods.RowState == DataRowState.Deleted) continue;
                object price = Store.Scalar("select UnitPrice from Goods where GoodsID=@p0", Convert.ToString(goods["Item_No"]));
                if (price != null && price != DBNull.Value) goods["ItemPrice"] = Convert.ToDecimal(price);
            }
        }

        /// <summary>
        /// 竖向导出：每个货号、颜色、尺码一行（货号,颜色,尺码序号,数量）。
        /// </summary>
        public static string BillExportVertical(BillInfo info)
        {
            StringBuilder text = new StringBuilder("Item_No,ColorId,SizeNo,Qty\r\n");
            foreach (DataRow goods in Live(info.DsMain.Tables[info.GoodsDetailTableName]))
            {
                string detailID = Convert.ToString(goods[info.GoodsDetailIDFieldName]);
                foreach (DataRow size in info.DsMain.Tables[info.SizeDetailTableName].Select(info.GoodsDetailIDFieldName + "='" + detailID + "'"))
                {
                    foreach (DataColumn column in size.Table.Columns)
                    {
                        if (column.ColumnName.StartsWith("SizeValue#") && Convert.ToInt32(size[column] == DBNull.Value ? 0 : size[column]) != 0)
                        {
                            text.AppendFormat("{0},{1},{2},{3}\r\n", goods["Item_No"], size["ColorId"], column.ColumnName.Substring("SizeValue#".Length), size[column]);
                        }
                    }
                }
            }
            return Export(info, "v", text.ToString());
        }

        /// <summary>
        /// 横向导出：每个货号、颜色一行，各尺码数量排成列。
        /// </summary>
        public static string BillExportHorz(BillInfo info)
        {
            DataTable sizes = info.DsMain.Tables[info.SizeDetailTableName];
            List<string> qtyColumns = new List<string>();
            foreach (DataColumn column in sizes.Columns)
            {
                if (column.ColumnName.StartsWith("SizeValue#")) qtyColumns.Add(column.ColumnName);
            }
            StringBuilder text = new StringBuilder("Item_No,ColorId," + string.Join(",", qtyColumns) + "\r\n");
            foreach (DataRow goods in Live(info.DsMain.Tables[info.GoodsDetailTableName]))
            {
                string detailID = Convert.ToString(goods[info.GoodsDetailIDFieldName]);
                foreach (DataRow size in sizes.Select(info.GoodsDetailIDFieldName + "='" + detailID + "'"))
                {
                    text.Append(goods["Item_No"]).Append(',').Append(size["ColorId"]);
                    foreach (string column in qtyColumns) text.Append(',').Append(size[column]);
                    text.Append("\r\n");
                }
            }
            return Export(info, "h", text.ToString());
        }

        private static string Export(BillInfo info, string kind, string text)
        {
            string file = Path.Combine(Store.Folder("export"), info.BillCaption + "-" + info.BillID + "-" + kind + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
            File.WriteAllText(file, text, Encoding.UTF8);
            return file;
        }

        /// <summary>
        /// 导入：选一个竖向导出格式的文件（货号,颜色,尺码序号,数量），并入单据明细。
        /// </summary>
        public static void BillImport(BillInfo info)
        {
            string file;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "CSV|*.csv|所有文件|*.*";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                file = dialog.FileName;
            }
            DataTable data = new DataTable();
            foreach (string name in new string[] { "GoodsID", "GoodsName", "ColorId", "ColorName" }) data.Columns.Add(name, typeof(string));
            data.Columns.Add("SizeNo", typeof(int));
            data.Columns.Add("Qty", typeof(int));
            foreach (string line in File.ReadAllLines(file))
            {
                string[] p = line.Split(',');
                int sizeNo, qty;
                if (p.Length < 4 || !int.TryParse(p[2], out sizeNo) || !int.TryParse(p[3], out qty)) continue;
                data.Rows.Add(p[0], Convert.ToString(Store.Scalar("select GoodsName from Goods where GoodsID=@p0", p[0])), p[1],
                    Convert.ToString(Store.Scalar("select ColorName from Color where ColorID=@p0", p[1])), sizeNo, qty);
            }
            DataRow row, row2;
            bool added;
            BillGetDataByCJQ(info.DsMain.Tables[info.GoodsDetailTableName], info.DsMain.Tables[info.SizeDetailTableName], data, info.BillID,
                info.BillIDFieldName, info.GoodsDetailIDFieldName, out row, out row2, out added, "ColorId");
        }

        private static IEnumerable<DataRow> Live(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted) yield return row;
            }
        }
    }
}
