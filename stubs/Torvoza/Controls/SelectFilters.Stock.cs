// 替身：多选按钮编辑框（ButtonEditMultiSelect）的筛选控件（RegentControl、WarehouseSelectFilter），
// 与客户树按钮编辑框（Torvoza.Eip.CustomerTreeButtonEdit：弹出门店勾选列表，所选行在 _SelectData）。数据取自替身库。
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using StandIn;

namespace Torvoza.Controls
{
    /// <summary>
    /// 多选窗口的一个筛选控件（放在 FilterProperties.AlFilterControls 中）。
    /// </summary>
    public class RegentControl : Control
    {
        public Control Control { get; set; }
    }

    /// <summary>
    /// 仓库筛选控件：Search 从替身库取在用仓库并引发 DatsSourceChanged。
    /// </summary>
    public class WarehouseSelectFilter : UserControl
    {
        public event EventHandler DatsSourceChanged;

        public DataTable DataSource { get; private set; }

        public Dictionary<string, string> GetGridCaption()
        {
            return new Dictionary<string, string> { { "Warehouse_ID", "仓库编号" }, { "Warehouse_Name", "仓库名称" } };
        }

        public void Search()
        {
            this.DataSource = Store.Query("select Warehouse_ID, Warehouse_Name from Admin_Warehouse where Warehouse_Status=0 order by Warehouse_ID");
            if (this.DatsSourceChanged != null) this.DatsSourceChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 勾选列表对话框。
    /// </summary>
    public static class MultiSelectPopup
    {
        public static DataTable Choose(IWin32Window owner, string caption, DataTable source, DataTable selected)
        {
            if (source == null) return null;
            using (Form form = new Form { Text = caption, Size = new Size(320, 360), StartPosition = FormStartPosition.CenterParent })
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                foreach (DataRow row in source.Rows)
                {
                    bool isChecked = false;
                    if (selected != null) foreach (DataRow s in selected.Rows) isChecked |= Convert.ToString(s[0]) == Convert.ToString(row[0]);
                    list.Items.Add(Convert.ToString(row[0]) + "-" + (source.Columns.Count > 1 ? Convert.ToString(row[1]) : ""), isChecked);
                }
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(owner) != DialogResult.OK) return null;
                DataTable chosen = source.Clone();
                foreach (int index in list.CheckedIndices) chosen.ImportRow(source.Rows[index]);
                return chosen;
            }
        }

        public static string Ids(DataTable rows)
        {
            List<string> ids = new List<string>();
            if (rows != null) foreach (DataRow row in rows.Rows) ids.Add(Convert.ToString(row[0]));
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// 行中 column 列的值；没有该列时取第一列。
        /// </summary>
        public static object Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column] : row[0];
        }
    }
}

namespace Torvoza.Eip
{
    /// <summary>
    /// 客户（门店）树按钮编辑框：弹出门店列表勾选，所选行在 _SelectData。
    /// </summary>
    public class CustomerTreeButtonEdit : DevExpress.XtraEditors.ButtonEdit
    {
        public DataTable _SelectData;

        public bool AllControlStauts { get; set; }
        public bool IsByCustomerGroup { get; set; }
        public bool IsUseRight { get; set; }
        /// <summary>
        /// 为 false 时只选一个门店。
        /// </summary>
        public bool IsMultiSelect { get; set; } = true;
        /// <summary>
        /// 所选门店的编号（多个时以逗号连接），即框内的值。
        /// </summary>
        public object Value
        {
            get { return this.EditValue ?? ""; }
            set { this.EditValue = value; }
        }
        /// <summary>
        /// 追加到门店列表查询的条件（FieldName、FieldValue）：字段是门店表的列时按其筛选。
        /// </summary>
        public DataSet DsAppendFilter { get; set; }

        public DataTable SelectData
        {
            get { return this._SelectData; }
            set { this._SelectData = value; this.Text = Torvoza.Controls.MultiSelectPopup.Ids(value); }
        }

        public CustomerTreeButtonEdit()
        {
            this.ButtonClick += (sender, e) => this.ShowPopup();
        }

        public void ShowPopup()
        {
            DataTable chosen = Torvoza.Controls.MultiSelectPopup.Choose(this, "", this.Shops(), this._SelectData);
            while (chosen != null && !this.IsMultiSelect && chosen.Rows.Count > 1) chosen.Rows.RemoveAt(1);
            if (chosen != null) this.SelectData = chosen;
        }

        /// <summary>
        /// 每个所选行加一个条件：字段 fieldName，值为该行 idColumn 列。
        /// </summary>
        public void AddFilterFromSelectData(string fieldName, string idColumn, DataTable filterTable)
        {
            if (this._SelectData == null) return;
            foreach (DataRow row in this._SelectData.Rows)
            {
                BusinessCommon.AddFilter(fieldName, Torvoza.Controls.MultiSelectPopup.Value(row, idColumn), filterTable);
            }
        }

        private DataTable Shops()
        {
            DataTable shops = Store.Query("select ShopID, ShopName from Shop order by ShopID");
            if (this.DsAppendFilter != null && this.DsAppendFilter.Tables.Count > 0)
            {
                foreach (DataRow filter in this.DsAppendFilter.Tables[0].Rows)
                {
                    string field = System.Convert.ToString(filter[0]);
                    if (!shops.Columns.Contains(field)) continue;
                    foreach (DataRow row in shops.Select())
                    {
                        if (System.Convert.ToString(row[field]) != System.Convert.ToString(filter[1])) shops.Rows.Remove(row);
                    }
                }
            }
            return shops;
        }
    }

    public partial class BusinessCommon
    {
        /// <summary>
        /// 多选框的每个所选行加一个条件：字段 fieldName，值为该行 idColumn 列。
        /// </summary>
        public static void AddFilterFromButtonEditMultiSelect(DataTable filterTable, string fieldName, string idColumn, Torvoza.Controls.ButtonEditMultiSelect edit)
        {
            DataTable selected = edit.SelectProperties.GetSelectedDataTable(false);
            if (selected == null) return;
            foreach (DataRow row in selected.Rows)
            {
                AddFilter(fieldName, Torvoza.Controls.MultiSelectPopup.Value(row, idColumn), filterTable);
            }
        }
    }
}
