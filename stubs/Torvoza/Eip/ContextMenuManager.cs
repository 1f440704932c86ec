// 替身：框架单据窗体的右键菜单：保存表格设置（PropertisManager）、显示货品图片（替身库 GoodsPicture）。
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using StandIn;

namespace Torvoza.Eip
{
    public class ContextMenuManager
    {
        private readonly PopupMenu menu;
        private readonly Control owner;

        public ContextMenuManager(PopupMenu menu, Control owner)
        {
            this.menu = menu;
            this.owner = owner;
        }

        /// <summary>
        /// 菜单项“保存表格设置”：保存各表格当前的列设置。
        /// </summary>
        public void InitSavePropertis(string formName, string userID, GridView[] views, string[] viewNames)
        {
            BarButtonItem item = new BarButtonItem();
            item.Caption = "保存表格设置";
            item.ItemClick += (sender, e) =>
            {
                for (int i = 0; i < views.Length; i++)
                {
                    PropertisManager.SaveGridViewPropertis(formName, userID, views[i], viewNames[i]);
                }
            };
            this.menu.AddItem(item);
        }

        /// <summary>
        /// 菜单项“货品图片”：显示表格焦点行货品（列 Item_No）的图片。
        /// </summary>
        public void InitShowPicture(GridView view)
        {
            BarButtonItem item = new BarButtonItem();
            item.Caption = "货品图片";
            item.ItemClick += (sender, e) => ShowPicture(view, this.owner);
            this.menu.AddItem(item);
        }

        /// <summary>
        /// 打开着的货品图片窗口（非模态，跟随焦点行换图）。
        /// </summary>
        internal static Form PictureForm;

        public static void ShowPicture(GridView view, IWin32Window owner)
        {
            if (PictureForm == null || PictureForm.IsDisposed)
            {
                PictureForm = new Form { Name = "GoodsPictureForm", ClientSize = new Size(320, 320), ShowInTaskbar = false };
                PictureForm.Controls.Add(new PictureBox { Name = "picture", Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom });
                PictureForm.Show(owner);
            }
            LoadPicture(view);
        }

        /// <summary>
        /// 图片窗口显示表格焦点行货品（列 Item_No）的图片；没有图片时空白并在标题上说明。
        /// </summary>
        internal static void LoadPicture(GridView view)
        {
            System.Data.DataRow row = view.GetFocusedDataRow();
            string goodsID = row == null || !row.Table.Columns.Contains("Item_No") ? "" : Convert.ToString(row["Item_No"]);
            PictureBox box = (PictureBox)PictureForm.Controls["picture"];
            object picture = Store.Scalar("select Picture from GoodsPicture where GoodsID=@p0", goodsID);
            if (picture == null || picture == DBNull.Value)
            {
                box.Image = null;
                PictureForm.Text = "没有货品图片：" + goodsID;
                return;
            }
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(Convert.ToString(picture))))
            {
                box.Image = new Bitmap(Image.FromStream(stream));
            }
            PictureForm.Text = goodsID;
        }
    }
}
