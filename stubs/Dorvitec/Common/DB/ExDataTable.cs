// 替身：框架的数据表工具（挂单用到的部分）：把字典变成两列（Key、Value）的表。
using System.Collections.Generic;
using System.Data;

namespace Dorvitec.Common.DB
{
    public partial class ExDataTable
    {
        public DataTable GetExTable<TKey, TValue>(Dictionary<TKey, TValue> dictionary)
        {
            DataTable table = new DataTable("ExTable");
            table.Columns.Add("Key", typeof(TKey));
            table.Columns.Add("Value", typeof(TValue));
            foreach (KeyValuePair<TKey, TValue> pair in dictionary)
            {
                table.Rows.Add(pair.Key, pair.Value);
            }
            return table;
        }
    }
}
