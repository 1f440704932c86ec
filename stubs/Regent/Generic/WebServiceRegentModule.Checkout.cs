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

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 按小票金额赠送的促销券总面额（表 PromoTokenCoilRule：达到 MinAmount 送 TokenAmount，取所达到的最高一档）。
        /// </summary>
        public decimal GetSPromoTokenCoilAmount(string customerID, decimal checkAmount)
        {
            return GenericObject.ConvertToDecimal(StandIn.Store.Scalar("select TokenAmount from PromoTokenCoilRule where (CustomerID=@p0 or ifnull(CustomerID,'')='') and MinAmount<=@p1 order by MinAmount desc limit 1",
                customerID, checkAmount));
        }

        /// <summary>
        /// 退回券的面额；券不存在或已使用时为 -1，原因在 message。
        /// </summary>
        public decimal GetReturnTokenCoilAmount(string customerID, string tokenCode, ref string message)
        {
            System.Data.DataTable table = StandIn.Store.Query("select Amount, ifnull(Used,0) as Used from TokenCoil where TokenCoilId=@p0", tokenCode);
            if (table.Rows.Count == 0) { message = "券不存在: " + tokenCode; return -1; }
            if (GenericObject.ConvertToInt(table.Rows[0]["Used"]) != 0) { message = "券已使用: " + tokenCode; return -1; }
            return GenericObject.ConvertToDecimal(table.Rows[0]["Amount"]);
        }
    }
}

namespace Regent.Generic
{
    public partial class WebServiceRegentModule
    {
        /// <summary>
        /// 会员储值账户（表 VipStoredValue：SerialID 账户编号；VipBalance 余额，即账户所属会员的 Vip.Balance）；ReturnID 为找到的账户数。
        /// </summary>
        public System.Data.DataSet GetVipAmount(string vip)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add(StandIn.Store.Query("select s.SerialID, v.Balance as VipBalance from VipStoredValue s join Vip v on v.VipID=s.VipID where s.VipID=@p0", vip));
            this.ReturnID = ds.Tables[0].Rows.Count;
            this.ReturnMessage = this.ReturnID > 0 ? "" : "会员没有储值账户: " + vip;
            return ds;
        }
    }
}
