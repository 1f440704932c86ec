// 替身：业务模块 Web 服务代理中收银用到的成员：收银员的让价权限、会员储值。数据取自替身库。
using System;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 收银员可让价的比例（表 UserDiscount；没有时为 0，即不可让价）。
        /// </summary>
        public decimal GetUserDiscount(string userID)
        {
            return GenericObject.ConvertToDecimal(Store.Scalar("select Discount from UserDiscount where UserID=@p0", userID));
        }

        /// <summary>
        /// 是否有会员储值（表 VipStoredValue 有行）。
        /// </summary>
        public bool IsExistTCheckVipAmount()
        {
            return Tables.Exists("VipStoredValue") && Convert.ToInt32(Store.Scalar("select count(*) from VipStoredValue")) > 0;
        }
    }
}

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 付款方式在收银用到的标志（表 PayWayFlag）：PayWayID、sorter、FisCash、FisChange、FRelationName、FRelationSign、
        /// RegisterGUID、FlagYy、PosPayCode。
        /// </summary>
        public System.Data.DataTable GetPayWayFlags()
        {
            return StandIn.Store.Query("select ClassID as PayWayID, Sorter as sorter, FisCash, FisChange, ifnull(FRelationName,'') as FRelationName,"
                + " ifnull(FRelationSign,'') as FRelationSign, RegisterGUID, FlagYy, ifnull(PosPayCode,'') as PosPayCode from PayWayFlag");
        }
    }
}

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 代币券记为已使用。
        /// </summary>
        public void UseTokenCoil(string tokenCoilId)
        {
            StandIn.Store.Execute("update TokenCoil set Used=1 where TokenCoilId=@p0", tokenCoilId);
        }
    }
}
