/*
 * Holds a filter of three strings (a nation condition, a start value and an end value) and moves
 * them between a DataSet and three text boxes. A caller loads values by assigning FilterTable,
 * which copies the first row of the first table into the boxes. It reads them back with GetFilter,
 * which writes the box texts into that same row and returns the same DataSet. Escape key handlers
 * hide the hosting parent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Regent.Windows;

namespace Dorvitec.PosOne
{
    public partial class EmulantFilter : UserControl
    {
        /// <summary>
        /// Shared by the property and GetFilter. It holds the caller's DataSet by reference, so
        /// GetFilter edits the very set that was assigned.
        /// </summary>
        private DataSet filterTable = null;

        public EmulantFilter()
        {
            InitializeComponent();
            this.KeyDown += EmulantFilter_KeyDown;
            // Handlers are attached to text boxes that sit directly on this control or directly
            // inside one of its child containers; the search goes no deeper than that.
            foreach (Control c in this.Controls)
            {
                if (c is TextBoxRegent)
                {
                    TextBoxRegent txt = (TextBoxRegent)c;
                    txt.Enter += new EventHandler(txt_Enter);
                    txt.KeyDown += new KeyEventHandler(txt_KeyDown);
                }
                else if (c.Controls.Count > 0)
                {
                    foreach (Control innerC in c.Controls)
                    {
                        if (innerC is TextBoxRegent)
                        {
                            TextBoxRegent txt = (TextBoxRegent)innerC;
                            txt.Enter += new EventHandler(txt_Enter);
                            txt.KeyDown += new KeyEventHandler(txt_KeyDown);
                        }
                    }
                }
            }
            // The font comes from the shared configuration instance and replaces the font set in
            // the designer.
            this.Font = PosInterface.BaseConfigManager.GetInstance().font;
        }

        /// <summary>
        /// Escape hides the hosting panel only when the direct parent is an
        /// XtraUserControl; under any other parent the key does nothing here.
        /// </summary>
        void EmulantFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && this.Parent is DevExpress.XtraEditors.XtraUserControl)
            {
                DevExpress.XtraEditors.XtraUserControl xtraParent = this.Parent as DevExpress.XtraEditors.XtraUserControl;
                xtraParent.Hide();
                xtraParent.SendToBack();
            }
        }

        /// <summary>
        /// Unlike the control-level handler, this hides any non-null parent, whatever its type.
        /// </summary>
        void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.Parent != null)
                {
                    this.Parent.Hide();
                    this.Parent.SendToBack();
                }
            }
        }

        void txt_Enter(object sender, EventArgs e)
        {
            TextBoxRegent txt = sender as TextBoxRegent;
            if (txt != null)
            {
                // Every name reaches the default branch, so each text box selects all of its text
                // on entry.
                switch (txt.Name)
                {
                    default:
                        txt.SelectAll();
                        break;
                }
            }
        }

        public DataSet FilterTable
        {
            get { return filterTable; }
            set
            {
                filterTable = value;
                // Assigning null, an empty set, or a first table with no rows still stores the
                // value but leaves the text boxes and caption unchanged.
                if (filterTable != null && filterTable.Tables.Count > 0 && filterTable.Tables[0].Rows.Count > 0)
                {
                    // The caption is looked up under the key "filter"; when no definition is
                    // found, the caption keeps its designer text.
                    AllKeyDefineConfigDaoImpl allKeyDao = new AllKeyDefineConfigDaoImpl();
                    KeyDefineInterface keydefine=allKeyDao.GetKeyDefine("filter");
                    if(keydefine!=null){
                        this.groupFilter.Text = keydefine.KeyLabel;
                    }
                    // Only the first row is read, and the three columns must exist or the indexer
                    // throws.
                    DataRow row = filterTable.Tables[0].Rows[0];
                    txtNation.Text = row["SIN_NATION"].ToString();
                    txtStart.Text = row["SPC_ID_START"].ToString();
                    
                    txtEnd.Text = row["SPC_ID_END"].ToString();

                }
            }
        }

        public DataSet GetFilter()
        {
            if (filterTable == null)
            {
                filterTable = new DataSet();
            }
            // The three-column table and its single empty row are built only when the set has no
            // tables; an existing first table is reused, gaining an empty row if it has none.
            if (filterTable.Tables.Count == 0)
            {
                DataTable dt = new DataTable();
                DataColumn column1 = new DataColumn();
                column1.ColumnName = "SIN_NATION";
                column1.DataType = Type.GetType("System.String");
                dt.Columns.Add(column1);
                DataColumn column2 = new DataColumn();
                column2.ColumnName = "SPC_ID_START";
                column2.DataType = Type.GetType("System.String");
                dt.Columns.Add(column2);
                DataColumn column3 = new DataColumn();
                column3.ColumnName = "SPC_ID_END";
                column3.DataType = Type.GetType("System.String");
                dt.Columns.Add(column3);
                filterTable.Tables.Add(dt);
                filterTable.Tables[0].Rows.Add(filterTable.Tables[0].NewRow());
            }
            // Covers a reused first table that has no rows, so the writes below always have a row
            // 0.
            if (filterTable.Tables[0].Rows.Count == 0)
            {
                filterTable.Tables[0].Rows.Add(filterTable.Tables[0].NewRow());
            }
            // The first row of the first table is overwritten with the current box texts, and the
            // assignment throws if that table lacks any of these columns. For example, after
            // FilterTable loads a row with SPC_ID_START "A", editing the start box to "B" and
            // calling GetFilter leaves "B" in that row of the caller's set.
            filterTable.Tables[0].Rows[0]["SIN_NATION"] = txtNation.Text;
            filterTable.Tables[0].Rows[0]["SPC_ID_START"] = txtStart.Text;
            filterTable.Tables[0].Rows[0]["SPC_ID_END"] = txtEnd.Text;
            return filterTable;
        }
    }
}
