// 替身：通用 Web 服务代理中收银用到的成员：系统选项。选项取自替身库表 SystemOption。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 系统选项的值；库中没有该选项时为空串。
        /// </summary>
        public string GetOptions(string optionID)
        {
            return Convert.ToString(Store.Scalar("select OptionValue from SystemOption where OptionID=@p0", optionID));
        }
    }
}
