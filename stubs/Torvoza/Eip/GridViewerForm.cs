// 替身：框架的表格查看窗：把给它的表列在表格里；可指定显示的列、列标题与隐藏的列（逗号分隔）。
using System;
using System.Data;
using System.Windows.Forms;

namespace Torvoza.Eip
{
    public partial class GridViewerForm : Form
    {
        private readonly DataTable table;
        private readonly DataGridView grid;

        public GridViewerForm(DataTable table)
        {
            this.table = table;
            this.grid = new DataGridView();
            this.grid.Name = "grid";
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.AutoGenerateColumns = false;
            this.Controls.Add(this.grid);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(640, 400);
            this.Load += new EventHandler(this.GridViewerForm_Load);
        }

        /// <summary>
        /// 要显示的列（字段名，按此顺序）；空时显示表的全部列。
        /// </summary>
        public string FieldListStrings { get; set; }
        /// <summary>
        /// 与 FieldListStrings 一一对应的列标题。
        /// </summary>
        public string FieldCaptionListStrings { get; set; }
        /// <summary>
        /// 不显示的列。
        /// </summary>
        public string FieldInvisibleListStrings { get; set; }

        private void GridViewerForm_Load(object sender, EventArgs e)
        {
            BuildColumns();
        }

        /// <summary>
        /// 按三个列表建立表格的列并绑定表。
        /// </summary>
        private void BuildColumns()
        {
            this.grid.Columns.Clear();
            string[] fields = Split(this.FieldListStrings);
            string[] captions = Split(this.FieldCaptionListStrings);
            string[] invisible = Split(this.FieldInvisibleListStrings);
            if (fields.Length == 0)
            {
                fields = new string[this.table.Columns.Count];
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i] = this.table.Columns[i].ColumnName;
                }
            }
            for (int i = 0; i < fields.Length; i++)
            {
                if (!this.table.Columns.Contains(fields[i]) || Array.IndexOf(invisible, fields[i]) >= 0)
                {
                    continue;
                }
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = fields[i];
                column.DataPropertyName = fields[i];
                column.HeaderText = i < captions.Length ? captions[i] : fields[i];
                this.grid.Columns.Add(column);
            }
            this.grid.DataSource = this.table;
        }

        private static string[] Split(string list)
        {
            return string.IsNullOrEmpty(list) ? new string[0] : list.Split(',');
        }
    }
}
