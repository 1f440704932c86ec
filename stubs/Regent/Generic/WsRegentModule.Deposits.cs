// 替身：业务模块 Web 服务的实体：查询条件、售货员（字典类所用）。
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Regent.Generic.WsRegentModule
{
    /// <summary>
    /// 一个查询条件：ConditionValue = 字段、运算符、值、目标值、且或、左括号、右括号。
    /// </summary>
    public partial class ConditionValueService
    {
        public string[] ConditionValue { get; set; }

        /// <summary>
        /// 条件数组转为带参数的 WHERE：值作参数（去掉两端单引号），字段与运算符须是合法写法。
        /// </summary>
        public static string ToWhere(ConditionValueService[] conditions, List<object> values)
        {
            string where = "";
            string join = "";
            foreach (ConditionValueService condition in conditions ?? new ConditionValueService[0])
            {
                string[] c = condition.ConditionValue;
                if (c == null || c.Length < 3)
                {
                    continue;
                }
                CheckName(c[0].Trim());
                string op = c[1].Trim();
                if (Array.IndexOf(new string[] { "=", "<>", ">", "<", ">=", "<=", "like" }, op.ToLower()) < 0)
                {
                    throw new ArgumentException("条件运算符不合法: " + op);
                }
                string value = c[2].Trim();
                if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
                {
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                }
                string left = c.Length > 5 && c[5].Trim() == "(" ? "(" : "";
                string right = c.Length > 6 && c[6].Trim() == ")" ? ")" : "";
                where += join + left + c[0].Trim() + " " + op + " @p" + values.Count + right;
                values.Add(value);
                join = c.Length > 4 && c[4].Trim().Equals("Or", StringComparison.OrdinalIgnoreCase) ? " or " : " and ";
            }
            return where == "" ? "" : " where " + where;
        }

        /// <summary>
        /// 表名、字段名只许字母、数字、下划线与一个点。
        /// </summary>
        public static void CheckName(string name)
        {
            if (!Regex.IsMatch(name, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?$"))
            {
                throw new ArgumentException("名称不合法: " + name);
            }
        }
    }

    /// <summary>
    /// 售货员。
    /// </summary>
    public partial class SalesMan
    {
        public string SalesManID { get; set; }
        public string SalesManName { get; set; }
    }
}

namespace Dorvitec.Generic.WsDorvitecModule
{
    /// <summary>
    /// 查询条件的另一个名字；成员都在 Regent.Generic.WsRegentModule.ConditionValueService。
    /// </summary>
    public partial class ConditionValueService : Regent.Generic.WsRegentModule.ConditionValueService
    {
    }

    /// <summary>
    /// 售货员的另一个名字；成员都在 Regent.Generic.WsRegentModule.SalesMan。
    /// </summary>
    public partial class SalesMan : Regent.Generic.WsRegentModule.SalesMan
    {
    }
}
