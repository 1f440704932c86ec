// 替身：框架全局值中的会话部分（门店名称、收银员姓名、版本模式），取自程序启动时建立的会话对象。
using Regent.Generic;

namespace Torvoza.Common
{
    public static partial class GlobalObject
    {
        public static string UserName
        {
            get { return GlobalRegent.GlobalRegentObject.UserName; }
        }

        public static string ShopName
        {
            get { return GlobalRegent.GlobalRegentObject.ShopName; }
        }

        /// <summary>
        /// 版本模式：替身库里只有一家门店时为单店，否则为多店。
        /// </summary>
        public static VersionMode VersionMode
        {
            get { return System.Convert.ToInt32(StandIn.Store.Scalar("select count(*) from Shop")) > 1 ? VersionMode.MultiShop : VersionMode.SingleShop; }
        }
    }

    public enum VersionMode
    {
        SingleShop,
        MultiShop
    }
}
