// 替身：框架报表组件（Regent.Report.Component）：多选弹出框 PopupEditM2、单选弹出框 PopupEditS、
// 扩展表格 GridControlEx、带勾选的日期框 DateEdit，及其定义（Regent.Report.Define）。
// 弹出框在调用者给的 DataTable 中选择；选中的行（或值）即 ResultValue，变化时发 ValueChangedEvents。
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Regent.Report.Define
{
    public class ReportEvents
    {
        public delegate void ValueChangedEventHandler(object sender, object oldValue, object newValue);
    }

    public class ReportHelper
    {
        /// <summary>
        /// 报表服务的连接设置（操作员、报表服务账号、语言）。报表在本机按模板打印，这些值只是记下。
        /// </summary>
        public static string Operator { get; set; }
        public static string WebUser { get; set; }
        public static string WebPassword { get; set; }
        public static string Locale { get; set; }

        public enum DataValueType
        {
            String,
            AsInt,
            EN,
            EN_UC,
            AppID,
            PrimaryKey
        }
    }
}

namespace Regent.Report.Component
{
    using Regent.Report.Define;

    public class SelectFilter
    {
        public System.Collections.Generic.List<Control> FilterControls { get; } = new System.Collections.Generic.List<Control>();
        public event EventHandler AfterInitFilterControlEvents;
        public void AddFilterControl(Control control) { this.FilterControls.Add(control); this.AfterInitFilterControlEvents?.Invoke(this, EventArgs.Empty); }
    }

    public class MultiSelect
    {
        public bool RetainData2 { get; set; }
        public SelectFilter SelectFilter { get; } = new SelectFilter();
    }

    public class PopupForm
    {
        public MultiSelect MultiSelect2 { get; } = new MultiSelect();
    }

    /// <summary>
    /// 弹出选择框的共同部分。
    /// </summary>
    public abstract class PopupEditBase : ButtonEdit
    {
        private object resultValue;

        protected PopupEditBase()
        {
            this.ButtonClick += (s, e) => this.ShowPopup();
            this.Validating += (s, e) => this.OnEditTextValidating?.Invoke(this, e);
            this.KeyDown += (s, e) => this.OnEditKeyDown?.Invoke(this, e);
        }

        public string Module { get; set; } = "";
        public string KeyName { get; set; } = "";
        public string Caption { get; set; } = "";
        public string ExtWhere { get; set; } = "";
        public ReportHelper.DataValueType DataValueType { get; set; }
        public bool IsUseRight { get; set; }
        public bool IsUseEditRight { get; set; }
        public bool IsExcludeShutout { get; set; }
        public bool ShowFilterPanel { get; set; }

        /// <summary>
        /// 可选的行。
        /// </summary>
        public DataTable DataTable { get; set; }

        /// <summary>
        /// 可选的行的另一个名字（同 DataTable）。
        /// </summary>
        public DataTable DataTable2
        {
            get { return this.DataTable; }
            set { this.DataTable = value; }
        }

        public DataTable DataTable1 { get; set; }

        /// <summary>
        /// 框内的文字。
        /// </summary>
        public string EditText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// 上一次选择后显示的文字（与 EditText 不同说明用户自己改了文字）。
        /// </summary>
        public string SelectedText { get; protected set; } = "";

        public event ReportEvents.ValueChangedEventHandler ValueChangedEvents;
        public delegate void EditTextValidating(object sender, CancelEventArgs e);
        public delegate void EditKeyDown(object sender, KeyEventArgs e);

        public event EditTextValidating OnEditTextValidating;
        public event EditKeyDown OnEditKeyDown;

        protected object ResultCore
        {
            get { return this.resultValue; }
            set
            {
                object old = this.resultValue;
                this.resultValue = value;
                this.ValueChangedEvents?.Invoke(this, old, value);
            }
        }

        protected string DisplayOf(DataRow row)
        {
            if (!string.IsNullOrEmpty(this.KeyName) && row.Table.Columns.Contains(this.KeyName + "Name")) return Convert.ToString(row[this.KeyName + "Name"]);
            return Convert.ToString(row[row.Table.Columns.Count > 1 ? 1 : 0]);
        }

        protected object KeyOf(DataRow row)
        {
            return !string.IsNullOrEmpty(this.KeyName) && row.Table.Columns.Contains(this.KeyName) ? row[this.KeyName] : row[0];
        }

        public abstract void ShowPopup();
    }

    /// <summary>
    /// 多选弹出框：ResultValue 是选中行组成的表，没有选时为 null。
    /// </summary>
    public class PopupEditM2 : PopupEditBase
    {
        public PopupForm PopupForm { get; } = new PopupForm();

        public DataTable ResultValue
        {
            get { return this.ResultCore as DataTable; }
            set { this.ResultCore = value; }
        }

        /// <summary>
        /// 选中给定的行（界面选择走同一路径）。
        /// </summary>
        public void SelectRows(DataRow[] rows)
        {
            if (rows == null || rows.Length == 0 || this.DataTable == null) { this.SelectedText = ""; this.EditText = ""; this.ResultValue = null; return; }
            DataTable result = this.DataTable.Clone();
            string[] names = new string[rows.Length];
            for (int i = 0; i < rows.Length; i++) { result.ImportRow(rows[i]); names[i] = this.DisplayOf(rows[i]); }
            this.SelectedText = string.Join(",", names);
            this.EditText = this.SelectedText;
            this.ResultValue = result;
        }

        public override void ShowPopup()
        {
            if (this.DataTable == null) return;
            using (Form form = new Form { Text = this.Caption, StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(360, 420) })
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (DataRow r in this.DataTable.Rows) list.Items.Add(new RowItem(r, this.DisplayOf(r)));
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                if (form.ShowDialog(this.FindForm()) != DialogResult.OK) return;
                ArrayList rows = new ArrayList();
                foreach (RowItem i in list.CheckedItems) rows.Add(i.Row);
                this.SelectRows((DataRow[])rows.ToArray(typeof(DataRow)));
            }
        }

        private class RowItem
        {
            public RowItem(DataRow row, string text) { this.Row = row; this.Text = text; }
            public DataRow Row;
            public string Text;
            public override string ToString() { return this.Text; }
        }
    }

    /// <summary>
    /// 单选弹出框：ResultValue 是选中行的键值。
    /// </summary>
    public class PopupEditS : PopupEditBase
    {
        public object ResultValue
        {
            get { return this.ResultCore; }
            set { this.ResultCore = value; }
        }

        public void SelectRow(DataRow row)
        {
            this.SelectedText = row == null ? "" : this.DisplayOf(row);
            this.EditText = this.SelectedText;
            this.ResultValue = row == null ? null : this.KeyOf(row);
        }

        public override void ShowPopup()
        {
            if (this.DataTable == null) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (DataRow r in this.DataTable.Rows)
            {
                DataRow row = r;
                menu.Items.Add(this.DisplayOf(row), null, (s, e) => this.SelectRow(row));
            }
            if (this.IsHandleCreated) menu.Show(this, new System.Drawing.Point(0, this.Height));
        }
    }

    /// <summary>
    /// 带勾选框的日期（DateTimePicker）：未勾选表示不按日期过滤。
    /// </summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            this.ShowCheckBox = true;
            this.Format = DateTimePickerFormat.Short;
        }

        public DateTime DateTime
        {
            get { return this.Value; }
            set { this.Value = value; }
        }

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
    }

    /// <summary>
    /// 扩展表格：自带一个 GridView；尺码横排、合计、清零等是普通属性。
    /// </summary>
    public class GridControlEx : DevExpress.XtraGrid.GridControl
    {
        public GridControlEx()
        {
            this.MainView = new GridView(this);
        }

        public GridView GridView
        {
            get { return this.MainView as GridView; }
        }

        /// <summary>
        /// 表格的数据表。
        /// </summary>
        public new DataTable DataSource
        {
            get { return base.DataSource as DataTable; }
            set { base.DataSource = value; }
        }

        public string GoodsNoFieldName { get; set; } = "";
        public string GoodsNo { get; set; } = "";
        public string GoodsTable { get; set; } = "";
        public ArrayList SizeList { get; set; }
        public int SizeCount { get; set; }
        public string ExceptGroupSummaryColumns { get; set; } = "";
        public string ExceptClearZeroColumns { get; set; } = "";
        public bool NeedSummary { get; set; }
        public bool NeedHeaderGroup { get; set; }
        public char HeaderGroupSeparation { get; set; } = '$';
        public bool ClearZero { get; set; }
    }
}
