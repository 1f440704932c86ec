/*
 * Collects market-activity search input and turns it into a filter DataSet through BusinessCommon.
 * GetFilter always adds the current shop as CustomerID, then one condition for each field that is
 * filled in. The result is kept in a field, so FilterTable returns the last result until GetFilter
 * runs again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Regent.Windows;
using Torvoza.Common;
using Torvoza.Eip;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 营销活动查询条件（FormMarketActivity 的过滤器）
    /// </summary>
    public class MarketActivityFilter : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DataSet filterDataSet = null;

        private GroupControl groupFilter;
        private TableLayoutPanel tableLayout;
        private LabelRegent lblActivityID;
        private TextBoxRegent txtActivityID;
        private LabelRegent lblActivityName;
        private TextBoxRegent txtActivityName;
        private LabelRegent lblBeginDate;
        private DateEdit dtpBeginDate;
        private LabelRegent lblEndDate;
        private DateEdit dtpEndDate;

        public MarketActivityFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 过滤条件数据集（上一次 GetFilter 的结果）
        /// </summary>
        public DataSet FilterTable
        {
            get { return filterDataSet; }
            set { filterDataSet = value; }
        }

        /// <summary>
        /// 查询条件：本店的活动，加上填了的编号、名称，以及活动期与所给日期段相交
        /// </summary>
        public DataSet GetFilter()
        {
            // Each call starts a new DataSet, so conditions from an earlier call, or a DataSet set
            // through FilterTable, are dropped.
            filterDataSet = BusinessCommon.GetFilterDataSet();
            // Text inputs are trimmed before the check, so input of only spaces adds no condition.
            DataTable table = filterDataSet.Tables[0];

            //本店
            BusinessCommon.AddFilter("CustomerID", GlobalObject.ShopID, table);
            //活动编号
            if (txtActivityID.Text.Trim() != "")
                BusinessCommon.AddFilter("ActivityID", txtActivityID.Text.Trim(), table);
            //活动名称
            if (txtActivityName.Text.Trim() != "")
                BusinessCommon.AddFilter("ActivityName", txtActivityName.Text.Trim(), table);
            //活动日期
            if (dtpBeginDate.DateTime != DateTime.MinValue)
                BusinessCommon.AddFilter("BeginDate", dtpBeginDate.DateTime.ToString("yyyy-MM-dd"), table);
            // Each end of the date range is checked on its own, so the range can be open at either
            // end. A set date is sent as yyyy-MM-dd without its time.
            if (dtpEndDate.DateTime != DateTime.MinValue)
                BusinessCommon.AddFilter("EndDate", dtpEndDate.DateTime.ToString("yyyy-MM-dd"), table);

            return filterDataSet;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 4-column, 2-row grid: the label columns are fixed at 80 pixels and the two
        /// input columns split the rest evenly.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupFilter = new GroupControl();
            this.tableLayout = new TableLayoutPanel();
            this.lblActivityID = new LabelRegent();
            this.txtActivityID = new TextBoxRegent();
            this.lblActivityName = new LabelRegent();
            this.txtActivityName = new TextBoxRegent();
            this.lblBeginDate = new LabelRegent();
            this.dtpBeginDate = new DateEdit();
            this.lblEndDate = new LabelRegent();
            this.dtpEndDate = new DateEdit();
            this.groupFilter.SuspendLayout();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupFilter
            // 
            this.groupFilter.Controls.Add(this.tableLayout);
            this.groupFilter.Dock = DockStyle.Fill;
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.Text = "查询条件";
            // 
            // tableLayout
            // 
            this.tableLayout.ColumnCount = 4;
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayout.Controls.Add(this.lblActivityID, 0, 0);
            this.tableLayout.Controls.Add(this.txtActivityID, 1, 0);
            this.tableLayout.Controls.Add(this.lblActivityName, 2, 0);
            this.tableLayout.Controls.Add(this.txtActivityName, 3, 0);
            this.tableLayout.Controls.Add(this.lblBeginDate, 0, 1);
            this.tableLayout.Controls.Add(this.dtpBeginDate, 1, 1);
            this.tableLayout.Controls.Add(this.lblEndDate, 2, 1);
            this.tableLayout.Controls.Add(this.dtpEndDate, 3, 1);
            this.tableLayout.Dock = DockStyle.Fill;
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.RowCount = 2;
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            // 
            // lblActivityID
            // 
            this.lblActivityID.Dock = DockStyle.Fill;
            this.lblActivityID.Name = "lblActivityID";
            this.lblActivityID.Text = "活动编号";
            this.lblActivityID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtActivityID
            // 
            this.txtActivityID.Dock = DockStyle.Fill;
            this.txtActivityID.Name = "txtActivityID";
            this.txtActivityID.TabIndex = 0;
            // 
            // lblActivityName
            // 
            this.lblActivityName.Dock = DockStyle.Fill;
            this.lblActivityName.Name = "lblActivityName";
            this.lblActivityName.Text = "活动名称";
            this.lblActivityName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtActivityName
            // 
            this.txtActivityName.Dock = DockStyle.Fill;
            this.txtActivityName.Name = "txtActivityName";
            this.txtActivityName.TabIndex = 1;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Dock = DockStyle.Fill;
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Text = "日期从";
            this.lblBeginDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.Dock = DockStyle.Fill;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.TabIndex = 2;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Dock = DockStyle.Fill;
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Text = "到";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Dock = DockStyle.Fill;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.TabIndex = 3;
            // 
            // MarketActivityFilter
            // 
            this.Controls.Add(this.groupFilter);
            this.Name = "MarketActivityFilter";
            this.Size = new System.Drawing.Size(480, 81);
            this.tableLayout.ResumeLayout(false);
            this.groupFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
