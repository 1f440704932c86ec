/*
 * Shows the first table of the given dataset in an extended grid inside a dialog, relabeling three
 * key columns, fitting column widths and hiding the group panel. The form maximizes on load and
 * closes from its cancel button. A helper looks up an item type's tag in the dataset's second
 * table.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Regent.Windows;
using Regent.Generic;
using Regent.Report.Component;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 到货单与进货单明细对比。
    /// </summary>
    public partial class FormOutInDiffDetail : FormDialogRegent
    {
        public FormOutInDiffDetail(DataSet dsSource)
        {
            InitializeComponent();

            this.gridControlEx.GoodsNoFieldName = "goods_no";

            // The caption lines below run after binding and need the table to contain the
            // goods_no, goods_property_no and goods_name columns.
            this.gridControlEx.DataSource = dsSource.Tables[0];

            this.gridView_Main = this.gridControlEx.GridView;
            this.gridView_Main.Columns["goods_no"].Caption = "商品编号";
            this.gridView_Main.Columns["goods_property_no"].Caption = "属性代码";
            this.gridView_Main.Columns["goods_name"].Caption = "商品名稱";

            // 取得最大尺码项数
            int maxSizeCount = this.webServiceRegentGeneric.GetMaxSizeCount();

            this.gridView_Main.BestFitColumns();

            this.gridControlEx.GridView.OptionsView.ShowGroupPanel = false;
        }

        /// <summary>
        /// 取得固定值的Tag.
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="itemType"></param>
        /// <returns></returns>
        private string GetTag(DataSet ds, string itemType)
        {
            // If no row matches, the item type itself is returned as the tag.
            string tag = itemType;

            // Quotes are doubled, so O'Neil becomes O''Neil and stays a literal in the filter
            // expression; only the first match is used.
            DataRow[] rows = ds.Tables[1].Select("Item_Type='" + (itemType == null ? null : itemType.Replace("'", "''")) + "'");

            if (rows.Length > 0)
            {
                tag = GenericObject.ConvertToString(rows[0]["Item_Tag"]);
            }

            return tag;
        }

        private void FormOutInDiffDetail_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void buttonRegent_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
