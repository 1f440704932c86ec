// 替身：框架的缓存值（商场单据用到的部分）。
using System;
using StandIn;

namespace Torvoza.Eip
{
    public static partial class CacheManager
    {
        /// <summary>
        /// 尺码个数的上限：替身库中尺码的个数。
        /// </summary>
        public static int MaxSizeCount
        {
            get { return Convert.ToInt32(Store.Scalar("select count(*) from Size")); }
        }
    }
}
