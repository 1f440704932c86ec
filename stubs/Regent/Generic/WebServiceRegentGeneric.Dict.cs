// 替身：总部通用 Web 服务的字典方法（长度、尺码、颜色、任意字典），在替身库上按条件取 键→名称。
using System;
using System.Collections.Generic;
using System.Data;
using Dorvitec.Generic;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 取字典：表 table 中 keyField→valueField，按条件过滤、按 orderField 排序。
        /// </summary>
        public Dictionary<string, string> getDict(string table, string keyField, string valueField, string orderField, ConditionValueService[] conditions)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (DataRow row in QueryDict(table, keyField, valueField, orderField, conditions).Rows)
            {
                dict[Convert.ToString(row[0])] = Convert.ToString(row[1]);
            }
            return dict;
        }

        /// <summary>
        /// 长度字典（键为整数）；键字段是表的第一列。
        /// </summary>
        public Dictionary<int, string> getDictLong(string table, string valueField, ConditionValueService[] conditions)
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();
            string key = FirstColumn(table);
            foreach (DataRow row in QueryDict(table, key, valueField, key, conditions).Rows)
            {
                dict[Convert.ToInt32(row[0])] = Convert.ToString(row[1]);
            }
            return dict;
        }

        public Dictionary<string, string> getDictSize(string table, string valueField, ConditionValueService[] conditions)
        {
            string key = FirstColumn(table);
            return this.getDict(table, key, valueField, key, conditions);
        }

        public Dictionary<string, string> getDictColor(string table, string valueField, ConditionValueService[] conditions)
        {
            string key = FirstColumn(table);
            return this.getDict(table, key, valueField, key, conditions);
        }

        private static DataTable QueryDict(string table, string keyField, string valueField, string orderField, ConditionValueService[] conditions)
        {
            foreach (string name in new string[] { table, keyField, valueField, orderField })
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(name ?? "", @"^\w+$")) throw new ArgumentException("字典名不正确：" + name);
            }
            List<object> values = new List<object>();
            string where = ConditionValueService.ToWhere(conditions, values);
            return Store.Query("select distinct " + keyField + ", " + valueField + " from " + table + where + " order by " + orderField, values.ToArray());
        }

        private static string FirstColumn(string table)
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(table ?? "", @"^\w+$")) throw new ArgumentException("字典名不正确：" + table);
            DataTable info = Store.Query("pragma table_info(" + table + ")");
            return Convert.ToString(info.Rows[0]["name"]);
        }
    }
}
