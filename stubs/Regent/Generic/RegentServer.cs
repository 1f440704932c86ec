// 替身：框架的服务器对象：服务器的当前时间（替身库的时钟）。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class RegentServer
    {
        public DateTime GetServerDateTime()
        {
            return Convert.ToDateTime(Store.Scalar("select datetime('now','localtime')"));
        }
    }
}
