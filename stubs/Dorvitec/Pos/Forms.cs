// 替身：框架的收银小窗体：输入付款码、等待付款（可取消）、按条件选表中行。
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Dorvitec.Pos
{
    /// <summary>
    /// 扫描或输入付款码：确定时 Barcode 为所输入的码。
    /// </summary>
    public class InputTabaoBarcodeForm : Form
    {
        private TextBox textBarcode = new TextBox();

        public InputTabaoBarcodeForm()
        {
            this.Text = "付款码";
            this.ClientSize = new Size(320, 90);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.textBarcode.Name = "textBarcode";
            this.textBarcode.SetBounds(12, 12, 296, 24);
            Button ok = new Button { Name = "buttonOK", Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(152, 50, 75, 28);
            Button cancel = new Button { Name = "buttonCancel", Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(233, 50, 75, 28);
            this.Controls.AddRange(new Control[] { this.textBarcode, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        public string Barcode
        {
            get { return this.textBarcode.Text.Trim(); }
            set { this.textBarcode.Text = value; }
        }
    }

    /// <summary>
    /// 按条件列出表中的行供选择；IsDataTableReturn 时 DataTabelReturn 为所选的行。
    /// </summary>
    public class FormFilterTable : Form
    {
        public DevExpress.XtraGrid.GridControl gridTable = new DevExpress.XtraGrid.GridControl();
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewTable = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DataTable filterTable;

        public FormFilterTable()
        {
            this.Text = "选择";
            this.ClientSize = new Size(640, 420);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.gridTable.Name = "gridTable";
            this.gridTable.MainView = this.gridViewTable;
            this.gridTable.Dock = DockStyle.Fill;
            Button ok = new Button { Name = "buttonOK", Text = "确定", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => { this.DialogResult = DialogResult.OK; };
            this.Controls.Add(this.gridTable);
            this.Controls.Add(ok);
        }

        public bool IsDataTableReturn { get; set; }
        public string FilterFieldID { get; set; }
        public string FilterTagID { get; set; }
        public string FilterValueID { get; set; }
        public string FormID { get; set; }
        public string[] InvisibleColumns { get; set; }
        public string Language { get; set; }

        public DataTable FilterTable
        {
            get { return this.filterTable; }
            set
            {
                this.filterTable = value;
                this.gridTable.DataSource = value;
                if (this.InvisibleColumns != null)
                    foreach (string name in this.InvisibleColumns)
                        if (this.gridViewTable.Columns[name] != null) this.gridViewTable.Columns[name].Visible = false;
            }
        }

        /// <summary>
        /// 确定时焦点所在的行；没有时为 null。
        /// </summary>
        public DataRow DataRowReturn
        {
            get { return this.gridViewTable.GetDataRow(this.gridViewTable.FocusedRowHandle); }
        }

        /// <summary>
        /// 所选的行（同 FilterTable 的列）。
        /// </summary>
        public DataTable DataTabelReturn
        {
            get
            {
                DataTable result = this.filterTable.Clone();
                foreach (int handle in this.gridViewTable.GetSelectedRows())
                {
                    DataRow row = this.gridViewTable.GetDataRow(handle);
                    if (row != null) result.ImportRow(row);
                }
                return result;
            }
        }
    }
}

namespace Dorvitec
{
    /// <summary>
    /// 付款码输入框的另一个名字；成员都在 Dorvitec.Pos.InputTabaoBarcodeForm。
    /// </summary>
    public class InputTabaoBarcodeForm : Pos.InputTabaoBarcodeForm { }

    /// <summary>
    /// 等待付款结果：收银员按取消时 IsCancel 为 true。
    /// </summary>
    public class TabaoBarcodeWaitForm : Form
    {
        public TabaoBarcodeWaitForm()
        {
            this.Text = "等待付款";
            this.ClientSize = new Size(280, 90);
            this.StartPosition = FormStartPosition.CenterScreen;
            Label label = new Label { Text = "正在等待顾客付款……", AutoSize = true, Location = new Point(12, 14) };
            Button cancel = new Button { Name = "buttonCancel", Text = "取消", Location = new Point(190, 50) };
            cancel.Click += (s, e) => { this.IsCancel = true; this.DialogResult = DialogResult.Cancel; };
            this.Controls.AddRange(new Control[] { label, cancel });
            this.CancelButton = cancel;
        }

        public bool IsCancel { get; private set; }
    }
}
