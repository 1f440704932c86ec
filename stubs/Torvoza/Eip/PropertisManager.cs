// 替身：框架的表格设置管理：每个收银员、窗体、表格的列顺序、宽度与显示，存在替身库 GridLayout。
using System;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using StandIn;

namespace Torvoza.Eip
{
    public static partial class PropertisManager
    {
        /// <summary>
        /// 按保存的设置排列表格的列；没有保存过时不动。
        /// </summary>
        public static void GetGridViewPropertis(string formName, string userID, GridView view, string viewName)
        {
            DataTable saved = Store.Query("select ColumnName, VisibleIndex, Width, Visible from GridLayout where FormName=@p0 and UserID=@p1 and ViewName=@p2",
                formName, userID, viewName);
            foreach (DataRow row in saved.Rows)
            {
                GridColumn column = view.Columns[Convert.ToString(row["ColumnName"])];
                if (column == null)
                {
                    continue;
                }
                column.Visible = Convert.ToInt32(row["Visible"]) != 0;
                if (column.Visible)
                {
                    column.VisibleIndex = Convert.ToInt32(row["VisibleIndex"]);
                }
                column.Width = Convert.ToInt32(row["Width"]);
            }
        }

        /// <summary>
        /// 保存表格当前的列设置。
        /// </summary>
        public static void SaveGridViewPropertis(string formName, string userID, GridView view, string viewName)
        {
            Store.InTransaction(cn =>
            {
                Store.Command(cn, "delete from GridLayout where FormName=@p0 and UserID=@p1 and ViewName=@p2", new object[] { formName, userID, viewName }).ExecuteNonQuery();
                foreach (GridColumn column in view.Columns)
                {
                    Store.Command(cn, "insert into GridLayout (FormName, UserID, ViewName, ColumnName, VisibleIndex, Width, Visible) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                        new object[] { formName, userID, viewName, column.FieldName, column.VisibleIndex, column.Width, column.Visible ? 1 : 0 }).ExecuteNonQuery();
                }
            });
        }
    }
}
