// 替身：框架的通用工具类中发短信用到的：出错提示、筛选条件表（FieldName、FieldValue）、表格列宽。
using System;
using System.Data;
using System.Windows.Forms;

namespace Regent.Common
{
    public partial class Utility
    {
        public static void ShowMessageError(string message, string caption)
        {
            MessageBox.Show(message, caption ?? "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 空的筛选条件数据集：一张表，每个条件一行（FieldName、FieldValue）。
        /// </summary>
        public static DataSet GetFilterDataSet()
        {
            DataSet filters = new DataSet("Filters");
            DataTable table = filters.Tables.Add("Filter");
            table.Columns.Add("FieldName", typeof(string));
            table.Columns.Add("FieldValue", typeof(object));
            return filters;
        }

        public static void AddFilter(string fieldName, object value, DataTable filter)
        {
            filter.Rows.Add(fieldName, value ?? DBNull.Value);
        }

        /// <summary>
        /// 表格各列按内容定宽。
        /// </summary>
        public static void BestFitAllColumns(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            view.BestFitColumns();
        }
    }
}
