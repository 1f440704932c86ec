// 替身：框架的表格查看窗体：列出一张表，FieldListStrings 为要显示的列、FieldCaptionListStrings 为其标题（逗号分隔）。
using System.Data;
using System.Windows.Forms;

namespace Regent.Windows
{
    public class FormGridViewer : Form
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly DataTable table;

        public FormGridViewer(DataTable table)
        {
            this.table = table;
            this.ClientSize = new System.Drawing.Size(600, 360);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.grid.Name = "grid";
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.DataSource = table;
            this.Controls.Add(this.grid);
            this.Load += (s, e) => this.ShowFields();
        }

        public string FieldListStrings { get; set; }
        public string FieldCaptionListStrings { get; set; }

        private void ShowFields()
        {
            if (string.IsNullOrEmpty(this.FieldListStrings)) return;
            string[] fields = this.FieldListStrings.Split(',');
            string[] captions = (this.FieldCaptionListStrings ?? "").Split(',');
            foreach (DataGridViewColumn column in this.grid.Columns)
            {
                int index = System.Array.IndexOf(fields, column.DataPropertyName);
                column.Visible = index >= 0;
                if (index >= 0 && index < captions.Length) column.HeaderText = captions[index];
            }
        }
    }
}
