// 替身：框架的通用转换（空值与 DBNull 转为空串）。
using System;

namespace Regent.Generic
{
    public partial class GenericObject
    {
        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }
}
