// 替身：Eip 业务公共方法中查询菜单所用的：把多选框所选各行的一列加为同名的多个条件。
using System.Data;

namespace Torvoza.Eip
{
    public partial class BusinessCommon
    {
        /// <summary>
        /// selected 每行的 column 列各加一个 fieldName 条件；selected 为空时不加。
        /// </summary>
        public static void AddFilterFromDataTable(DataTable filterTable, string fieldName, string column, DataTable selected)
        {
            if (selected == null || !selected.Columns.Contains(column)) return;
            foreach (DataRow row in selected.Rows)
            {
                AddFilter(fieldName, row[column], filterTable);
            }
        }
    }
}
