// 替身：框架取服务器时间的类；服务器由替身库代替，时间取自替身库。
using System;
using System.Globalization;
using StandIn;

namespace Regent.Generic
{
    public partial class RegentServer
    {
        public DateTime GetServerDateTime()
        {
            return DateTime.ParseExact(Convert.ToString(Store.Scalar("select datetime('now','localtime')")), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
