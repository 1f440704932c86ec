// 替身：Eip 业务公共方法中库存查询所用的查询条件表（字段、值），与选项缓存。
using System.Data;

namespace Torvoza.Eip
{
    public static partial class BusinessCommon
    {
        /// <summary>
        /// 空的查询条件集：一张表，每行一个条件（字段 FieldName、值 FieldValue）。
        /// </summary>
        public static DataSet GetFilterDataSet()
        {
            DataTable table = new DataTable("Filter");
            table.Columns.Add("FieldName", typeof(string));
            table.Columns.Add("FieldValue", typeof(object));
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }

        public static void AddFilter(string fieldName, object value, DataTable filterTable)
        {
            filterTable.Rows.Add(fieldName, value);
        }
    }

    public static partial class CacheManager
    {
        /// <summary>
        /// 选项值（表 Options）；没有设置时为空串。
        /// </summary>
        public static string GetOption(string optionId)
        {
            return new Regent.Generic.WebServiceRegentGeneric().GetOptions(optionId);
        }
    }
}
