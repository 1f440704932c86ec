// 替身：通用 Web 服务代理的服务器时间（替身库的时钟）。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 服务器的当前时间。
        /// </summary>
        public DateTime GetServerDate()
        {
            return Convert.ToDateTime(Store.Scalar("select datetime('now','localtime')"));
        }
    }
}
