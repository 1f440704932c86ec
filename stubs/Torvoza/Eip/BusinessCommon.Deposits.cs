// 替身：Eip 业务公共方法中的查询条件集（订金列表所用）。
using System.Data;

namespace Torvoza.Eip
{
    public partial class BusinessCommon
    {
        /// <summary>
        /// 空的查询条件集：一张表，每行一个条件（字段 FieldName、值 FieldValue、是否精确 Exact：1 为等于，0 为包含）。
        /// </summary>
        public static DataSet GetFilterDataSet()
        {
            DataTable table = new DataTable("Filter");
            table.Columns.Add("FieldName", typeof(string));
            table.Columns.Add("FieldValue", typeof(object));
            table.Columns.Add("Exact", typeof(int));
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }
    }
}
