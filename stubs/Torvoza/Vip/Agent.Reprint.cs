// 替身：会员服务代理中补打小票用到的：会员在一段时间内的消费金额（收银保存的小票）。
using System;
using StandIn;

namespace Torvoza.Vip.Agent
{
    public static partial class CustomerVip
    {
        /// <summary>
        /// 会员在 from 到 to（含当天）之间小票的应收金额合计。
        /// </summary>
        public static decimal GetAmount(string vipID, DateTime from, DateTime to)
        {
            return Regent.Generic.GenericObject.ConvertToDecimal(Store.Scalar("select ifnull(sum(TotalAmount),0) from ShopCheck where VipID=@p0 and OperDate>=@p1 and OperDate<=@p2",
                vipID, from.ToString("yyyy-MM-dd HH:mm:ss"), to.ToString("yyyy-MM-dd HH:mm:ss")));
        }
    }
}
