// 替身：Web 服务的查询条件。ConditionValue 依次为 字段、操作符、值（SQL 字面量）、目标值、且或、左括号、右括号；
// 替身把一组条件变成带参数的 WHERE。
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Dorvitec.Generic
{
    public partial class ConditionValueService
    {
        public string[] ConditionValue { get; set; }

        private static readonly string[] Operators = { "=", "<>", "!=", ">", "<", ">=", "<=", "like", "not like" };

        /// <summary>
        /// 生成 " where …"（没有条件时为空串），值放入 values，以 @p 序号引用。
        /// </summary>
        public static string ToWhere(ConditionValueService[] conditions, List<object> values)
        {
            if (conditions == null) return "";
            StringBuilder sql = new StringBuilder();
            string join = "";
            foreach (ConditionValueService c in conditions)
            {
                string[] p = c == null ? null : c.ConditionValue;
                if (p == null || p.Length < 3) continue;
                string field = p[0].Trim();
                string op = p[1].Trim().ToLowerInvariant();
                if (!Regex.IsMatch(field, @"^\w+$") || Array.IndexOf(Operators, op) < 0) throw new ArgumentException("条件不正确：" + field + " " + op);
                sql.Append(join);
                if (p.Length > 5 && p[5].Trim() == "(") sql.Append("(");
                sql.Append(field).Append(' ').Append(op).Append(" @p").Append(values.Count);
                values.Add(Literal(p[2]));
                if (p.Length > 6 && p[6].Trim() == ")") sql.Append(")");
                string andOr = p.Length > 4 ? p[4].Trim().ToLowerInvariant() : "";
                join = andOr == "or" ? " or " : " and ";
            }
            return sql.Length == 0 ? "" : " where " + sql;
        }

        /// <summary>
        /// SQL 字面量的值：'abc' 去掉引号（'' 还原为 '），其余原样。
        /// </summary>
        private static object Literal(string text)
        {
            string t = (text ?? "").Trim();
            if (t.Length >= 2 && t[0] == '\'' && t[t.Length - 1] == '\'') return t.Substring(1, t.Length - 2).Replace("''", "'");
            return t;
        }
    }
}
