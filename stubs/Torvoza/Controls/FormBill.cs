// 替身：框架的单据窗体。AreaWorkBase 是工作区窗体；FormBill 带编辑状态；FormBillNormal 是常规单据窗体：
// 上方工具条（barNavigation，按钮由 ToolbarManager 放入），两页（列表页：单据列表 devGridControl1 与下方查询区 panelControl1；
// 明细页：由派生窗体放入单据的编辑控件），下方状态条（barStatus）。DataSource 是单据列表的数据。
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Dorvitec.Windows
{
    public class AreaWorkBase : Torvoza.Controls.Form
    {
    }
}

namespace Torvoza.Controls
{
    public class FormBill : Dorvitec.Windows.AreaWorkBase
    {
        /// <summary>
        /// 编辑状态：浏览、修改、新增（各单据窗体用的名字不同，值相同）。
        /// </summary>
        public enum EditStatus
        {
            Browse = 0,
            Browsing = Browse,
            StatusInit = Browse,
            Idle = Browse,
            Edit = 1,
            Editing = Edit,
            StatusEdit = Edit,
            EditModify = Edit,
            Add = 2,
            Adding = Add,
            StatusAdd = Add,
            EditAdd = Add
        }

        public EditStatus CurrentEditStatus { get; set; }
    }

    public class FormBillNormal : FormBill
    {
        protected Regent.Windows.FormConsoleBase parentForm;
        protected BarManager barManager1;
        protected Bar barNavigation;
        protected Bar barStatus;
        protected ImageList imageList1;
        protected XtraTabControl xtraTabControl1;
        protected XtraTabPage xtraTabPage1;
        protected XtraTabPage xtraTabPage2;
        protected PanelControl panelControl1;
        protected DevGridControl devGridControl1;
        protected DevGridView devGridView1;
        protected PopupMenu popupMenuContext;
        private ToolStrip toolStripNavigation;
        private StatusStrip statusStripBill;

        public FormBillNormal()
        {
            this.InitializeBase();
        }

        public FormBillNormal(Regent.Windows.FormConsoleBase parentForm) : this()
        {
            this.parentForm = parentForm;
        }

        /// <summary>
        /// 单据列表的数据：设置时绑定到列表表格（引发其 DataSourceChanged）。
        /// </summary>
        public DataTable DataSource
        {
            get { return this.devGridControl1.DataSource as DataTable; }
            set { this.devGridControl1.DataSource = value; }
        }

        /// <summary>
        /// 单据数据的绑定：EndCurrentEdit 先把各绑定控件的值写回数据（如 .NET 的 CurrencyManager，Mono 的不做这一步），再结束编辑。
        /// </summary>
        public new BillBindingContext BindingContext
        {
            get { return new BillBindingContext(base.BindingContext); }
        }

        /// <summary>
        /// 是否在表头右键时弹出右键菜单。
        /// </summary>
        public bool ShowContextMenu { get; set; } = true;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ToolbarManager.RefreshStrip(this.barNavigation);
        }

        private void InitializeBase()
        {
            this.barManager1 = new BarManager();
            this.barNavigation = new Bar(this.barManager1, "barNavigation");
            this.barStatus = new Bar(this.barManager1, "barStatus");
            this.barManager1.StatusBar = this.barStatus;
            this.imageList1 = new ImageList();
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.xtraTabPage2 = new XtraTabPage();
            this.panelControl1 = new PanelControl();
            this.devGridControl1 = new DevGridControl();
            this.devGridView1 = new DevGridView();
            this.popupMenuContext = new PopupMenu(this.barManager1);
            this.toolStripNavigation = new ToolStrip();
            this.statusStripBill = new StatusStrip();
            this.SuspendLayout();
            // 列表表格
            this.devGridControl1.Name = "devGridControl1";
            this.devGridControl1.Dock = DockStyle.Fill;
            this.devGridControl1.MainView = this.devGridView1;
            this.devGridView1.GridControl = this.devGridControl1;
            this.devGridView1.Name = "devGridView1";
            this.devGridView1.OptionsBehavior.Editable = false;
            // 查询区
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Height = 115;
            // 两页
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "列表";
            this.xtraTabPage1.Controls.Add(this.devGridControl1);
            this.xtraTabPage1.Controls.Add(this.panelControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "明细";
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.TabPages.Add(this.xtraTabPage1);
            this.xtraTabControl1.TabPages.Add(this.xtraTabPage2);
            // 工具条与状态条
            this.toolStripNavigation.Name = "toolStripNavigation";
            this.toolStripNavigation.Dock = DockStyle.Top;
            this.statusStripBill.Name = "statusStripBill";
            ToolbarManager.Attach(this.barNavigation, this.toolStripNavigation);
            ToolbarManager.Attach(this.barStatus, this.statusStripBill);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.toolStripNavigation);
            this.Controls.Add(this.statusStripBill);
            this.devGridControl1.MouseUp += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right && this.ShowContextMenu && this.popupMenuContext.ItemLinks.Count > 0)
                {
                    this.popupMenuContext.ShowPopup(this.devGridControl1.PointToScreen(e.Location));
                }
            };
            this.ClientSize = new Size(800, 500);
            this.ResumeLayout(false);
        }
    }

    public class BillBindingContext
    {
        private readonly System.Windows.Forms.BindingContext context;

        public BillBindingContext(System.Windows.Forms.BindingContext context)
        {
            this.context = context;
        }

        public BillBindingManager this[object dataSource]
        {
            get { return new BillBindingManager(this.context[dataSource]); }
        }
    }

    public class BillBindingManager
    {
        private readonly BindingManagerBase manager;

        public BillBindingManager(BindingManagerBase manager)
        {
            this.manager = manager;
        }

        public void EndCurrentEdit()
        {
            DataRowView current = this.manager.Count > 0 ? this.manager.Current as DataRowView : null;
            if (current != null)
            {
                // 先读出全部控件的值再一起写入当前行，免得写一列时数据回推把别的控件的值冲掉
                current.BeginEdit();
                foreach (Binding binding in this.manager.Bindings)
                {
                    string field = binding.BindingMemberInfo.BindingField;
                    DataColumn column = current.Row.Table.Columns[field];
                    PropertyDescriptor property = TypeDescriptor.GetProperties(binding.Control)[binding.PropertyName];
                    if (column == null || property == null || column.ReadOnly || column.Expression != "")
                    {
                        continue;
                    }
                    object value = property.GetValue(binding.Control);
                    try
                    {
                        current[field] = value == null || Convert.ToString(value) == "" ? (object)DBNull.Value : Convert.ChangeType(value, column.DataType);
                    }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException)
                    {
                        // 控件里的文字不是该列的类型：该列保持原值
                    }
                }
                current.EndEdit();
            }
            this.manager.EndCurrentEdit();
        }
    }
}
