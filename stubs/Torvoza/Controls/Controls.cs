// 替身：框架 Torvoza.Controls 的窗体与控件：基窗体 Form、事件参数、表格（DevGridControl/DevGridView）、
// 下拉选择（SelectControl）与多选按钮框（ButtonEditMultiSelect、ButtonEditCheckedMultiSelect）。
// 各自建在 DevExpress 替身上；选择窗口列出数据源的行，勾选的行即选中的数据。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace Torvoza.Controls
{
    /// <summary>
    /// 框架的基窗体。
    /// </summary>
    public class Form : XtraForm
    {
        /// <summary>
        /// 窗体的编辑方式（只作记录）。
        /// </summary>
        public Dorvitec.FormEditFormStyle EditFormStyle { get; set; }

        /// <summary>
        /// 设计器设的模态标志（窗体以 ShowDialog 打开时才真正模态）。
        /// </summary>
        public new bool Modal { get; set; }
    }

    /// <summary>
    /// 带一个值、可取消的事件参数。
    /// </summary>
    public class CommonCustomerEventArgs : CancelEventArgs
    {
        public CommonCustomerEventArgs() { }
        public CommonCustomerEventArgs(object value) { this.Value = value; }
        public object Value { get; set; }
    }

    public class DevGridControl : DevExpress.XtraGrid.GridControl
    {
    }

    /// <summary>
    /// 表格视图：AllowAddRow/AllowDeleteRow 决定 AddNewRow/DeleteRow 是否生效；NewRow 即 AddNewRow。
    /// </summary>
    public class DevGridView : GridView
    {
        public bool AllowSetEditColumnColor { get; set; }
        public bool AllowAddRow { get; set; } = true;
        public bool AllowDeleteRow { get; set; } = true;

        /// <summary>
        /// 加一行新行（同 AddNewRow，引发 InitNewRow）。
        /// </summary>
        public void NewRow()
        {
            this.AddNewRow();
        }

        public override void AddNewRow()
        {
            if (this.AllowAddRow) base.AddNewRow();
        }

        public override void DeleteRow(int rowHandle)
        {
            if (this.AllowDeleteRow) base.DeleteRow(rowHandle);
        }
    }

    /// <summary>
    /// 下拉选择：Value 是 ValueMember 的值，Display 是显示的文字，CurrentRow 是选中的行。
    /// </summary>
    public class SelectControl : LookUpEdit
    {
        public object DataSource
        {
            get { return this.Properties.DataSource; }
            set { this.Properties.DataSource = value; }
        }

        public string ValueMember
        {
            get { return this.Properties.ValueMember; }
            set { this.Properties.ValueMember = value; }
        }

        public string DisplayMember
        {
            get { return this.Properties.DisplayMember; }
            set { this.Properties.DisplayMember = value; }
        }

        public string Separator { get; set; } = ",";

        /// <summary>
        /// 值；数据源中有它的行时框里显示该行的文字，没有时框里仍是调用方给的 Display（不以值代替）。
        /// </summary>
        public string Value
        {
            get { return Convert.ToString(this.EditValue); }
            set { this.SetEditValue(value, this.Properties.GetRowByKeyValue(value) != null); }
        }

        /// <summary>
        /// 显示的文字；没有数据源可查时由调用方直接给出。
        /// </summary>
        public string Display
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// 选中的行；设为某行时值取该行的 ValueMember，设为 null 时保留现有的值。
        /// </summary>
        public DataRow CurrentRow
        {
            get { DataRowView drv = this.GetSelectedDataRow() as DataRowView; return drv == null ? null : drv.Row; }
            set { if (value != null && !string.IsNullOrEmpty(this.ValueMember)) this.EditValue = value[this.ValueMember]; }
        }
    }

    /// <summary>
    /// 多选的数据：数据源、显示的列与标题、已选的行。
    /// </summary>
    public class SelectProperties
    {
        private readonly List<DataRow> selected = new List<DataRow>();

        public DataTable DataSource { get; set; }
        public string DisplayFieldName { get; set; }
        public List<string> VisibleColumns { get; set; } = new List<string>();
        public Dictionary<string, string> DataSourceCaptions { get; set; } = new Dictionary<string, string>();

        internal List<DataRow> Selected { get { return this.selected; } }

        /// <summary>
        /// 按给定字段的值选中数据源中的行（selectTable 的每行一组值）。
        /// </summary>
        public void SetSelectData(DataTable selectTable, object[] fieldNames)
        {
            this.selected.Clear();
            if (this.DataSource == null || selectTable == null) return;
            foreach (DataRow want in selectTable.Rows)
            {
                foreach (DataRow row in this.DataSource.Rows)
                {
                    bool same = true;
                    foreach (object f in fieldNames)
                    {
                        string name = Convert.ToString(f);
                        if (!row.Table.Columns.Contains(name) || !want.Table.Columns.Contains(name) || Convert.ToString(row[name]) != Convert.ToString(want[name])) { same = false; break; }
                    }
                    if (same && !this.selected.Contains(row)) this.selected.Add(row);
                }
            }
        }

        /// <summary>
        /// 已选的行（表结构同数据源）；没有选时 allWhenNone 为真则给全部行。
        /// </summary>
        public DataTable GetSelectedDataTable(bool allWhenNone)
        {
            if (this.DataSource == null) return null;
            DataTable table = this.DataSource.Clone();
            IEnumerable<DataRow> rows = this.selected.Count == 0 && allWhenNone ? (IEnumerable<DataRow>)new List<DataRow>(Rows(this.DataSource)) : this.selected;
            foreach (DataRow r in rows) table.ImportRow(r);
            return table;
        }

        private static IEnumerable<DataRow> Rows(DataTable t)
        {
            foreach (DataRow r in t.Rows) yield return r;
        }

        internal string DisplayText()
        {
            List<string> names = new List<string>();
            foreach (DataRow r in this.selected) names.Add(this.DisplayFieldName != null && r.Table.Columns.Contains(this.DisplayFieldName) ? Convert.ToString(r[this.DisplayFieldName]) : Convert.ToString(r[0]));
            return string.Join(",", names.ToArray());
        }
    }

    public class FilterProperties
    {
        public List<Control> AlFilterControls { get; } = new List<Control>();
    }

    /// <summary>
    /// 多选窗口：列出数据源的行，勾选后确定。
    /// </summary>
    public class FormMultiSelect : System.Windows.Forms.Form
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public FormMultiSelect()
        {
            this.Text = "选择";
            this.ClientSize = new Size(360, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            this.Controls.Add(this.list);
            this.Controls.Add(ok);
            this.AcceptButton = ok;
        }

        public FilterProperties FilterProperties { get; } = new FilterProperties();

        /// <summary>
        /// 让用户在数据源的行中勾选；确定后改写 properties 的已选行。
        /// </summary>
        public bool Select(IWin32Window owner, SelectProperties properties)
        {
            this.list.Items.Clear();
            if (properties.DataSource == null) return false;
            foreach (DataRow r in properties.DataSource.Rows)
            {
                string text = properties.DisplayFieldName != null && r.Table.Columns.Contains(properties.DisplayFieldName) ? Convert.ToString(r[properties.DisplayFieldName]) : Convert.ToString(r[0]);
                this.list.Items.Add(new Item { Row = r, Text = text }, properties.Selected.Contains(r));
            }
            if (this.ShowDialog(owner) != DialogResult.OK) return false;
            properties.Selected.Clear();
            foreach (Item i in this.list.CheckedItems) properties.Selected.Add(i.Row);
            return true;
        }

        private class Item
        {
            public DataRow Row;
            public string Text;
            public override string ToString() { return this.Text; }
        }
    }

    /// <summary>
    /// 多选按钮框：按钮打开多选窗口，框内显示选中的名称。
    /// </summary>
    public class ButtonEditMultiSelect : ButtonEdit
    {
        public ButtonEditMultiSelect()
        {
            this.ButtonClick += (s, e) => this.ShowSelect();
        }

        public SelectProperties SelectProperties { get; } = new SelectProperties();
        public FormMultiSelect FormMultiSelect { get; private set; } = new FormMultiSelect();
        public string Caption { get; set; }

        public void ShowSelect()
        {
            if (this.FormMultiSelect.IsDisposed) this.FormMultiSelect = new FormMultiSelect();
            if (this.FormMultiSelect.Select(this.FindForm(), this.SelectProperties)) this.EditValue = this.SelectProperties.DisplayText();
        }
    }

    public class ButtonEditCheckedMultiSelect : ButtonEditMultiSelect
    {
        /// <summary>
        /// 换一个新的选择窗口（先前的勾选不变）。
        /// </summary>
        public void NewMultiFrom()
        {
            this.FormMultiSelect.Dispose();
        }
    }
}

namespace Dorvitec
{
    /// <summary>
    /// 窗体的编辑方式。
    /// </summary>
    public enum FormEditFormStyle
    {
        NoEdit,
        Edit,
        New
    }
}
