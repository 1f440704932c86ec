// 替身：框架单据界面的公用业务方法（Torvoza.Eip.BusinessCommon）中操作表格与单据的部分：
// 列表删行与定位、色码明细随货品行显示、货号录入（带出品名并按货品的颜色建色码行）、明细按键、
// 状态栏的单据信息、条码文件导入、导出与打印记录。数据取自替身库。
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using StandIn;
using Torvoza.Controls;

namespace Torvoza.Eip
{
    public partial class BusinessCommon
    {
        /// <summary>
        /// 货号录入通过后引发（参数的值为焦点货品行）。
        /// </summary>
        public event EventHandler<CommonCustomerEventArgs> BillGoodsNoValidatingEditorEvent;

        /// <summary>
        /// 从列表（表格的数据表）删去键值为 value 的行。
        /// </summary>
        public static void DeleteListRow(GridView view, string keyColumn, string value)
        {
            DataTable list = view.GridControl.DataSource as DataTable;
            if (list == null || !list.Columns.Contains(keyColumn))
            {
                return;
            }
            foreach (DataRow row in list.Select(keyColumn + "='" + value.Replace("'", "''") + "'"))
            {
                list.Rows.Remove(row);
            }
            view.RefreshData();
        }

        /// <summary>
        /// 把焦点移到键值为 value 的行。
        /// </summary>
        public static void SetGirdViewFocusRow(GridView view, string keyColumn, string value)
        {
            for (int i = 0; i < view.RowCount; i++)
            {
                DataRow row = view.GetDataRow(i);
                if (row != null && Convert.ToString(row[keyColumn]) == value)
                {
                    view.FocusedRowHandle = i;
                    return;
                }
            }
        }

        /// <summary>
        /// 色码明细只显示焦点货品行的色码行。
        /// </summary>
        public static void BillShowDetail(GridView goodsView, GridView sizeView, string detailIDField)
        {
            DataRow goods = goodsView.GetFocusedDataRow();
            string detailID = goods == null ? "" : Convert.ToString(goods[detailIDField]);
            sizeView.ActiveFilterString = detailIDField + " = '" + detailID.Replace("'", "''") + "'";
        }

        /// <summary>
        /// 色码明细表格的浏览设置：隐藏连接用的列，只读。
        /// </summary>
        public static void BillBrowseDetailGridSetting(GridView sizeView, string detailIDField)
        {
            foreach (string name in new string[] { "BillID", detailIDField, "TotalCount" })
            {
                if (sizeView.Columns[name] != null)
                {
                    sizeView.Columns[name].Visible = false;
                }
            }
            sizeView.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// 明细表格按键：最后一行按下箭头加一行，Delete 删去焦点行（都只在可编辑时）。
        /// </summary>
        public static void BillGoodsDetailKeyDown(GridView view, KeyEventArgs e)
        {
            if (!view.OptionsBehavior.Editable)
            {
                return;
            }
            if (e.KeyCode == Keys.Down && (view.RowCount == 0 || view.FocusedRowHandle == view.RowCount - 1))
            {
                view.AddNewRow();
            }
            else if (e.KeyCode == Keys.Delete && view.RowCount > 0)
            {
                view.DeleteRow(view.FocusedRowHandle);
            }
        }

        /// <summary>
        /// 货号录入：库中没有的货号不通过；通过时焦点行得到单号、明细号、品名，并按该货品的颜色（条码表）与长度建色码行。
        /// </summary>
        public bool BillGoodsNoValidatingEditor(DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e, GridView view,
            DataTable goodsTable, DataTable sizeTable, string billID, string keyColumn, string detailIDField, bool allowRepeat, string shopID)
        {
            string goodsID = Convert.ToString(e.Value).Trim();
            DataTable goods = Store.Query("select GoodsID, GoodsName from Goods where GoodsID=@p0", goodsID);
            if (goods.Rows.Count == 0)
            {
                e.Valid = false;
                e.ErrorText = "货品不存在：" + goodsID;
                return false;
            }
            DataRow row = view.GetFocusedDataRow();
            if (row == null)
            {
                return false;
            }
            if (!allowRepeat)
            {
                foreach (DataRow other in goodsTable.Rows)
                {
                    if (other != row && other.RowState != DataRowState.Deleted && Convert.ToString(other["Item_No"]) == goodsID)
                    {
                        e.Valid = false;
                        e.ErrorText = "货品重复：" + goodsID;
                        return false;
                    }
                }
            }
            if (Convert.ToString(row[detailIDField]) == "")
            {
                int max = 0;
                foreach (DataRow other in goodsTable.Rows)
                {
                    int n;
                    if (other.RowState != DataRowState.Deleted && int.TryParse(Convert.ToString(other[detailIDField]), out n) && n > max)
                    {
                        max = n;
                    }
                }
                row[detailIDField] = (max + 1).ToString();
            }
            string detailID = Convert.ToString(row[detailIDField]);
            row[keyColumn] = billID;
            row["Item_No"] = goodsID;
            row["ItemName"] = goods.Rows[0]["GoodsName"];
            if (row["Make_Qty"] == DBNull.Value)
            {
                row["Make_Qty"] = 0;
            }
            foreach (DataRow size in sizeTable.Select(detailIDField + "='" + detailID + "'"))
            {
                size.Delete();
            }
            // 每个颜色、每个长度一行；货品没有长度时长度为 "-"
            DataTable colors = Store.Query("select distinct b.ColorID, c.ColorName, ifnull(l.LongID, '-') as LongID from Barcode b left join Color c on c.ColorID=b.ColorID"
                + " left join GoodsLong l on l.GoodsID=b.GoodsID and l.Valid='1' where b.GoodsID=@p0 order by b.ColorID, l.LongID", goodsID);
            foreach (DataRow color in colors.Rows)
            {
                DataRow size = sizeTable.NewRow();
                size["BillID"] = billID;
                size[detailIDField] = detailID;
                size["TotalCount"] = sizeTable.Rows.Count + 1;
                size["ColorId"] = color["ColorID"];
                size["ColorName"] = color["ColorName"];
                size["SizeId"] = Convert.ToString(color["LongID"]);
                foreach (DataColumn column in sizeTable.Columns)
                {
                    if (column.ColumnName.StartsWith("SizeValue#") || column.ColumnName == "total")
                    {
                        size[column] = 0;
                    }
                }
                sizeTable.Rows.Add(size);
            }
            if (this.BillGoodsNoValidatingEditorEvent != null)
            {
                this.BillGoodsNoValidatingEditorEvent(this, new CommonCustomerEventArgs(row));
            }
            return true;
        }

        /// <summary>
        /// 打印后在单据上记一次打印次数。
        /// </summary>
        public static void BillPrintRePrintUpdate(DataSet data, string mainTable, string billID)
        {
            Store.Execute("update " + mainTable + " set PrintTimes=ifnull(PrintTimes,0)+1 where BillID=@p0", billID);
        }
    }
}
