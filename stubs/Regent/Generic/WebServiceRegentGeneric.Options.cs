// 替身：通用 Web 服务代理的系统选项，取自替身库表 SystemOption。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 系统选项的值；没有该选项时为空字符串。
        /// </summary>
        public string GetOptions(string optionID)
        {
            object value = Store.Scalar("select OptionValue from SystemOption where OptionID=@p0", optionID);
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }
}
