// 替身：通用 Web 服务代理的系统参数与服务器时间，取自替身库。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 系统参数的值（表 Options）；没有该参数时为空字符串。
        /// </summary>
        public string GetOptions(string optionID)
        {
            object value = Store.Scalar("select OptionValue from Options where OptionID=@p0", optionID);
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        /// <summary>
        /// 服务器的当前时间（替身库的时钟）。
        /// </summary>
        public DateTime GetServerDate()
        {
            return Convert.ToDateTime(Store.Scalar("select datetime('now','localtime')"));
        }
    }
}
