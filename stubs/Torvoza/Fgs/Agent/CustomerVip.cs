// 替身：Fgs 服务代理的会员卡查询。会员卡分组是替身库的 VipGroup 表（VipID、FOrgGroupID 即使用该组的门店）；
// 调用方先以 IsExistColumn("VipGroup", "FOrgGroupID") 看分组是否启用，替身库没有这张表时不会走到这里。
using System;
using StandIn;

namespace Torvoza.Fgs.Agent
{
    public static partial class CustomerVip
    {
        /// <summary>
        /// 会员卡是否在该门店所用的会员卡分组里。
        /// </summary>
        public static bool IsAccordVipUseGroup(string vipID, string shopID)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from VipGroup where VipID=@p0 and FOrgGroupID=@p1", vipID, shopID)) > 0;
        }
    }
}
