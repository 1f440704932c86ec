// 替身：会员服务代理：会员资料、积分、积分政策。数据取自替身库 VipCard、Vip（积分）、IntegralPolicy。
using System;
using System.Data;
using System.Text.RegularExpressions;
using StandIn;

namespace Torvoza.Vip.Agent
{
    public static partial class CustomerVip
    {
        /// <summary>
        /// 会员的所问列（列名以逗号分隔）。
        /// </summary>
        public static DataTable Select(string vip, string fields)
        {
            return Tables.ByID("VipCard", fields, "VipID", vip);
        }

        /// <summary>
        /// 会员卡可在本店使用：卡所属的会员组（VipCard.UseGroup）为空或含本店。
        /// </summary>
        public static bool IsAccordVipUseGroup(string vip, string shopID)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from VipCard where VipID=@p0 and (ifnull(UseGroup,'')='' or (','||UseGroup||',') like '%,'||@p1||',%')", vip, shopID)) > 0;
        }

        public static decimal GetIntegral(string vip)
        {
            return Regent.Generic.GenericObject.ConvertToDecimal(Store.Scalar("select Points from Vip where VipID=@p0", vip));
        }
    }

    public static class Generic
    {
        /// <summary>
        /// 商品的积分政策（Score 元积 Integral 分）：先找该商品的，再找通用的（GoodsID 为空）。
        /// </summary>
        public static DataTable GetIntegralPolicy(string vip, string goodsID, decimal price)
        {
            return Store.Query("select Score, Integral from IntegralPolicy where GoodsID=@p0 or ifnull(GoodsID,'')='' order by ifnull(GoodsID,'') desc limit 1", goodsID);
        }
    }
}
