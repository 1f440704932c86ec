// 替身：框架单据控件的公用方法：货品图片随焦点行、回车加新行、打开色码明细（由单据窗体的事件打开色码窗口，关闭后货品行数量取色码合计）。
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using StandIn;
using Torvoza.Controls;

namespace Torvoza.Eip
{
    public class BusinessControlComm
    {
        /// <summary>
        /// 打开色码明细时引发：参数的值为尺码名称（按序号）；事件处理者打开色码窗口，取消（Cancel）表示没有改动。
        /// </summary>
        public event EventHandler<CommonCustomerEventArgs> OpenSizeDetailFormEvent;

        /// <summary>
        /// 色码明细：焦点货品行的色码行交给事件处理者编辑；之后货品行数量为其色码行合计。有改动时为真。
        /// </summary>
        public bool OpenSizeDetailForm(GridView goodsView, GridView sizeView, DataTable sizeTable, FormBill.EditStatus status, string detailIDField)
        {
            DataRow goods = goodsView.GetFocusedDataRow();
            if (goods == null || this.OpenSizeDetailFormEvent == null)
            {
                return false;
            }
            DataTable sizes = Store.Query("select SizeName from Size order by rowid");
            string[] names = new string[sizes.Rows.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = Convert.ToString(sizes.Rows[i]["SizeName"]);
            }
            CommonCustomerEventArgs e = new CommonCustomerEventArgs(names);
            this.OpenSizeDetailFormEvent(this, e);
            if (e.Cancel)
            {
                return false;
            }
            int total = 0;
            foreach (DataRow size in sizeTable.Select(detailIDField + "='" + Convert.ToString(goods[detailIDField]).Replace("'", "''") + "'"))
            {
                total += size["total"] == DBNull.Value ? 0 : Convert.ToInt32(size["total"]);
            }
            goods["Make_Qty"] = total;
            return true;
        }

        /// <summary>
        /// 回车：可编辑、焦点在最后一行且已有货号时加一行新货品。
        /// </summary>
        public static void EnterToGetGoodsIDNew(GridView goodsView, DataTable sizeTable, string keyColumn, string billID, string detailIDField, object shopID)
        {
            DataRow goods = goodsView.GetFocusedDataRow();
            if (goodsView.OptionsBehavior.Editable && goods != null && goodsView.FocusedRowHandle == goodsView.RowCount - 1
                && Convert.ToString(goods["Item_No"]) != "")
            {
                goodsView.AddNewRow();
            }
        }

        /// <summary>
        /// 货品图片跟随焦点行：图片窗口（右键菜单“货品图片”打开）开着时换成新焦点行货品的图片。
        /// </summary>
        public static void ShowPicture(bool follow, GridView goodsView)
        {
            if (follow && ContextMenuManager.PictureForm != null && !ContextMenuManager.PictureForm.IsDisposed && ContextMenuManager.PictureForm.Visible)
            {
                ContextMenuManager.LoadPicture(goodsView);
            }
        }
    }
}
