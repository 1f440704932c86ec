// 替身：Fgs 服务代理的进店客流（InShopCount）：每次登记一行于替身库的 InShopCount 表，日合计由该表求和。
using System;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static class InShopCount
    {
        /// <summary>
        /// 登记一次进店：tickets 人（serviceAdd 为真时是手输的人数，否则每次 1 人），时刻 countTime；返回该门店当日的合计。
        /// </summary>
        public static int Save(string shopID, int tickets, bool serviceAdd, DateTime countTime)
        {
            Store.Execute("insert into InShopCount (ShopID, CountTime, Tickets, ServiceAdd) values (@p0, @p1, @p2, @p3)",
                shopID, countTime.ToString("yyyy-MM-dd HH:mm:ss"), tickets, serviceAdd ? 1 : 0);
            return GetInShopCount(shopID, countTime);
        }

        /// <summary>
        /// 门店某日的进店人数合计。
        /// </summary>
        public static int GetInShopCount(string shopID, DateTime date)
        {
            return Convert.ToInt32(Store.Scalar("select ifnull(sum(Tickets),0) from InShopCount where ShopID=@p0 and substr(CountTime,1,10)=@p1",
                shopID, date.ToString("yyyy-MM-dd")));
        }
    }
}
