/*
 * Row-picking dialog: setting FilterTable binds the grid to the table's DefaultView, and each
 * change of the filter text rewrites that view's RowFilter as a contains-match on one column. OK,
 * Enter or a double-click stores the current row in DataRowReturn and closes with DialogResult.OK;
 * Cancel closes without setting it.
 */
namespace QuabeNia
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// 公共的查找窗体：列出 FilterTable 的行，按输入的文字过滤字段 FilterFieldID，确定后由 DataRowReturn 返回所选行。
	/// </summary>
	public class FormFilterTable : Form
	{
		private DataTable filterTable;
		private DataRow dataRowReturn;
		private Label lblFilter;
		private TextBox txtFilter;
		private DataGridView gridRows;
		private Button btnOk;
		private Button btnCancel;

		/// <summary>
		/// 过滤所用的字段。
		/// </summary>
		public string FilterFieldID { get; set; }

		/// <summary>
		/// 过滤框前的标签文字。
		/// </summary>
		public string FilterTagID
		{
			get { return this.lblFilter.Text; }
			set { this.lblFilter.Text = value; }
		}

		/// <summary>
		/// 打开时的过滤文字。
		/// </summary>
		public string FilterValueID
		{
			get { return this.txtFilter.Text; }
			set { this.txtFilter.Text = value; }
		}

		/// <summary>
		/// 调用者的窗体编号。
		/// </summary>
		public string FormID { get; set; }

		public DataTable FilterTable
		{
			get { return this.filterTable; }
			set
			{
				this.filterTable = value;
				this.gridRows.DataSource = value == null ? null : value.DefaultView;
				this.ApplyFilter();
			}
		}

		/// <summary>
		/// 确定时所选的行；取消或未选时为 null。
		/// </summary>
		public DataRow DataRowReturn
		{
			get { return this.dataRowReturn; }
		}

		public FormFilterTable()
		{
			this.InitializeComponent();
		}

		private void ApplyFilter()
		{
			if (this.filterTable == null) return;
			// Uses the first column when FilterFieldID is empty or names no column of the table.
			string field = string.IsNullOrEmpty(this.FilterFieldID) || !this.filterTable.Columns.Contains(this.FilterFieldID)
				? this.filterTable.Columns[0].ColumnName : this.FilterFieldID;
			// Escapes the text for a LIKE pattern: quotes are doubled, and [, % and * are
			// bracketed so they match literally, e.g. 5%* becomes 5[%][*]; [ is escaped first so
			// the brackets added later are not escaped again.
			string text = this.txtFilter.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
			// The filter stays on the caller's table view after the dialog closes; empty text
			// clears it.
			this.filterTable.DefaultView.RowFilter = text == "" ? "" : "Convert([" + field + "], 'System.String') like '%" + text + "%'";
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			this.ApplyFilter();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (this.gridRows.CurrentRow == null || !(this.gridRows.CurrentRow.DataBoundItem is DataRowView))
			{
				return;
			}
			this.dataRowReturn = ((DataRowView)this.gridRows.CurrentRow.DataBoundItem).Row;
			this.DialogResult = DialogResult.OK;
		}

		private void gridRows_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.btnOk_Click(this.btnOk, EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.lblFilter = new Label();
			this.txtFilter = new TextBox();
			this.gridRows = new DataGridView();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.gridRows)).BeginInit();
			this.SuspendLayout();
			this.lblFilter.Location = new Point(8, 12);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new Size(80, 20);
			this.txtFilter.Location = new Point(92, 9);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new Size(200, 21);
			this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
			this.gridRows.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gridRows.Location = new Point(8, 38);
			this.gridRows.Name = "gridRows";
			this.gridRows.ReadOnly = true;
			this.gridRows.AllowUserToAddRows = false;
			this.gridRows.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gridRows.Size = new Size(464, 280);
			this.gridRows.CellDoubleClick += new DataGridViewCellEventHandler(this.gridRows_CellDoubleClick);
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.Location = new Point(316, 326);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 27);
			this.btnOk.Text = "确定(&O)";
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(397, 326);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 27);
			this.btnCancel.Text = "取消(&C)";
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(480, 361);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.txtFilter);
			this.Controls.Add(this.gridRows);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFilterTable";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "查询";
			((System.ComponentModel.ISupportInitialize)(this.gridRows)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
