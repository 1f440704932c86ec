// 替身：报表框架的多选弹出编辑框（PopupEditM2）与报表定义（ReportHelper、ReportEvents、Util）。
// 编辑框可直接输入；按钮弹出所属模块（商品、仓库、客户）的列表，勾选后 ResultValue 为所选行（编号、名称）。列表取自替身库。
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using StandIn;

namespace Regent.Report.Define
{
    public partial class ReportHelper
    {
        /// <summary>
        /// 弹出框返回值的类型。
        /// </summary>
        public enum DataValueType
        {
            String,
            PrimaryKey,
            AsInt,
            EN_UC,
            EN,
            AppID,
        }

        public static string Locale { get; set; }
        public static string Operator { get; set; }
        public static string WebUser { get; set; }
        public static string WebPassword { get; set; }
    }

    public partial class ReportEvents
    {
        public delegate void ValueChangedEventHandler(object sender, object newValue, object oldValue);
    }
}

namespace Regent.Report.Generic
{
    public static partial class Util
    {
        /// <summary>
        /// 报表的基础语言改为 ReportHelper.Locale。
        /// </summary>
        public static void ResetBaseLocale()
        {
            System.Globalization.CultureInfo culture;
            try
            {
                culture = string.IsNullOrEmpty(Regent.Report.Define.ReportHelper.Locale) ? System.Globalization.CultureInfo.CurrentUICulture : new System.Globalization.CultureInfo(Regent.Report.Define.ReportHelper.Locale);
            }
            catch (ArgumentException)
            {
                culture = System.Globalization.CultureInfo.CurrentUICulture;
            }
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}

namespace Regent.Report.Component
{
    public class PopupEditM2 : UserControl
    {
        public delegate void EditTextValidating(object sender, CancelEventArgs e);
        public delegate void EditKeyDown(object sender, KeyEventArgs e);

        private readonly TextBox textEdit;
        private readonly Button buttonPopup;
        private string selectedText = "";
        private string lastText = "";

        public event EditTextValidating OnEditTextValidating;
        public event EditKeyDown OnEditKeyDown;
        public event Regent.Report.Define.ReportEvents.ValueChangedEventHandler ValueChangedEvents;

        public string Caption { get; set; }
        /// <summary>
        /// 弹出列表的数据（为 null 时按 Module 从替身库取）。
        /// </summary>
        public DataTable DataTable1 { get; set; }
        /// <summary>
        /// 已选的行（编号、名称）。
        /// </summary>
        public DataTable DataTable2 { get; set; }
        public Regent.Report.Define.ReportHelper.DataValueType DataValueType { get; set; }
        public string ExtWhere { get; set; }
        public bool IsExcludeShutout { get; set; }
        public bool IsUseEditRight { get; set; }
        public bool IsUseRight { get; set; }
        public string KeyName { get; set; }
        /// <summary>
        /// 模块：商品（goods、Goods、GOODS、MIS…）、仓库（warehouse）、客户（BASE_CUSTOMER、Customer）。
        /// </summary>
        public string Module { get; set; }
        public bool ShowFilterPanel { get; set; }
        public PopupEditForm PopupForm { get; private set; }

        /// <summary>
        /// 弹出列表所选行（第一列编号、第二列名称）；未选过为 null。
        /// </summary>
        public object ResultValue { get; set; }

        /// <summary>
        /// 弹出列表所选行的编号（以逗号连接）。
        /// </summary>
        public string SelectedText
        {
            get { return this.selectedText; }
        }

        public string EditText
        {
            get { return this.textEdit.Text; }
            set { this.textEdit.Text = value ?? ""; }
        }

        public bool ReadOnly
        {
            get { return this.textEdit.ReadOnly; }
            set { this.textEdit.ReadOnly = value; }
        }

        public PopupEditM2()
        {
            this.PopupForm = new PopupEditForm();
            this.textEdit = new TextBox { Dock = DockStyle.Fill };
            this.buttonPopup = new Button { Dock = DockStyle.Right, Width = 24, Text = "…" };
            this.textEdit.TextChanged += (sender, e) =>
            {
                string old = this.lastText;
                this.lastText = this.textEdit.Text;
                if (this.ValueChangedEvents != null) this.ValueChangedEvents(this, this.textEdit.Text, old);
            };
            this.textEdit.KeyDown += (sender, e) => { if (this.OnEditKeyDown != null) this.OnEditKeyDown(this, e); };
            this.textEdit.Validating += (sender, e) => { if (this.OnEditTextValidating != null) this.OnEditTextValidating(this, e); };
            this.buttonPopup.Click += (sender, e) => this.ShowPopup();
            this.Controls.Add(this.textEdit);
            this.Controls.Add(this.buttonPopup);
            this.Height = 21;
        }

        public void SelectAll()
        {
            this.textEdit.Focus();
            this.textEdit.SelectAll();
        }

        /// <summary>
        /// 弹出列表；确定时记下所勾选的行。
        /// </summary>
        public void ShowPopup()
        {
            DataTable source = this.DataTable1 ?? this.ModuleTable();
            this.PopupForm.Fill(source, this.DataTable2);
            if (this.PopupForm.ShowDialog(this) == DialogResult.OK)
            {
                this.Choose(this.PopupForm.Checked());
            }
        }

        /// <summary>
        /// 以 table（编号、名称）为所选：ResultValue、DataTable2、SelectedText 与编辑框文字随之改变。
        /// </summary>
        public void Choose(DataTable table)
        {
            this.ResultValue = table;
            this.DataTable2 = table;
            string[] ids = new string[table.Rows.Count];
            for (int i = 0; i < ids.Length; i++) ids[i] = Convert.ToString(table.Rows[i][0]);
            this.selectedText = string.Join(",", ids);
            this.EditText = this.selectedText;
        }

        private DataTable ModuleTable()
        {
            string module = (this.Module ?? "").ToLowerInvariant();
            if (module.Contains("warehouse"))
            {
                return Store.Query("select Warehouse_ID ID, Warehouse_Name Name from Admin_Warehouse where Warehouse_Status=0 order by Warehouse_ID");
            }
            if (module.Contains("customer"))
            {
                string shopId = Regent.Generic.GlobalRegent.GlobalRegentObject == null ? "" : Regent.Generic.GlobalRegent.GlobalRegentObject.ShopID;
                return Store.Query("select CustomerID ID, CustomerAbbrev Name from Customer where ShopID=@p0 order by CustomerID", shopId);
            }
            if (module.Contains("regional"))
            {
                return new DataTable();
            }
            return Store.Query("select GoodsID ID, GoodsName Name from Goods order by GoodsID");
        }
    }

    /// <summary>
    /// PopupEditM2 的弹出列表：每行一个勾选框（编号-名称）。
    /// </summary>
    public class PopupEditForm : Form
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private DataTable source = new DataTable();

        public MultiSelect MultiSelect2 { get; private set; }

        public PopupEditForm()
        {
            this.MultiSelect2 = new MultiSelect();
            Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            this.Controls.Add(this.list);
            this.Controls.Add(ok);
            this.AcceptButton = ok;
            this.Size = new Size(320, 360);
            this.StartPosition = FormStartPosition.CenterParent;
        }

        internal void Fill(DataTable source, DataTable selected)
        {
            this.source = source;
            this.list.Items.Clear();
            foreach (DataRow row in source.Rows)
            {
                bool isChecked = false;
                if (selected != null && this.MultiSelect2.RetainData2 && selected.Columns.Count > 0)
                {
                    foreach (DataRow chosen in selected.Rows) isChecked |= Convert.ToString(chosen[0]) == Convert.ToString(row[0]);
                }
                this.list.Items.Add(Convert.ToString(row[0]) + "-" + (source.Columns.Count > 1 ? Convert.ToString(row[1]) : ""), isChecked);
            }
        }

        internal DataTable Checked()
        {
            DataTable table = new DataTable("Table");
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Name", typeof(string));
            foreach (int index in this.list.CheckedIndices)
            {
                DataRow row = this.source.Rows[index];
                table.Rows.Add(Convert.ToString(row[0]), this.source.Columns.Count > 1 ? Convert.ToString(row[1]) : "");
            }
            return table;
        }
    }

    public class MultiSelect
    {
        /// <summary>
        /// 再次弹出时保留上次所选。
        /// </summary>
        public bool RetainData2 { get; set; }

        public SelectFilter SelectFilter { get; } = new SelectFilter();
    }
}
