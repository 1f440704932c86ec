/*
 * Lets a user search token-coil records by shop, member number, name and factory application
 * number, then shows the matches in a read-only grid. On load, the form sets its language and
 * captions and opens maximized. Search turns the shop ID and the non-blank filter boxes into a
 * name/value DataSet, passes it to CustomerVip.FindTokenCoil, binds the returned table and then
 * sets which columns show and their captions. The Chinese link remembers the control that was
 * active when the mouse moved over it, and the on-screen keyboard it opens is given that control.
 * Double-clicking a RealName cell opens a detail dialog for that row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Regent.Windows;
using Regent.Generic;
using Torvoza.Fgs.Agent;

namespace Dorvitec.PosOne
{
    public partial class PosVipAlternative : FormDialogRegent
    {
        /// <summary>
        /// Used by BuildFilter to take the apply date from the server clock rather than the local
        /// one.
        /// </summary>
        private WebServiceRegentModule _RegentGeneric;
        /// <summary>
        /// Captured on mouse move, before a click on the link can change ActiveControl, so the
        /// keyboard targets the field the user was typing in.
        /// </summary>
        private Control _lastActiveControl;
        /// <summary>
        /// Created on first use and created again once disposed, so an open keyboard window is
        /// reused instead of duplicated.
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard _screenKeyboard;
        private GlobalRegent _global;

        public PosVipAlternative(GlobalRegent global)
            : base()
        {
            _RegentGeneric = new WebServiceRegentModule();

            _lastActiveControl = null;

            _screenKeyboard = null;

            InitializeComponent();

            _global = global;
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {

                // The finally block restores the cursor even when the search throws; the exception
                // still propagates to the caller.
                this.Cursor = Cursors.WaitCursor;
                DataTable tb = CustomerVip.FindTokenCoil(BuildFilter());
                gridVip.DataSource = tb;
                // Runs after binding so it sees the columns that belong to the new table.
                SetGridColumns();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void SetGridColumns()
        {
            string str = "";
            bool blnVisible = true;
            bool blnAllowEdit = false;
            bool blnAllowIncrementalSearch = false;
            // Example: for a result with vip_no, shop_id and RealName, vip_no and RealName are
            // shown with captions from GetCaption, and shop_id is hidden by the default branch.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridViewVip.Columns)
            {
                blnVisible = true;
                // AllowEdit is reset to false for every column here.
                blnAllowEdit = false;
                blnAllowIncrementalSearch = false;
                switch (column.FieldName)
                {
                    case "vip_no":
                        str = base.GetCaption("vip_no");
                        break;
                    case "name":
                        str = base.GetCaption("name");
                        break;
                    case "token":
                        str = base.GetCaption("token");
                        break;
                    case "status_notice":
                        str = base.GetCaption("status_notice");
                        break;
                    case "RealName":
                        str = base.GetCaption("RealName");
                        break;
                    default:
                        blnVisible = false;
                        break;
                }
                column.Caption = str;
                column.OptionsColumn.AllowEdit = blnAllowEdit;
                column.Visible = blnVisible;
                column.OptionsColumn.AllowIncrementalSearch = blnAllowIncrementalSearch;
            }
            gridViewVip.BestFitColumns();
        }
        private void linkKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_screenKeyboard == null || _screenKeyboard.IsDisposed) _screenKeyboard = new ScreenKeyboard.ScreenKeyboard(this, _lastActiveControl);
            _screenKeyboard.TopMost = true;
            _screenKeyboard.Show();
        }
        private void linkKeyboard_MouseMove(object sender, MouseEventArgs e)
        {
            _lastActiveControl = this.ActiveControl;
            
        }

        private DataSet BuildFilter()
        {
            DataTable td1 = new DataTable();
            DataColumn dc = null;
            dc = new DataColumn("name");
            td1.Columns.Add(dc);
            dc = new DataColumn("value");
            td1.Columns.Add(dc);

            // Each filter is a row of name and value; the apply date is the server date with its
            // time part dropped.
            Regent.Common.Utility.AddFilter("applydate", _RegentGeneric.GetServerDate().Date, td1);

            DataRow dr;
            // Optional criteria are added only when non-empty; the text boxes are trimmed, so "
            // 123 " becomes vip_no = 123 and a blank box adds no row. ShopID is tested without
            // trimming.
            if (_global.ShopID.Length > 0)
            {
                dr = td1.NewRow();
                dr[0] = "shop_id";
                dr[1] = _global.ShopID;
                td1.Rows.Add(dr);
            }
            if (this.txtVipNo.Text.Trim().Length > 0)
            {
                dr = td1.NewRow();
                dr[0] = "vip_no";
                dr[1] = this.txtVipNo.Text.Trim();
                td1.Rows.Add(dr);
            }
            if (this.txtName.Text.Trim().Length > 0)
            {
                dr = td1.NewRow();
                dr[0] = "name";
                dr[1] = this.txtName.Text.Trim();
                td1.Rows.Add(dr);
            }
            if (this.txtToken.Text.Trim().Length > 0)
            {
                dr = td1.NewRow();
                dr[0] = "token";
                dr[1] = this.txtToken.Text.Trim();
                td1.Rows.Add(dr);
            }

            DataSet td = new DataSet();
            td.Tables.Add(td1);

            return td;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetCaptions()
        {
            // This label keeps fixed text; the other two labels are looked up by caption key.
            this.lbToken.Text = "Fty Appl No.";
            this.lbName.Text = base.GetCaption("name");
            this.lbShopID.Text = base.GetCaption("shop_id");
        }

        private void PosVipAlternative_Load(object sender, EventArgs e)
        {
            this.Language = GlobalRegent.GlobalRegentObject.LanguageID;
            this.LoadCaptionsProperty("POSOneDiscount.Mobile");

            this.SetCaptions();

            gridViewVip.OptionsView.ShowFooter = true;
            gridViewVip.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridViewVip.GroupSummary.Clear();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }
        private void gridVip_DoubleClick(object sender, EventArgs e)
        {
            
            // Only a double-click on the RealName column opens details, and the focused row's
            // vip_no value is passed to the detail form; ShowDialog blocks until that form closes.
            if (gridViewVip.RowCount == 0) return;
            string focused_name = gridViewVip.FocusedColumn.FieldName;
            if (focused_name == "RealName")
            {
                string token = gridViewVip.GetFocusedRowCellValue("vip_no").ToString();

                FormVipAlternativeDetailed detailForm = new FormVipAlternativeDetailed(token);
                detailForm.ShowDialog();
            }
            
        }
    }
}
