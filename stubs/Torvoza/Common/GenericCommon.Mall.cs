// 替身：框架通用方法中单据窗体用到的部分：表格列宽、编辑控件的可用状态、按钮框只读、数据行复制、整列赋值、单元格是否改过。
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Torvoza.Common
{
    public static partial class GenericCommon
    {
        public static void GridViewBestFitColumns(GridView view)
        {
            view.BestFitColumns();
        }

        /// <summary>
        /// 把一组控件（含其子控件）设为可用或不可用；except 中的控件不动。
        /// </summary>
        public static void SetControlStatus(Control.ControlCollection controls, bool enabled, params Control[] except)
        {
            foreach (Control control in controls)
            {
                if (Array.IndexOf(except, control) >= 0 || control is Label)
                {
                    continue;
                }
                if (control is Panel || control is GroupBox || control is TableLayoutPanel || control is UserControl)
                {
                    SetControlStatus(control.Controls, enabled, except);
                }
                else
                {
                    control.Enabled = enabled;
                }
            }
        }

        public static void SetButtonEditReadOnly(ButtonEdit edit, bool readOnly)
        {
            edit.Properties.ReadOnly = readOnly;
        }

        /// <summary>
        /// 把 source 中与 target 同名的列的值复制到 target。
        /// </summary>
        public static void CopyDataRow(DataRow target, DataRow source)
        {
            foreach (DataColumn column in source.Table.Columns)
            {
                if (target.Table.Columns.Contains(column.ColumnName) && !target.Table.Columns[column.ColumnName].ReadOnly)
                {
                    target[column.ColumnName] = source[column];
                }
            }
        }

        /// <summary>
        /// 表中每一行的某列都设为 value（表中没有该列时不动）。
        /// </summary>
        public static void SetDataTableFieldValue(string column, object value, DataTable table)
        {
            if (table == null || !table.Columns.Contains(column))
            {
                return;
            }
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row[column] = value;
                }
            }
        }

        /// <summary>
        /// 焦点单元格的编辑值是否与行中的值不同。
        /// </summary>
        public static bool GridViewIsCellModified(GridView view)
        {
            if (view.FocusedColumn == null)
            {
                return false;
            }
            object stored = view.GetFocusedRowCellValue(view.FocusedColumn);
            return !Equals(Convert.ToString(stored), Convert.ToString(view.EditingValue));
        }
    }
}
