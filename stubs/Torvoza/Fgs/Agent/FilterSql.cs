// 替身：把过滤条件表（BusinessCommon.GetFilterDataSet 建的 FieldName/FieldValue 行）变成带参数的 WHERE。
using System;
using System.Collections.Generic;
using System.Data;

namespace Torvoza.Fgs.Agent
{
    internal class FilterSql
    {
        public readonly List<object> Values = new List<object>();
        private readonly List<string> parts = new List<string>();

        /// <summary>
        /// map：条件名 → 带 {0} 参数位置的 SQL 片段，如 "BillID like {0}"。表中没有对应片段的条件名不参与。
        /// like 片段的值两侧加 %。
        /// </summary>
        public FilterSql(DataSet filter, IDictionary<string, string> map)
        {
            if (filter == null || filter.Tables.Count == 0)
            {
                return;
            }
            foreach (DataRow row in filter.Tables[0].Rows)
            {
                string name = Convert.ToString(row["FieldName"]);
                string fragment;
                if (!map.TryGetValue(name, out fragment))
                {
                    continue;
                }
                object value = row["FieldValue"];
                if (fragment.Contains(" like "))
                {
                    value = "%" + Convert.ToString(value).Trim() + "%";
                }
                else if (fragment.Contains("date("))
                {
                    DateTime date;
                    if (!DateTime.TryParse(Convert.ToString(value), out date))
                    {
                        continue;
                    }
                    value = date.ToString("yyyy-MM-dd");
                }
                this.parts.Add(string.Format(fragment, "@p" + this.Values.Count));
                this.Values.Add(value);
            }
        }

        public string Where
        {
            get { return this.parts.Count == 0 ? "" : " where " + string.Join(" and ", this.parts); }
        }
    }
}
